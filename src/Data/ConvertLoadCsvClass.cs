/*
 * Builds the load database file from two semicolon-separated CSV files in the folder of the given
 * path. Each load row becomes a TypeOfLoadType and each curve row becomes an int array. Both lists
 * go onto one LoadData, which DataClass writes to the database folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelveVik.Data
{
	/// <summary>
	/// Converts the load csv files to the load database file.
	/// </summary>
	internal class ConvertLoadCsvClass : ConvertCsvBaseClass
	{
		private const string csvFileNameLoads = "LoadsDB.csv";
		private const string csvFileNameCurves = "LoadsTypeCurves.csv";
		private const string cryFileName = "LoadsDB.psx";

		/// <summary>
		/// Conversion of load data from csv files to the database file.
		/// </summary>
		internal void ConvertData(string fileName)
		{
			string dbCsvPath = GetDirectoryFromFullPath(fileName);

			LoadData loadData = new LoadData();
			
			// Both lists are filled before WriteData below, because the LoadData is written once,
			// after both.
			ConvertLoadsDB(loadData, dbCsvPath + csvFileNameLoads);
			ConvertLoadTypeCurves(loadData, dbCsvPath + csvFileNameCurves);
			
			DataClass dataClass = new DataClass();
			dataClass.WriteData(loadData, StaticClass.GetDbPath() + cryFileName);
		}
		private void ConvertLoadsDB(LoadData loadData, string fileName)
		{
			List<string> csvRes = ReadDataFromCsv(fileName, true);
			loadData.TypeOfLoadList = FillTypeOfLoadData(csvRes);
		}
		private void ConvertLoadTypeCurves(LoadData loadData, string fileName)
		{
			List<string> csvRes = ReadDataFromCsv(fileName, false);
			loadData.LoadTypeCurveList = FillLoadTypeCurveData(csvRes);
		}
		private TypeOfLoadType[] FillTypeOfLoadData(List<string> items)
		{
			TypeOfLoadType[] typeOfLoadDataList = new TypeOfLoadType[items.Count];

			for (int i=0; i < items.Count; i++)
			{
				string data = items[i];
				
				// Trim removes separators at both ends. A row needs five fields: name, curve
				// number, inertia, start torque and update time. Fewer fields raise
				// IndexOutOfRangeException, and a non-numeric number raises FormatException.
				string[] words = data.Trim(';').Split(';');
				
				typeOfLoadDataList[i] = new TypeOfLoadType();
				typeOfLoadDataList[i].Name = words[0];
				// Curve numbers in the file are one-based, so "3" becomes index 2 into
				// LoadTypeCurveList.
				typeOfLoadDataList[i].LoadCurveIndex = Convert.ToInt32(words[1]) - 1;
				typeOfLoadDataList[i].MomentOfInertiaTransformedToMotorShaft = ToDouble(words[2]);
				typeOfLoadDataList[i].LoadTorqueAtRatedSpeedDuringStart = Convert.ToInt32(words[3]);
				typeOfLoadDataList[i].Updated = Convert.ToDateTime(words[4]);
			}

			return typeOfLoadDataList;
		}
		private LoadTypeCurveType[] FillLoadTypeCurveData(List<string> typeCurves)
		{
			LoadTypeCurveType[] loadTypeCurveType = new LoadTypeCurveType[typeCurves.Count];

			int index = 0;

			foreach(string data in typeCurves)
			{
				// Only trailing separators are removed, and each row keeps its own length:
				// "10;20;30;" gives Values {10, 20, 30}. An empty field between two separators
				// makes Convert.ToInt32 throw.
				string[] curveValues = data.TrimEnd(';').Split(';');

				loadTypeCurveType[index] = new LoadTypeCurveType();
				loadTypeCurveType[index].Values = new int[curveValues.Length];

				int i = 0;
				foreach(string curveValue in curveValues)
				{
					loadTypeCurveType[index].Values[i] = Convert.ToInt32(curveValue);
					i++;
				}
				index++;
			}
			return loadTypeCurveType;
		}
	}
}
