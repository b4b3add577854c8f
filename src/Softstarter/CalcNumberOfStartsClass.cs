/*
 * Estimates how many starts per hour a given softstarter can handle. CalcNumberOfStarts first
 * fills the shared calcValues object in a fixed order, with each step using the results of the
 * ones before it: rated currents, thermal time constant, heatsink area used during start, power
 * loss, and heatsink temperature rise at start. It then tries 1, 2, 3 and more starts per hour.
 * For each count it recomputes pause and run times and the junction temperature rise through the
 * injected collaborators, then checks the result against the family's starts-per-hour table and
 * its temperature and cycle limits. The first count that fails a check ends the loop, and
 * ReturnSoftStarter stores the last count that passed on both softStarter and NumberOfStarts.
 */
using System;

namespace BelveVik.Softstarter
{
    /// <summary>
    /// Calculate the number of starts per hour by the softstarter.
    /// </summary>
    public class CalcNumberOfStartsClass
    {
        private const int CYCLES = 135;
        private const int CYCLES_TIMES_3 = 405;
        private const int SPECIFIC_HEAT_CAPACITY = 900;

        /// <summary>
        /// Intermediate results are written to this caller-supplied object, so they can still be
        /// read after the calculation has finished.
        /// </summary>
        private CalcValuesClass  calcValues;
        private PauseAndRunTimeClass pauseAndRunTime;
        private CalcTemperaturesClass temperatureCalc;
        private TemperatureRiseHeatsinkClass temperatureRiseHeatsink;

        private SoftstarterInputPropertiesType inputProperties;
        private SoftStarterOutputProperties outputProperties;
        private FamilyData familyData;
        protected StartsPerHourList sphData;

        /// <summary>
        /// Stays -1 until CalcNumberOfStarts has returned once. After that it holds the last
        /// result.
        /// </summary>
        private int numberOfStarts = -1;
        public int NumberOfStarts
        {
            get
            {
                return numberOfStarts;
            }
        }

        public CalcNumberOfStartsClass( FamilyData familyData, SoftstarterInputPropertiesType inputProperties, SoftStarterOutputProperties outputProperties,
            StartsPerHourList sphData, PauseAndRunTimeClass pauseAndRunTime, CalcTemperaturesClass temperatureCalc, TemperatureRiseHeatsinkClass temperatureRiseHeatsink,
            CalcValuesClass calcValues )
        {
            this.inputProperties    = inputProperties;
            this.outputProperties   = outputProperties;
            this.familyData         = familyData;
            this.sphData            = sphData;
            this.pauseAndRunTime    = pauseAndRunTime;
            this.temperatureCalc    = temperatureCalc;
            this.temperatureRiseHeatsink = temperatureRiseHeatsink;
            this.calcValues         = calcValues;
        }

        /// <summary>
        /// Calculate the number of starts per hour for the softstarter.
        /// </summary>
        /// <param name="softStarter">The specigic softstarter being calculated for</param>
        public int CalcNumberOfStarts( SoftStarterDataType softStarter )
        {
            // This local shadows the numberOfStarts field. Only ReturnSoftStarter writes the
            // field.
            int numberOfStarts = 1;

            // The order matters: the power loss needs the currents, and the start temperature rise
            // needs both the heatsink area and the total loss. Reordering these steps would read
            // stale or zero values from calcValues.
            CalcRatedCurrentValues();
            TemperatureRiseHeatsinkPTOTR( softStarter );
            ThermalTimeConstant( softStarter );
            HeatsinkAreaUsedDuringStart( softStarter );
            PowerLossDuringStart( softStarter );
            TotPowerLossDuringStart( softStarter );
            TemperatureRiseHeatsinkPTOTST( softStarter );

            // The count goes up by one on each pass. The loop always ends through one of the
            // returns, because sooner or later the count exceeds the table value or
            // MaxNumberOfStarts.
            while ( true )
            {
                // Pause, run and cycle times depend on the current count, so they are recomputed
                // before each temperature calculation.
                pauseAndRunTime.Calculate( numberOfStarts );
                double deltaTvjMax = temperatureCalc.Calculate( familyData.FamilyName, pauseAndRunTime, softStarter );

                // When the table returns -1 (too hot for every row), any count of 1 or more is
                // larger, so the loop stops.
                int numberOfStartsFromDeltaValue = GetNoOfStartsFromDeltaValue( numberOfStarts, softStarter, deltaTvjMax, sphData );
                if ( numberOfStarts > numberOfStartsFromDeltaValue )
                {
                    return ReturnSoftStarter( softStarter, numberOfStarts );
                }
                else if ( TvjMaxToHigh( softStarter ) )
                {
                    return ReturnSoftStarter( softStarter, numberOfStarts );
                }
                else if ( ThsMaxToHigh( softStarter ) )
                {
                    return ReturnSoftStarter( softStarter, numberOfStarts );
                }
                else if ( numberOfStarts > pauseAndRunTime.MaxNumberOfStarts )
                {
                    return ReturnSoftStarter( softStarter, numberOfStarts );
                }
                else if ( pauseAndRunTime.CycleTime <= 30 || pauseAndRunTime.PauseTime < 0 || pauseAndRunTime.RunTime < 0 )
                {
                    return ReturnSoftStarter( softStarter, numberOfStarts );
                }
                numberOfStarts++;
            }
        }

        /// <summary>
        /// Calculate the rated values, from the inputdata.
        /// </summary>
        private void CalcRatedCurrentValues()
        {
            // Worked example for a rated current of 10: the peak is 14.14, the per-half-period
            // current is 7.07, and the average is 14.14/π ≈ 4.50.
            calcValues.RatedMotorCurrent                     = inputProperties.RatedCurrent;
            calcValues.RatedMotorCurrentTopValue             = calcValues.RatedMotorCurrent * Math.Sqrt( 2.0 );
            calcValues.CurrentThroughThyristorHalfPeriod     = calcValues.RatedMotorCurrent / Math.Sqrt( 2.0 );
            calcValues.AverageCurrentThyristorHalfPeriod     = calcValues.RatedMotorCurrentTopValue / Math.PI;
        }

        /// <summary>
        /// Cacluate the temperature rise of the heatsink, at operation load.
        /// </summary>
        /// <param name="softStarter">The specigic softstarter being calculated for.</param>
        private void TemperatureRiseHeatsinkPTOTR( SoftStarterDataType softStarter )
        {
            temperatureRiseHeatsink.Calculate( softStarter );
        }

        /// <summary>
        /// Calculate the thermaltime constants.
        /// </summary>
        /// <param name="softStarter">The specigic softstarter being calculated for.</param>
        private void ThermalTimeConstant( SoftStarterDataType softStarter )
        {
            // With a heatsink mass of 2, an area of 0.5 and an Alfa of 10, the constant is 900·2/5
            // = 360. When the area or Alfa is 0, it falls back to 1.
            double denominator = softStarter.HeatsinkArea * softStarter.Alfa;
            if (denominator == 0.0) // avoid division by zero
            {
                calcValues.ThermalTimeConstant = 1;
            }
            else
            {
                calcValues.ThermalTimeConstant = SPECIFIC_HEAT_CAPACITY * softStarter.HeatsinkMass / denominator;
            }
        }

        /// <summary>
        /// Calculate the heatsink Area during start.
        /// </summary>
        /// <param name="softStarter">The specigic softstarter being calculated for.</param>
        private void HeatsinkAreaUsedDuringStart( SoftStarterDataType softStarter )
        {
            // The loop picks index i so that StartTime lies in (startTimes[i], startTimes[i+1]],
            // and anything up to 5 gives i = 0. For example, a StartTime of 6 gives i = 1, and 120
            // gives i = 11.
            int[] startTimes = { 2, 5, 7, 10, 15, 20, 25, 30, 40, 50, 75, 100, 120 };

            int i = 0;
            for ( ; i < startTimes.Length; i++ )
            {
                if ( i + 1 == startTimes.Length || inputProperties.StartTime <= startTimes[ i ] || inputProperties.StartTime > startTimes[ i ] && inputProperties.StartTime <= startTimes[ i + 1 ] )
                {
                    break;
                }
            }

            // This only happens when the loop reached i = 12, that is, when StartTime is above
            // 120. The area is then 0, and TemperatureRiseHeatsinkPTOTST takes its divide-by-one
            // branch.
            if ( i + 1 > 12 )
            {
                calcValues.HeatsinkAreaUsedDuringStart = 0.0;   
            } 
            else
            {
                // Heatsink holds percentages, and entry i+1 belongs to the chosen bracket. For
                // example, Heatsink[2] = 40 with an area of 0.5 gives 0.2.
                calcValues.HeatsinkAreaUsedDuringStart =  ( ( ( softStarter.Heatsink[ i + 1 ] / 100.0 ) * softStarter.HeatsinkArea ) / 1 );
            }
        }

        /// <summary>
        /// Calculate the power loss during start.
        /// </summary>
        /// <param name="softStarter">The specigic softstarter being calculated for.</param>
        private void PowerLossDuringStart( SoftStarterDataType softStarter )
        {
            // Threshold-voltage loss plus resistive loss, both scaled by the relative starting
            // current. With a factor of 4, an average current of 4.50, a threshold of 1.0, a
            // half-period current of 7.07 and a resistance of 0.01, this gives 18.0 + 28.28²·0.01
            // ≈ 26.0.
            calcValues.PowerLossDuringStart =
                ( inputProperties.RelativeStartingCurrent * calcValues.AverageCurrentThyristorHalfPeriod * softStarter.ThyristorThresholdVoltage ) +
                Math.Pow( ( inputProperties.RelativeStartingCurrent *  calcValues.CurrentThroughThyristorHalfPeriod ), 2 ) * softStarter.ThyristorInternalRes;
        }

        /// <summary>
        /// Calculate the total power loss during start.
        /// </summary>
        /// <param name="softStarter">The specigic softstarter being calculated for.</param>
        private void TotPowerLossDuringStart( SoftStarterDataType softStarter )
        {
            // The total is six times the single-value loss, so the 26.0 from the example becomes
            // 156.
            calcValues.TotPowerLossDuringStart = 6.0 * calcValues.PowerLossDuringStart;
            
        }

        /// <summary>
        /// Calculate the temperature rise of the heatsink, at start load.
        /// </summary>
        /// <param name="softStarter">The specigic softstarter being calculated for.</param>
        private void TemperatureRiseHeatsinkPTOTST( SoftStarterDataType softStarter )
        {
            // When the area used during start is 0, for a StartTime above 120 or an Alfa of 0, the
            // total loss itself is used as the temperature rise.
            double denominator = calcValues.HeatsinkAreaUsedDuringStart * softStarter.Alfa;
            if ( denominator == 0.0 ) // avoid division by zero
            {
                calcValues.TemperatureRiseHeatsinkPTOTST =  calcValues.TotPowerLossDuringStart / 1.0;
            }
            else
            {
                calcValues.TemperatureRiseHeatsinkPTOTST =  calcValues.TotPowerLossDuringStart / denominator;
            }
        }

        /// <summary>
        /// Find the nearest temperature rise in the size of the starter and index for the different starts per hours,
        /// in the array of the starts per hours.
        /// </summary>
        /// <param name="noOfStarts">The current number of starts per hour.</param>
        /// <param name="softStarter">The softstarter being calculated for.</param>
        /// <param name="deltaTemp">The current calculated delta temperature rise.</param>
        /// <param name="sphData">The list of delta temperature rises for the diffrent starts per hour.</param>
        private int GetNoOfStartsFromDeltaValue( int noOfStarts, SoftStarterDataType softStarter, double deltaTemp, StartsPerHourList sphData )
        {
            // Max number of starts is 120
            int nextStartsPerHour = -1;
            double nextDelta  = -1;
            // StartsPerHourTableIndex counts from 1, while DeltaTvj is indexed from 0.
            int indexToDeltaDeviceSize = familyData.StartsPerHourTableIndex - 1;


            // The loop stops one row early, so row i+1 always exists and the check inside is
            // always true. The rows are expected to have falling DeltaTvj as the starts per hour
            // rise. For example, with rows (10, 30), (20, 25) and (30, 20), a deltaTemp of 27
            // returns 10.
            for (int i = 0; i < sphData.StartsPerHour.Length - 1; i++)
            {
                int sph = sphData.StartsPerHour[i].StartsPerHour;
                double delta = sphData.StartsPerHour[i].DeltaTvj[indexToDeltaDeviceSize];

                if (deltaTemp > delta)
                {
                    return -1; // Denne er for stor da den er høyere enn den som er funnet.
                }


                // This point in the matrix is found, let´s check the next one
                if (i < sphData.StartsPerHour.Length - 1)
                {
                    nextStartsPerHour = sphData.StartsPerHour[i + 1].StartsPerHour;
                    nextDelta = sphData.StartsPerHour[i + 1].DeltaTvj[indexToDeltaDeviceSize];
                }

                // Let´s see if the actual point is the one to use
                if (deltaTemp == delta)
                {
                    return sph; // It was indeed the one
                }

                // Let's see if we are within this point and the next and chose which one that is closest.
                if (deltaTemp < delta && deltaTemp >= nextDelta)
                {
                    return sph; // It was indeed the one
                }
            }

            // Reached when deltaTemp lies below every compared pair. It then returns the last
            // row's starts per hour, or -1 if the table has fewer than two rows.
            return nextStartsPerHour;
        }

        /// <summary>
        /// Test if the current heatsink temperature + ambient temperature is higher then the max allowed.
        /// </summary>
        /// <param name="softStarter">The currect calculated softstarter.</param>
        private bool ThsMaxToHigh( SoftStarterDataType softStarter )
        {
            // Adds the ambient temperature to the heatsink temperature rise stored at index 402 of
            // calcValues.TemperatureRise and compares the sum with the family's ThsMax.
            if ( calcValues.TemperatureRise[ 402 ] + inputProperties.AmbientTemperature > familyData.ThsMax)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test if the current tempreature rise is higher then the allowed.
        /// </summary>
        /// <param name="softStarter">The currect calculated softstarter.</param>
        private bool TvjMaxToHigh( SoftStarterDataType softStarter )
        {
            // Compares the value at index 402 of calcValues.TemperatureAfter directly with TvjMax,
            // without adding ambient.
            if ( calcValues.TemperatureAfter[ 402 ] > familyData.TvjMax )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Return the calculated starter, and check some limits.
        /// </summary>
        /// <param name="softStarter">The currect calculated softstarter.</param>
        /// <param name="noOfStarts">The numbers of stars per hour for the softstarter.</param>
        private int ReturnSoftStarter( SoftStarterDataType softStarter, int noOfStarts )
        {
            // The failing count is first capped at MaxNumberOfStarts. For example, a count of 125
            // with a cap of 120 becomes 120.
            softStarter.CalculatedNumberOfStarts = Math.Min(noOfStarts, pauseAndRunTime.MaxNumberOfStarts);

            // A capped value of exactly 120 is kept as it is instead of being reduced.
            if ( 120 == softStarter.CalculatedNumberOfStarts)
            {
                return numberOfStarts = 120;
            }
            // The loop stops at the first count that failed, so the last count that passed is one
            // less. A failure at 8 stores 7, and a failure at 1 stores 0.
            softStarter.CalculatedNumberOfStarts--;
            return numberOfStarts = softStarter.CalculatedNumberOfStarts;
        }
    }
}
