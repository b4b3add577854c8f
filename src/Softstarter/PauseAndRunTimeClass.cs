using System;

namespace BelveVik.Softstarter
{
    /// <summary>
    /// Splits one hour into equal cycles for a given number of starts per hour.
    /// </summary>
    public class PauseAndRunTimeClass
    {
        private double cycleTime;
        private double runTime;
        private double pauseTime;
        private int maxNumberOfStarts;

        private string familyName;
        private SoftstarterInputPropertiesType inputProperties;

        public int MaxNumberOfStarts
        {
            get { return maxNumberOfStarts; }
        }

        public double PauseTime
        {
            get { return pauseTime; }
        }

        public double RunTime
        {
            get { return runTime; }
        }

        public double CycleTime
        {
            get { return cycleTime; }
        }

        public PauseAndRunTimeClass(SoftstarterInputPropertiesType inputProperties, string familyName)
        {
            this.familyName = familyName;
            this.inputProperties = inputProperties;
        }

        public void Calculate(int numberOfStarts)
        {
            // 10 starts give a 360 s cycle. Zero starts give an infinite cycle through
            // floating-point division, and MaxNumberOfStarts then becomes 0.
            cycleTime = 3600.0 / numberOfStarts;

            if (inputProperties.ByPassContactor || familyName.ToUpper() == "PSTB")
            {
                // With a bypass, or for PSTB, the unit carries current only during the start. The
                // rest of the cycle is pause: 360 − 10 = 350 s.
                pauseTime = cycleTime - inputProperties.StartTime;
                runTime = 0;
            }
            else
            {
                // OnFactor 0.5 on a 360 s cycle with a 10 s start gives a 180 s pause and a 170 s
                // run.
                pauseTime = cycleTime * (1 - inputProperties.OnFactor);
                runTime = cycleTime * inputProperties.OnFactor - inputProperties.StartTime;
            }

            // 3600 / 360 gives 10 again; rounding to the nearest whole number drops the tiny
            // error of the two divisions, which Ceiling would turn into one start more.
            maxNumberOfStarts = (int)Math.Round(3600.0 / cycleTime);
        }
    }
}
