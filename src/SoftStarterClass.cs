/*
 * Holds six softstarter calculators, one in-line and one inside-delta instance for each of the
 * PSS, PST and PSTB families, and exposes them through FamilyList. Find clears the list, gives
 * each calculator its own clone of the input, runs Init and Calculate with the matching connection
 * method, and re-adds it. Load only re-adds the same instances without calculating. The derate,
 * inverse derate and Update methods forward one shared input object to all six. The instances are
 * created once, so each run overwrites earlier results in the same objects the list holds.
 */
using System.Collections.Generic;
using BelveVik.Softstarter;
using BelveVik.Softstarter.PSS;
using BelveVik.Softstarter.PST;
using BelveVik.Softstarter.PSTB;

namespace BelveVik {
    public class SoftStarterClass {
        /// <summary>
        /// FamilyList returns this same list object, so callers holding it see it cleared and
        /// refilled by later Load or Find calls.
        /// </summary>
        private List<ISoftstarterFamily> familyList = new List<ISoftstarterFamily>();
        /// <summary>
        /// Separate instances per connection method let both results of a family appear as distinct
        /// FamilyList entries.
        /// </summary>
        private ISoftstarterFamily pssILCalcs = new BelveVik.Softstarter.PSS.Calculations();
        private ISoftstarterFamily pssIDCalcs = new BelveVik.Softstarter.PSS.Calculations();
        private ISoftstarterFamily pstILCalcs = new BelveVik.Softstarter.PST.Calculations();
        private ISoftstarterFamily pstIDCalcs = new BelveVik.Softstarter.PST.Calculations(); 
        private ISoftstarterFamily pstbILCalcs = new BelveVik.Softstarter.PSTB.Calculations();
        private ISoftstarterFamily pstbIDCalcs = new BelveVik.Softstarter.PSTB.Calculations(); 

        public List<ISoftstarterFamily> FamilyList {
            get { return familyList; }
        }

        public void Load() {
            // Clearing first stops repeated calls from listing a calculator twice. Here each
            // family's in-line entry precedes its inside-delta entry.
            FamilyList.Clear();
            familyList.Add(pssILCalcs);
            familyList.Add(pssIDCalcs);
            familyList.Add(pstILCalcs);
            familyList.Add(pstIDCalcs);
            familyList.Add(pstbILCalcs);
            familyList.Add(pstbIDCalcs);
        }

        public void Find(SoftstarterInputPropertiesType inputProperties) {
            FamilyList.Clear();
            // Each finder gets a separate clone, so no two calculators share one input object. The
            // resulting order is PSS, PST, PSTB, with inside-delta before in-line in each family,
            // the reverse of Load.
            FindPSSInsideDelta((SoftstarterInputPropertiesType)inputProperties.Clone());
            FindPSSInLine((SoftstarterInputPropertiesType)inputProperties.Clone());
            FindPSTInsideDelta((SoftstarterInputPropertiesType)inputProperties.Clone());
            FindPSTInLine((SoftstarterInputPropertiesType)inputProperties.Clone());
            FindPSTBInsideDelta((SoftstarterInputPropertiesType)inputProperties.Clone());
            FindPSTBInLine((SoftstarterInputPropertiesType)inputProperties.Clone());
        }

        private void FindPSSInLine(SoftstarterInputPropertiesType inputProperties) {
            // The calculator is added to the list only after Init and Calculate have run on it.
            pssILCalcs.Init(inputProperties);
            pssILCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InLine);
            familyList.Add(pssILCalcs);
        }

        private void FindPSSInsideDelta(SoftstarterInputPropertiesType inputProperties) {
            pssIDCalcs.Init(inputProperties);
            pssIDCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InsideDelta);
            familyList.Add(pssIDCalcs);
        }

        private void FindPSTInLine(SoftstarterInputPropertiesType inputProperties) {
            pstILCalcs.Init(inputProperties);
            pstILCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InLine);
            familyList.Add(pstILCalcs);
        }

        private void FindPSTInsideDelta(SoftstarterInputPropertiesType inputProperties) {
            pstIDCalcs.Init(inputProperties);
            pstIDCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InsideDelta);
            familyList.Add(pstIDCalcs);
        }

        private void FindPSTBInLine(SoftstarterInputPropertiesType inputProperties) {
            pstbILCalcs.Init(inputProperties);
            pstbILCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InLine);
            familyList.Add(pstbILCalcs);
        }

        private void FindPSTBInsideDelta(SoftstarterInputPropertiesType inputProperties) {
            pstbIDCalcs.Init(inputProperties);
            pstbIDCalcs.Calculate(BelveVik.Softstarter.CalculationsBaseClass.CalculationMethods.InsideDelta);
            familyList.Add(pstbIDCalcs);
        }

        public void DerateSoftStartersCurrent(SoftstarterInputPropertiesType inputProperties) {
            // Unlike Find, the same uncloned input object goes to all six calculators, and
            // FamilyList is left unchanged.
            pssILCalcs.DerateSoftStartersCurrent(inputProperties);
            pssIDCalcs.DerateSoftStartersCurrent(inputProperties);
            pstILCalcs.DerateSoftStartersCurrent(inputProperties);
            pstIDCalcs.DerateSoftStartersCurrent(inputProperties);
            pstbILCalcs.DerateSoftStartersCurrent(inputProperties);
            pstbIDCalcs.DerateSoftStartersCurrent(inputProperties);
        }

        public void InverseDerateSoftStartersCurrent(SoftstarterInputPropertiesType inputProperties) {
            pssILCalcs.InverseDerateSoftStartersCurrent(inputProperties);
            pssIDCalcs.InverseDerateSoftStartersCurrent(inputProperties);
            pstILCalcs.InverseDerateSoftStartersCurrent(inputProperties);
            pstIDCalcs.InverseDerateSoftStartersCurrent(inputProperties);
            pstbILCalcs.InverseDerateSoftStartersCurrent(inputProperties);
            pstbIDCalcs.InverseDerateSoftStartersCurrent(inputProperties);
        }

        public void Update(SoftstarterInputPropertiesType inputProperties) {
            // ReCalculate runs on every instance with the shared input, and the list keeps its
            // current contents and order.
            pssILCalcs.ReCalculate(inputProperties);
            pssIDCalcs.ReCalculate(inputProperties);
            pstILCalcs.ReCalculate(inputProperties);
            pstIDCalcs.ReCalculate(inputProperties);
            pstbILCalcs.ReCalculate(inputProperties);
            pstbIDCalcs.ReCalculate(inputProperties);
        }
    }
}
