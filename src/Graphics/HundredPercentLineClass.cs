/*
 * Builds one dashed horizontal line, black and one pixel wide, at height padding*4, running from x
 * = padding to x = width - padding*4. It is stored in a LineClass under the name "HUNDRED", and
 * Draw paints it on the given Graphics.
 */
using System.Drawing;

namespace BelveVik.Graphics
{
	internal class HundredPercentLineClass
	{
        private LineClass hundredLine = null;
        private Pen linePen = new Pen(Brushes.Black, 1.0f);

        public HundredPercentLineClass(int padding, int width)
		{
            this.linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            // Create pattern.
            float[] dashValues = { 4.0f, 2.0f };
            linePen.DashPattern = dashValues;

            // For example, padding 10 and width 500 give a line from (10,40) to (460,40).
            Point startPoint = new Point(padding, padding * 4);
            Point endPoint = new Point(width - padding * 4, padding * 4);
            this.hundredLine = new LineClass();
            this.hundredLine.AddLine("HUNDRED", startPoint, endPoint, this.linePen);
        }

        public void Draw(System.Drawing.Graphics g)
        {
            hundredLine.Draw(g);
        }
    }
}
