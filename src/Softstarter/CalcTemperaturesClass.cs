/*
 * Simulates the heat-sink and thyristor temperature of a soft starter over repeated start, run and
 * pause cycles. It returns how far one start lifts the temperature above the end of its cycle.
 * Calculate stores the run/pause timing and the unit, then CalcTempRiseDuringStart fills
 * CalcValues.TemperatureRise slot by slot, each slot built from the one before. CalcTempAfterStart
 * reads those slots to fill TemperatureAfter, adding thyristor power losses and ambient
 * temperature. GetDeltaTemp then compares two slots of the last cycle, so the three steps must run
 * in that order on the shared CalcValues.
 */
using System;

namespace BelveVik.Softstarter
{
    public class CalcTemperaturesClass : NumberOfStartsCalculationsBaseClass
    {
        /// <summary>
        /// Each cycle takes three slots (start, run, pause), so 135 cycles fill slots 1 to 405, the
        /// last one GetDeltaTemp reads.
        /// </summary>
        private const int CYCLES = 135;
        private const int CYCLES_TIMES_3 = 405;

        private PauseAndRunTimeClass pauseAndRunTime;

        public CalcTemperaturesClass(SoftstarterInputPropertiesType inputProperties, CalcValuesClass calcValues)
            : base(inputProperties, calcValues)
        {
        }

        public double Calculate(string familyName, PauseAndRunTimeClass pauseAndRunTime, SoftStarterDataType softStarter)
        {
            this.pauseAndRunTime = pauseAndRunTime;
            this.softStarter = softStarter;

            CalcTempRiseDuringStart(familyName);
            CalcTempAfterStart();
            return GetDeltaTemp();
        }

        /// <summary>
        /// Calculates the temperature rise of every item in an array
        /// </summary>
        public void CalcTempRiseDuringStart(string familyName)
        {
            int start = 0;
            int timeValue = 1;
            for (; start < CYCLES; start++)
            {
                // timeValue is the 1-based slot: each method writes index timeValue - 1 and reads
                // the previous slot at timeValue - 2.
                TemperatureRiseDuringStart(SoftStarter, timeValue);
                timeValue++;

                // Skal ikke kjøres hvis bypass
                if (inputProperties.ByPassContactor == false || familyName == "PSTB")
                {
                    TemperatureRiseDuringRun(SoftStarter, timeValue);
                    timeValue++;
                }
                else
                {
                    // The bypass carries the run current, so the run slot keeps the rise and each
                    // cycle still fills the three slots that the temperature checks read.
                    calcValues.TemperatureRise[timeValue - 1] = calcValues.TemperatureRise[timeValue - 2];
                    timeValue++;
                }

                TemperatureRiseDuringPause(SoftStarter, timeValue);
                timeValue++;
            }

            // If bypass the array should not be added
            if (inputProperties.ByPassContactor)
            {
                // Slots past the last cycle are zeroed so no values from an earlier pass remain.
                start = timeValue;
                // After the loop timeValue is 406, so zeroing starts at index 405.
                for (; start < CalcValues.TemperatureRise.Length; start++)
                {
                    calcValues.TemperatureRise[start - 1] = 0;
                }
            }
        }

        private void TemperatureRiseDuringStart(SoftStarterDataType SoftStarter, int timeValue)
        {
            if (timeValue == 1)
            {
                if (calcValues.ThermalTimeConstant == 0)
                {
                    // A time constant of 0 is replaced by 1.0 in the exponent. The first slot
                    // rises from 0 toward the heat-sink target: target × (1 − e^(−startTime/τ)).
                    calcValues.TemperatureRise[timeValue - 1] = calcValues.TemperatureRiseHeatsinkPTOTST * (1 - System.Math.Exp(-1 * inputProperties.StartTime / 1.0));
                }
                else
                {
                    calcValues.TemperatureRise[timeValue - 1] = calcValues.TemperatureRiseHeatsinkPTOTST * (1 - System.Math.Exp(-1 * inputProperties.StartTime / calcValues.ThermalTimeConstant));
                }
            }
            else
            {
                if (calcValues.ThermalTimeConstant == 0)
                {
                    calcValues.TemperatureRise[timeValue - 1] = (calcValues.TemperatureRiseHeatsinkPTOTST - calcValues.TemperatureRise[timeValue - 2]) * (1 - System.Math.Exp(-1 * inputProperties.StartTime / 1.0)) + calcValues.TemperatureRise[timeValue - 2];
                }
                else
                {
                    // Moves the previous value toward the target by the fraction 1 − e^(−t/τ):
                    // with target 50, previous 10 and t/τ = 1 this gives 10 + 40 × 0.632 ≈ 35.3.
                    calcValues.TemperatureRise[timeValue - 1] = (calcValues.TemperatureRiseHeatsinkPTOTST - calcValues.TemperatureRise[timeValue - 2]) * (1 - System.Math.Exp(-1 * inputProperties.StartTime / calcValues.ThermalTimeConstant)) + calcValues.TemperatureRise[timeValue - 2];
                }
            }
        }

        private void TemperatureRiseDuringRun(SoftStarterDataType SoftStarter, int timeValue)
        {
            if (calcValues.ThermalTimeConstant == 0)
            {
                calcValues.TemperatureRise[timeValue - 1] = (calcValues.TemperatureRiseHeatsinkPTOTR - calcValues.TemperatureRise[timeValue - 2]) * (1 - System.Math.Exp(-1 * pauseAndRunTime.RunTime / 1.0)) + calcValues.TemperatureRise[timeValue - 2];
            }
            else
            {
                // The same approach during run, toward the run target; a RunTime of 0 gives a
                // factor of 0, so the slot keeps the previous value.
                calcValues.TemperatureRise[timeValue - 1] = (calcValues.TemperatureRiseHeatsinkPTOTR - calcValues.TemperatureRise[timeValue - 2]) * (1 - System.Math.Exp(-1 * pauseAndRunTime.RunTime / calcValues.ThermalTimeConstant)) + calcValues.TemperatureRise[timeValue - 2];
            }
        }

        private void TemperatureRiseDuringPause(SoftStarterDataType SoftStarter, int timeValue)
        {
            if (calcValues.ThermalTimeConstant == 0)
            {
                calcValues.TemperatureRise[timeValue - 1] = calcValues.TemperatureRise[timeValue - 2] * System.Math.Exp(-1 * pauseAndRunTime.PauseTime / 1.0);
            }
            else
            {
                // During the pause the rise only decays: previous × e^(−pause/τ).
                calcValues.TemperatureRise[timeValue - 1] = calcValues.TemperatureRise[timeValue - 2] * System.Math.Exp(-1 * pauseAndRunTime.PauseTime / calcValues.ThermalTimeConstant);
            }
        }

        public void CalcTempAfterStart()
        {
            // The body advances timeValue twice and the for loop once more, so each pass covers
            // slots 1–3, then 4–6, and so on.
            for (int timeValue = 1; timeValue < CalcValues.TemperatureAfter.Length; timeValue++)
            {
                TemperatureAfterStart(SoftStarter, timeValue);
                timeValue++;
                TemperatureAfterRun(SoftStarter, timeValue);
                timeValue++;
                TemperatureAfterPause(SoftStarter, timeValue);
            }
        }

        private void TemperatureAfterStart(SoftStarterDataType SoftStarter, int timeValue)
        {
            int[] tempStartTimes = { 2, 5, 7, 10, 15, 20, 25, 30, 40, 50, 75, 100, 120 };

            int closestStartTimeIndex = 0;
            // Finds i with tempStartTimes[i] < StartTime ≤ tempStartTimes[i + 1]; it is 0 for
            // times up to 5 and 12 above 120. A 12 s start gives i = 3, between 10 and 15.
            for (; closestStartTimeIndex < tempStartTimes.Length; closestStartTimeIndex++)
            {
                if (closestStartTimeIndex + 1 == tempStartTimes.Length || inputProperties.StartTime <= tempStartTimes[closestStartTimeIndex] || (inputProperties.StartTime > tempStartTimes[closestStartTimeIndex] && inputProperties.StartTime <= tempStartTimes[closestStartTimeIndex + 1]))
                {
                    break;
                }
            }

            // The thermal resistance is read at i + 1, so a 12 s start uses entry 4 and a start
            // over 120 s uses entry 13.
            CalcValues.TemperatureAfter[timeValue - 1] = CalcValues.TemperatureRise[timeValue - 1] + CalcValues.PowerLossDuringStart * SoftStarter.ThyristorThermalRes[closestStartTimeIndex + 1] + InputProperties.AmbientTemperature;
        }

        /// <summary>
        /// TemperatureAfterRun at time value t
        /// </summary>
        /// <param name="timeValue"></param>
        private void TemperatureAfterRun(SoftStarterDataType SoftStarter, int timeValue)
        {
            CalcValues.TemperatureAfter[timeValue - 1] = CalcValues.TemperatureRise[timeValue - 1] + CalcValues.PowerLossDuringRun * SoftStarter.ThyristorThermalRes[12] + inputProperties.AmbientTemperature;
        }

        /// <summary>
        /// TemperatureAfterPause at time value t
        /// </summary>
        /// <param name="timeValue"></param>
        private void TemperatureAfterPause(SoftStarterDataType SoftStarter, int timeValue)
        {
            // The pause slot has no power-loss term, only the rise plus ambient.
            CalcValues.TemperatureAfter[timeValue - 1] = CalcValues.TemperatureRise[timeValue - 1] + inputProperties.AmbientTemperature;
        }

        public double GetDeltaTemp()
        {
            // Index 402 is the start slot of the 135th cycle (3 × 134 + 1 = 403) and index 404 is
            // its pause slot.
            double deltaAfterStart = CalcValues.TemperatureAfter[402]; // At t = 403
            double deltaAfterOneCycle = CalcValues.TemperatureAfter[404]; // At t = 405
            return deltaAfterStart - deltaAfterOneCycle;
        }
    }
}
