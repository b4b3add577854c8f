/*
 * Keeps its own copy of one motor's rated data and derives from it the direct-on-line (DOL) and
 * current-limited torque and current curves, in percent for plotting and in absolute units for
 * calculation. The torque curve shape comes from motors by the Tcode, and the current shape from
 * the first current table. The DOL torque curve is bent to hit the rated starting and maximum
 * torque. Limited current is capped by ProjectClass.RelativeStartingCurrent, and limited torque
 * falls with the square of the current ratio. Calls must run in order FindDOLTorqueCurvePoints,
 * FindTorqueCurvePoints, CalcStartingTime, because each reads lists the previous one fills.
 */
using System.Collections.Generic;
using BelveVik.Properties;
using BelveVik.ResourceFiles.MotorDataForm;

namespace BelveVik
{
	public class SelectedMotorClass : System.ICloneable
	{
		#region Variables

		/// <summary>
		/// Private copy built in Init, so edits through the setters never touch the MotorDataType
		/// passed in.
		/// </summary>
		private MotorDataType selectedMotor;
		/// <summary>
		/// Source of torque and current tables; CalcRtdTorqueRtdCurrent also reads the rated speed
		/// of motors.SelectedMotor from it.
		/// </summary>
		private MotorClass motors;

		/// <summary>
		/// Absolute DOL torque per curve point, filled only by FindDOLTorqueCurvePoints, as the
		/// percent curve times RtdTn.
		/// </summary>
		private List<double> torqueDOLAbsValues;
		private List<double> torqueAbsValues;
	
		private List<double> currentDOLRelValues;
		private List<double> currentDOLAbsValues;
		private List<double> currentRelValues;
		private List<double> currentAbsValues;
		
		/// <summary>
		/// These values stay -1 until computed; newStartingCurrent is written only when a current
		/// limit is active, in percent of rated current.
		/// </summary>
		private double newStartingCurrent = -1;
		private double newAbsoluteStartingTorque = -1;
		private double newAbsoluteStartingCurrent = -1;
		private double startingTime = -1;
		private bool isSelectedManualEdited;
		
		#endregion

		#region public properties
		public MotorDataPropertiesType MotorData {
			get { return selectedMotor.MotorProperties; }
		}

		public string TypeDesignation {
			get { return selectedMotor.TypeDesignation; }
			set { selectedMotor.TypeDesignation = value; }
		}

		public string Manufacturer {
			get { return selectedMotor.Manufacturer; }
			set { selectedMotor.Manufacturer = value; }
		}
		
		/// <summary>
		/// Recomputed on every read from the raw torque table.
		/// </summary>
		public int MaxTorqueIndex {
			get { return GetMaxTorqueIx();	}
		}
		
		/// <summary>
		/// These getters return the live lists, so callers see later recalculations and can change
		/// the stored curves.
		/// </summary>
		public List<double> TorqueDOLAbsValues {
			get { return torqueDOLAbsValues; }
		}
		
		public List<double> TorqueAbsValues {
			get { return torqueAbsValues; }
		}
		
		public List<double> CurrentDOLRelValues {
			get { return currentDOLRelValues; }
		}
		
		public List<double> CurrentDOLAbsValues {
			get { return currentDOLAbsValues; }
		}
		
		public List<double> CurrentRelValues {
			get { return currentRelValues; }
		}
		
		public List<double> CurrentAbsValues {
			get { return currentAbsValues; }
		}

		public double NewStartingCurrent {
			get { return newStartingCurrent; }
		}

		public double NewAbsoluteStartingTorque {
			get { return newAbsoluteStartingTorque; }
			set { newAbsoluteStartingTorque = value; }
		}

		public double NewAbsoluteStartingCurrent {
			get { return newAbsoluteStartingCurrent; }
			set { newAbsoluteStartingCurrent = value; }
		}

		public double StartingTime {
			get { return startingTime; }
			set { startingTime = value; }
		}

		public bool IsSelectedManualEdited {
			get { return isSelectedManualEdited; }
			set { isSelectedManualEdited = value; }
		}

		#endregion

		#region Constructors
		public SelectedMotorClass(MotorClass motors, MotorDataType motor)
		{
			Init(motors, motor);
		}
	
		private void Init (MotorClass motors, MotorDataType motor)
		{
			this.motors = motors;
			this.selectedMotor = motor;
			torqueDOLAbsValues = new List<double>();
			torqueAbsValues = new List<double>();

			currentDOLRelValues = new List<double>();
			currentDOLAbsValues = new List<double>();
			currentRelValues = new List<double>();
			currentAbsValues = new List<double>();

			// Replaces the reference stored above, so the fields below are copied one by one into
			// a new object.
			selectedMotor = new MotorDataType();
			
			this.selectedMotor.Manufacturer = motor.Manufacturer;
			this.selectedMotor.TypeDesignation = motor.TypeDesignation;
			this.selectedMotor.Updating = motor.Updating;

			this.selectedMotor.MotorProperties = new MotorDataPropertiesType();
			
			this.selectedMotor.MotorProperties.Frequency = motor.MotorProperties.Frequency;
			this.selectedMotor.MotorProperties.Jrot = motor.MotorProperties.Jrot;
			this.selectedMotor.MotorProperties.Poles = motor.MotorProperties.Poles;
			this.selectedMotor.MotorProperties.PreSelected = motor.MotorProperties.PreSelected;
			this.selectedMotor.MotorProperties.RtdIn400 = motor.MotorProperties.RtdIn400;
			this.selectedMotor.MotorProperties.RtdIst400 = motor.MotorProperties.RtdIst400;
			this.selectedMotor.MotorProperties.RtdNmax = motor.MotorProperties.RtdNmax;
			this.selectedMotor.MotorProperties.RtdNmin = motor.MotorProperties.RtdNmin;
			this.selectedMotor.MotorProperties.RtdPower = motor.MotorProperties.RtdPower;
			this.selectedMotor.MotorProperties.RtdSpeed400 = motor.MotorProperties.RtdSpeed400;
			this.selectedMotor.MotorProperties.RtdTmax400 = motor.MotorProperties.RtdTmax400;
			this.selectedMotor.MotorProperties.RtdTmin = motor.MotorProperties.RtdTmin;
			this.selectedMotor.MotorProperties.RtdTn = motor.MotorProperties.RtdTn;
			this.selectedMotor.MotorProperties.RtdTst400 = motor.MotorProperties.RtdTst400;
			this.selectedMotor.MotorProperties.RtdVolt = motor.MotorProperties.RtdVolt;
			this.selectedMotor.MotorProperties.Tcode = motor.MotorProperties.Tcode;
			
			// The Org fields take the current rated values, which records a new baseline on each
			// Init; the copy constructor restores the source's baseline afterwards.
			this.selectedMotor.MotorProperties.RtdIn400Org = motor.MotorProperties.RtdIn400;
			this.selectedMotor.MotorProperties.RtdSpeed400Org = motor.MotorProperties.RtdSpeed400;
			this.selectedMotor.MotorProperties.RtdTnOrg = motor.MotorProperties.RtdTn;
		}
		
		/// <summary>
		/// Used by Clone. The Org values are read before Init because Init overwrites them, and the
		/// curve lists are copied into the new empty lists, so the clone shares no list with its
		/// source.
		/// </summary>
		private SelectedMotorClass(MotorClass motors, SelectedMotorClass sourceMotor, MotorDataType motor)
		{
			int tempRtdSpeed400Org = motor.MotorProperties.RtdSpeed400Org;
			double tempRtdIn400Org = motor.MotorProperties.RtdIn400Org;
			double tempRtdTnOrg = motor.MotorProperties.RtdTnOrg;

			Init(motors, motor);
			
			this.MotorData.RtdSpeed400Org = tempRtdSpeed400Org;
			this.MotorData.RtdIn400Org = tempRtdIn400Org;
			this.MotorData.RtdTnOrg = tempRtdTnOrg;
			
			this.torqueDOLAbsValues.InsertRange (0, sourceMotor.TorqueDOLAbsValues);
			this.torqueAbsValues.InsertRange (0, sourceMotor.torqueAbsValues);
		
			this.currentDOLRelValues.InsertRange (0, sourceMotor.CurrentDOLRelValues);
			this.currentDOLAbsValues.InsertRange (0, sourceMotor.CurrentDOLAbsValues);
			this.currentRelValues.InsertRange (0, sourceMotor.CurrentRelValues);
			this.currentAbsValues.InsertRange (0, sourceMotor.CurrentAbsValues);

			this.newStartingCurrent = sourceMotor.NewStartingCurrent;
			this.newAbsoluteStartingTorque = sourceMotor.NewAbsoluteStartingTorque;
			this.newAbsoluteStartingCurrent = sourceMotor.NewAbsoluteStartingCurrent;
			this.startingTime = sourceMotor.StartingTime;
			this.isSelectedManualEdited = sourceMotor.IsSelectedManualEdited;
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Shifts the raw torque table by a linear offset. Before the maximum index it runs from
		/// RtdTst400*100 at point 0 to the breakdown difference at iNo. From iNo it falls linearly
		/// to zero at the last point, so only the start and peak move.
		/// </summary>
		public Points FindDOLTorqueCurvePoints()
		{
			int i;
			int x = 0;
			double y;
			double b1;
			double m2;
			double m1;
			double k;
			
			Points motorTorqueCurvePoints = new Points(22);
			Points oTorqueP = GetDOLTorqueCurvePoints();
			int iNo = MaxTorqueIndex;

			//Ankaufendpunkt berechnen
			b1 = selectedMotor.MotorProperties.RtdTst400 * 100 - oTorqueP[0].Y;
			
			// Example: RtdTst400 2.0 and raw start 180 give b1 20; RtdTmax400 2.5, raw peak 240
			// and iNo 15 give k (10-20)/15 = -0.667, so the offset shrinks from 20 to 10 at the
			// peak.
			k = ((selectedMotor.MotorProperties.RtdTmax400 * 100 - oTorqueP[iNo].Y) - b1) / iNo;
			for (i = 0; i < iNo; i++)
			{
				m1 = (k * i) + b1;
				y = System.Math.Round (oTorqueP[i].Y + m1, System.MidpointRounding.ToEven);
				motorTorqueCurvePoints.Add (new GraphPoint (x, y));
				x += StaticClass.NumberOfXAxisTicks;
			}

			// With the example above and 22 points, m2 is -10/6 and k is 35. The offset is 10 at
			// iNo 15 and 0 at index 21, so the last point keeps the raw value.
			m2 = -(selectedMotor.MotorProperties.RtdTmax400 * 100 - oTorqueP[MaxTorqueIndex].Y) / (StaticClass.NumberOfPoints - 1 - MaxTorqueIndex);
			k = (StaticClass.NumberOfPoints - 1) * (-m2);
			//Schleppendpunkt berechnen
			for (int iNo1 = iNo; iNo1 < StaticClass.NumberOfPoints; iNo1++)
			{
				y = oTorqueP[iNo1].Y + System.Math.Round((m2 * iNo1) + k, System.MidpointRounding.ToEven);
				motorTorqueCurvePoints.Add (new GraphPoint (x, y));
				x += StaticClass.NumberOfXAxisTicks;
			}
			SetMotorTorqueAbsValues(motorTorqueCurvePoints);
			return motorTorqueCurvePoints;
		}

		private void SetMotorTorqueAbsValues (Points pts)
		{
			TorqueDOLAbsValues.Clear();
			foreach (GraphPoint p in pts)
				torqueDOLAbsValues.Add (p.Y / 100 * (selectedMotor.MotorProperties.RtdTn * 100 / 100));
		}

		/// <summary>
		/// Scans from the last point leftwards with a running maximum. It returns the index right
		/// of the first point lower than something to its right, which is the rightmost local peak.
		/// Example: Y 200,240,250,230,0 at 17..21 returns 19. If the values never drop it falls
		/// back to 15.
		/// </summary>
		private int GetMaxTorqueIx()
		{
			int i;
			int lastIndex = StaticClass.NumberOfPoints - 1;
			int result = 15;
			int max = 0;
			
			Points motorTorqueCurvePoints = GetDOLTorqueCurvePoints();
			
			for (i = lastIndex; i > 0; i--)
			{
				max = (int)System.Math.Max (max, motorTorqueCurvePoints[i].Y);
				if (max > motorTorqueCurvePoints[i].Y)
				{
					result = i + 1;
					return result;
				}
			}
			return result;
		}

		private Points GetDOLTorqueCurvePoints()
		{
			Points ps = new Points (22);
			// Returns null when no torque code is set.
			if (selectedMotor.MotorProperties.Tcode.Length == 0)
				return null;
			
			int[] ints = motors.GetTorqueCurve (selectedMotor.MotorProperties.Tcode).Values;
			int x = 0;
			
			for (int i = 0; i < ints.Length; i++)
			{
				ps.Add (new GraphPoint (x, ints[i]));
				x = x + StaticClass.NumberOfXAxisTicks;
			}
			return ps;
		}

		/// <summary>
		/// Berechnet das rated torque und den rated current bei angegebener rated powermit bezug auf die motors.SelectedMotor properties
		/// </summary>
		public void CalcRtdTorqueRtdCurrent (double ratedPower)
		{
			// Torque is P/ω with ω = 2πn/60, so 11 kW at 1460 rpm gives about 71.9 Nm. Current
			// uses √3·U and a fixed 0.85 factor, so 11 kW at 400 V gives about 18.7 A.
			ratedPower = ratedPower * 1000;	//Annahme kW im GUI

			// The speed comes from motors.SelectedMotor, while the results are written to this
			// instance.
			double rtdSpeed = motors.SelectedMotor.MotorData.RtdSpeed400;
			double rtdTn = (30 * ratedPower) / (System.Math.PI * rtdSpeed);
			double rtdIn = ratedPower / (System.Math.Sqrt (3) * ProjectClass.MainVoltage.Value * 0.85);
			selectedMotor.MotorProperties.RtdTn = rtdTn;
			selectedMotor.MotorProperties.RtdIn400 = rtdIn;
		}

		public void CalcRtdTorqueRtdCurrent()
		{
			CalcRtdTorqueRtdCurrent (selectedMotor.MotorProperties.RtdPower);
		}

		public double GetMaxTorqueDOLAbsValue()
		{
			// An empty list returns double.MinValue here and double.MaxValue in the minimum below.
			double max = double.MinValue;
			foreach (double value in torqueDOLAbsValues)
			{
				max = System.Math.Max (max, value);
			}
			return max;
		}
		
		public double GetMinTorqueDOLAbsValue()
		{
			double min = double.MaxValue;
			foreach (double value in torqueDOLAbsValues)
			{
				min = System.Math.Min (min, value);
			}
			return min;
		}

		/// <summary>
		/// Refreshes the current lists first, then returns the DOL series followed by the limited
		/// series, each in percent of rated current.
		/// </summary>
		public List<Points> GetMotorCurrentCurvePoints()
		{
			GetMotorCurrentValues();
			
			List<Points> ps = new List<Points> (2);
			Points dolCurrent = new Points();
			Points motorCurrent = new Points();

			//Matrix erstellen mit X0Y0 Koordinaten
			int x = 0;
			for (int i = 0; i < StaticClass.NumberOfPoints; i++)
			{
				dolCurrent.Add (new GraphPoint (x, System.Math.Round (currentDOLRelValues[i] * 100, System.MidpointRounding.ToEven)));
				motorCurrent.Add (new GraphPoint (x, System.Math.Round (currentRelValues[i] * 100, System.MidpointRounding.ToEven)));
				x = x + StaticClass.NumberOfXAxisTicks;
			}
			ps.Add (dolCurrent);
			ps.Add (motorCurrent);
			return ps;
		}

		private void GetMotorCurrentValues()
		{
			int i;
			int[] motorCurrentList = motors.MotorList.MotorCurrentList[0].Values;
			// Rated current is rounded to one decimal through a string. If it is zero the method
			// returns and every current list keeps its previous content.
			double rtdIn = System.Convert.ToDouble (selectedMotor.MotorProperties.RtdIn400.ToString ("0.0"));
			if (rtdIn == 0)
				return;
			
			// Scales the table so that its first point equals RtdIst400 times rated current.
			// Example: table start 600 and RtdIst400 7 give a scale of 7/6, so a table value of
			// 300 becomes 3.5 times rated current.
			double currentTableScale = selectedMotor.MotorProperties.RtdIst400 / (motorCurrentList[0] / 100.0);
			
			this.CurrentDOLAbsValues.Clear();
			this.CurrentDOLRelValues.Clear();
			double absoluteCurrent = 0;
			double relativCurrent = 0;
			foreach (int value in motorCurrentList)
			{
				absoluteCurrent = ((value * currentTableScale) * rtdIn) / 100;
				relativCurrent = absoluteCurrent / rtdIn;
				
				currentDOLAbsValues.Add (absoluteCurrent);
				currentDOLRelValues.Add (relativCurrent);
			}

			// Forces the last point to exactly rated current; this needs at least NumberOfPoints
			// table entries.
			this.currentDOLAbsValues[StaticClass.NumberOfPoints - 1] = rtdIn;
			this.currentDOLRelValues[StaticClass.NumberOfPoints - 1] = 1;
			
			// The limited-current lists are limited only when a positive relative starting current
			// is set. Otherwise they take the DOL values.
			if (ProjectClass.RelativeStartingCurrent != null && ProjectClass.RelativeStartingCurrent.Value > 0)
			{
				double currentValue = rtdIn * ProjectClass.RelativeStartingCurrent.Value;
				this.newStartingCurrent = ProjectClass.RelativeStartingCurrent.Value * 100;
				this.currentAbsValues.Clear();
				this.currentRelValues.Clear();
				for (i = 0; i < StaticClass.NumberOfPoints; i++)
				{
					// currentDOLRelValues[0] equals RtdIst400 from the scaling above, so the
					// threshold reduces to the relative starting current. Example: limit 3 caps
					// the points with DOL 7 and 6.5 at 3 and keeps a DOL point of 2.5 unchanged.
					if ((currentDOLRelValues[0] / selectedMotor.MotorProperties.RtdIst400) * ProjectClass.RelativeStartingCurrent.Value <= currentDOLRelValues[i])
					{
						this.CurrentAbsValues.Add(currentValue);
						this.CurrentRelValues.Add((currentDOLRelValues[0] / selectedMotor.MotorProperties.RtdIst400) * ProjectClass.RelativeStartingCurrent.Value);
					}
					else
					{
						this.CurrentAbsValues.Add(currentDOLAbsValues[i]);
						this.CurrentRelValues.Add(currentDOLRelValues[i]);
					}
				}
			}
			else
			{
				this.currentAbsValues.Clear();
				this.currentRelValues.Clear();
				this.currentAbsValues.AddRange(currentDOLAbsValues);
				this.currentRelValues.AddRange(currentDOLRelValues);
			}
		}

		/// <summary>
		/// Rescales the limited-current torque so that its last point is 100 %. Each point is
		/// capped at the DOL curve pDOL. Expects NumberOfPoints points.
		/// </summary>
		public Points FindTorqueCurvePoints (Points pDOL)
		{
			Points motorTorqueCurvePoints = new Points (StaticClass.NumberOfPoints);
			GetMotorTorqueAbsValues();
			// The limited starting torque is stored rounded to one decimal, in the units of
			// torqueDOLAbsValues.
			newAbsoluteStartingTorque = System.Convert.ToDouble (this.torqueAbsValues[0].ToString ("0.0"));
			// Example: a last value of 70 Nm gives a factor of 1.4286, so a 140 Nm point plots as
			// 200.
			double xfak = 100 / torqueAbsValues[StaticClass.NumberOfPoints - 1];

			int x = 0;
			double y1;
			for (int i = 0; i < StaticClass.NumberOfPoints; i++)
			{
				y1 = System.Math.Min (pDOL[i].Y,
				                      System.Math.Round (TorqueAbsValues[i] * xfak, System.MidpointRounding.ToEven));
				motorTorqueCurvePoints.Add (new GraphPoint (x, y1));
				x = x + StaticClass.NumberOfXAxisTicks;
			}
			return motorTorqueCurvePoints;
		}

		/// <summary>
		/// Reads torqueDOLAbsValues, so FindDOLTorqueCurvePoints must already have filled it for
		/// the same motor.
		/// </summary>
		private void GetMotorTorqueAbsValues()
		{
			GetMotorCurrentValues();
			
			torqueAbsValues.Clear();
			for (int i = 0; i < StaticClass.NumberOfPoints; i++)
			{
				if ((this.currentAbsValues[i] / this.currentDOLAbsValues[i]) > 0)
				{
					if (i < StaticClass.NumberOfPoints - 1)
					{
						// Torque scales with the square of the current ratio. The 1.005 divisor
						// lowers every point before the last slightly: a ratio of 0.5 gives a
						// factor of about 0.2475, and an unlimited point about 0.990.
						torqueAbsValues.Add (torqueDOLAbsValues[i] * 
						                     StaticClass.MathPower ((this.currentAbsValues[i] / (this.currentDOLAbsValues[i] * 1.005)), 2));
					}
					else
					{
						torqueAbsValues.Add (torqueDOLAbsValues[i] * 
						                     StaticClass.MathPower (this.currentAbsValues[i] / this.currentDOLAbsValues[i], 2));
					}
				}
				else
				{
					// A ratio that is not positive, including NaN from a zero DOL current, keeps
					// the DOL torque.
					torqueAbsValues.Add (torqueDOLAbsValues[i]);
				}
			}
		}
		#endregion

		#region ICloneable
		
		public object Clone()
		{
			// Passes this instance's own data, so the clone keeps this instance's Org values and
			// curves.
			return new SelectedMotorClass (motors, this, this.selectedMotor);
		}

		#endregion

		#region StartingTime

		/// <summary>
		/// Returns without change if any needed project value is null. Reads torqueAbsValues and
		/// currentAbsValues, so FindTorqueCurvePoints must run first, and loadAbsValues needs
		/// NumberOfPoints entries.
		/// </summary>
		public void CalcStartingTime(List<double> loadAbsValues)
		{
			double[] tempM;
			double[] omegaMkt;
			double[] averageTorque;
			double[] stepTime;
			double[] DeltaOmega;
			double[] ux;
			int i, j, l, k;
			double startRamp;

			if (ProjectClass.PowerInService == null)
			{
				return;
			}
			if (ProjectClass.Frequency == null)
			{
				return;
			}
			if (ProjectClass.MainVoltage == null)
			{
				return;
			}
			if (ProjectClass.Uini == null)
			{
				return;
			}
			if (ProjectClass.StartRamp == null)
			{
				return;
			}
			if (ProjectClass.MotorShaft == null)
			{
				return;
			}
			
			// Total inertia of motor plus shaft; PowerInService is a percentage turned into a
			// factor on the load torque.
			double moment = this.MotorData.Jrot + ProjectClass.MotorShaft.Value;
			double powerService = ProjectClass.PowerInService.Value / 100f;
			double nOfSpeeds = this.selectedMotor.MotorProperties.RtdSpeed400;
			
			// Rate at which the ramp raises voltage from Uini times main voltage to full voltage
			// over StartRamp.
			startRamp = (double)ProjectClass.MainVoltage * (1 - ProjectClass.Uini.Value) / ProjectClass.StartRamp.Value;
			
			tempM = new double[StaticClass.NumberOfPoints];
			omegaMkt = new double[StaticClass.NumberOfPoints];
			averageTorque = new double[StaticClass.NumberOfPoints];
			DeltaOmega = new double[StaticClass.NumberOfPoints];
			ux = new double[StaticClass.NumberOfPoints];
			stepTime = new double[StaticClass.NumberOfPoints];
			
			for (i = 0; i < StaticClass.NumberOfPoints; i++)
			{
				// Betriebspunkte umrechnen
				tempM[i] = this.torqueAbsValues[i] - (loadAbsValues[i] * powerService);
				// Speed at point i is i/(NumberOfPoints - 1) of rated speed, converted to rad/s.
				omegaMkt[i] = ((nOfSpeeds / (StaticClass.NumberOfPoints - 1)) * i / 60) * 2 * System.Math.PI;
				
				// Voltage at the point, scaled by the limited-to-DOL current ratio, so unlimited
				// points get full voltage.
				ux[i] = ProjectClass.MainVoltage.Value * this.currentAbsValues[i] / this.currentDOLAbsValues[i];
			}
			
			for (j = 0; j < StaticClass.NumberOfPoints - 1; j++)
			{
				// Index 0 of these arrays stays zero; each interval j..j+1 is stored at j+1.
				averageTorque[j + 1] = (tempM[j] + tempM[j + 1])/2; // Durchschnittliche Beschleunigung
				DeltaOmega[j + 1] = omegaMkt[j + 1] - omegaMkt[j]; // Erreichter Drehzahlzuwachs
			}
			
			for (l = 0; l < StaticClass.NumberOfPoints - 1; l++)
			{
				if (averageTorque[l + 1] == 0)
				{
					// A zero average torque falls back to a divisor of 1 rather than dividing by
					// zero.
					stepTime[l + 1] = (moment * DeltaOmega[l + 1] / 1);
				}
				else
				{
					// Rotational law t = J·Δω/T. Example: J 0.5 kg·m², Δω 7.3 rad/s and 50 Nm give
					// 0.073 s.
					stepTime[l + 1] = (moment * DeltaOmega[l + 1] / averageTorque[l + 1]);
				}
				
				// An interval lasts at least as long as the ramp needs to raise the voltage.
				// Example: 28 V/s and a 29 V rise give about 1.04 s, which replaces 0.073 s.
				if ((ux[l + 1] - ux[l]) / startRamp >  stepTime[l + 1])
				{					
					stepTime[l + 1] = (ux[l + 1] - ux[l]) / startRamp;
				}
			}
			
			// The run-up time is the sum of the interval times.
			this.StartingTime = 0;
			for (k = 0; k < StaticClass.NumberOfPoints - 1; k++)
			{
				this.StartingTime = this.StartingTime + stepTime[k + 1];
			}
		}

		#endregion

		#region New currVal definition
		public double GetNewRelativeStartingCurrent (double maxNewTorque)
		{
			// The last DOL absolute current is rated current, so the result is a multiple of rated
			// current.
			return GetStartingCurrent(maxNewTorque) / this.CurrentDOLAbsValues[StaticClass.NumberOfPoints - 1];
		}
		
		public double GetStartingCurrent (double relativeStartingTorque)
		{
			// Inverts the square law: a torque of a quarter of the DOL starting torque gives half
			// the DOL starting current.
			return System.Math.Sqrt((relativeStartingTorque / this.torqueDOLAbsValues[0])) * this.CurrentDOLAbsValues[0];
		}

		public double GetAbsoluteStartingTorque (double newRelativeStartingTorque)
		{
			// Example: factor 1.5 on a 70 Nm rated torque gives 105 Nm.
			return selectedMotor.MotorProperties.RtdTn * newRelativeStartingTorque;
		}

		#endregion
		
		#region GetSetValues

		public MotorDataType GetMotorDataType()
		{
			// Returns the internal object itself, so changes made by the caller change this
			// instance.
			return this.selectedMotor;
		}

		public void	SetMotorDataType(MotorDataType selectedMotor)
		{
			// Stores the reference as given, without copying the data or resetting the Org values
			// or curves.
			this.selectedMotor = selectedMotor;
		}
		#endregion
	}
}
