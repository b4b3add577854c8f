/*
 * Draws the motor starting-current chart that compares direct-on-line and softstarter current.
 * DefineMotorCurrentCurve spaces both point sets along x, rescales their y values onto one shared
 * pixel scale, and registers two Bezier curves, a vertical marker line and two value labels in the
 * inherited collections. DefineLegend and DefineLabels add legend lines and axis captions to the
 * same collections. Paint draws the base axes first, then the texts, curves and lines, so each
 * later kind is drawn on top of the earlier ones.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelveVik.Graphics
{
    class CurrentCurveClass : CurveClass
    {
        private static Color dolLineColor = Color.Blue;
        private static Color ssLineColor = Color.Green;

        private const int lineWidthReport = 1;

        private const int lineWidthForm = 2;
        /// <summary>
        /// crossXpenSS draws both the marker line and the softstarter legend line; crossXpen is
        /// used only for the DOL legend line, which DefineLegend makes dashed.
        /// </summary>
        private Pen crossXpenSS = new Pen(ssLineColor, lineWidthForm);
        private Pen crossXpen = new Pen(dolLineColor, lineWidthForm);

        public CurrentCurveClass(Panel p) : base(p)
        {
        }

        /// <summary>
        /// Both inputs need at least NumberOfPoints entries. FindXPoints returns copies with an
        /// extra closing point, so index NumberOfPoints is valid in the results, and Refresh at the
        /// end repaints only a panel-backed chart.
        /// </summary>
        public void DefineMotorCurrentCurve(Points dolPoints, Points ssPoints,
                                            double ratedStartingCurrent, 
                                            double ratedStartingCurrentWithSoftstarter)
        {
            Points dolpcPoints = FindXPoints(dolPoints);
            Points sspcPoints = FindXPoints(ssPoints);

            // Rescaling writes into the copies from FindXPoints, so the caller's point sets keep
            // their original values.
            FindCurrentYPoints(dolpcPoints, sspcPoints, ratedStartingCurrent);

            bezier.AddBezier("DOL CURRENT", dolpcPoints, dolLineColor, lineWidthForm, BezierClass.LineStyles.Dashed);
            bezier.AddBezier("SOFTSTARTER CURRENT", sspcPoints, ssLineColor, lineWidthForm, BezierClass.LineStyles.Solid);

            // The marker runs from the DOL closing point, which sits level with the last real
            // point, down to the bottom limit yMin, shifted PADDING to the right.
            Point p = new Point(dolpcPoints[StaticClass.NumberOfPoints].X, (int)dolpcPoints[StaticClass.NumberOfPoints].Y);
            Point p2 = new Point(dolpcPoints[StaticClass.NumberOfPoints].X + PADDING, (int)yMin);
            lines.AddLine("CROSS-X LINE", p, p2, crossXpenSS);

            //Text
            Point tp = new Point(dolpcPoints[0].X + PADDING, (int)(dolpcPoints[0].Y) - 2 * PADDING);
            // The DOL label sits 2 * PADDING above the first DOL point, and the value is shown
            // with one decimal, so 5.83 reads "5.8".
            texts.AddText("STARTING CURRENT", ratedStartingCurrent.ToString("0.0"), tp, Brushes.Black);

            // The softstarter label sits PADDING below the first softstarter point, so the two
            // labels do not overlap.
            Point tp2 = new Point(sspcPoints[0].X + PADDING, (int)sspcPoints[0].Y + PADDING);
            texts.AddText("STARTING CURRENT WITH SOFTSTARTER", ratedStartingCurrentWithSoftstarter.ToString("0.0"), tp2, Brushes.Black);

            Refresh();
        }

        /// <summary>
        /// The dash pattern {5, 3} gives dashes of 5 and gaps of 3, in multiples of the pen width.
        /// Because the pen is a field, the change stays on it after this call.
        /// </summary>
        public void DefineLegend()
        {
            crossXpen.DashStyle = DashStyle.Custom;
            crossXpen.DashPattern = new float[] { 5, 3 };

            //// Line legend
            Point startCrossLegendPoint = new Point((int)Math.Round(width / 6.0), 1 * PADDING);
            // Each legend line starts at a sixth of the width and runs 4 * PADDING long; with
            // PADDING 8 the two lines sit at y 8 and y 18.
            Point endCrossLegendPoint = new Point((int)Math.Round(width / 6.0) + 4 * PADDING, 1 * PADDING);
            lines.AddLine("LEGEND WITH DOL", startCrossLegendPoint, endCrossLegendPoint, crossXpen);

            Point startCrossLegendPointSS = new Point((int)Math.Round(width / 6.0), 2 * PADDING + 2);
            Point endCrossLegendPointSS = new Point((int)Math.Round(width / 6.0) + 4 * PADDING, 2 * PADDING + 2);
            lines.AddLine("LEGEND WITH SOFTSTARTER", startCrossLegendPointSS, endCrossLegendPointSS, crossXpenSS);

            //// Text legend

            Point textLegend = new Point((int)Math.Round(width / 6.0) + 6 * PADDING, 1);
            texts.AddText("LEGEND TEXT DOL", ResourceFiles.Report.ReportTexts.Legend_StartingCurrentDOL, textLegend, Brushes.Black);

            // With PADDING 8 this is 8 - round(5.33) + 8 + 2 = 13, so the softstarter caption sits
            // about one line below the DOL caption at y 1.
            Point textLegendSS = new Point((int)Math.Round(width / 6.0) + 6 * PADDING, PADDING - (int)Math.Round(2.0 / 3.0 * PADDING) + PADDING + 2);
            texts.AddText("LEGEND TEXT SS", ResourceFiles.Report.ReportTexts.Legend_StartingCurrentSoftStarter, textLegendSS, Brushes.Black);
        }

        public void DefineLabels()
        {
            DefineLabels(ResourceFiles.Report.ReportTexts.CurrentCurveXAxisLabelText, ResourceFiles.Report.ReportTexts.CurrentCurveYAxisLabelTect);
        }

        /// <summary>
        /// Maps the DOL and softstarter values into pixel rows between yMax at the top and a row
        /// derived from ratedStartingCurrent. Both sets use the DOL extremes, so the two curves
        /// share one scale. Softstarter values outside the DOL range land outside that band.
        /// </summary>
        private void FindCurrentYPoints(Points dolP, Points ssP, double ratedStartingCurrent)
        {
            double difference = yMin - yMax;

            // With height 200, yMin is 192 and yMax is 32, so the span is 160. A
            // ratedStartingCurrent of 6 gives 160 / 6 = 26.67, rounded to 27, which puts the row
            // at 165.
            int yRatedCurrentPoint = (int)(yMin - Math.Round(difference / ratedStartingCurrent, MidpointRounding.ToEven));

            // max, min yPointer i starting case
            int minCurrent = Int32.MaxValue;
            int maxCurrent = Int32.MinValue;
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // The extremes are truncated to whole numbers, so a peak of 6.8 counts as 6.
                maxCurrent = (int)(Math.Max(dolP[i].Y, maxCurrent));
                minCurrent = (int)Math.Min(dolP[i].Y, minCurrent);
            }
            // Defines yslice based on max, min values

            difference = yRatedCurrentPoint - yMax;
            int currentYDifference = maxCurrent - minCurrent;
            // Continuing the example, the row span is 165 - 32 = 133. DOL extremes of 1 and 7 give
            // a scale of 133 / 6, about 22.17 pixels per unit; difference is a double, so the
            // division is not integer division.
            double scaleFactor = difference / currentYDifference;
            // The loop also converts the closing point at index NumberOfPoints, whose value is
            // then replaced by the pinning below.
            for (int i = 0; i < StaticClass.NumberOfPoints + 1; i++)
            {
                // Screen y grows downward, so the largest value maps to yMax (32) and the smallest
                // to yMax + 133 = 165, the rated-current row.
                dolP[i].Y = Math.Round((maxCurrent - dolP[i].Y) * scaleFactor, MidpointRounding.ToEven) + yMax;
                ssP[i].Y = Math.Round((maxCurrent - ssP[i].Y) * scaleFactor, MidpointRounding.ToEven) + yMax;

            }
            // The closing point is pinned level with the last real point.
            dolP[StaticClass.NumberOfPoints].Y = dolP[StaticClass.NumberOfPoints - 1].Y;
            ssP[StaticClass.NumberOfPoints].Y = ssP[StaticClass.NumberOfPoints - 1].Y;
        }

        /// <summary>
        /// The base call clears the canvas if asked and draws the axes; the items drawn afterwards
        /// lie on top of them.
        /// </summary>
        public override void Paint(System.Drawing.Graphics g, bool clearScreen)
        {
            base.Paint(g, clearScreen);

            texts.Draw(g);
            bezier.Draw(g);
            lines.Draw(g);
        }
    }
}
