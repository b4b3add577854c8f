/*
 * Reads the stored load types and curves once at construction, then serves them to the UI as a
 * bindable list of key/display-name pairs and as curve points for drawing. Selection is shared
 * state: both FindLoad overloads and SetSelectedLoad set selectedLoad, and ShowLoadCurve reads it,
 * so a load must be found before a curve is shown. The user-edited load joins the list only once
 * it exists and the list is refilled.
 */
using System;
using System.Collections;
using System.Text;

using BelveVik.Data;
using BelveVik.Graphics;
using BelveVik.ResourceFiles.MainForm;

namespace BelveVik
{
    public class LoadClass
    {
        private const string USEREDITEDLOAD = "USEREDITEDLOAD";

        private LoadData loadList;
        private SelectedLoadClass selectedLoad;
        private SelectedLoadClass userEditedLoad;
        private LoadTypeCurveType userEditedTypeCurve;
        private ArrayList typeOfLoadDataSource;

        public SelectedLoadClass SelectedLoad
        {
            get { return selectedLoad; }
            set { selectedLoad = value; }
        }

        public SelectedLoadClass UserEditedLoad
        {
            get { return userEditedLoad; }
            set { userEditedLoad = value; }
        }

        public LoadTypeCurveType UserEditedTypeCurve
        {
            get { return userEditedTypeCurve; }
            set { userEditedTypeCurve = value; }
        }

        public ArrayList TypeOfLoadDataSource
        {
            get { return typeOfLoadDataSource; }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the path is ready when ReadData
        /// uses it.
        /// </summary>
        private string LoadsDbFullPath = string.Concat(StaticClass.GetDbPath(), "loadsDB.psx");

        #region Constructor

        public LoadClass()
        {
            loadList = new LoadData();
            DataClass dataClass = new DataClass();
            loadList = (LoadData)dataClass.ReadData(loadList, LoadsDbFullPath);

            FillTypeOfLoadDataSource();
        }

        #endregion

        #region Public methods

        public SelectedLoadClass FindLoad(string loadKey)
        {
            // Cleared first, so an unknown key or the none key leaves SelectedLoad null as well as
            // returning null; with duplicate names the first match wins.
            selectedLoad = null;
            if (loadKey == StaticClass.TypeOfLoadKeyNone)
            {
                return null;
            }

            if (loadKey == USEREDITEDLOAD)
            {
                // Still null if no load has been created by curve index.
                selectedLoad = userEditedLoad;
            }
            else
            {
                foreach (TypeOfLoadType typeOfLoad in loadList.TypeOfLoadList)
                {
                    if (typeOfLoad.Name == loadKey)
                    {
                        selectedLoad = new SelectedLoadClass(this, typeOfLoad);
                        break;
                    }
                }
            }
            return selectedLoad;
        }

        public SelectedLoadClass FindLoad(int loadCurveIndex)
        {
            // Each call replaces the previous user-edited load, and both fields then refer to the
            // same object.
            userEditedLoad = new SelectedLoadClass(this, loadCurveIndex);
            selectedLoad = userEditedLoad;
            return selectedLoad;
        }

        public Points GetLoadTypeCurvePoints(int curveIndex)
        {
            Points points = new Points(22);
            int x = 0;
            double y = 0.0;
            // One point per stored value, with x starting at 0 and stepping by NumberOfXAxisTicks;
            // with a step of 5 the x values run 0, 5, 10 and so on, and one more fixed point
            // follows the loop.
            for (int i = 0; i < StaticClass.NumberOfPoints; i++)
            {
                // index -1 means the curve edited by the user
                if (curveIndex == -1)
                {
                    y = userEditedTypeCurve.Values[i];
                }
                else
                {
                    y = loadList.LoadTypeCurveList[curveIndex].Values[i];
                }
                points.Add(new GraphPoint(x, y));
                x += StaticClass.NumberOfXAxisTicks;
            }
            points.Add(new GraphPoint(105, 100.0));
            return points;
        }

        public void ShowLoadCurve(LoadCurveClass loadCurve, int powerInService)
        {
            // Requires a selected load; with none, selectedLoad is null here.
            Points points = GetLoadTypeCurvePoints(selectedLoad.LoadData.LoadCurveIndex);
            loadCurve.DefineHundredPercentLine();
            loadCurve.DefineLoadCurve(points, powerInService);
        }

        internal void RefreshTypeOfLoadDataSource()
        {
            FillTypeOfLoadDataSource();
        }

        internal void SetSelectedLoad(int selectedLoadIndex)
        {
            // Index positions follow FillTypeOfLoadDataSource: 0 is the none entry, which clears
            // the selection, and a trailing user-edited entry maps to USEREDITEDLOAD.
            FindLoad(((DictionaryEntry)typeOfLoadDataSource[selectedLoadIndex]).Key.ToString());
        }

        #endregion Public methods

        #region Private methods

        private void FillTypeOfLoadDataSource()
        {
            // A new list is built on each fill, so anything still holding the previous list keeps
            // the old entries.
            typeOfLoadDataSource = new ArrayList();

            string typeOfLoadName = MainFormTexts.TypeOfLoad_None;
            typeOfLoadDataSource.Add(new DictionaryEntry(StaticClass.TypeOfLoadKeyNone, typeOfLoadName));

            foreach (TypeOfLoadType typeOfLoad in loadList.TypeOfLoadList)
            {
                // Resource keys drop the spaces from the name, e.g. a name "Fan Load" looks up the
                // prefix plus "FanLoad", while the entry key keeps the raw name that FindLoad
                // compares against.
                typeOfLoadName = MainFormTexts.ResourceManager.GetString(StaticClass.TypeOfLoadResourcePrefix + typeOfLoad.Name.Replace(" ", ""));
                typeOfLoadDataSource.Add(new DictionaryEntry(typeOfLoad.Name, typeOfLoadName));
            }

            if (UserEditedLoad != null)
            {
                typeOfLoadDataSource.Add(new DictionaryEntry(USEREDITEDLOAD, UserEditedLoad.LoadData.Name));
            }
        }

        #endregion Private methods
    }
}
