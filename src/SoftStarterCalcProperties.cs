using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace BelveVik
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org", IsNullable = false)]
    public class SoftStarterCalcProperties
    {   
        private double cycleTimeField;
        private double runTimeField;
        private double pauseTimeField;
        private int maxNumberOfStartsField;
        private double motorServiceFactorField;

        private List<String> history;

        public List<String> History
        {
            get { return history; }
        }

        public void Init()
        {
            CycleTime = 0.0;
            RunTime = 0.0;
            PauseTime = 0.0;
            MaxNumberOfStarts = 0;
            MotorServiceFactor = 1.0;
            history = new List<string>();
        }

        public void AddToHistory(string s)
        {
            history.Add(s);
        }

        public double CycleTime
        {
            get
            {
                return this.cycleTimeField;
            }
            set
            {
                this.cycleTimeField = value;
            }
        }

        public double RunTime
        {
            get
            {
                return this.runTimeField;
            }
            set
            {
                this.runTimeField = value;
            }
        }

        public double PauseTime
        {
            get
            {
                return this.pauseTimeField;
            }
            set
            {
                this.pauseTimeField = value;
            }
        }

        public int MaxNumberOfStarts
        {
            get
            {
                return this.maxNumberOfStartsField;
            }
            set
            {
                this.maxNumberOfStartsField = value;
            }
        }

        public double MotorServiceFactor
        {
            get
            {
                return this.motorServiceFactorField;
            }
            set
            {
                this.motorServiceFactorField = value;
            }
        }
    }
}
