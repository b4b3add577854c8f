using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Windows.Forms;
using BelveVik.Properties;
using System.Collections.Generic;

namespace BelveVik
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlRoot("Project", Namespace = "http://tempuri.org", IsNullable = false)]
    [XmlType(Namespace = "http://tempuri.org")]
    public class ProjectType
    {
        private TypeOfLoadType selectedLoadField;
        private MotorDataType selectedMotorField;
        private int ambientTemperatureField;
        private int maxAltitudeField;
        private int mainVolatageField;
        private int frequencyField;
        private int numberOfStartsField;
        private bool byPassContactorField;
        private int onFactorField;
        private String motorManufacturerField;
        private String motorTypeDesignationField;
        private int selectedLoadIndexField;
        private LoadTypeCurveType userEditedLoadCurveField;
        private int loadShaftSpeedField;
        private int powerInServiceField;
        private double relativeStartingCurrentField;
        private double loadShaftField;
        public TypeOfLoadType SelectedLoad
        {
            get
            {
                return this.selectedLoadField;
            }
            set
            {
                this.selectedLoadField = value;
            }
        }
        public MotorDataType SelectedMotor
        {
            get
            {
                return this.selectedMotorField;
            }
            set
            {
                this.selectedMotorField = value;
            }
        }
        public int AmbientTemperature
        {
            get
            {
                return this.ambientTemperatureField;
            }
            set
            {
                this.ambientTemperatureField = value;
            }
        }
        public int MaxAltitude
        {
            get
            {
                return this.maxAltitudeField;
            }
            set
            {
                this.maxAltitudeField = value;
            }
        }
        public int MainVolatage
        {
            get
            {
                return this.mainVolatageField;
            }
            set
            {
                this.mainVolatageField = value;
            }
        }
        public int Frequency
        {
            get
            {
                return this.frequencyField;
            }
            set
            {
                this.frequencyField = value;
            }
        }
        public int NumberOfStarts
        {
            get
            {
                return this.numberOfStartsField;
            }
            set
            {
                this.numberOfStartsField = value;
            }
        }
        public bool ByPassContactor
        {
            get
            {
                return this.byPassContactorField;
            }
            set
            {
                this.byPassContactorField = value;
            }
        }
        public int OnFactor
        {
            get
            {
                return this.onFactorField;
            }
            set
            {
                this.onFactorField = value;
            }
        }
        public string MotorManufacturer
        {
            get
            {
                return this.motorManufacturerField;
            }
            set
            {
                this.motorManufacturerField = value;
            }
        }
        public string MotorTypeDesignation
        {
            get
            {
                return this.motorTypeDesignationField;
            }
            set
            {
                this.motorTypeDesignationField = value;
            }
        }
        public int SelectedLoadIndex
        {
            get
            {
                return this.selectedLoadIndexField;
            }
            set
            {
                this.selectedLoadIndexField = value;
            }
        }
        public LoadTypeCurveType UserEditedLoadCurve
        {
            get
            {
                return this.userEditedLoadCurveField;
            }
            set
            {
                this.userEditedLoadCurveField = value;
            }
        }
        public int LoadShaftSpeed
        {
            get
            {
                return this.loadShaftSpeedField;
            }
            set
            {
                this.loadShaftSpeedField = value;
            }
        }
        public int PowerInService
        {
            get
            {
                return this.powerInServiceField;
            }
            set
            {
                this.powerInServiceField = value;
            }
        }
        public double RelativeStartingCurrent
        {
            get
            {
                return this.relativeStartingCurrentField;
            }
            set
            {
                this.relativeStartingCurrentField = value;
            }
        }
        public double LoadShaft
        {
            get
            {
                return this.loadShaftField;
            }
            set
            {
                this.loadShaftField = value;
            }
        }
    };

    static class StaticClass
    {
        public static int NumberOfPoints = 21;
        public static int NumberOfXAxisTicks = 5;
        public static double ConvertSpeedFrom50to60HzConstant = 1.2;
        public static string TypeOfLoadKeyNone = "NONEKEY";
        public static double DefaultRelativeStartingCurrent = 4.0;
        public static int MaxStartingTime = 120;
        public static string TypeOfLoadResourcePrefix = "TypeOfLoad_";

        public static string GetDbPath()
        {
            string path = Application.StartupPath + "\\" + Settings.Default.DatabasePath;
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            return path;
        }

        public static string GetModulesPath()
        {
            string path = Application.StartupPath + "\\" + Settings.Default.SoftstarterModulePath;
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            return path;
        }

        public static void Serialize(object data, string fileName)
        {
            XmlSerializer xml = new XmlSerializer(data.GetType());

            MemoryStream memoryStream = new MemoryStream();
            xml.Serialize(memoryStream, data);

            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                memoryStream.WriteTo(fs);
            }
            memoryStream.Close();
        }

        public static object DeSerialize(object data, string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                XmlTextReader reader = new XmlTextReader(fs);
                reader.XmlResolver = null;
                XmlSerializer xml = new XmlSerializer(data.GetType());
                data = xml.Deserialize(reader);
            }
            return data;
        }

        public static object DeSerialize(Type type, string fileName)
        {
            object data = null;
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                XmlTextReader reader = new XmlTextReader(fs);
                reader.XmlResolver = null;
                XmlSerializer xml = new XmlSerializer(type);
                data = xml.Deserialize(reader);
            }
            return data;
        }

        public static double MathPower(double basenum, double exponent)
        {
            if (exponent == 0.0)
            {
                return 1.0;
            }
            if (basenum == 0.0 && exponent > 0.0)
            {
                return 0.0;
            }
            if (Math.Abs(exponent) <= int.MaxValue && exponent - (int)exponent == 0.0)
            {
                return Math.Pow(basenum, (int)Math.Truncate(exponent));
            }
            return Math.Exp(exponent * Math.Log(basenum, Math.E));
        }
    }

    public class GraphPoint
    {
        private int x;
        private double y;

        public int X
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }

        public double Y
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        public GraphPoint(int x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public class Points : List<GraphPoint>
    {
        public Points()
        {
        }

        public Points(int capacity) : base(capacity)
        {
        }
    }
}
