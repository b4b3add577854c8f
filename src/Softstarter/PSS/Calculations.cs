/*
 * Selects a softstarter of the PS S family: Calculate runs the full database list through a fixed
 * sequence of checks and copies the first remaining unit's data into the output properties, or
 * clears them when none is left. ReCalculate takes new input properties, reuses the list and
 * calculation method from the last Calculate call, and repeats only the starts check. Both methods
 * end by setting the overload class to "-".
 */
using System;
using System.Collections.Generic;
using BelveVik;
using BelveVik.Data;
using BelveVik.ResourceFiles.Softstarter;
using System.Resources;

namespace BelveVik.Softstarter.PSS
{
    class Calculations : CalculationsBaseClass, ISoftstarterFamily
    {
        #region Public methods
        public override string DatabaseFileName
        {
            get { return "PSSSoftStarterDB.psx"; }
        }

        public override string Name
        {
            get { return "PS S"; }
        }

        public override void Init(SoftstarterInputPropertiesType inputProperties)
        {
            base.Init(inputProperties);
            this.calcProperties = new SoftStarterCalcProperties();
            this.calcProperties.Init();
        }

        public override void Calculate(CalculationMethods calcMethod)
        {
            this.calcMethod = calcMethod;

            softStarters.Clear();
            // The list is rebuilt from the database on every call, so earlier changes to
            // softStarters do not carry over.
            for (int i = 0; i < familyData.SoftStarterData.Length; i++)
            {
                softStarters.Add(familyData.SoftStarterData[i]);
            }

            CheckAmbientTemperature(softStarters);
            CheckMainVoltage(softStarters);
            if (calcMethod == CalculationMethods.InsideDelta)
            {
                // Inside-delta, the rated current in the input becomes the motor current divided
                // by √3, e.g. 100 A becomes about 57.7 A; this is set before CheckRatedCurrent
                // runs.
                inputProperties.RatedCurrent = motorRatedCurrent / Math.Sqrt(3);
            }
			CheckRatedCurrent(softStarters);
            CheckStartingCurrent(softStarters);
            CheckStartingTime(softStarters);
            CheckNumberOfStarts(softStarters);

            if (softStarters.Count > 0)
            {
                // calculated current
                if (calcMethod == CalculationMethods.InsideDelta)
                {
                    // The first unit left after the checks is chosen, and its inside-delta or
                    // in-line rating matches the method used above.
                    outputProperties.RatedCurrent = softStarters[0].RatedCurrentInsideDelta;
                }
                else
                {
                    outputProperties.RatedCurrent = softStarters[0].RatedCurrentInline;
                }

                // calculated type designation
                outputProperties.TypeDesignation = softStarters[0].Type.Remove(softStarters[0].Type.Length - 1);

                // calculated values
                outputProperties.MaxVoltage = softStarters[0].MaxMainVoltage;
                outputProperties.NumberOfStarts = softStarters[0].CalculatedNumberOfStarts;
                outputProperties.FaultContacts = new string[] {"NO", "NC"};
                outputProperties.SupplyVoltages = new string[] {"110-120 50/60 Hz", "220-240 50/60 Hz" };
            }
            else
            {
                ClearOutputProperties();
            }
            // Set after both branches, so the overload class is "-" even when no unit is found;
            // the connection type and calculation method are likewise written in both cases.
            outputProperties.OLClass = "-";

            outputProperties.ConnectionType = this.GetConnectionType();
            outputProperties.CalculationMethod = "PS S " + this.GetConnectionType();
        }

        public override void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
            UpdateInputProperties(inputProperties);

            // Copying into a new list lets CheckNumberOfStarts work on its own list, leaving the
            // membership of softStarters from Calculate as it was for the next ReCalculate.
            List<SoftStarterDataType> tmpList = new List<SoftStarterDataType>();
            foreach (SoftStarterDataType sts in this.softStarters)
            {
                tmpList.Add(sts);
            }

            CheckNumberOfStarts(tmpList);

            if (tmpList.Count > 0)
            {
                // calculated current
                if (calcMethod == CalculationMethods.InsideDelta)
                {
                    outputProperties.RatedCurrent = tmpList[0].RatedCurrentInsideDelta;
                }
                else
                {
                    outputProperties.RatedCurrent = tmpList[0].RatedCurrentInline;
                }

                // calculated type designation
                outputProperties.TypeDesignation = tmpList[0].Type.Remove(tmpList[0].Type.Length - 1);

                // calculated values
                outputProperties.MaxVoltage = tmpList[0].MaxMainVoltage;
                outputProperties.FaultContacts = new string[] { "NO", "NC" };
                outputProperties.SupplyVoltages = new string[] { "110-120 50/60 Hz", "220-240 50/60 Hz" };

                outputProperties.NumberOfStarts = tmpList[0].CalculatedNumberOfStarts;
            }
            else
            {
                ClearOutputProperties();
            }
            outputProperties.OLClass = "-";
        }
        #endregion Public methods

    }

}
