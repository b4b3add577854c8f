/*
 * Converts the PSTB rows of the shared softstarter CSV into a FamilyData object and writes it
 * through DataClass under its own fixed name in the modules path. ConvertPST reads the CSV, takes
 * the version from the header's first field, and passes every row whose second field equals the
 * family constant straight to Fill. Fill reads family-wide values from the first matching row and
 * builds one SoftStarterDataType per row, in file order.
 */
using System;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace BelveVik.Data {
    class ConvertSoftstarterPSTBCsvClass : ConvertCsvBaseClass {
        const string csvFileName = "SoftstartersDB.csv";
        const string cryFileName = "PSTBSoftStarterDB.psx";
        const string familyName = "PSTB";

        internal void ConvertData(string fileName) {
            // Only the folder of the given file is used, and the CSV name is fixed.
            string path = GetDirectoryFromFullPath(fileName);

            FamilyData ssData = new FamilyData();
            ConvertPST(ssData, path + ConvertSoftstarterPSTBCsvClass.csvFileName);
            DataClass dClass = new DataClass();
            dClass.WriteData(ssData, StaticClass.GetModulesPath() + ConvertSoftstarterPSTBCsvClass.cryFileName);
        }

        private void ConvertPST(FamilyData pstData, string fileName) {
            List<string> data = ReadDataFromCsv(fileName, true);

            //erste Zeile: Version der Datenbank
            string header = data[0];
            // The second space-separated word of the header's first field is the version, e.g.
            // "Version 2.1" gives "2.1". A field without a space throws.
            string version = header.Split(';')[0].Split(' ')[1];

            List<string> allValuesPST;

            // Matching rows are not length-checked here, so each needs at least 77 fields or the
            // index reads in Fill throw.
            allValuesPST = data.FindAll(FindFamily);
            Fill(pstData, allValuesPST, version);
        }

        /// <summary>
        /// Static for use as the FindAll predicate. The comparison is exact and case-sensitive, and
        /// lines with fewer than two fields are rejected.
        /// </summary>
        private static bool FindFamily(string s) {
            string[] lineData = s.Split(';');
            if (lineData.Length < 2) {
                return false;
            }
            if (lineData[1] == ConvertSoftstarterPSTBCsvClass.familyName) {
                return true;
            }

            return false;
        }

        private void Fill(FamilyData pstData, List<string> data, string version) {
            // An empty match list makes data[0] throw before anything is filled.
            string[] tempA = data[0].TrimEnd(';').Split(';');
            pstData.FamilyName = ConvertSoftstarterPSTBCsvClass.familyName;
            pstData.ControlVoltage = tempA[10];
            pstData.MinAmbientTemperature = Convert.ToInt32(tempA[11]);
            pstData.MaxAmbientTemperature = Convert.ToInt32(tempA[12]);
            pstData.StartsPerHourTableIndex = Convert.ToInt32(tempA[72]);
            pstData.ThsMax = Convert.ToInt32(tempA[73]);
            pstData.TvjMax = Convert.ToInt32(tempA[74]);
            pstData.Version = version;
            pstData.SoftStarterData = new SoftStarterDataType[data.Count];

            for (int i = 0; i < pstData.SoftStarterData.Length; i++) {
                string[] temp = data[i].TrimEnd(';').Split(';');
                pstData.SoftStarterData[i] = new SoftStarterDataType();

                SoftStarterDataType item = pstData.SoftStarterData[i];
                item.Type = temp[0];
                item.OrderCode = temp[2];
                item.RatedCurrentInline = Convert.ToInt32(temp[3]);
                item.RatedCurrentInsideDelta = Convert.ToInt32(temp[4]);
                // The current transformer limits come from columns 5 and 6.
                item.CTMinCurrent = Convert.ToInt32(temp[5]);
                item.CTMaxCurrent = Convert.ToInt32(temp[6]);
                item.MinMainVoltage = Convert.ToInt32(temp[7]);
                item.MaxMainVoltage = Convert.ToInt32(temp[8]);
                item.ServiceFactor= Convert.ToInt32(temp[13]);
                item.SupplyVoltage = temp[9];
                item.ThyristorInternalRes = ToDouble(temp[41]);
                item.ThyristorThresholdVoltage = ToDouble(temp[42]);
                item.HeatsinkMass = ToDouble(temp[69]);
                item.HeatsinkArea = ToDouble(temp[70]);
                item.Alfa = ToDouble(temp[71]);
                item.Updated = Convert.ToDateTime(temp[75]);
                item.Checked = Convert.ToDateTime(temp[76]);
                item.StartingCapacity = new double[25];
                double[] sc = item.StartingCapacity;
                item.ThyristorThermalRes = new double[13];
                item.Heatsink = new double[13];

                int j=0;
                // Columns 28 to 40 fill the even slots 0 to 24.
                for (int v = 0; v < sc.Length; v += 2) {
                    sc[v] = ToDouble(temp[28+j]);
                    j++;
                }

                for (int v = 1; v < sc.Length; v += 2) {
                    // Odd slots are midpoints of their neighbours, e.g. 10 and 6 give 8. Index 23
                    // is the last, so v+1 never passes 24.
                    sc[v] = sc[v - 1] - ((sc[v-1] - sc[v+1]) / 2);
                }

                // Columns 43 to 55 give thermal resistances and 56 to 68 heatsink values.
                for (int v = 0; v < 13; v++) {
                    item.ThyristorThermalRes[v] = ToDouble(temp[43 + v]);
                    item.Heatsink[v] = ToDouble(temp[56 + v]);
                }
            }
        }
    }
}
