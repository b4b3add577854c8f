/*
 * Holds the current project input values as process-wide static state, with defaults such as 400
 * for main voltage, 50 for frequency and 4 poles. Each value is nullable, so a field the user left
 * empty or could not parse becomes null rather than a number. Other code reads and writes these
 * values directly. For example, DataClass.SaveProject reads .Value from several of them, so they
 * must be non-null by then. ToNullableInt and ToNullableDouble turn text into these nullable
 * values, and AllValuesDefined and ValidateInputData report whether the required values are
 * present.
 */
namespace BelveVik
{
    /// <summary>
    /// Being static, there is one shared set of values for the whole process, and changes are
    /// visible to every caller at once.
    /// </summary>
    static class ProjectClass
    {
        static private int? mainVoltage = 400;
        static private int? frequency = 50;
        static private double? uIni = 0.3;
        static private int? startRamp = 10;
        static private int? powerInService = 100;
        static private int? ambientTemperature = 40;
        static private int? maxAltitude = 1000;
        /// <summary>
        /// Starts from StaticClass.DefaultRelativeStartingCurrent, which is 4.0, instead of a
        /// literal.
        /// </summary>
        static private double? relativeStartingCurrent = StaticClass.DefaultRelativeStartingCurrent;
        static private double? ratedPower = 11.0;
        static private int? numberOfPoles = 4;
        static private double? loadShaft = 0;
        static private double? motorShaft = 0;
        /// <summary>
        /// Starting time starts as null, unlike the other values, which all have numeric defaults.
        /// </summary>
        static private double? startingTime = null;
        static private double? absoluteStartingCurrent = 0;
        static private double? absoluteStartingTorque = 0;
       
        static private double? relativeStartingTorque = 0;
        static public double? RelativeStartingTorque
        {
            get { return ProjectClass.relativeStartingTorque; }
            set { ProjectClass.relativeStartingTorque = value; }
        }

        static public double? AbsoluteStartingTorque
        {
            get { return ProjectClass.absoluteStartingTorque; }
            set { ProjectClass.absoluteStartingTorque = value; }
        }

        static public double? AbsoluteStartingCurrent
        {
            get { return absoluteStartingCurrent; }
            set { absoluteStartingCurrent = value; }
        }

        static public double? StartingTime
        {
            get { return ProjectClass.startingTime; }
            set { ProjectClass.startingTime = value; }
        }

        static public double? MotorShaft
        {
            get { return ProjectClass.motorShaft; }
            set { ProjectClass.motorShaft = value; }
        }

        static public double? LoadShaft
        {
            get { return ProjectClass.loadShaft; }
            set { ProjectClass.loadShaft = value; }
        }

        static public int? NumberOfPoles
        {
            get { return ProjectClass.numberOfPoles; }
            set { ProjectClass.numberOfPoles = value; }
        }

        static public double? RatedPower
        {
            get { return ProjectClass.ratedPower; }
            set { ProjectClass.ratedPower = value; }
        }

        static public double? RelativeStartingCurrent
        {
            get { return ProjectClass.relativeStartingCurrent; }
            set { ProjectClass.relativeStartingCurrent = value; }
        }

        /// <summary>
        /// Recomputed on every read by calling AllValuesDefined, so it always reflects the current
        /// static values.
        /// </summary>
        static public bool IsAllValuesDefined
        {
          get
          {
            return AllValuesDefined();
          }
        }

        static public int? MainVoltage
        {
            get { return ProjectClass.mainVoltage; }
            set { ProjectClass.mainVoltage = value; }
        }

        static public int? Frequency
        {
            get { return ProjectClass.frequency; }
            set { ProjectClass.frequency = value; }
        }

        static public double? Uini
        {
            get { return ProjectClass.uIni; }
            set { ProjectClass.uIni = value; }
        }

        static public int? StartRamp
        {
            get { return ProjectClass.startRamp; }
            set { ProjectClass.startRamp = value; }
        }

        static public int? PowerInService
        {
            get { return ProjectClass.powerInService; }
            set { ProjectClass.powerInService = value; }
        }

        static public int? AmbientTemperature
        {
            get { return ProjectClass.ambientTemperature; }
            set { ProjectClass.ambientTemperature = value; }
        }

        static public int? MaxAltitude
        {
            get { return ProjectClass.maxAltitude; }
            set { ProjectClass.maxAltitude = value; }
        }

        /// <summary>
        /// Returns null instead of throwing on bad text. For example, "42" gives 42, "4.2" or ""
        /// gives null, and a null string also gives null because TryParse returns false.
        /// </summary>
        static public int? ToNullableInt(string s)
        {
            int i;
            if (int.TryParse(s, out i)) 
                return i;
            return null;
        }

        /// <summary>
        /// Uses the current culture, so whether "1.5" or "1,5" is read as one and a half depends on
        /// the culture's decimal separator. Text that cannot be parsed gives null.
        /// </summary>
        static public double? ToNullableDouble(string s)
        {
            double i;
            if (double.TryParse(s, out i))
                return i;
            return null;
        }

        /// <summary>
        /// Checks only relativeStartingCurrent, so this returns true even when other values are
        /// null.
        /// </summary>
        static public bool AllValuesDefined()
        {
            if (relativeStartingCurrent == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks eight values together. Frequency, Uini, StartRamp, NumberOfPoles, StartingTime
        /// and the starting torque and current values are not part of this check.
        /// </summary>
        static public bool ValidateInputData()
        {
            if (MainVoltage != null && PowerInService != null && AmbientTemperature != null &&
                RatedPower != null && LoadShaft != null && MotorShaft != null && MaxAltitude != null && relativeStartingCurrent != null)
            {
                return true;
            }
            return false;
        }
    }
}
