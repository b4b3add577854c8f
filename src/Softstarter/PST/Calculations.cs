/*
 * Softstarter family calculation that works from the database file named below. Calculate copies
 * every starter record of the family into softStarters and sets typical output values. It then
 * runs the list through the Check methods, after which the list may be empty. The first entry left
 * supplies the rated current, type, maximum voltage and number of starts. ReCalculate takes new
 * input properties and reruns only the number-of-starts check, on a copy of that list.
 */
using System;
using System.Collections.Generic;

namespace BelveVik.Softstarter.PST
{
    class Calculations
        : CalculationsBaseClass, ISoftstarterFamily
    {
        #region Public properties
        public override string DatabaseFileName
        {
            get { return "PSTSoftStarterDB.psx"; }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Base initialization runs first, then a new calcProperties replaces any earlier one.
        /// </summary>
        public override void Init(SoftstarterInputPropertiesType inputProperties)
        {
            base.Init(inputProperties);
            calcProperties = new SoftStarterCalcProperties();
            calcProperties.Init();
        }

        public override void Calculate(CalculationMethods calcMethod)
        {
            // Stored so that ReCalculate later picks the same rated-current column.
            this.calcMethod = calcMethod;
            // Cleared and refilled from familyData on each call, so a second Calculate starts from
            // the whole family and not from the previous result.
            softStarters.Clear();

            for(int i = 0; i < familyData.SoftStarterData.Length; i++)
            {
                softStarters.Add(familyData.SoftStarterData[i]);
            }

            //Initialize typical values
            outputProperties.OLClass = "-";
            // Reads the first record before any check, so familyData must hold at least one
            // starter or this line throws.
            outputProperties.SupplyVoltages = new string[] { softStarters[0].SupplyVoltage };
            outputProperties.FaultContacts = null;
            outputProperties.ConnectionType = GetConnectionType();
            // For example, family name F and connection type C give "F C".
            outputProperties.CalculationMethod = familyData.FamilyName + " " + GetConnectionType();

            CheckAmbientTemperature(softStarters);
            CheckMainVoltage(softStarters);

            // Changes inputProperties itself: a rated current of 100 A becomes about 57.7 A.
            // Running this again starts from the current given to Init and divides it once.
            if (calcMethod == CalculationMethods.InsideDelta)
            {
                inputProperties.RatedCurrent = motorRatedCurrent / Math.Sqrt(3);
            }

            CheckRatedCurrent(softStarters);

            CheckStartingCurrent(softStarters);

            CheckStartingTime(softStarters);

            CheckNumberOfStarts(softStarters);

            CheckMotorCurrentWithinCTRange(softStarters);

            CheckOverloadClass(softStarters);

            // If no starter is left, the typical values set above stay in place and the starter's
            // values are cleared.
            if (softStarters.Count > 0)
            {
                // Inside-delta uses the starter's inside-delta rating; every other method uses the
                // inline rating.
                if (calcMethod == CalculationMethods.InsideDelta)
                {
                    outputProperties.RatedCurrent = softStarters[0].RatedCurrentInsideDelta;
                }
                else
                {
                    outputProperties.RatedCurrent = softStarters[0].RatedCurrentInline;
                }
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


        public override void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
            UpdateInputProperties(inputProperties);

            // The check runs on a copy, so any removal it makes leaves softStarters as Calculate
            // left it, and later recalculations start from the same list.
            List<SoftStarterDataType> tmpList = new List<SoftStarterDataType>();

            foreach (SoftStarterDataType softstarter in softStarters)
            {
                tmpList.Add(softstarter);
            }

            CheckNumberOfStarts(tmpList);

            if (tmpList.Count > 0)
            {
                if (calcMethod == CalculationMethods.InsideDelta)
                {
                    outputProperties.RatedCurrent = tmpList[0].RatedCurrentInsideDelta;
                }
                else
                {
                    outputProperties.RatedCurrent = tmpList[0].RatedCurrentInline;
                }
                outputProperties.MaxVoltage = tmpList[0].MaxMainVoltage;
                outputProperties.FaultContacts = null;
                outputProperties.SupplyVoltages = new string[] { tmpList[0].SupplyVoltage };
                outputProperties.NumberOfStarts = tmpList[0].CalculatedNumberOfStarts;
                outputProperties.TypeDesignation = tmpList[0].Type;
            }
            else
            {
                // An empty result resets the outputs through the base ClearOutputProperties rather
                // than the field-by-field reset used in Calculate.
                ClearOutputProperties();
            }
        }
        #endregion
    }
}
