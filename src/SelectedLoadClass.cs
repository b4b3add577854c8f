/*
 * Holds the load chosen for a calculation: its type data with a curve index, the load-shaft speed,
 * a computed moment of inertia, and absolute load torque values. SetLoadAbsValues turns the load
 * type's curve, taken from the LoadClass given at construction, into absolute values against a
 * torque list. GetZeroLoadAbsValues returns an all-zero list of the same length.
 */
using System.Collections.Generic;

namespace BelveVik 
{
    public class SelectedLoadClass
    {
        #region Public properties

        public double CalcMomentOfInertia
        {
            get { return calcMomentOfInertia; }
            set { calcMomentOfInertia = value; }
        }

        public List<double> LoadAbsValues 
        {
            get { return loadAbsValues; }
            set { loadAbsValues = value; }
        }

        public int LoadShaftSpeed
        {
            get { return loadShaftSpeed; }
            set { loadShaftSpeed = value; }
        }

        public TypeOfLoadType LoadData 
        {
            get { return selectedLoad; }
            set { selectedLoad = value; }
        }

        #endregion

        #region Private properties

        private TypeOfLoadType selectedLoad;
        private LoadClass loads;
        private int loadShaftSpeed;
        private double calcMomentOfInertia;
        /// <summary>
        /// Created with the object, so LoadAbsValues is not null unless a caller assigns null.
        /// </summary>
        private List<double> loadAbsValues = new List<double>();

        #endregion

        #region Constructors

        public SelectedLoadClass(LoadClass loads, TypeOfLoadType load)
        {
            this.loads = loads;
            this.selectedLoad = load;
        }

        /// <summary>
        /// Builds a new TypeOfLoadType that holds only the curve index, so its other fields keep
        /// their defaults.
        /// </summary>
        public SelectedLoadClass(LoadClass loads, int loadCurveIndex)
        {
            this.loads = loads;
            this.selectedLoad = new TypeOfLoadType();
            selectedLoad.LoadCurveIndex = loadCurveIndex;
        }

        #endregion
        #region Internal methods

        /// <summary>
        /// Needs NumberOfPoints torque values and curve points. Curve Y is taken as a percentage of
        /// the last torque value and then of PowerInService. For example, Y 50, entry 200 and
        /// power 80 give 50*200/100*80/100 = 80.
        /// </summary>
        internal void SetLoadAbsValues(List<double> torqueAbsValues)
        {
            // Cleared first so that repeated calls replace the values rather than append, and the
            // same list object is kept.
            this.LoadAbsValues.Clear();
            Points points = loads.GetLoadTypeCurvePoints(selectedLoad.LoadCurveIndex);
            
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // Every point uses the last torque entry as its reference, not the torque at that
                // point. A torqueAbsValues list with fewer than NumberOfPoints entries makes the
                // List indexer throw.
                LoadAbsValues.Add(points[i].Y * torqueAbsValues[StaticClass.NumberOfPoints - 1] / 100 * ProjectClass.PowerInService.Value / 100);
            }
        }

        /// <summary>
        /// Returns a new list on each call, with one zero for each of the NumberOfPoints
        /// calculation points.
        /// </summary>
        internal static List<double> GetZeroLoadAbsValues()
        {
            List<double> loadAbsValues = new List<double>();
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                loadAbsValues.Add(0);
            }
            return loadAbsValues;
        }

        #endregion
    }


}
