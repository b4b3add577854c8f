/*
 * Keeps named Bézier curves for a chart and draws them with GDI+. Each curve's points, colour, pen
 * width and line style sit in parallel lists that share their index with the name list in
 * ShapeClass. A new name is first appended to that list by FindItem and only then added to the
 * other lists. A name seen again overwrites its slot, and Draw walks the names and calls DrawItem
 * for each index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace BelveVik.Graphics
{
    public class BezierClass : ShapeClass
    {
        public enum LineStyles { Solid, Dashed, Markers };

        /// <summary>
        /// Parallel lists: entry i of each belongs to names[i], so they must always grow and shrink
        /// together.
        /// </summary>
        private List<Point[]> bezierPoints;
        private List<Color> colors;
        private List<int> widths;
        private List<LineStyles> lineStyles;

        public BezierClass()
        {
            bezierPoints = new List<Point[]>();
            colors = new List<Color>();
            widths = new List<int>();
            lineStyles = new List<LineStyles>();
        }

        public void Clear()
        {
            // names is cleared along with the lists, so FindItem puts the next curve back at index
            // 0.
            names.Clear();
            bezierPoints.Clear();
            colors.Clear();
            widths.Clear();
            lineStyles.Clear();
        }

        private void Add(Points p, Color c, int w, LineStyles lineStyle)
        {
            Point[] points = new Point[p.Count];
            bezierPoints.Add(points);
            colors.Add(c);
            widths.Add(w);
            lineStyles.Add(lineStyle);

            for (int i = 0; i < p.Count; i++)
            {
                // The (int) cast on Y truncates toward zero if Y holds a fraction; X is used as it
                // is.
                points[i] = new Point(p[i].X, (int)p[i].Y);
            }
        }

        /// <summary>
        /// Writes into the curve's existing Point array in place, copying the new points over the
        /// old ones element by element.
        /// </summary>
        private void Update(int index, Points p, Color c, int w, LineStyles lineStyle)
        {
            Point[] points = bezierPoints[index];
            colors[index] = c;
            widths[index] = w;
            lineStyles[index] = lineStyle;

            for (int i = 0; i < p.Count; i++)
            {
                points[i] = new Point(p[i].X, (int)p[i].Y);
            }
        }

        private void AddOrUpdate(string name, Points p, Color c, int w, LineStyles lineStyle)
        {
            int index = -1;

            // FindItem appends the name when it misses, which is what lets Add append the matching
            // entries at the same index.
            if (FindItem(name, ref index))
            {
                Update(index, p, c, w, lineStyle);
            }
            else
            {
                Add(p, c, w, lineStyle);
            }
        }

        public void AddBezier(string name, Points p, Color c, int w, LineStyles lineStyle)
        {
            AddOrUpdate(name, p, c, w, lineStyle);
        }

        protected override void DrawItem(System.Drawing.Graphics g, int index)
        {
            try
            {
                using (Pen p = new Pen(colors[index], widths[index]))
                {
                    switch (lineStyles[index])
                    {
                        case LineStyles.Dashed:
                            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                            // Dash and gap lengths are multiples of the pen width: at width 2 this
                            // gives 10 px dashes with 6 px gaps.
                            p.DashPattern = new float[] { 5, 3 };
                            break;
                        case LineStyles.Markers:
                            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                            p.DashCap = System.Drawing.Drawing2D.DashCap.Round;
                            // A long dash, a gap, a dot and a gap; at width 2 that is 20, 2, 2 and
                            // 2 px.
                            p.DashPattern = new float[] { 10, 1, 1, 1 };
                            break;
                        default:
                            break;
                    }

                    // DrawBeziers needs 3n + 1 points: a start point and three more for each
                    // segment.
                    g.DrawBeziers(p, bezierPoints[index]);
                }
            }
            catch (Exception e)
            {
                // Only an overflow shows the invalid-input text at the top left; other exceptions
                // are caught and nothing is drawn in their place.
                if (e.GetType() == typeof(OverflowException))
                {
                    using (Font font = new Font("Arial", 12))
                        g.DrawString(BelveVik.ResourceFiles.MotorDataForm.MotorDataFormTexts.Input_InvalidInput, font, Brushes.Red, new Point(20, 20));
                }
            }
        }
    }
}
