/*
 * Presents a load curve as 21 integer properties in a property grid, giving the Y value at X = 0,
 * 5, ..., 100. Update loads the values from the curve of the selected load, or from curve 0 when
 * no load is selected. Every setter stores its value and rebuilds the whole curve from all 21
 * fields, then passes it to the LoadCurveClass. GetCurveValues copies the same 21 values out, in
 * order, into a LoadTypeCurveType.
 */
using System.ComponentModel;
using System.Resources;

using BelveVik.ResourceFiles.LoadDataForm;
using BelveVik.Graphics;

namespace BelveVik.PropertyGridProperties
{
	internal class CurvePropertyClass : PropertyBaseClass
	{
		/// <summary>
		/// Field i of this series holds the Y value at X = 5*i; for example, percent045 is point 9.
		/// </summary>
		private int percent000;
		private int percent005;
		private int percent010;
		private int percent015;
		private int percent020;
		private int percent025;
		private int percent030;
		private int percent035;
		private int percent040;
		private int percent045;
		private int percent050;
		private int percent055;
		private int percent060;
		private int percent065;
		private int percent070;
		private int percent075;
		private int percent080;
		private int percent085;
		private int percent090;
		private int percent095;
		private int percent100;
		/// <summary>
		/// Target that is redefined whenever any point changes; loads supplies the stored curves.
		/// </summary>
		private LoadCurveClass loadCurve;
		private LoadClass loads;

		protected override string ResourcePrefix
		{
			get
			{
				return "";
			}
		}
		protected override ResourceManager ResourceManager
		{
            get { return LoadDataFormTexts.ResourceManager; }
		}

        /// <summary>
        /// Every setter follows this pattern: store the value, then rebuild the curve from all 21
        /// fields, so editing one grid cell redraws the whole curve. The Points returned by the
        /// rebuild are discarded here.
        /// </summary>
        [Category("A")]
		public int Percent000 
		{
			get
			{
                return percent000;
			}
			set
			{
                percent000 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("B")]
		public int Percent005 
		{
			get
			{
                return percent005;
			}
			set
			{
                percent005 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("C")]
        public int Percent010 
		{
			get
			{
                return percent010;
			}
			set
			{
                percent010 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("D")]
        public int Percent015 
		{
			get
			{
                return percent015;
			}
			set
			{
                percent015 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("E")]
        public int Percent020 
		{
			get
			{
                return percent020;
			}
			set
			{
                percent020 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("F")]
        public int Percent025
		{
			get
			{
                return percent025;
			}
			set
			{
                percent025 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("G")]
        public int Percent030 
		{
			get
			{
                return percent030;
			}
			set
			{
                percent030 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("H")]
        public int Percent035 
		{
			get
			{
                return percent035;
			}
			set
			{
                percent035 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("I")]
        public int Percent040 
		{
			get
			{
                return percent040;
			}
			set
			{
                percent040 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("J")]
        public int Percent045 
		{
			get
			{
                return percent045;
			}
			set
			{
                percent045 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("K")]
        public int Percent050
		{
			get
			{
                return percent050;
			}
			set
			{
                percent050 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("L")]
        public int Percent055
		{
			get
			{
                return percent055;
			}
			set
			{
                percent055 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("M")]
        public int Percent060 
		{
			get
			{
                return percent060;
			}
			set
			{
                percent060 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("N")]
        public int Percent065 
		{
			get
			{
                return percent065;
			}
			set
			{
                percent065 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("O")]
        public int Percent070 
		{
			get
			{
                return percent070;
			}
			set
			{
                percent070 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("P")]
        public int Percent075 
		{
			get
			{
                return percent075;
			}
			set
			{
                percent075 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("Q")]
        public int Percent080 
		{
			get
			{
                return percent080;
			}
			set
			{
                percent080 = value;

                SetCurvePointsFromPropertyGrid();
			}
        }
        [Category("R")]
        public int Percent085
		{
			get
			{
                return percent085;
			}
			set
			{
                percent085 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("S")]
        public int Percent090 
		{
			get
			{
                return percent090;
			}
			set
			{
                percent090 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        [Category("T")]
        public int Percent095 
		{
			get
			{
                return percent095;
			}
			set
			{
                percent095 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
        /// <summary>
        /// Read-only in the grid but still settable from code. FillCurvePropertyGrid assigns it
        /// through this property, and Repaint asks the grid to redraw after a change.
        /// </summary>
        [Category("U")]
        [ReadOnly(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int Percent100 
		{
			get
			{
                return percent100;
			}
			set
			{
                percent100 = value;

                SetCurvePointsFromPropertyGrid();
			}
		}
		/// <summary>
		/// Update runs immediately, so loads must not be null, and loadCurve is used as soon as the
		/// curve is rebuilt.
		/// </summary>
		public CurvePropertyClass(LoadClass loads, LoadCurveClass loadCurve)
		{
			this.loadCurve = loadCurve;
            this.loads = loads;
            Update();
        }
        public void Update()
        {
            Points dp = null;
            if (loads.SelectedLoad != null)
            {
                // Uses the curve index stored on the selected load.
                dp = loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex);
            }
            else
            {
                // With no load selected, curve 0 is shown.
                dp = loads.GetLoadTypeCurvePoints(0);
            }

            FillCurvePropertyGrid(dp);
        }
		/// <summary>
		/// Expects at least 21 points, read by index 0 to 20. The cast truncates each Y toward
		/// zero; for example, 47.9 becomes 47.
		/// </summary>
		private void FillCurvePropertyGrid(Points loadPoints)
		{
            percent000 = (int)loadPoints[0].Y;
            percent005 = (int)loadPoints[1].Y;
            percent010 = (int)loadPoints[2].Y;
            percent015 = (int)loadPoints[3].Y;
            percent020 = (int)loadPoints[4].Y;
            percent025 = (int)loadPoints[5].Y;
            percent030 = (int)loadPoints[6].Y;
            percent035 = (int)loadPoints[7].Y;
            percent040 = (int)loadPoints[8].Y;
            percent045 = (int)loadPoints[9].Y;
            percent050 = (int)loadPoints[10].Y;
            percent055 = (int)loadPoints[11].Y;
            percent060 = (int)loadPoints[12].Y;
            percent065 = (int)loadPoints[13].Y;
            percent070 = (int)loadPoints[14].Y;
            percent075 = (int)loadPoints[15].Y;
            percent080 = (int)loadPoints[16].Y;
            percent085 = (int)loadPoints[17].Y;
            percent090 = (int)loadPoints[18].Y;
            percent095 = (int)loadPoints[19].Y;
            // Only this last assignment goes through a property. The curve is therefore rebuilt
            // once, after all 21 fields hold the new values; the direct field writes above trigger
            // nothing.
            Percent100 = (int)loadPoints[20].Y;
		}
		/// <summary>
		/// Rebuilds the points in ascending X order, so point i has X = 5*i and Y from the matching
		/// field. The hundred-percent line is defined first, then the load curve.
		/// </summary>
		private Points SetCurvePointsFromPropertyGrid()
		{
			// Set curve points!
			Points dp = new Points();

            dp.Add(new GraphPoint(0, percent000));
            dp.Add(new GraphPoint(5, percent005));
            dp.Add(new GraphPoint(10, percent010));
            dp.Add(new GraphPoint(15, percent015));
            dp.Add(new GraphPoint(20, percent020));
            dp.Add(new GraphPoint(25, percent025));
            dp.Add(new GraphPoint(30, percent030));
            dp.Add(new GraphPoint(35, percent035));
            dp.Add(new GraphPoint(40, percent040));
            dp.Add(new GraphPoint(45, percent045));
            dp.Add(new GraphPoint(50, percent050));
            dp.Add(new GraphPoint(55, percent055));
            dp.Add(new GraphPoint(60, percent060));
            dp.Add(new GraphPoint(65, percent065));
            dp.Add(new GraphPoint(70, percent070));
            dp.Add(new GraphPoint(75, percent075));
            dp.Add(new GraphPoint(80, percent080));
            dp.Add(new GraphPoint(85, percent085));
            dp.Add(new GraphPoint(90, percent090));
            dp.Add(new GraphPoint(95, percent095));
            dp.Add(new GraphPoint(100, percent100));

			// Define this points
            loadCurve.DefineHundredPercentLine();
            loadCurve.DefineLoadCurve(dp, 100);

			// The setters ignore this result; it matters only to callers that keep it.
			return dp;
		}
        /// <summary>
        /// Drops the first seven characters, the length of "Percent". For example, "Percent045"
        /// becomes "045 [%]". A name shorter than seven characters would throw an
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override string GetLocalizedName(string name)
        {
            return name.Remove(0, 7) + " [%]";
        }
        /// <summary>
        /// Every property gets an empty description.
        /// </summary>
        public override string GetLocalizedDescription(string description)
        {
            return "";
        }
        /// <summary>
        /// The category letters A to U are not shown as text; every category resolves to an empty
        /// string.
        /// </summary>
        public override string GetLocalizedCategory(string category)
        {
            return "";
        }

        /// <summary>
        /// The array length comes from StaticClass.NumberOfPoints, and indices 0 to 20 are written.
        /// That constant must therefore be at least 21, or an IndexOutOfRangeException follows. The
        /// local loadCurve hides the field of the same name.
        /// </summary>
        internal LoadTypeCurveType GetCurveValues()
        {
            LoadTypeCurveType loadCurve = new LoadTypeCurveType();

            loadCurve.Values = new int[StaticClass.NumberOfPoints];

            loadCurve.Values[0] = this.percent000;
            loadCurve.Values[1] = this.percent005;
            loadCurve.Values[2] = this.percent010;
            loadCurve.Values[3] = this.percent015;
            loadCurve.Values[4] = this.percent020;
            loadCurve.Values[5] = this.percent025;
            loadCurve.Values[6] = this.percent030;
            loadCurve.Values[7] = this.percent035;
            loadCurve.Values[8] = this.percent040;
            loadCurve.Values[9] = this.percent045;
            loadCurve.Values[10] = this.percent050;
            loadCurve.Values[11] = this.percent055;
            loadCurve.Values[12] = this.percent060;
            loadCurve.Values[13] = this.percent065;
            loadCurve.Values[14] = this.percent070;
            loadCurve.Values[15] = this.percent075;
            loadCurve.Values[16] = this.percent080;
            loadCurve.Values[17] = this.percent085;
            loadCurve.Values[18] = this.percent090;
            loadCurve.Values[19] = this.percent095;
            loadCurve.Values[20] = this.percent100;

            return loadCurve;
        }
    }
}
