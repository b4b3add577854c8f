/*
 * Holds a set of calculation results: twelve double values and two double arrays, each exposed as
 * a read-write property over its own backing field. The class does no computing or checking. The
 * constructor sets every scalar to zero and gives both arrays 406 zeroed elements, so a value
 * never assigned reads as 0.
 */
namespace BelveVik.Softstarter
{
    public class CalcValuesClass
    {
        #region Properties (14)

        /// <summary>
        /// Setters store whatever they are given, including negative, NaN or infinite values.
        /// </summary>
        public double RatedMotorCurrent
        {
            get { return this.ratedMotorCurrentField; }
            set { this.ratedMotorCurrentField = value; }
        }

        public double RatedMotorCurrentTopValue
        {
            get { return this.ratedMotorCurrentTopValueField; }
            set { this.ratedMotorCurrentTopValueField = value; }
        }

        public double CurrentThroughThyristorHalfPeriod
        {
            get { return this.currentThroughThyristorHalfPeriodField; }
            set { this.currentThroughThyristorHalfPeriodField = value; }
        }

        public double TemperatureRiseHeatsinkPTOTST
        {
            get { return this.temperatureRiseHeatsinkPTOTSTField; }
            set { this.temperatureRiseHeatsinkPTOTSTField = value; }
        }

        public double TemperatureRiseHeatsinkPTOTR
        {
            get { return this.temperatureRiseHeatsinkPTOTRField; }
            set { this.temperatureRiseHeatsinkPTOTRField = value; }
        }

        public double ThermalTimeConstant
        {
            get { return this.thermalTimeConstantField; }
            set { this.thermalTimeConstantField = value; }
        }

        public double AverageCurrentThyristorHalfPeriod
        {
            get { return this.averageCurrentThyristorHalfPeriodField; }
            set { this.averageCurrentThyristorHalfPeriodField = value; }
        }

        public double PowerLossDuringRun
        {
            get { return this.powerLossDuringRunField; }
            set { this.powerLossDuringRunField = value; }
        }

        public double TotPowerLossDuringRun
        {
            get { return this.totPowerLossDuringRunField; }
            set { this.totPowerLossDuringRunField = value; }
        }

        public double HeatsinkAreaUsedDuringStart
        {
            get { return this.heatsinkAreaUsedDuringStartField; }
            set { this.heatsinkAreaUsedDuringStartField = value; }
        }

        public double PowerLossDuringStart
        {
            get { return this.powerLossDuringStartField; }
            set { this.powerLossDuringStartField = value; }
        }

        public double TotPowerLossDuringStart
        {
            get { return this.totPowerLossDuringStartField; }
            set { this.totPowerLossDuringStartField = value; }
        }

        /// <summary>
        /// The getter hands out the live array, so writes through it change this object. The setter
        /// swaps in the given reference, which may be null or of any length.
        /// </summary>
        public double[] TemperatureRise
        {
            get { return this.temperatureRiseField; }
            set { this.temperatureRiseField = value; }
        }

        /// <summary>
        /// This is a separate array from TemperatureRise; the two share only their initial length.
        /// </summary>
        public double[] TemperatureAfter
        {
            get { return this.temperatureAfterField; }
            set { this.temperatureAfterField = value; }
        }
        #endregion Properties
        #region Constructors (1)

        public CalcValuesClass()
        {
            // Double fields already default to 0, so these assignments keep that value. They go
            // through the properties, not the fields.
            this.RatedMotorCurrent = 0;
            this.RatedMotorCurrentTopValue = 0;
            this.CurrentThroughThyristorHalfPeriod = 0;
            this.TemperatureRiseHeatsinkPTOTST = 0;
            this.TemperatureRiseHeatsinkPTOTR = 0;
            this.ThermalTimeConstant = 0;
            this.AverageCurrentThyristorHalfPeriod = 0;
            this.PowerLossDuringRun = 0;
            this.TotPowerLossDuringRun = 0;
            this.HeatsinkAreaUsedDuringStart = 0;
            this.PowerLossDuringStart = 0;
            this.TotPowerLossDuringStart = 0;
            // 406 appears here and as the loop bound below, so changing the length means changing
            // all three.
            this.TemperatureAfter = new double[406];
            this.TemperatureRise = new double[406];

            // Every element of a new double array is already 0, so the loop writes no new value
            // but makes the starting state explicit.
            for (int i = 0; i < 406; i++)
            {
                this.TemperatureRise[i] = 0;
                this.TemperatureAfter[i] = 0;
            }
        }
        #endregion Constructors
        #region Fields (14)

        /// <summary>
        /// Backing fields, which this class reads and writes only through the properties.
        /// </summary>
        private double ratedMotorCurrentField;

        private double ratedMotorCurrentTopValueField;

        private double currentThroughThyristorHalfPeriodField;

        private double temperatureRiseHeatsinkPTOTSTField;

        private double temperatureRiseHeatsinkPTOTRField;

        private double thermalTimeConstantField;

        private double averageCurrentThyristorHalfPeriodField;

        private double powerLossDuringRunField;

        private double totPowerLossDuringRunField;

        private double heatsinkAreaUsedDuringStartField;

        private double powerLossDuringStartField;

        private double totPowerLossDuringStartField;

        private double[] temperatureRiseField;

        private double[] temperatureAfterField;

        #endregion Fields
    }
}
