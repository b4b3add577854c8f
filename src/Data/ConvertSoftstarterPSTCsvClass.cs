/*
 * Turns the softstarter CSV that sits beside the given file into a PST FamilyData and writes it
 * under the modules path. ConvertPST reads the CSV with its header skipped, takes the version from
 * the first data row and keeps only rows whose second field is the family name. Fill then copies
 * family-wide values from the first kept row and per-model values from every kept row, by fixed
 * column positions.
 */
using System;
using System.Collections.Generic;

namespace BelveVik.Data
{
    class ConvertSoftstarterPSTCsvClass : ConvertCsvBaseClass
    {
        /// <summary>
        /// The CSV is looked up in the directory of the path given to ConvertData, the result is
        /// written under the modules path, and familyName is both the row filter and the stored
        /// family name.
        /// </summary>
        private const string csvFileName = @"SoftstartersDB.csv";
        private const string cryFileName = @"PSTSoftStarterDB.psx";
        private const string familyName = "PST";

        internal void ConvertData(string fileName)
        {
            string filePath = GetDirectoryFromFullPath(fileName);

            FamilyData pstData = new FamilyData();
            ConvertPST(pstData, filePath + csvFileName);

            DataClass dataClass = new DataClass();
            dataClass.WriteData(pstData, StaticClass.GetModulesPath() + cryFileName);
        }

        private void ConvertPST(FamilyData pstData, string fileName)
        {
            List<string> list = ReadDataFromCsv(fileName, true);

            string firstRow = list[0];
            // The version is the second space-separated word of the first field of the first data
            // row, so a first field "DB 12" gives "12"; that row need not be a PST row.
            string version = firstRow.Split(';')[0].Split(' ')[1];

            List<string> pstList = list.FindAll(FindFamily);

            Fill(pstData, pstList, version);
        }

        static bool FindFamily(string s)
        {
            string[] str = s.Split(';');

            // Rows with fewer than two fields, such as blank lines, never match.
            if (str.Length < 2) { return false; }

            if (str[1] == familyName)
            {
                return true;
            }
            return false;
        }

        private void Fill(FamilyData pstData, List<string> data, string version)
        {
            // Family-wide values come from the first PST row only; with no PST rows, data[0]
            // throws ArgumentOutOfRangeException.
            string[] strInParts = data[0].TrimEnd(';').Split(';');

            pstData.FamilyName = familyName;

            pstData.ControlVoltage = strInParts[10];
            pstData.MinAmbientTemperature = Convert.ToInt32(strInParts[11]);
            pstData.MaxAmbientTemperature = Convert.ToInt32(strInParts[12]);
            pstData.StartsPerHourTableIndex = Convert.ToInt32(strInParts[72]); // index starts at 0
            pstData.ThsMax = Convert.ToInt32(strInParts[73]);
            pstData.TvjMax = Convert.ToInt32(strInParts[74]);
            pstData.Version = version;

            pstData.SoftStarterData = new SoftStarterDataType[data.Count];
            for (int i = 0; i < pstData.SoftStarterData.Length; i++)
            {
                // Trailing separators are trimmed before splitting, and fields are taken by fixed
                // column positions, so a change to the CSV layout needs matching index changes
                // here.
                string[] str = data[i].TrimEnd(';').Split(';');
                pstData.SoftStarterData[i] = new SoftStarterDataType();
                SoftStarterDataType item = pstData.SoftStarterData[i];

                item.Type = str[0];
                item.OrderCode = str[2];
                item.RatedCurrentInline = Convert.ToInt32(str[3]);
                item.RatedCurrentInsideDelta = Convert.ToInt32(str[4]);
                item.CTMinCurrent = Convert.ToInt32(str[5]);
                item.CTMaxCurrent = Convert.ToInt32(str[6]);
                item.MinMainVoltage = Convert.ToInt32(str[7]);
                item.MaxMainVoltage = Convert.ToInt32(str[8]);
                item.SupplyVoltage = str[9];
                item.ServiceFactor = Convert.ToInt32(str[13]);
                item.ThyristorInternalRes = ToDouble(str[41]);
                item.ThyristorThresholdVoltage = ToDouble(str[42]);
                item.HeatsinkMass = ToDouble(str[69]);
                item.HeatsinkArea = ToDouble(str[70]);
                item.Alfa = ToDouble(str[71]);
                item.Updated = Convert.ToDateTime(str[75]);
                item.Checked = Convert.ToDateTime(str[76]);

                // The 25 capacity slots take 13 values, from columns 28 to 40, into the even slots
                // 0, 2, ..., 24.
                item.StartingCapacity = new double[25];
                double[] tmpStartingCapacity = item.StartingCapacity;
                int l = 0;
                for (int j = 0; j < tmpStartingCapacity.Length; j = j + 2)
                {
                    tmpStartingCapacity[j] = ToDouble(str[28 + l]);
                    l++;
                }
                //Interpolation of StartingCapacity
                for (int j = 1; j < tmpStartingCapacity.Length; j = j + 2)
                {
                    // Each odd slot becomes the midpoint of its neighbours: slots holding 100 and
                    // 80 give 100 - (100 - 80) / 2 = 90.
                    tmpStartingCapacity[j] = tmpStartingCapacity[j - 1] - (tmpStartingCapacity[j - 1] - tmpStartingCapacity[j + 1]) / 2;
                }

                // Columns 43 to 55 fill the thyristor thermal resistances and columns 56 to 68 the
                // heatsink values, 13 of each.
                item.ThyristorThermalRes = new double[13];
                item.Heatsink = new double[13];
                for (int j = 0; j < 13; j++)
                {
                    item.ThyristorThermalRes[j] = ToDouble(str[43 + j]);
                    item.Heatsink[j] = ToDouble(str[56 + j]);
                }
            }
        }
    }
}
