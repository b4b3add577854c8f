/*
 * Base chart surface shared by the curve classes. A constructor fixes the drawing size from a
 * control, a panel or an image, and Init derives from that size the x step, the top and bottom y
 * limits and the coordinate system. Subclasses fill the text, Bezier and line collections;
 * PaintImage renders onto a bitmap through the virtual Paint, and Refresh repaints only a
 * panel-backed chart. FindXPoints gives subclasses evenly spaced x positions plus a closing point.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelveVik.Graphics
{
    public class CurveClass
    {
        /// <summary>
        /// The constructor that is used decides which of these three is set. PaintImage(bool) draws
        /// on image, which only the Control and Image constructors set.
        /// </summary>
        private Control control;
        private Panel panel;
        private Image image;

        protected const int PADDING = 8;

        protected SystemOfCoordinateClass systemOfCoordinate;

        protected int height, width;
        /// <summary>
        /// Horizontal pixel distance between neighbouring points, set by Init.
        /// </summary>
        protected int sliceSize;

        protected TextClass texts = new TextClass();
        protected BezierClass bezier = new BezierClass();
        protected LineClass lines = new LineClass();

        /// <summary>
        /// yMax is the top plot row and yMin the bottom one, so yMax is the smaller pixel value:
        /// height 200 gives yMax 32 and yMin 192.
        /// </summary>
        protected double yMax;
        protected double yMin;

        /// <summary>
        /// Creates a curve drawn on a bitmap sized to the given control.
        /// </summary>
        /// <param name="c">The control the curve belongs to.</param>
        public CurveClass(Control c)
        {
            this.control = c;

            // The bitmap is 10 pixels smaller than the control in each direction, and the chart
            // size is taken from the bitmap.
            this.image = new Bitmap(c.Width - 10, c.Height - 10);

            this.control.BackColor = Color.White;

            height = this.image.Height;
            width = this.image.Width;

            Init();
        }

        public CurveClass(Panel p)
        {
            this.panel = p;

            p.BackColor = Color.White;
            p.BorderStyle = BorderStyle.FixedSingle;

            // A panel-backed chart takes its size from the panel and creates no bitmap.
            height = p.Height;
            width = p.Width;

            Init();
        }

        public CurveClass(Image i)
        {
            image = i;

            height = i.Height;
            width = i.Width;

            Init();
        }
        /// <summary>
        /// Every constructor calls this after it sets width and height. For example, width 400 with
        /// NumberOfPoints 20 gives (400 - 32) / 20 = 18 by integer division.
        /// </summary>
        private void Init()
        {
            sliceSize = (width - 4 * PADDING) / StaticClass.NumberOfPoints;

            yMax = 4 * PADDING;
            yMin = height - PADDING;

            DefineSystemOfCoordinate();
        }
        /// <summary>
        /// Charts built from a control or an image have no panel, so nothing is repainted for them.
        /// </summary>
        protected void Refresh()
        {
            if (panel != null)
            {
                panel.Refresh();
            }
        }

        protected void DefineSystemOfCoordinate()
        {
            systemOfCoordinate = new SystemOfCoordinateClass(PADDING, height, width);
        }

        /// <summary>
        /// The Graphics object is disposed after painting, and the same image instance is returned
        /// each time.
        /// </summary>
        public Image PaintImage(bool clearCanvas)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                Paint(g, clearCanvas);

            return image;
        }

        /// <summary>
        /// Draws on the caller's bitmap instead of the chart's own and returns that same bitmap.
        /// </summary>
        public Bitmap PaintImage(Bitmap image, bool clearCanvas)
        {
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
                Paint(g, clearCanvas);

            return image;
        }

        /// <summary>
        /// Subclasses override this and call it first, so the clear, the anti-aliasing and the axes
        /// come before their own items.
        /// </summary>
        public virtual void Paint(System.Drawing.Graphics g, bool clearScreen)
        {
            if (clearScreen)
            {
                g.Clear(System.Drawing.Color.White);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;

            if (systemOfCoordinate != null)
            {
                systemOfCoordinate.Draw(g);
            }
        }

        /// <summary>
        /// Point i keeps its input Y and gets x = PADDING + i * sliceSize, so a step of 18 gives 8,
        /// 26, 44 and so on. The added closing point repeats the last x with Y set to 0, which
        /// gives the result NumberOfPoints + 1 entries.
        /// </summary>
        protected Points FindXPoints(Points points)
        {
            Points xPoints = new Points(StaticClass.NumberOfPoints);
            int x = PADDING;
            xPoints.Clear();

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                xPoints.Add(new GraphPoint(x, points[i].Y));
                x += sliceSize;
            }
            GraphPoint lastPoint = new GraphPoint(xPoints[StaticClass.NumberOfPoints - 1].X, 0);
            xPoints.Add(lastPoint);

            return xPoints;
        }

        public void DefineLabels(string xLabelText, string yLabelText)
        {
            Point yLabel = new Point(0, 0);
            texts.AddText("Y-Label", yLabelText, yLabel, Brushes.Black);

            // The y label goes at the top-left corner and the x label near the bottom-right
            // corner, PADDING + 5 pixels in from the right edge and 16 pixels up from the bottom.
            Point xLabel = new Point(width - PADDING - 5, height - 16);
            texts.AddText("X-Label", xLabelText, xLabel, Brushes.Black);
        }

        public void Draw(PaintEventArgs e)
        {
            Point p = new Point(1, 1);
            Pen pen = new Pen(Brushes.Black);

            switch (0)
            {
                case 1:
                    e.Graphics.DrawRectangle(pen, p.X - 4, p.Y - 4, 8, 8);
                    break;
                case 2:
                    e.Graphics.DrawEllipse(pen, p.X - 4, p.Y - 4, 8, 8);
                    break;
                case 3:
                    PointF[] points = new PointF[3];
                    points[0].X = p.X;
                    points[0].Y = p.Y - 4;

                    points[1].X = p.X - 3;
                    points[1].Y = p.Y + 3;

                    points[2].X = p.X + 3;
                    points[2].Y = p.Y + 3;
                    e.Graphics.DrawPolygon(pen, points);
                    break;
                case 0:
                    break;
                default:
                    e.Graphics.DrawEllipse(pen, p.X - 4, p.Y - 4, 8, 8);
                    break;
            }
            pen.Dispose();
        }
    }
}
