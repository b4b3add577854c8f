/*
 * Converts the starts-per-hour CSV beside the given file into a StartsPerHourList and writes it
 * under the DB path as StartsPerHourDB.psx, the file that CalculationsBaseClass reads when it is
 * constructed. After the header is skipped, each row supplies a starts-per-hour count from column
 * 0, five DeltaTvj values from columns 1 to 5 and an Updated date from column 6.
 */
using System;
using System.Collections.Generic;

namespace BelveVik.Data
{
    class ConvertStartsPerHourCsvClass : ConvertCsvBaseClass
    {
        private const string csvFileName = @"StartsPerHourDB.csv";
        private const string cryFileName = @"StartsPerHourDB.psx";
        
        internal void ConvertData(string fileName)
        {
            string filePath = GetDirectoryFromFullPath(fileName);
            
            StartsPerHourList sphData = new StartsPerHourList();

            ConvertStartsPerHourDB(sphData, filePath + csvFileName);

            DataClass dataClass = new DataClass();
            dataClass.WriteData(sphData, StaticClass.GetDbPath() + cryFileName);
        }

        private void ConvertStartsPerHourDB(StartsPerHourList sphData, string fileName)
        {
            List<string> list = ReadDataFromCsv(fileName, true);
            sphData.StartsPerHour = FillStartsPerHourData(list);
        }

        private StartPerHourType[] FillStartsPerHourData(List<string> data)
        {
	        const int idxStartsPerHour = 0;
	        const int idxUpdated       = 6;

            // Exactly 120 data rows are required; any other count throws before parsing starts, so
            // nothing is written.
            if (data.Count != 120)
            {
                throw new ApplicationException("Unsupported number in list: " + data.Count + ".");
            }

            StartPerHourType[] startsPerHour = new StartPerHourType[data.Count];
            for (int i = 0; i < data.Count; i++)
            {
                // No trailing separators are trimmed here, because only columns 0 to 6 are read;
                // any extra columns are ignored.
                string[] str = data[i].Split(';');
                startsPerHour[i] = new StartPerHourType();
                startsPerHour[i].StartsPerHour = Convert.ToInt32(str[idxStartsPerHour]);
                startsPerHour[i].Updated = Convert.ToDateTime(str[idxUpdated]);

                startsPerHour[i].DeltaTvj = new double[5];
                for (int j = 0; j < 5; j++)
                {
                    // Column j + 1 fills DeltaTvj[j], parsed with the '.' separator.
                    startsPerHour[i].DeltaTvj[j] = ToDouble(str[j + 1]);
                }
            }
            return startsPerHour;
        }
    }
}
