/*
 * Builds one softstarter family data set from a semicolon-separated CSV and writes it through
 * DataClass under a fixed file name in the modules path. ConvertPSS reads the CSV and takes the
 * version from the header row. It keeps rows whose second field equals the family constant and
 * drops rows that repeat an order name. Fill then takes family-wide values from the first kept row
 * and turns every kept row into one SoftStarterDataType.
 */
using System;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace BelveVik.Data {
    class ConvertSoftstarterPSSCsvClass : ConvertCsvBaseClass {
        const string csvFileName = "SoftstartersDB.csv";
        const string cryFileName = "PSSSoftStarterDB.psx";
        const string familyName = "PS S18300";

        internal void ConvertData(string fileName) {
            // Only the folder of the given file is used, and the CSV is read from that folder
            // under the fixed csvFileName.
            string path = GetDirectoryFromFullPath(fileName);

            FamilyData ssData = new FamilyData();
            ConvertPSS(ssData, path + ConvertSoftstarterPSSCsvClass.csvFileName);
            DataClass dClass = new DataClass();
            dClass.WriteData(ssData, StaticClass.GetModulesPath() + ConvertSoftstarterPSSCsvClass.cryFileName);
        }

        private void ConvertPSS(FamilyData pssData, string fileName) {
            List<string> data = ReadDataFromCsv(fileName, true);

            //erste Zeile: Version der Datenbank
            string header = data[0];
            // The header's first field is split on spaces and its second word becomes the version,
            // so "Version 2.1;..." yields "2.1". A first field without a space throws
            // IndexOutOfRangeException.
            string version = header.Split(';')[0].Split(' ')[1];

            List<string> allValuesPSS;
            List<string> cleanedData;

            allValuesPSS = data.FindAll(FindFamily);
            cleanedData = RemoveDuplicates(allValuesPSS);
            Fill(pssData, cleanedData, version);
        }

        private List<String> RemoveDuplicates(List<String> data) {
            List<String> cleanedData = new List<string>();
            String[] lineData;
            String fileOrderName;
            bool isDubletten;

            foreach (String line in data) {
                lineData = line.TrimEnd(';').Split(';');
                // Trailing semicolons are stripped before counting. Only rows with exactly 77
                // fields are kept; index 76 is the highest one Fill reads. Other rows are dropped
                // silently.
                if (lineData.Length == 77) {
                    // Trailing L and F characters are removed in any order and number, so "AB30LF"
                    // and "AB30" both give the key "AB30".
                    fileOrderName = lineData[0].TrimEnd('L', 'F');
                    isDubletten = false;
                    foreach (String item in cleanedData) {
                        // The match is a substring search over the whole kept line. The first row
                        // with a key wins, and a later row whose key appears anywhere in a kept
                        // line is skipped.
                        if (item.IndexOf(fileOrderName) >= 0) {
                            isDubletten = true;
                        }
                    }

                    if (!isDubletten) {
                        cleanedData.Add(line);
                    }
                }
            }

            return cleanedData;
        }

        /// <summary>
        /// Static so it can serve as the FindAll predicate. The second field is compared exactly
        /// and case-sensitively, and lines with fewer than two fields never match.
        /// </summary>
        private static bool FindFamily(string s) {
            string[] lineData = s.Split(';');
            if(lineData.Length<2) {
                return false;
            }
            if (lineData[1] == ConvertSoftstarterPSSCsvClass.familyName) {
                return true;
            }

            return false;
        }

        private void Fill(FamilyData pssData, List<string> data, string version) {
            // Family-wide settings come from the first kept row only; an empty list makes data[0]
            // throw.
            string[] tempA = data[0].TrimEnd(';').Split(';');
            pssData.FamilyName = "PS S18...300";
            pssData.ControlVoltage = tempA[10];
            pssData.MinAmbientTemperature = Convert.ToInt32(tempA[11]);
            pssData.MaxAmbientTemperature = Convert.ToInt32(tempA[12]);
            pssData.StartsPerHourTableIndex = Convert.ToInt32(tempA[72]);
            pssData.ThsMax = Convert.ToInt32(tempA[73]);
            pssData.TvjMax = Convert.ToInt32(tempA[74]);
            pssData.Version = version;
            pssData.SoftStarterData = new SoftStarterDataType[data.Count];

            for (int i = 0; i < pssData.SoftStarterData.Length; i++) {
                string[] temp = data[i].TrimEnd(';').Split(';');
                pssData.SoftStarterData[i] = new SoftStarterDataType();

                SoftStarterDataType item = pssData.SoftStarterData[i];
                item.Type = temp[0];
                item.OrderCode = temp[2];
                item.RatedCurrentInline = Convert.ToInt32(temp[3]);
                item.RatedCurrentInsideDelta = Convert.ToInt32(temp[4]);
                item.MinMainVoltage = Convert.ToInt32(temp[7]);
                item.MaxMainVoltage = Convert.ToInt32(temp[8]);
                item.SupplyVoltage = temp[9];
                item.ServiceFactor= Convert.ToInt32(temp[13]);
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
                // Columns 28 to 40 fill the 13 even slots 0, 2, ... 24 of the 25-slot array.
                for (int v = 0; v < sc.Length; v += 2) {
                    sc[v] = ToDouble(temp[28+j]);
                    j++;
                }

                for (int v = 1; v < sc.Length; v += 2) {
                    // Each odd slot is the midpoint of its neighbours, e.g. sc[0]=10 and sc[2]=6
                    // give sc[1]=10-(10-6)/2=8. The last odd index is 23, so v+1 stays in range.
                    sc[v] = sc[v - 1] - ((sc[v-1] - sc[v+1]) / 2);
                }

                // Columns 43 to 55 become the thermal resistances and columns 56 to 68 the
                // heatsink values, both read in one pass.
                for (int v = 0; v < 13; v++) {
                    item.ThyristorThermalRes[v] = ToDouble(temp[43 + v]);
                    item.Heatsink[v] = ToDouble(temp[56 + v]);
                }
            }
        }
    }
}
