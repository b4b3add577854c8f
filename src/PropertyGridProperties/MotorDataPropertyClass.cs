/*
 * Shows the selected motor's rated data in a PropertyGrid in a fixed order and writes edits
 * straight back to the motor. PropertySorter, applied as the TypeConverter, reorders the grid's
 * properties by PropertyOrderAttribute, using PropertyOrderPair to compare them.
 * MotorDataPropertyClass copies the motor's values into its own fields on construction. Each
 * editable setter stores its value and calls Update, which pushes the fields back into the motor,
 * recomputes slip and rebuilds the torque curves in the shared MotorCurveClass. Frequency, main
 * voltage and slip are read-only: the first two come from ProjectClass, and slip is derived.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Design;

using BelveVik.PropertyGridProperties;
using BelveVik.Graphics;


namespace BelveVik.PropertyGridProperties
{
	#region DataBinding Helper classes
	/// <summary>
	/// Used to Sort MotorData properties in PropertyGrid
	/// </summary>
	public class PropertySorter : ExpandableObjectConverter
	{
		/// <summary>
		/// Returning true lets the grid ask for the properties through GetProperties below.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		
		#region Properties
		/// <summary>
		/// Sort properties
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
			object value, Attribute[] attributes)
		{

			//Get default descriptorcollection from base
			PropertyDescriptorCollection coll = TypeDescriptor.GetProperties(value, attributes);

			// Name and order pairs; a property without PropertyOrderAttribute gets order 0, so it
			// comes before every property with a positive order.
			ArrayList orderedProperties = new ArrayList();

			//Build a new sorted collection of properties base on our custom attribute
			foreach(PropertyDescriptor pd in coll)
			{
				// Get PropertyOrderAttribute.
				Attribute attr = pd.Attributes[typeof(PropertyOrderAttribute)];
				if(attr != null)
				{
					PropertyOrderAttribute poAttr = (PropertyOrderAttribute)attr;
					orderedProperties.Add(new PropertyOrderPair(pd.Name, poAttr.Order));
				}
				else
				{
					orderedProperties.Add(new PropertyOrderPair(pd.Name, 0));
				}
			}

			//sort the property names by our custom IComparable implementation
			orderedProperties.Sort();

			//build list of sorted names
			ArrayList propertyNames = new ArrayList();
			foreach(PropertyOrderPair pop in orderedProperties)
			{
				propertyNames.Add(pop.Name);
			}

			//pass the sorted list into PropertyDescriptorCollections sort and
			//return the sorted collection
			return coll.Sort((string[])propertyNames.ToArray(typeof(string)));
		}
		#endregion Properties
		
	}// end PropertySorter
	/// <summary>
	/// Marks a property with its grid position; lower numbers are listed first.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class PropertyOrderAttribute : Attribute
	{
		private int _order;

		public PropertyOrderAttribute(int order)
		{
			_order = order;
		}
		
		#region Properties
		public int Order
		{
			get { return _order; }
		}
		#endregion Properties
		
	}// end PropertyOrderAttribute
	public class PropertyOrderPair : IComparable
	{
		private int _order;
		private string _name;

		#region Properties
		public string Name
		{
			get { return _name; }
		}
		#endregion Properties
		
		#region constructor
		public PropertyOrderPair(string name, int order)
		{
			_order = order;
			_name = name;
		}
		#endregion constructor
		
		#region IComparable
		/// <summary>
		/// Sort proc
		/// </summary>
		public int CompareTo(object obj)
		{
			//do our sorting here
			//by default we'll sort by our custom order
			int compareOrder = ((PropertyOrderPair)obj)._order;

			// Lower order sorts first, and equal orders fall back to String.Compare on the names,
			// so two order-0 properties appear alphabetically. An argument that is not a
			// PropertyOrderPair throws InvalidCastException at the cast above.
			if (compareOrder == _order)
			{
				//orders equal, so sort by name
				string compareName = ((PropertyOrderPair)obj)._name;
				return String.Compare(_name, compareName);
			}
			else if (compareOrder > _order)
				return -1;
			else
				return 1;
		}
		#endregion IComparable
	}// end PropertyOrderPair
	#endregion DataBinding Helper classes
	
	#region MotorDataPropertyClass
	/// <summary>
	/// Summary description for MotorDataPropertyClass.
	/// </summary>
	[TypeConverter(typeof(PropertySorter))]
	internal class MotorDataPropertyClass : PropertyBaseClass
	{
		/// <summary>
		/// Shared with the caller: Update writes into this motor and RecalcCurve recalculates into
		/// motorCurve.
		/// </summary>
		private SelectedMotorClass motor;
		private MotorCurveClass motorCurve;
		
		/// <summary>
		/// Working copies shown by the grid; only Update copies them back to the motor.
		/// </summary>
		string manufacturer;
		string typeDesignation;
		double ratedPower; 
		double ratedCurrent; 
		double ratedTorque; 
		int numberOfPoles; 
		double relativeStartingCurrent; 
		double relativeStartingTorque; 
		double relativeMaximumTorque; 
		int ratedSpeed;
		int slip;
		int mainVoltage;
		int frequency;
		double momentOfInertia; 
		string motorTorqueTypeCurve;
		
		
		#region Properties
		/// <summary>
		/// Overrides of the base class's resource hooks, pointing it at MotorDataFormTexts with the
		/// prefix "MotorData".
		/// </summary>
		protected override string ResourcePrefix
		{
			get { return "MotorData"; }
		}
		protected override System.Resources.ResourceManager ResourceManager
		{
			get { return BelveVik.ResourceFiles.MotorDataForm.MotorDataFormTexts.ResourceManager; }
		}
		[ PropertyOrder( 15 ) ]
		[TypeConverter(typeof(MotorTorqueTypeCurveListClass))]
		public string MotorTorqueTypeCurve 
		{ 
			get { return motorTorqueTypeCurve; } 
			set { motorTorqueTypeCurve = value; Update(); } 
		}
		[ PropertyOrder( 14 ) ]
		public double MomentOfInertia 
		{ 
			get { return momentOfInertia; } 
			set { momentOfInertia = value; Update(); }
		}
		/// <summary>
		/// Read-only properties have plain setters without Update, so assigning Slip inside Update
		/// cannot recurse. Frequency and MainVoltage are never written back to the motor.
		/// </summary>
		[ PropertyOrder( 13 ) ]
		[ReadOnly(true)]
		public int Frequency 
		{ 
			get { return frequency; } 
			set { frequency = value; }
		}
		[ PropertyOrder( 12 ) ]
		[ReadOnly(true)]
		public int MainVoltage 
		{ 
			get { return mainVoltage; } 
			set { mainVoltage = value; }
		}
		[ PropertyOrder( 11 ) ]
		[ReadOnly(true)]
		public int Slip 
		{ 
			get { return slip; } 
			set { slip = value; }
		}
		[ PropertyOrder( 10 ) ]
		public int RatedSpeed 
		{ 
			get { return ratedSpeed; } 
			set { ratedSpeed = value; Update(); }
		}
		[ PropertyOrder( 8 ) ]
		public double RelativeMaximumTorque 
		{ 
			get { return relativeMaximumTorque; } 
			set { relativeMaximumTorque = value; Update(); }
		}
		[ PropertyOrder( 7 ) ]
		public double RelativeStartingTorque 
		{ 
			get { return relativeStartingTorque; } 
			set { relativeStartingTorque = value; Update(); }
		}
		[ PropertyOrder( 6 ) ]
		public double RelativeStartingCurrent 
		{ 
			get { return relativeStartingCurrent; } 
			set { relativeStartingCurrent = value; Update(); }
		}
		/// <summary>
		/// Declaration order does not matter: NumberOfPoles (9) is shown between
		/// RelativeMaximumTorque (8) and RatedSpeed (10).
		/// </summary>
		[ PropertyOrder( 9 ) ]
		[TypeConverter(typeof(NumberOfPolesList))]
		public string NumberOfPoles 
		{ 
			get { return numberOfPoles.ToString();} 
			// Exposed as text for the pole list converter. Convert.ToInt32 runs before the field
			// is set, so a non-numeric entry throws and leaves numberOfPoles unchanged.
			set { numberOfPoles = Convert.ToInt32(value); Update(); }
		}
		[ PropertyOrder( 5 ) ]
		public double RatedTorque 
		{ 
			// Getters round only for display: 47.6 shows as 48 here and a current of 12.37 as
			// 12.4, while the field and the motor keep the unrounded value.
			get { return Math.Round(ratedTorque); } 
			set { ratedTorque = value; Update(); }
		}
		[ PropertyOrder( 4 ) ]
		public double RatedCurrent 
		{ 
			get { return Math.Round(ratedCurrent, 1); } 
			set { ratedCurrent = value; Update(); }
		}
		[PropertyOrder( 3 ) ]
		public double RatedPower 
		{ 
			get { return ratedPower; } 
			set { ratedPower = value; Update(); }
		}
		[PropertyOrder( 2 ) ]
		public string TypeDesignation 
		{ 
			get { return typeDesignation; } 
			set { typeDesignation = value; Update(); }
		}
		[PropertyOrder( 1 ) ]
		public string Manufacturer 
		{ 
			get { return manufacturer; } 
			set { manufacturer = value; Update(); }
		}
		#endregion Properties
		
		#region constructor
		public MotorDataPropertyClass(SelectedMotorClass motor, MotorCurveClass motorCurve)
		{	
			this.motorCurve = motorCurve;
			this.motor = motor;
			
			// SetValues fills the fields before Update; otherwise Update would write default zeros
			// and nulls into the motor.
			SetValues();
			Update();
		}
		#endregion constructor
		
		#region Private
		private void SetValues()
		{
			MotorDataPropertiesType motorData =  motor.MotorData;
			
			manufacturer = motor.Manufacturer;
			typeDesignation = motor.TypeDesignation;
			ratedPower = motorData.RtdPower; 
			ratedCurrent = motorData.RtdIn400; 
			ratedTorque = motorData.RtdTn; 
			relativeStartingCurrent = motorData.RtdIst400; 
			relativeStartingTorque = motorData.RtdTst400; 
			relativeMaximumTorque = motorData.RtdTmax400; 
			numberOfPoles = motorData.Poles; 
			ratedSpeed = motorData.RtdSpeed400;
			mainVoltage = ProjectClass.MainVoltage.Value;
			// frequency must be set before slip below, because GetMotorSlip reads this field
			// rather than a parameter.
			frequency = ProjectClass.Frequency.Value;
			momentOfInertia = motorData.Jrot;
			motorTorqueTypeCurve = motorData.Tcode;
			slip = GetMotorSlip(motorData.RtdSpeed400, motorData.Poles);
		}
		private int GetMotorSlip(int ratedSpeed, int noOfPoles)
		{
			// Synchronous speed scaled from 50 Hz. For example, 50 Hz and 4 poles give 1 × 6000 /
			// 4 = 1500 rpm; a rated 1450 rpm gives a ratio of 0.9667, 96.67 rounds to 97, and the
			// slip is 3 percent.
			int speedOnNoLoad = (int)Math.Round(frequency/50f * (6000f / noOfPoles), MidpointRounding.ToEven);

			double speedRatio = (double)ratedSpeed / speedOnNoLoad;
			return 100 - (int)Math.Round(speedRatio * 100, MidpointRounding.ToEven);
		}
		private void Update()
		{
			// Every edit rewrites all editable values into the motor, not just the one that
			// changed.
			motor.TypeDesignation = typeDesignation;
			motor.Manufacturer = manufacturer;
			motor.MotorData.RtdPower = ratedPower;
			motor.MotorData.RtdIn400 = ratedCurrent;
			motor.MotorData.RtdTn = ratedTorque;
			motor.MotorData.RtdIst400 = relativeStartingCurrent;
			motor.MotorData.RtdTst400 = relativeStartingTorque;
			motor.MotorData.RtdTmax400 = relativeMaximumTorque;
			motor.MotorData.Poles = numberOfPoles;
			motor.MotorData.RtdSpeed400 = ratedSpeed;
			motor.MotorData.Jrot = momentOfInertia;
			
			motor.MotorData.Tcode = motorTorqueTypeCurve;
			Slip = GetMotorSlip( motor.MotorData.RtdSpeed400, motor.MotorData.Poles);
			RecalcCurve();
		}
		private void RecalcCurve()
		{
			// The DOL torque points come first because FindTorqueCurvePoints takes them as input;
			// both sets, with the DOL minimum and maximum, go to CalcTorqueCurves before
			// DefineTorqueCurveDOL.
			Points dolTorquePoints = motor.FindDOLTorqueCurvePoints();
			motor.GetMotorCurrentCurvePoints();
			Points torquePoints = motor.FindTorqueCurvePoints(dolTorquePoints);
			motorCurve.CalcTorqueCurves(dolTorquePoints, torquePoints, motor.GetMinTorqueDOLAbsValue(), motor.GetMaxTorqueDOLAbsValue());
			motorCurve.DefineTorqueCurveDOL(false);
		}
		#endregion Private
		
		#region Abstract Methods
		/// <summary>
		/// Both overrides return an empty string for any input.
		/// </summary>
		public override string GetLocalizedDescription(string description)
		{
			return "";
		}
		public override string GetLocalizedCategory(string category)
		{
			return "";
		}
		#endregion Abstract Methods
	}
	#endregion MotorDataPropertyClass
}
