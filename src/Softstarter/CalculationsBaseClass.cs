/*
 * Base class for softstarter family calculations. The constructor loads the family's model data
 * and the starts-per-hour table; the class derates currents for altitude and ambient temperature
 * and offers Check filters that remove unsuitable models from a list and record the reason. Init
 * has to run before the checks and the output helpers, because it sets the input, the stored motor
 * current and a new output object, and clears the history. Each filter gathers indexes first and
 * then removes them together through RemoveUnsuitableSoftstarters, so a sequence of checks narrows
 * one list step by step.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using BelveVik.Properties;

namespace BelveVik.Softstarter
{
    public class CalculationsBaseClass : ISoftstarterFamily
    {
        public enum CalculationMethods
        {
            InLine, 
            InsideDelta
        }
        /// <summary>
        /// GetConnectionType reports in-line only for InLine and inside delta for any other value.
        /// </summary>
        protected CalculationMethods calcMethod;

        #region Class properties

        public SoftstarterInputPropertiesType InputProperties
        {
            get { return inputProperties; }
        }
        protected SoftstarterInputPropertiesType inputProperties;

        public SoftStarterOutputProperties OutputProperties
        {
            get { return outputProperties; }
        }
        protected SoftStarterOutputProperties outputProperties;

        protected SoftStarterCalcProperties calcProperties;

        // The motor current given to Init, from which each Calculate starts again.
        protected double motorRatedCurrent;

        public virtual string Name
        {
            get { return familyData.FamilyName; }
        }

        /// <summary>
        /// The initial instance is passed to ReadData in the constructor, and the field is then
        /// replaced by its result.
        /// </summary>
        protected FamilyData familyData = new FamilyData();
        /// <summary>
        /// GetTypeDesignation and GetOrderCode read the first entry of this list, and
        /// RemoveUnsuitableSoftstarters logs model types from it by index.
        /// </summary>
        protected SoftStarterListClass softStarters = new SoftStarterListClass();
        /// <summary>
        /// Holds one "type reason" line per logged removal; Init clears it.
        /// </summary>
        private List<string> historyList = new List<string>();

        protected StartsPerHourList sphData = new StartsPerHourList();

        public virtual string DatabaseFileName
        {
            // The constructor reads this property, so a subclass has to override it or
            // construction throws.
            get { throw new NotImplementedException("DatabaseFileName not implemented in subclass " + GetType().Name + "."); }
        }

        #endregion

        /// <summary>
        /// DatabaseFileName is virtual, so the subclass override runs here before the subclass
        /// constructor body and must not depend on fields that body sets. The family file is read
        /// from the modules path and the starts-per-hour file from the DB path, the same places the
        /// CSV converters write them.
        /// </summary>
        protected CalculationsBaseClass() 
        {
            BelveVik.Data.DataClass data = new BelveVik.Data.DataClass();

            familyData = (FamilyData)data.ReadData(familyData, StaticClass.GetModulesPath() + DatabaseFileName);
            sphData = (StartsPerHourList)data.ReadData(sphData, StaticClass.GetDbPath() + "StartsPerHourDB.psx");
        }

        /// <summary>
        /// outputProperties is null until this runs, so ClearOutputProperties and the checks that
        /// use it need Init first.
        /// </summary>
        public virtual void Init(SoftstarterInputPropertiesType inputProperties)
        {
            this.inputProperties = inputProperties;
            motorRatedCurrent = inputProperties.RatedCurrent;
            outputProperties = new SoftStarterOutputProperties();

            historyList.Clear();
        }

        protected void ClearOutputProperties()
        {
            outputProperties.RatedCurrent = 0;
            outputProperties.TypeDesignation = string.Empty;
            outputProperties.MaxVoltage = 0;
            outputProperties.NumberOfStarts = 0;
            outputProperties.FaultContacts = null;
            outputProperties.SupplyVoltages = null;
        }

        public virtual void Calculate(CalculationMethods calcMethod)
        {
            throw new NotImplementedException("Calculate not implemented in subclass " + GetType().Name + ".");
        }

        public virtual void ReCalculate(SoftstarterInputPropertiesType inputProperties)
        {
            throw new NotImplementedException("ReCalculate not implemented in subclass " + GetType().Name + ".");
        }

        public virtual string GetVersion()
        {
            return familyData.Version;
        }

        public virtual string GetConnectionType()
        {
            if (calcMethod == CalculationMethods.InLine) return ResourceFiles.Softstarter.SoftStarterTexts.ConnectionTypeInLine;
            else return ResourceFiles.Softstarter.SoftStarterTexts.ConnectionTypeInsideDelta;
        }

        /// <summary>
        /// Returns an empty string when no models remain, otherwise the type of the first remaining
        /// model.
        /// </summary>
        public virtual string GetTypeDesignation()
        {
            if (softStarters.Count == 0) return "";
            return softStarters[0].Type;
        }

        public virtual string GetOrderCode()
        {
            if (softStarters.Count == 0) return "";
            return softStarters[0].OrderCode;
        }

        protected void WriteHistoryString(string typeDesignation, string unsuitableText)
        {
            historyList.Add(typeDesignation + " " + unsuitableText);
        }

        /// <summary>
        /// Returns the live list rather than a copy, so a caller that keeps it sees it emptied by
        /// the next Init.
        /// </summary>
        public List<string> GetHistoryData()
        {
            return historyList;
        }

        /// <summary>
        /// Every index is logged before any removal. Removal then runs from the highest index down,
        /// because removing a lower index first would shift the later entries and make their
        /// indexes point at the wrong models.
        /// </summary>
        private void RemoveUnsuitableSoftstarters(List<int> listOfIndexesToRemove, List<SoftStarterDataType> list, string unsuitableText)
        {
            listOfIndexesToRemove.Sort();
            foreach (int i in listOfIndexesToRemove)
            {
                AppendToLog(i, softStarters, unsuitableText);
            }
            listOfIndexesToRemove.Reverse();

            foreach (int i in listOfIndexesToRemove)
            {
                list.RemoveAt(i);
            }
        }

        /// <summary>
        /// An empty reason logs nothing, which is how CheckMainVoltage removes models silently. The
        /// debug output runs only when CalculationDebugFlag equals 2.
        /// </summary>
        private void AppendToLog(int index, List<SoftStarterDataType> softStarters, string unsuitableText)
        {
            if (unsuitableText == String.Empty) return;

            if( BelveVik.Properties.Settings.Default.CalculationDebugFlag == 2 ) 
                WriteDebugString(familyData, softStarters[index], unsuitableText);
            
            WriteHistoryString(softStarters[index].Type, unsuitableText);
        }

        private void WriteDebugString(FamilyData familyData, SoftStarterDataType softStarter, string unsuitableText)
        {
            Console.WriteLine("The WriteDebugString is not implemented.");
        }

        /// <summary>
        /// Copies three values into the object currently held in inputProperties, so whoever shares
        /// that object sees the change.
        /// </summary>
        protected void UpdateInputProperties(SoftstarterInputPropertiesType inputProperties)
        {
            InputProperties.OnFactor = inputProperties.OnFactor;
            InputProperties.ByPassContactor = inputProperties.ByPassContactor;
            InputProperties.NumberOfStarts = inputProperties.NumberOfStarts;
        }

        /// <summary>
        /// Above 1000 m the current loses 10% per 1500 m, and above 40 degrees it loses 0.8% per
        /// degree. For example, 100 A at 2500 m and 50 degrees gives 100 * 0.9 = 90, then 90 * 0.92
        /// = 82.8.
        /// </summary>
        public double DeratingSSCurrent(double current)
        {
            double deratedCurrent = current;

            // derating due to high altitude
            if (inputProperties.Altitude > 1000)
            {
                deratedCurrent = (current * (1 - (Convert.ToDouble(inputProperties.Altitude) - 1000) / 1500 * 0.1));
            }

            // dereting due to high ambient temperature
            if (inputProperties.AmbientTemperature > 40)
            {
                deratedCurrent = deratedCurrent * (1 - (Convert.ToDouble(inputProperties.AmbientTemperature) - 40) * 0.8 / 100);
            }
            return deratedCurrent;
        }

        /// <summary>
        /// Divides by the same two factors, so 82.8 at 2500 m and 50 degrees returns to 100.
        /// </summary>
        public double InverseDeratingSSCurrent(double deratedCurrent)
        {
            double current = deratedCurrent;

            //Höhe
            if (inputProperties.Altitude > 1000)
            {
                current = current / (1 - (Convert.ToDouble(inputProperties.Altitude) - 1000) / 1500 * 0.1);
            }

            //Umgebungstemperatur
            if (inputProperties.AmbientTemperature > 40)
            {
                current = current / (1 - (Convert.ToDouble(inputProperties.AmbientTemperature) - 40) * 0.8 / 100);
            }

            return current;
        }

        /// <summary>
        /// The limits are family-wide and do not depend on i, so the test gives the same answer for
        /// every model: either all models are removed or none.
        /// </summary>
        protected void CheckAmbientTemperature(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            for (int i = 0; i < softStarters.Count; i++)
            {
                if (inputProperties.AmbientTemperature < familyData.MinAmbientTemperature ||
                    inputProperties.AmbientTemperature > familyData.MaxAmbientTemperature)
                    listOfIndexesToRemove.Add(i);
            }
            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableAmbientTemperature");
        }

        /// <summary>
        /// At 600 V or below, models rated for 690 V are removed; above 600 V, only 690 V models
        /// remain. A 400 V supply therefore drops every 690 V model. The empty reason leaves no
        /// history line.
        /// </summary>
        protected void CheckMainVoltage(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            for (int i = 0; i < softStarters.Count; i++)
            {
                //Softstarter is suitable for the dedicated main voltage
                if (inputProperties.MainVoltage <= 600)
                {
                    if (softStarters[i].MaxMainVoltage == 690) // main voltage below 600 V
                        listOfIndexesToRemove.Add(i);
                }
                else
                {
                    if (softStarters[i].MaxMainVoltage != 690) // main voltage over 600 V
                        listOfIndexesToRemove.Add(i);
                }
            }

            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "");
        }

        /// <summary>
        /// A model stays only if the motor current is at most its derated in-line rating; a 95 A
        /// motor fails a 100 A model derated to 90 A.
        /// </summary>
        protected void CheckRatedCurrent(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            for (int i = 0; i < softStarters.Count; i++)
            {
                // find if the installation current is larger than the softstartercurrent
                if (!(inputProperties.RatedCurrent <= DeratingSSCurrent(softStarters[i].RatedCurrentInline)))
                    listOfIndexesToRemove.Add(i);
            }

            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableRatedCurrent");
        }

        /// <summary>
        /// Overwrites the ratings in familyData in place and replaces the stored input. Calling it
        /// twice derates twice, and InverseDerateSoftStartersCurrent with the same input restores
        /// the values.
        /// </summary>
        public void DerateSoftStartersCurrent(SoftstarterInputPropertiesType inputProperties)
        {
            this.inputProperties = inputProperties;

            foreach (SoftStarterDataType softstarter in familyData.SoftStarterData)
            {
                softstarter.RatedCurrentInline = DeratingSSCurrent(softstarter.RatedCurrentInline);
                softstarter.RatedCurrentInsideDelta = DeratingSSCurrent(softstarter.RatedCurrentInsideDelta);
            }
        }

        public void InverseDerateSoftStartersCurrent(SoftstarterInputPropertiesType inputProperties)
        {
            this.inputProperties = inputProperties;

            foreach (SoftStarterDataType softstarter in familyData.SoftStarterData)
            {
                softstarter.RatedCurrentInline = InverseDeratingSSCurrent(softstarter.RatedCurrentInline);
                softstarter.RatedCurrentInsideDelta = InverseDeratingSSCurrent(softstarter.RatedCurrentInsideDelta);
            }
        }

        /// <summary>
        /// The required inrush is the rated current times the relative starting current, so 50 A at
        /// 6 times needs 300 A. It is compared with the derated StartingCapacity[0].
        /// </summary>
        protected void CheckStartingCurrent(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            double currentCapacity;

            for (int i = 0; i < softStarters.Count; i++)
            {
                // get the allowed current at start up
                currentCapacity = DeratingSSCurrent(softStarters[i].StartingCapacity[0]);

                // find if the inrush current is larger than the allowed at startafbrydning
                if (!(inputProperties.RatedCurrent * inputProperties.RelativeStartingCurrent <= currentCapacity))
                    listOfIndexesToRemove.Add(i);
            }

            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableStartingCurrent");
        }

        /// <summary>
        /// Picks the first allowed time at or above StartTime: a start of 9 s gives index 6, which
        /// is 10 s. The model then stays only if the required starting current is strictly below
        /// StartingCapacity at that index. Models whose StartingCapacity[0] is 0 are kept without
        /// this test.
        /// </summary>
        protected void CheckStartingTime(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            const int currentsCount = 25;
            // The 25 times line up with the 25 StartingCapacity slots the converter builds, 13
            // read and 12 interpolated.
            double[] allowedStartingTimes = { 2, 3.5, 5, 6, 7, 8.5, 10, 12.5, 15, 17.5, 20, 22.5, 25, 27.5, 30, 35, 40, 45, 50, 62.5, 75, 87.5, 100, 110, 120 };

            for (int j = 0; j < softStarters.Count; j++)
            {
                if (softStarters[j].StartingCapacity[0] != 0)
                {
                    int index = 0;
                    for (; index < currentsCount; index++)
                    {
                        if (inputProperties.StartTime <= allowedStartingTimes[index]) break;

                        // For indices below 12 the loop stops at the next time as soon as that one
                        // covers StartTime.
                        if ((index < 12) && (inputProperties.StartTime > allowedStartingTimes[index]) && (inputProperties.StartTime <= allowedStartingTimes[index + 1]))
                        {
                            index++;
                            break;
                        }

                    }

                    // Despite the name, this is the required starting current, and unlike
                    // CheckStartingCurrent it is not compared with a derated capacity.
                    double currentCapacity = inputProperties.RatedCurrent * inputProperties.RelativeStartingCurrent;

                    // find if the startup time of the application is within the softstartercurve
                    if (!(currentCapacity < softStarters[j].StartingCapacity[index]))
                    {
                        listOfIndexesToRemove.Add(j);
                    }
                }
            }

            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableStartingTime");
        }

        /// <summary>
        /// The calculation helpers are built once and shared by every model. A NumberOfStarts of 0
        /// sets no requirement, so a model then needs only at least one allowed start; otherwise it
        /// needs at least the requested number.
        /// </summary>
        protected void CheckNumberOfStarts(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            int numberOfStarts;
            CalcValuesClass calcValues = new CalcValuesClass();
            PauseAndRunTimeClass pauseAndRunTime = new PauseAndRunTimeClass(inputProperties, familyData.FamilyName);
            CalcTemperaturesClass calcTemperatures = new CalcTemperaturesClass(inputProperties, calcValues);
            TemperatureRiseHeatsinkClass temperatureRiseHeatsink = new TemperatureRiseHeatsinkClass(inputProperties, calcValues);
            CalcNumberOfStartsClass calcNumberOfStarts = new CalcNumberOfStartsClass(familyData, inputProperties, outputProperties,
                                                                                     sphData, pauseAndRunTime, calcTemperatures, temperatureRiseHeatsink, calcValues);

            for (int i = 0; i < softStarters.Count; i++)
            {
                numberOfStarts = calcNumberOfStarts.CalcNumberOfStarts(softStarters[i]);

                // if the allowed numbers of starts is smaller than the required numbers of starts then the softstarter is unsuppoted
                if ((inputProperties.NumberOfStarts > 0 && numberOfStarts < inputProperties.NumberOfStarts) || (numberOfStarts < 1))
                {
                    listOfIndexesToRemove.Add(i);
                }
            }

            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableNumberOfStarts");
        }

        /// <summary>
        /// Method to check whether the motors rated current is within the range of the current transformer built inside the softstarter.
        /// </summary>
        /// <param name="softStarters"></param>
        protected void CheckMotorCurrentWithinCTRange(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();

            // Check if the motors rated current is above the current range.
            for (int i = 0; i < softStarters.Count; i++)
            {
                if (inputProperties.RatedCurrent > softStarters[i].CTMaxCurrent)
                {
                    // found to high current
                    listOfIndexesToRemove.Add(i);
                }
            }

            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableHighCurrentTransformer");
            listOfIndexesToRemove.Clear();

            // Check if the motors rated current is below the current range
            for (int i = 0; i < softStarters.Count; i++)
            {
                if (inputProperties.RatedCurrent < softStarters[i].CTMinCurrent)
                {
                    // found to low current
                    listOfIndexesToRemove.Add(i);
                }
            }

            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableLowCurrentTransformer");
        }

        /// <summary>
        /// For each model, the OLClass output is set to the first class in the order 10A, 10, 20,
        /// 30 whose test passes, or N/A if none passes. The output field is overwritten for every
        /// model, so after the loop it holds the result for the last model in the list.
        /// </summary>
        protected void CheckOverloadClass(List<SoftStarterDataType> softStarters)
        {
            List<int> listOfIndexesToRemove = new List<int>();
            string[] olClassArrayStr = { "N/A", "10A", "10", "20", "30" };

            for (int i = 0; i < softStarters.Count; i++)
            {
                outputProperties.OLClass = olClassArrayStr[0];
                for (int j = 1; j < olClassArrayStr.Length; j++)
                {
                    if (CalcOLClassStartingConditions(j, softStarters[i]))
                    {
                        outputProperties.OLClass = olClassArrayStr[j];
                        break;
                    }
                }

            }
            RemoveUnsuitableSoftstarters(listOfIndexesToRemove, softStarters, "UnsuitableRatedCurrent");
        }

        /// <summary>
        /// Steps the start in 0.4 s intervals and updates Sigma from the squared relative starting
        /// current with the coefficients of the given class. The class fits when the final Sigma
        /// stays below 95.
        /// </summary>
        protected bool CalcOLClassStartingConditions(int olIndex, SoftStarterDataType softStarter)
        {
            // Rows are indexed by olIndex; row 0 is all zeros, and CheckOverloadClass starts at
            // index 1.
            double[] a0 = new double[5] {   0,
                                            0.5245714,
                                            0.1632,
                                            0.07344,
                                            0.04896};
            double[] a1 = new double[5] {   0,
                                            0.9880952,
                                            0.9962963,
                                            0.9983333,
                                            0.9988889};
            double[] a2 = new double[5] {   0,
                                            0.0119048,
                                            0.0037037,
                                            0.0016667,
                                            0.0011111};

            double b1 = 0.0106369;
            double b2 = 0.9765989;
            double T = 0.4;
            double SigmaFi = 95.0;

            int r = 32;
            // A 10 s start gives 10 / 0.4 = 25 steps. A start under 0.2 s gives 0 steps, so Sigma
            // stays 0 and the test passes.
            int n = (int)Math.Round(inputProperties.StartTime / T, MidpointRounding.ToEven);
            double I = inputProperties.RelativeStartingCurrent;

            double Suh = 0;
            double Sigma = 0;

            int m = 0;
            for (int i = 1; i < n + 1; i++)
            {
                // If PeriodLength has reached then calculate Sigma
                m = (int)Math.Round((double)i / r, MidpointRounding.ToEven);
                // m is 0 for i from 1 to 16, since 16 / 32 = 0.5 rounds to even 0, so Suh is
                // updated on those steps. The next update comes at i = 1008, where 31.5 rounds to
                // 32.
                if (m % 32 == 0)
                {
                    // Calculate Sigma
                    Suh = b2 * Suh + b1 * Sigma;
                }

                // Calculate ThermalFactor
                Sigma = a1[olIndex] * Sigma + a0[olIndex] * Math.Pow(I, 2) + a2[olIndex] * Suh;
            }

            if (Sigma < SigmaFi)
                return true; // OLClass found
            else
                return false;
        }
    }
}
