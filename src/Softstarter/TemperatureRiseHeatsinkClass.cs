using System;

namespace BelveVik.Softstarter
{
    /// <summary>
    /// Steady heat-sink temperature rise during run, derived from the thyristor conduction losses.
    /// </summary>
    public class TemperatureRiseHeatsinkClass : NumberOfStartsCalculationsBaseClass
    {
        private const double MotorServiceFactor = 1d;

        public TemperatureRiseHeatsinkClass(SoftstarterInputPropertiesType inputProperties, CalcValuesClass calcValues)
            : base(inputProperties, calcValues)
        {
        }

        public void Calculate(SoftStarterDataType softStarter)
        {
            // The private steps read the field, so it must be set before they run.
            this.softStarter = softStarter;
            TemperatureRiseHeatsinkPTOTR();
        }

        /// <summary>
        /// Temperature rise during run = [Total power loss during run [W]] / [Heat sink surface area [m^2]] * [heat dissipation coefficient devided in different temperatures [W / (m^2 * C)]]
        /// </summary>
        private void TemperatureRiseHeatsinkPTOTR()
        {
            TotPowerLossDuringRun(softStarter);
            double denominator = softStarter.HeatsinkArea * softStarter.Alfa;

            // A zero area or coefficient gives a rise of 0 instead of a division by zero.
            if (denominator == 0)
            {
                calcValues.TemperatureRiseHeatsinkPTOTR = 0;
            }
            else
            {
                // 120 W / (0.5 m² × 10 W/(m²·°C)) = 24 °C.
                calcValues.TemperatureRiseHeatsinkPTOTR = (calcValues.TotPowerLossDuringRun / denominator);
            }
        }

        /// <summary>
        /// Total power loss during run = Power loss during run * Number of thyristorpairs(3) * 2 (both halfs, positiv and negativ)
        /// </summary>
        /// <param name="softStarter"></param>
        private void TotPowerLossDuringRun(SoftStarterDataType softStarter)
        {
            PowerLossDuringRun(softStarter);
            // 20 W per thyristor gives 120 W in total.
            calcValues.TotPowerLossDuringRun = 3.0 * 2.0 * calcValues.PowerLossDuringRun;
        }

        /// <summary>
        /// P = UT * IT + IRMST^2 * RT
        /// </summary>
        /// <param name="softStarter"></param>
        private void PowerLossDuringRun(SoftStarterDataType softStarter)
        {
            // With MotorServiceFactor 1 the currents are used unchanged. For example, 1 V × 30 A +
            // 50² A² × 0.002 Ω = 35 W.
            CalcValues.PowerLossDuringRun = (MotorServiceFactor * CalcValues.AverageCurrentThyristorHalfPeriod * softStarter.ThyristorThresholdVoltage) + Math.Pow(MotorServiceFactor * CalcValues.CurrentThroughThyristorHalfPeriod, 2) * softStarter.ThyristorInternalRes;
        }
    }
}
