/*
 * Builds a motor database from three semicolon-separated CSV files in the folder of a given path
 * and writes it to the database folder. ConvertData fills one MotorList in turn: the motors file
 * supplies the version and the motor rows, the current file supplies a single current type curve,
 * and the torque file supplies one lettered torque curve per line. The filled list is then handed
 * to DataClass.WriteData.
 */
using System;
using System.Collections.Generic;
using BelveVik.Data;

namespace BelveVik.Data
{
    class ConvertMotorCsvBaseClass : ConvertCsvBaseClass
    {
        /// <summary>
        /// These names are appended directly to the folder returned by GetDirectoryFromFullPath;
        /// cryFileName is the output name under StaticClass.GetDbPath().
        /// </summary>
        const string csvFileNameMotor = "MotorsDB.csv";
        const string csvFileNameCurrent = "CurrentTypeCurves.csv";
        const string csvFileNameTorque = "MTorqueTypeCurves.csv";
        const string cryFileName = "MotorsDB.psx";

        internal void ConvertData(string fileName)
        {
            string folderName = GetDirectoryFromFullPath(fileName);
            MotorList myData = new MotorList();
            ConvertMotorsDB(myData, folderName + csvFileNameMotor);
            ConvertCurrentTypeCurve(myData, folderName + csvFileNameCurrent);
            ConvertTorqueTypeCurves(myData, folderName + csvFileNameTorque);
            DataClass dc = new DataClass();
            // Runs only after all three reads, so an exception in any reader means this call
            // writes no output.
            dc.WriteData(myData, StaticClass.GetDbPath() + cryFileName);
        }

        private void ConvertTorqueTypeCurves(MotorList motorList, string fileName)
        {
            List<string> typeCurves = ReadDataFromCsv(fileName, false);
            motorList.MotorTorqueList = FillTorqueTypeCurve(typeCurves);
        }

        private void ConvertCurrentTypeCurve(MotorList motorList, string fileName)
        {
            // Only the first line of the current file is used; an empty read result throws when
            // indexed.
            string tc = ReadDataFromCsv(fileName, false)[0];
            motorList.MotorCurrentList = FillCurrentTypeCurve(tc);
        }

        private MotorTorqueListType[] FillTorqueTypeCurve(List<string> typeCurves)
        {
            
            // One entry per line; the line position also picks the Type letter, so a 27th line
            // runs past charArray and throws.
            MotorTorqueListType[] motorTorqueList = new MotorTorqueListType[typeCurves.Count];
            char[] charArray = new char[26]{'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z'};
            string str;
            int index = 0;
            int j;
            foreach (string line in typeCurves)
            {
                str = line.TrimEnd(new char[] { ';' });
                string[] motor = str.Split(new char[] { ';' });
                motorTorqueList[index] = new MotorTorqueListType();
                // One slot more than the fields. For example, "0.5;0.8;1.0;" trims to three
                // fields, each scaled by 100 and rounded half to even to give 50, 80 and 100. The
                // last is then overwritten with 100, and the extra slot gets Floor(100 / 100) = 1,
                // so Values is [50, 80, 100, 1].
                motorTorqueList[index].Values = new int[motor.Length + 1];
                motorTorqueList[index].Updated = DateTime.Now;
                motorTorqueList[index].Type = charArray[index].ToString();
                j = 0;
                foreach (string temp in motor)
                {
                    motorTorqueList[index].Values[j] = (int)Math.Round(ToDouble(temp) * 100, 0, MidpointRounding.ToEven);
                    j++;
                }
                motorTorqueList[index].Values[j - 1] = 100;
                motorTorqueList[index].Values[j] = (int)Math.Floor((((double)motorTorqueList[index].Values[j - 1]) / 100));
                index++;
            }
            return motorTorqueList;
        }
        
        private MotorCurrentListType[] FillCurrentTypeCurve(string typeCurveData)
        {
            MotorCurrentListType[] motorCurrentList = new MotorCurrentListType[1];
            motorCurrentList[0] = new MotorCurrentListType();
            
            // Trailing semicolons are stripped so Split yields no empty last field; an empty field
            // elsewhere makes Convert.ToInt32 throw.
            if (typeCurveData.EndsWith(";"))
                typeCurveData = typeCurveData.TrimEnd(new char[] { ';' });

            string[] array = typeCurveData.Split(new char[] { ';' });
            motorCurrentList[0].Values = new int[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                motorCurrentList[0].Values[i] = Convert.ToInt32(array[i]);
            }

            return motorCurrentList;
        }


        private MotorDataType[] FillMotorList(List<string> motors)
        {
            MotorDataType[] data = new MotorDataType[motors.Count];
            int index = 0;
            foreach(string line in motors)
            {
                string str = line.Trim(new char[]{';'});
                string[] motor = str.Split(new char[]{';'});
                data[index] = new MotorDataType();
                MotorDataPropertiesType motorProps = new MotorDataPropertiesType();
                // Columns are fixed by position: 0–9 and 12–17 fill the properties, while 10, 11
                // and 18 fill the type designation, update date and manufacturer, so each row
                // needs at least 19 fields or indexing throws.
                motorProps.RtdPower = ToDouble(motor[0]); 
                motorProps.Frequency = Convert.ToInt32(motor[1]);
                motorProps.Poles = Convert.ToInt32(motor[2]);
                motorProps.RtdSpeed400 = Convert.ToInt32(motor[3]);
                motorProps.RtdIn400 = ToDouble(motor[4]);
                motorProps.RtdIst400 = ToDouble(motor[5]);
                motorProps.RtdTn = Convert.ToInt32(motor[6]);
                motorProps.RtdTst400 = ToDouble(motor[7]); 
                motorProps.RtdTmax400 = ToDouble(motor[8]); 
                motorProps.Jrot = ToDouble(motor[9]);
                motorProps.PreSelected = ToBoolean(motor[12]); 
                motorProps.Tcode = motor[13]; 
                
                motorProps.RtdTmin = ToDouble(motor[14]);
                motorProps.RtdNmin = ToDouble(motor[15]);
                motorProps.RtdNmax = ToDouble(motor[16]);
                
                motorProps.RtdVolt = Convert.ToInt32(motor[17]); 
                
                data[index].TypeDesignation = motor[10];
                // Convert.ToDateTime parses with the current culture, so the date format in the
                // file must match it.
                data[index].Updating = Convert.ToDateTime(motor[11]);
                data[index].Manufacturer = motor[18];
                data[index].MotorProperties = motorProps;
                index++;
            }
            return data;
        }

        private void ConvertMotorsDB(MotorList motorList, string fileName)
        {
            string version = "";
            List<string> motors = GetMotors(fileName, ref version);
            // The version is the second space-separated word of the first line, so "Version 2.1;"
            // becomes "2.1"; a line without a space throws.
            motorList.Version = version.Split(new char[] { ' ' })[1];
            motorList.MotorData = FillMotorList(motors);
        }

        private List<string> GetMotors(string fileName, ref string version)
        {
            List<string> lst = new List<string>();
            System.IO.StreamReader sr = new System.IO.StreamReader(fileName);
            // The first line holds the version and the second is skipped; every later line, blank
            // ones included, is returned as a motor row.
            version = sr.ReadLine();
            version = version.Replace(";", "");
            sr.ReadLine();
            while (sr.Peek() >= 0)
            {
                lst.Add(sr.ReadLine());
            }
            sr.Close();
            return lst;
        }
    }
}
