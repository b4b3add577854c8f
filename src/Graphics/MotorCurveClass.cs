/*
 * Draws two motor torque curves on a panel: the DOL curve and a second curve labelled by the
 * softstarter legend. Each has an end line, and the chart also gets a working-point tick, value
 * labels and a legend. CalcTorqueCurves must run first, because it scales both raw point sets to
 * pixel heights and stores them with ratedTorqueY, which the Define methods then index. Those
 * methods register beziers, lines and texts under string keys in the base class collections, and
 * most of them call Refresh. Paint draws the collections after the base paint.
 */
namespace BelveVik.Graphics
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal class MotorCurveClass : CurveClass
    {
        #region Fields (10)

        /// <summary>
        /// Pixel widths: the form width is used for both curves and their pens, the report width
        /// only for the working-point tick.
        /// </summary>
        private const int lineWidthForm = 2;
        private const int lineWidthReport = 1;
        private static Color dolLineColor = Color.Blue;
        private static Color nmlLineColor = Color.Green;

        /// <summary>
        /// The DOL legend line uses this pen too, so the dash set here for a virtual curve also
        /// shows in the legend, until a real curve sets it back to solid.
        /// </summary>
        private Pen crossXpen = new Pen(dolLineColor, lineWidthForm);
        private Pen crossXpenSS = new Pen(nmlLineColor, lineWidthForm);
        /// <summary>
        /// Pixel height of the last regular DOL point, which stays -1 until CalcTorqueCurves runs.
        /// </summary>
        private int ratedTorqueY = -1;
        private Pen workingLinePen = new Pen(Brushes.Black, lineWidthReport);

        /// <summary>
        /// Scaled curves, each holding the regular points plus one appended point at index
        /// NumberOfPoints. Both stay null until CalcTorqueCurves.
        /// </summary>
        private Points torquePointsDOL = null;
        private Points torquePoints = null;
        #endregion Fields (10)

        #region Constructors (1)

        public MotorCurveClass(Panel p)
            : base(p) { }
        #endregion Constructors (1)

        #region Methods (9)

        // Public Methods (8) 

        public void DefineTorqueCurveDOL(bool isVirtualCurve)
        {
            BezierClass.LineStyles lineStyle;
            if (isVirtualCurve)
            {
                lineStyle = BezierClass.LineStyles.Dashed;
            }
            else
            {
                lineStyle = BezierClass.LineStyles.Solid;
            }
            
            bezier.AddBezier("DOLTORQUE", torquePointsDOL, dolLineColor, lineWidthForm, lineStyle);
            // Index NumberOfPoints is the appended point, so the cross line runs from the curve's
            // end down to the yMin baseline, PADDING pixels further right.
            Point point1 = new Point(torquePointsDOL[StaticClass.NumberOfPoints].X, (int)(torquePointsDOL[StaticClass.NumberOfPoints].Y));
            Point point2 = new Point(torquePointsDOL[StaticClass.NumberOfPoints].X + PADDING, (int)yMin);

            if (isVirtualCurve)
            {
                // GDI+ scales dash pattern values by pen width, so at width 2 this gives 10-pixel
                // dashes with 6-pixel gaps.
                crossXpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                crossXpen.DashPattern = new float[] { 5.0F, 3.0F };
            }
            else
            {
                crossXpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }

            lines.AddLine("CROSS-X LINE", point1, point2, crossXpen);
            this.Refresh();
        }

        public void DefineTorqueCurveAttributes(SelectedMotorClass selectedMotor)
        {
            // A tick 2 × PADDING wide, centred on the curve's end X at ratedTorqueY, the height of
            // the last regular DOL point.
            Point point1 = new Point(torquePointsDOL[StaticClass.NumberOfPoints].X - PADDING, ratedTorqueY);
            Point point2 = new Point(torquePointsDOL[StaticClass.NumberOfPoints].X + PADDING, ratedTorqueY);

            lines.AddLine("WORKING POINT", point1, point2, workingLinePen);

            Point startingTorquePoint = new Point(torquePointsDOL[0].X + PADDING, (int)(torquePointsDOL[0].Y) - 16);
            texts.AddText("RATED STARTING TORQUE", (selectedMotor.MotorData.RtdTst400).ToString("0.0"), startingTorquePoint, Brushes.Black);

            // X steps sliceSize pixels per index while Y comes from the point at MaxTorqueIndex -
            // 1, so MaxTorqueIndex must be at least 1.
            Point maxStartingTorquePoint = new Point(PADDING + (sliceSize) * selectedMotor.MaxTorqueIndex, (int)(torquePointsDOL[selectedMotor.MaxTorqueIndex - 1].Y) - 8);
            texts.AddText("MAXIMUM RATED STARTING TORQUE", (selectedMotor.MotorData.RtdTmax400).ToString("0.0"), maxStartingTorquePoint, Brushes.Black);

            // The fixed index 17 requires the DOL curve to hold at least 18 points.
            Point workingPointText = new Point(torquePointsDOL[17].X - 10, ratedTorqueY - 16);
            texts.AddText("TORQUE VALUE [nm]", selectedMotor.MotorData.RtdTn.ToString("0") + " " + BelveVik.ResourceFiles.Report.ReportTexts.TorqueCurve_Nm, workingPointText, Brushes.Black);

            this.Refresh();
        }

        public void DefineTorqueCurve()
        {
            // Both ends come from the DOL curve, not from torquePoints, so this line covers the
            // same segment as the DOL cross line, drawn with the other pen.
            Point point1 = new Point(torquePointsDOL[StaticClass.NumberOfPoints].X, (int)(torquePointsDOL[StaticClass.NumberOfPoints].Y));
            Point point2 = new Point(torquePointsDOL[StaticClass.NumberOfPoints].X + PADDING, (int)yMin);

            bezier.AddBezier("TORQUE", torquePoints, nmlLineColor, lineWidthForm, BezierClass.LineStyles.Solid);
            lines.AddLine("CROSS-X LINE WITH SS", point1, point2, crossXpenSS);

            this.Refresh();
        }

        /// <summary>
        /// Returns the DOL point appended after the regular points. That point repeats the height
        /// of the last regular point.
        /// </summary>
        public GraphPoint CalcTorqueCurves(Points dolPoints, Points points, double motorAbsMin, double motorAbsMax)
        {
            // Both sets get their X positions first. FindYPoints then scales their heights against
            // the DOL range alone, so both curves share one vertical scale.
            Points xDolPoints = FindXPoints(dolPoints);
            Points xPoints = FindXPoints(points);

            System.Collections.Generic.List<Points> yPointList = FindYPoints(xDolPoints, xPoints, motorAbsMin, motorAbsMax);

            ratedTorqueY = (int)yPointList[0][StaticClass.NumberOfPoints - 1].Y;

            torquePointsDOL = yPointList[0];
            torquePoints = yPointList[1];

            return torquePointsDOL[StaticClass.NumberOfPoints];
        }

        public void DefineLegend()
        {
            // Legend lines start at one sixth of the panel width. At width 600 they run from x 100
            // to 132 at heights 8 and 18, with the texts starting at x 148.
            Point point1 = new Point((int)Math.Round(width / 6f), 8);
            Point point2 = new Point((int)Math.Round(width / 6f) + 32, 8);
            lines.AddLine("LEGEND WITH DOL", point1, point2, crossXpen);

            Point point3 = new Point((int)Math.Round(width / 6f), 18);
            Point point4 = new Point((int)Math.Round(width / 6f) + 32, 18);
            lines.AddLine("LEGEND WITH SOFTSTARTER", point3, point4, crossXpenSS);

            Point point5 = new Point((int)Math.Round(width / 6f) + 48, 1);
            texts.AddText("LEGEND TEXT DOL", BelveVik.ResourceFiles.Report.ReportTexts.Legend_MotorTorqueDOL, point5, Brushes.Black);
            // Evaluates to 8 - 5 + 8 + 2 = 13, since 80/15 rounds to 5.
            Point point6 = new Point((int)Math.Round(width / 6f) + 48, (8 - (int)Math.Round(80d / 15)) + 8 + lineWidthForm);
            // No Refresh is called here, so the legend appears on the next repaint.
            texts.AddText("LEGEND TEXT SS", BelveVik.ResourceFiles.Report.ReportTexts.Legend_MotorTorqueSoftStarter, point6, Brushes.Black);
        }

        public void DefineLabels()
        {
            DefineLabels(BelveVik.ResourceFiles.Report.ReportTexts.TorqueCurveXAxisLabelText, BelveVik.ResourceFiles.Report.ReportTexts.TorqueCurveYAxisLabelText);
        }

        public System.Collections.Generic.List<Points> FindYPoints(Points dolPoints, Points points, double absMin, double absMax)
        {
            System.Collections.Generic.List<Points> pointList = new System.Collections.Generic.List<Points>();

            Points newpoints = new Points();
            Points newpointsss = new Points();
            pointList.Add(newpoints);
            pointList.Add(newpointsss);

            // Both limits are multiplied by 100 and rounded below. Only absMax sets the step size,
            // and only absMin sets how far the loop walks.
            absMin = absMin * 100f;
            absMax = absMax * 100f;

            // The extremes come from the DOL set alone, with each Y truncated to int.
            int maxVal = Int32.MinValue;
            int minVal = Int32.MaxValue;

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                maxVal = (int)Math.Max(maxVal, dolPoints[i].Y);
                minVal = (int)Math.Min(minVal, dolPoints[i].Y);
            }

            int axisLength = (int)(yMin - yMax);
            // Pixels per scaled unit: for example, yMin 300, yMax 20 and absMax 1.4 give 280 / 140
            // = 2.
            double yStep = axisLength / Math.Round(absMax, 0);

            double yOffset = 0;
            // Adds one step per pass and stops after the pass where i first exceeds round(absMin),
            // so the offset is round(absMin) + 2 steps when absMax allows. With absMin 0.3 that is
            // 32 × 2 = 64, and yMinTopFix becomes 236.
            for (int i = 0; i <= (int)Math.Round(absMax, MidpointRounding.ToEven); i++)
            {
                yOffset += yStep;
                if (i > Math.Round(absMin, MidpointRounding.ToEven))
                {
                    break;
                }
            }
            int yMinTopFix = (int)Math.Round(yMin - yOffset, MidpointRounding.ToEven);

            // If all DOL heights are equal, valueRange is zero and yRatio becomes infinite or NaN.
            int valueRange = maxVal - minVal;
            axisLength = (int)(yMinTopFix - yMax);
            double yRatio = axisLength / (double)valueRange;

            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // Heights are inverted so the largest DOL value lands on yMax and the smallest on
                // yMinTopFix. With the numbers above, a range of 30 to 130 gives a ratio of 216 /
                // 100, so 130 maps to 20 and 30 maps to 236. The second set reuses this scale and
                // may fall outside that band.
                double newvalue = Math.Round((maxVal - dolPoints[i].Y) * yRatio, MidpointRounding.ToEven) + yMax;
                double newvaluess = Math.Round((maxVal - points[i].Y) * yRatio, MidpointRounding.ToEven) + yMax;

                GraphPoint gp1 = new GraphPoint(dolPoints[i].X, newvalue);
                GraphPoint gp2 = new GraphPoint(points[i].X, newvaluess);

                newpoints.Add(gp1);
                newpointsss.Add(gp2);
            }
            // The appended point repeats the last regular point.
            newpoints.Add(new GraphPoint(dolPoints[StaticClass.NumberOfPoints - 1].X, newpoints[StaticClass.NumberOfPoints - 1].Y));
            newpointsss.Add(new GraphPoint(points[StaticClass.NumberOfPoints - 1].X, newpointsss[StaticClass.NumberOfPoints - 1].Y));

            return pointList;
        }

        public override void Paint(Graphics g, bool clearScreen)
        {
            // The base paint runs first. Texts, curves and lines follow in that order, so later
            // kinds draw over earlier ones.
            base.Paint(g, clearScreen);

            texts.Draw(g);
            bezier.Draw(g);
            lines.Draw(g);
        }

        internal void ShowMessage(string text)
        {
            // The message text is part of its key and is drawn in red at a fixed position. No
            // Refresh is called.
            texts.AddText("MESSAGE: " + text, text, new Point(40, 40), Brushes.Red);
        }

        #endregion Methods
    }
}
