/*
 * Property-grid object for the load data dialog. The user enters the load-shaft moment of inertia
 * and the load speed, and the class derives the moment of inertia seen at the motor shaft, the
 * total, and a gear ratio text. Setting either input runs CalcValues. RefreshProperties.Repaint on
 * those inputs makes the grid redraw, so the read-only results show their new values. Display
 * names, descriptions and categories come from LoadDataFormTexts with the prefix LoadData.
 */
using System;
using System.ComponentModel;
using System.Resources;
using BelveVik.ResourceFiles.LoadDataForm;


namespace BelveVik.PropertyGridProperties
{
    class LoadDataFormPropertyClass : PropertyBaseClass
    {
        #region Private properties

        private int motorSpeed;
        private int loadSpeed;
        private string gearRatio;
        private double momentOfInertiaMotorShaft;
        private double momentOfInertiaTotalShaft;
        private double momentOfInertiaLoadShaft;
        private double momentOfInertiaJrot;

        #endregion
        #region Public properties

        protected override string ResourcePrefix
        {
            get { return "LoadData"; }
        }

        protected override ResourceManager ResourceManager
        {
            get { return LoadDataFormTexts.ResourceManager; }
        }

        [Category("MomentOfInertia")]
        [ReadOnly(true)]
        public double MomentOfInertiaJrot
        {
            // The field keeps full precision; only reads are rounded to 3 decimals. CalcValues
            // therefore works with rounded Jrot and load-shaft values.
            get { return Math.Round(momentOfInertiaJrot, 3); }
            set { momentOfInertiaJrot = value; }
        }

        [ReadOnly(true)]
        [Category("MomentOfInertia")]
        public double MomentOfInertiaMotorShaft
        {
            get { return Math.Round(momentOfInertiaMotorShaft, 3); }
            set { momentOfInertiaMotorShaft = value; }
        }

        [ReadOnly(true)]
        [Category("MomentOfInertia")]
        public double MomentOfInertiaTotalShaft
        {
            get { return Math.Round(momentOfInertiaTotalShaft, 3); }
            set { momentOfInertiaTotalShaft = value; }
        }

        [Category("InputData")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public double MomentOfInertiaLoadShaft
        {
            get { return Math.Round(momentOfInertiaLoadShaft, 3); }
            set { momentOfInertiaLoadShaft = value; CalcValues(); }
        }

        /// <summary>
        /// Setting MotorSpeed does not run CalcValues, so it and Jrot must be set before the inputs
        /// for the results to use them.
        /// </summary>
        [Category("SpeedData")]
        [ReadOnly(true)]
        public int MotorSpeed
        {
            get { return motorSpeed; }
            set { motorSpeed = value; }
        }

        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("InputData")]
        public int LoadSpeed
        {
            get { return loadSpeed; }
            set { loadSpeed = value; CalcValues(); }
        }

        [Category("SpeedData")]
        [ReadOnly(true)]
        public string GearRatio
        {
            get { return gearRatio; }
            set { gearRatio = value; }
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Returns early while either speed is zero. This avoids dividing by zero and leaves the
        /// earlier results unchanged. The motor-shaft inertia is the speed ratio raised by
        /// StaticClass.MathPower with exponent 2, times the load-shaft inertia. The total adds Jrot
        /// and is rounded to 3 decimals.
        /// </summary>
        private void CalcValues()
        {
            if (LoadSpeed == 0 || MotorSpeed == 0)
            {
                return;
            }
            MomentOfInertiaMotorShaft = StaticClass.MathPower((double)loadSpeed / MotorSpeed, 2) * MomentOfInertiaLoadShaft;
            MomentOfInertiaTotalShaft = Math.Round(MomentOfInertiaJrot + MomentOfInertiaMotorShaft, 3);
            // The ratio is load speed over motor speed with two decimals; for example, motor 1500
            // and load 750 give "1 : 0.50".
            GearRatio = "1 : " + ((double)LoadSpeed / MotorSpeed).ToString("0.00");
        }

        #endregion
    }
}
