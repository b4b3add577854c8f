/*
 * Selects a soft starter of the PSTB family for the given inputs. Calculate copies every unit of
 * the family data into softStarters, fills the family's fixed output fields and runs the checks in
 * order. The first unit remaining after the checks supplies the rated current, type, maximum
 * voltage and number of starts. ReCalculate reuses that list and the stored calcMethod to redo
 * only the number-of-starts check, so Calculate must run first.
 */
using System.Collections.Generic;

namespace BelveVik.Softstarter.PSTB
{
    internal class Calculations : CalculationsBaseClass, ISoftstarterFamily
    {
        public override string DatabaseFileName
        {
            get
            {
                return "PSTBSoftStarterDB.psx";
            }
        }

        public override void Init(SoftstarterInputPropertiesType inputProperties)
        {
            base.Init(inputProperties);
            calcProperties = new SoftStarterCalcProperties();
            calcProperties.Init();
        }

        public override void Calculate(CalculationMethods calcMethod)
        {
            this.calcMethod = calcMethod;
            // Cleared first so a repeated Calculate starts again from the full family instead of
            // appending to the last result.
            softStarters.Clear();

            for (int i = 0; i < familyData.SoftStarterData.Length; i++)
            {
                softStarters.Add(familyData.SoftStarterData[i]);
            }

            outputProperties.OLClass = "-";
            // Read before any check, so the family data must hold at least one unit.
            outputProperties.SupplyVoltages = new[] { softStarters[0].SupplyVoltage };
            outputProperties.FaultContacts = null;
            outputProperties.ConnectionType = GetConnectionType();
            outputProperties.CalculationMethod = familyData.FamilyName + " " + GetConnectionType();

            CheckAmbientTemperature(softStarters);
            CheckMainVoltage(softStarters);

            // The rated current seen by the checks becomes motor current / √3 (100 A gives about
            // 57.7 A). This must come before CheckRatedCurrent and the later checks.
            if (calcMethod == CalculationMethods.InsideDelta)
                inputProperties.RatedCurrent = motorRatedCurrent / System.Math.Sqrt(3);

            CheckRatedCurrent(softStarters);
            CheckStartingCurrent(softStarters);
            CheckStartingTime(softStarters);
            CheckNumberOfStarts(softStarters);
            CheckMotorCurrentWithinCTRange(softStarters);
            CheckOverloadClass(softStarters);

            // When every unit is rejected, these output fields are cleared.
            if (softStarters.Count > 0)
            {
                // The reported rated current follows the connection type: the inside-delta or the
                // inline rating of the chosen unit.
                if (calcMethod == CalculationMethods.InsideDelta)
                    outputProperties.RatedCurrent = softStarters[0].RatedCurrentInsideDelta;
                else
                    outputProperties.RatedCurrent = softStarters[0].RatedCurrentInline;

                outputProperties.TypeDesignation = softStarters[0].Type;
                outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
            }
            else
            {
                outputProperties.RatedCurrent = 0;
                outputProperties.TypeDesignation = string.Empty;
                outputProperties.MaxVoltage = 0;
                outputProperties.NumberOfStarts = 0;
            }
        }

        /// <summary>
        /// Recalculates the number of starts with the given inputProperties.
        /// </summary>
        /// <param name="inputProperties"></param>
        public override void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
            UpdateInputProperties(inputProperties);
            // First need to recopy all softStarters
            List<SoftStarterDataType> tempSoftStarters = new List<SoftStarterDataType>();
            // The check runs on a copy, so softStarters keeps every unit that passed Calculate,
            // and a later ReCalculate with other inputs can pick from all of them again.
            foreach (SoftStarterDataType item in softStarters)
            {
                tempSoftStarters.Add(item);
            }

            CheckNumberOfStarts(tempSoftStarters);

            if (tempSoftStarters.Count > 0)
            {
                if (calcMethod == CalculationMethods.InsideDelta)
                    outputProperties.RatedCurrent = tempSoftStarters[0].RatedCurrentInsideDelta;
                else
                    outputProperties.RatedCurrent = tempSoftStarters[0].RatedCurrentInline;

                outputProperties.MaxVoltage = tempSoftStarters[0].MaxMainVoltage;
                outputProperties.FaultContacts = null;
                outputProperties.SupplyVoltages = new[] { tempSoftStarters[0].SupplyVoltage };
                outputProperties.NumberOfStarts = tempSoftStarters[0].CalculatedNumberOfStarts;
                outputProperties.TypeDesignation = tempSoftStarters[0].Type;
            }
            else
            {
                // With no unit left, the output fields are reset through ClearOutputProperties.
                ClearOutputProperties();
            }
        }
    }
}
