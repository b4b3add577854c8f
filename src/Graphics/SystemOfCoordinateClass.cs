/*
 * Builds the two axes of a chart once, in the constructor, as arrow-tipped lines held in a
 * LineClass, with the origin at the bottom-left padded corner, and draws them whenever Draw is
 * given a Graphics surface.
 */
using System.Drawing;
using System.Drawing.Drawing2D;


namespace BelveVik.Graphics
{
    public class SystemOfCoordinateClass
    {
        private LineClass lines;

        Pen axisPen = new Pen(Brushes.Black, 1);

        #region Constructor

        /// <param name="padding">Padding of draw area: border of panel to area of graphic</param>
        public SystemOfCoordinateClass(int padding, int height, int width)
        {
            lines = new LineClass();

            // define format of axis
            axisPen.EndCap = LineCap.Custom;
            // Arrow size follows the padding with integer division: padding 30 gives a cap 10 wide
            // and 28 long, so the arrowhead stays inside the padded border.
            axisPen.CustomEndCap = new AdjustableArrowCap(padding / 3, padding - 2);

            // X-Axis
            Point p1 = new Point(padding, height - padding);
            Point p2 = new Point(width - padding - 5, height - padding);
            lines.AddLine("X-AXIS", p1, p2, axisPen);

            //  Y-Axis
            Point p3 = new Point(padding, height - padding);
            Point p4 = new Point(padding, padding);
            lines.AddLine("Y-AXIS", p3, p4, axisPen);
        }

        #endregion
        /// <summary>
        /// Plot coordinates
        /// </summary>
        public void Draw(System.Drawing.Graphics g)
        {

            lines.Draw(g);
        }

    }
}
