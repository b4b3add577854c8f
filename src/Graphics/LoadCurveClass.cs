/*
 * Builds and paints a load-torque curve on top of the chart from CurveClass. Load points get their
 * X positions from FindXPoints. FindLoadYPoints then scales their Y values so that 100 on the
 * input reaches powerInService percent of the way from the axis to the top. The result is stored
 * as the single Bézier named LOADCURVE, so each new definition replaces the previous one. A legend
 * sample and an optional hundred-percent line are added separately.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelveVik.Graphics
{
    public class LoadCurveClass : CurveClass
    {
        #region Declarations

        private HundredPercentLineClass hundredPercentLine;
        private Color curveColor = Color.Red;
        /// <summary>
        /// Same width and dash pattern as the Markers line style, so the legend sample matches the
        /// dashed curve.
        /// </summary>
        private Pen legendPen = new Pen(Color.Red, 2);

        #endregion Declarations

        #region Constructors

        public LoadCurveClass(Panel p)
            : base(p)
        {
            bezier = new BezierClass();
            SetLegendPen();
        }

        public LoadCurveClass(Control c)
            : base(c)
        {
            bezier = new BezierClass();
            SetLegendPen();
        }

        #endregion Constructors

        #region Methods

        private void SetLegendPen()
        {
            legendPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            legendPen.DashPattern = new float[] { 10, 1, 1, 1 };
        }

        /// <summary>
        /// Paints the curve
        /// </summary>
        /// <param name="g"></param>
        public override void Paint(System.Drawing.Graphics g, bool clearScreen)
        {
            // Later draws paint over earlier ones, so the hundred-percent line ends up on top of
            // the curve.
            base.Paint(g, clearScreen);
            texts.Draw(g);
            bezier.Draw(g);
            lines.Draw(g);

            if (hundredPercentLine != null)
                hundredPercentLine.Draw(g);
        }

        public void DefineLoadCurve(Points loadPoints, int powerInService)
        {
            double yMaxHitPoint = yMax;

            Points calcLoadPoints = FindXPoints(loadPoints);
            calcLoadPoints = FindLoadYPoints(loadPoints, calcLoadPoints, yMaxHitPoint, powerInService);

            // Draw colored curve
            bezier.AddBezier("LOADCURVE", calcLoadPoints, Color.Red, 2, BezierClass.LineStyles.Markers);
            Refresh();
        }

        public void DefineLoadCurve(Points loadPoints, int powerInService, GraphPoint hitPoint, bool isVirtualCurve)
        {
            // Scales against the hit point's Y instead of yMax, the top of the chart.
            double yMaxHitPoint = hitPoint.Y;

            // Move points to the hitpoint
            Points calcLoadPoints = FindXPoints(loadPoints);

            // diff is always PADDING, and powerInService / 100 is integer division. Below 100 % the
            // last X is hitPoint.X + PADDING; from 100 to 199 % it is hitPoint.X.
            double diff = hitPoint.X + PADDING - hitPoint.X;           
            double compareValue = hitPoint.X + PADDING - (diff * (powerInService / 100));
            calcLoadPoints[StaticClass.NumberOfPoints].X = (int)compareValue;

            calcLoadPoints = FindLoadYPoints(loadPoints, calcLoadPoints, yMaxHitPoint, powerInService);
            BezierClass.LineStyles lineStyle;

            // Virtual curves are drawn dashed with markers, real ones solid.
            if (isVirtualCurve)
                lineStyle = BezierClass.LineStyles.Markers;
            else
                lineStyle = BezierClass.LineStyles.Solid;

            bezier.AddBezier("LOADCURVE", calcLoadPoints, Color.Red, 2, lineStyle);
            Refresh();
        }

        public void DefineLegend()
        {
            Point p1 = new Point((int)Math.Round(width / 6f), 28);
            Point p2 = new Point((int)Math.Round(width / 6f) + 32, 28);
            lines.AddLine("LEGEND LOAD", p1, p2, legendPen);

            // The Y expression comes to 25, just above the legend line at 28.
            Point p3 = new Point((int)Math.Round(width / 6f) + 48, (8 - (int)Math.Round(3.4782609416766985)) + 2 * 8 + 4);
            texts.AddText("LEGEND TEXT LOAD", ResourceFiles.Report.ReportTexts.Legend_LoadTorque, p3, Brushes.Black);
        }

        private Points FindLoadYPoints(Points loadPoints, Points calcLoadPoints, double yMaxHitPoint, int powerInService)
        {
            // Worked example with yMin 400 (the axis, lower on screen), hit Y 100 and 50 %:
            // distance 300, 3 per percent, estimate 150, calcYMax 250, calcYDistance 1.5. An input
            // Y of 100 then lands at 250 and one of 40 at 340.
            double yDistanceToXAxis = yMin - yMaxHitPoint;
            double yDistancePerPercent = yDistanceToXAxis / 100;
            double loadCurveEstimatedDistance = yDistancePerPercent * powerInService;
            // calcYMax works out as yMin minus the estimate, so calcYDistance is the estimate
            // divided by 100.
            double calcYMax = yMaxHitPoint + (yDistanceToXAxis - loadCurveEstimatedDistance);

            double calcYDistance = (yMin - calcYMax) / 100.0;

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // Convert.ToInt32 rounds half to even before the product is subtracted from the
                // axis.
                calcLoadPoints[i].Y = yMin - Convert.ToInt32(calcLoadPoints[i].Y * calcYDistance);
            }

            // The appended point copies the Y of the last regular point.
            calcLoadPoints[StaticClass.NumberOfPoints].Y = calcLoadPoints[StaticClass.NumberOfPoints - 1].Y;
            return calcLoadPoints;
        }

        public void DefineHundredPercentLine()
        {
            hundredPercentLine = new HundredPercentLineClass(PADDING, width);
        }

        internal void RemoveLoadCurve()
        {
            // Dropping the line and clearing every curve leaves only the base chart, texts and
            // lines for the next paint.
            hundredPercentLine = null;
            bezier.Clear();
            Refresh();
        }

        #endregion Methods

    }
}
