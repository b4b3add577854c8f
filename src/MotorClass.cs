using System;
using BelveVik.Data;

namespace BelveVik
{
    /// <summary>
    /// Holds the motor list read from MotorsDB.psx and the currently selected motor. The static
    /// helpers recalculate speed, current and torque for the project's supply.
    /// </summary>
    public class MotorClass
    {
        private decimal frequencyRatio = 1;
        private string motorDbFullPath = StaticClass.GetDbPath() + "MotorsDB.psx";
        private MotorList motorList = null;
        private SelectedMotorClass selectedMotor;
        private bool isDefaultMotorSelected = true;



        public decimal FrequencyRatio
        {
            get { return frequencyRatio; }
            set { frequencyRatio = value; }
        }

        

        public SelectedMotorClass SelectedMotor
        {
            get { return selectedMotor; }
            set
            {
                selectedMotor = value;
            }
        }

        public bool IsDefaultMotorSelected
        {
            get { return isDefaultMotorSelected; }
            set { isDefaultMotorSelected = value; }
        }


        /// <summary>
        /// Returns a list of motors defined in obsolete motor database 'MotorsDB.psx'
        /// </summary>
        public MotorList MotorList
        {
            get { return motorList; }
        }





        public MotorClass()
        {
            motorList = new MotorList();

            BelveVik.Data.DataClass dataClass = new DataClass();

            // The database is read once per instance. FindMotor and GetTorqueCurve search only
            // this in-memory list.
            motorList = (MotorList)(dataClass.ReadData(motorList, motorDbFullPath));
            
        }

        /// <summary>
        /// Walks the list and compares each entry with the requested poles to the requested power,
        /// using that entry and the next one as bounds. Example with 4-pole powers 5.5, 7.5, 11 and
        /// a request of 9: the 5.5 entry returns -1, the 7.5 entry returns 3, so the 11 kW motor is
        /// chosen. A request of 3 returns 0 at 5.5, so the 5.5 kW motor is chosen.
        /// </summary>
        public SelectedMotorClass FindMotor(int noOfPoles, double ratedPower)
        {
            int posInPolesList = -1;
            double motorRatedPower, nextMotorRatedPower;
            for (int i = 0; i < motorList.MotorData.Length; i++)
            {
                if (motorList.MotorData[i].MotorProperties.Poles == noOfPoles)
                {
                    posInPolesList = i;
                    motorRatedPower = motorList.MotorData[i].MotorProperties.RtdPower;

                    // On the last entry both bounds are equal, so only codes 0, 1, 2 or -1 can
                    // come back.
                    if (i == motorList.MotorData.Length - 1)
                    {
                        nextMotorRatedPower = motorRatedPower;
                    }
                    else
                    {
                        nextMotorRatedPower = motorList.MotorData[i + 1].MotorProperties.RtdPower;
                    }

                    int power = CheckClosestRatedPower(ratedPower, motorRatedPower, nextMotorRatedPower);

                    switch (power)
                    {
                        case -1:
                            break;
                        case 0:
                        case 1:
                            this.selectedMotor = new SelectedMotorClass(this, GetMotor(i));

                            break;
                        case 2:
                        case 3:
                            this.selectedMotor = new SelectedMotorClass(this, GetMotor((i + 1)));

                            break;
                    }

                    if (power != -1)
                    {
                        // RtdPower is overwritten with the requested power before the rated torque
                        // and current are recalculated, so both follow the requested power and not
                        // the catalogue power.
                        this.selectedMotor.MotorData.RtdPower = ratedPower;
                        SelectedMotor.CalcRtdTorqueRtdCurrent();
                        return selectedMotor;
                    }
                }
            }

            // Reached when the requested power is above every entry with these poles. The last
            // matching entry is then used, scaled to the requested power.
            if (posInPolesList != -1)
            {
                this.selectedMotor = new SelectedMotorClass(this, GetMotor(posInPolesList));

                this.selectedMotor.MotorData.RtdPower = ratedPower;

                SelectedMotor.CalcRtdTorqueRtdCurrent();

            }
            else
            {
                // Without any motor of these poles, the currently selected motor is kept and only
                // its speed and power are rewritten. Example at 50 Hz and 4 poles: 120*50/4 =
                // 1500, times 0.97 gives 1455.
                double speed = 120 * SelectedMotor.MotorData.Frequency / SelectedMotor.MotorData.Poles;
                SelectedMotor.MotorData.RtdSpeed400 = Convert.ToInt32(speed * 0.97);
                SelectedMotor.MotorData.RtdPower = ratedPower;

                SelectedMotor.CalcRtdTorqueRtdCurrent();
            }

            return selectedMotor;
        }

               


        /// <summary>
        /// Method that finds selected motor based on motor type designation only
        /// </summary>
        public SelectedMotorClass FindMotor(string typeDesignation)
        {
                        

            foreach (MotorDataType motor in motorList.MotorData)
            {
                if (motor.TypeDesignation == typeDesignation)
                {
                    this.selectedMotor = new SelectedMotorClass(this, motor);
                    return selectedMotor;
                }
            }
            // The selection is cleared as well, so SelectedMotor is null after a failed lookup.
            this.selectedMotor = null;
           return null;
        }
       



        /// <summary>
        /// Returns the motor specified by parameter index
        /// </summary>
        /// <param name="index">Index in motor list containing all defined motors</param>
        /// <returns>The motor found at index in motor list. Return value can not be null</returns>
        private MotorDataType GetMotor(int index)
        {
            if (motorList != null && motorList.MotorData != null)
            {
                return this.motorList.MotorData[index];
            }

            throw new ApplicationException("Motor class not properly initialized!");
        }




        /// <summary>
        /// Returns the motor torque speed curve defined by parameter type
        /// </summary>
        /// <param name="type">Torque curve type</param>
        /// <returns>The torque curve of the given type. Return value can not be null</returns>
        public MotorTorqueListType GetTorqueCurve(String type)
        {
            if (motorList != null && motorList.MotorTorqueList != null)
            {
                foreach (MotorTorqueListType torqueList in motorList.MotorTorqueList)
                {
                    if (torqueList.Type == type)
                        return torqueList;
                }

                throw new ApplicationException("Unable to find torque curve from type: " + type + ".");                
            }

            throw new ApplicationException("Motor class not propertly initialized!");
        }





        /// <summary>
        /// Return codes: 0 below lowPower, 1 equal to lowPower, 2 equal to highPower, 3 strictly
        /// between them, -1 above highPower. The equality tests are exact double comparisons.
        /// </summary>
        private int CheckClosestRatedPower(double ratedPower, double lowPower, double highPower)
        {
            if (ratedPower < lowPower)
                return 0;

            if (ratedPower == lowPower)
                return 1;

            if (ratedPower == highPower)
                return 2;

            if (ratedPower > lowPower && ratedPower < highPower)
                return 3;
            
            return -1;
        }





        /// <summary>
        /// Returns the rated speed of requested motor at the selected frequency
        /// </summary>
        /// <param name="speed">Rated speed at 400V 50Hz</param>
        /// <returns>Returns rated speed at selected frequency</returns>
        public static int GetMotorSpeed(int speed)
        {
            if (ProjectClass.Frequency == null)
                throw new ApplicationException("Frequency value not set!");

            double speedAt60Hz = speed;

            // At 60 Hz the scaled speed is raised to the first value among speed+0 … speed+10,
            // rounded to even, that is a multiple of 5. Example: 1752.3 gives 1752, 1753, 1754,
            // 1755, and 1755 is returned.
            if (ProjectClass.Frequency.Value == 60)
            {
                speedAt60Hz = speed * StaticClass.ConvertSpeedFrom50to60HzConstant;

                for (int i = 0; i < 11; i++)
                {
                    int remainder;
                    Math.DivRem((int)Math.Round((speedAt60Hz + i), MidpointRounding.ToEven), 5, out remainder);
                    if (remainder == 0)
                    {
                        return (int)Math.Round(speedAt60Hz + i, MidpointRounding.ToEven);
                        
                    }
                }
            }
            else if (ProjectClass.Frequency.Value != 50)
            {
                // Any other frequency but 50, which keeps the rated speed, multiplies by 5/6 and
                // truncates. Example: 1460 gives 1216.
                speedAt60Hz = speed * 0.8333333333333334;
            }

            return (int)speedAt60Hz;
        }

        /// <summary>
        /// Method that returns the rated speed of a motor when frequency ratio different than 1.
        /// </summary>
        public static int GetMotorSpeed(int speed, decimal ratio)
        {
            // Frequency must be set, although the result uses only speed and ratio.
            if(ProjectClass.Frequency == null)
                throw new ApplicationException("Frequency value not set!");
            
            double speedAtNewFrequency = (double)(speed * ratio);

            // The product is taken in decimal, then rounded half away from zero. Example: 1455 *
            // 0.5 = 727.5 gives 728.
            return (int)Math.Round(speedAtNewFrequency, MidpointRounding.AwayFromZero);
  
        }





        /// <summary>
        /// A method that re-calculates the motor current according to motor voltage.
        /// </summary>
        /// <param name="ratedCurrent">Rated motor 400V 50Hz current</param>
        /// <returns>Rated current recalculated according to specified motor voltage.</returns>
        public static double RecalcMotorRatedCurrent(double ratedCurrent)
        {

            // Current scales inversely with voltage and is rounded to 0.1 A. Example: 20 A at 400
            // V becomes 20*400/690 = 11.59, rounded to 11.6 at 690 V.
            return Math.Round(ratedCurrent * (400 / (float)ProjectClass.MainVoltage.Value), 1);
        }




        /// <summary>
        /// Method that re-calculates the rated motor torque of a motor when frequency othen than 50Hz
        /// is set on the motor.
        /// </summary>
        public static double RecalcMotorRatedTorque(double torque, double power, double speed)
        {
            if (ProjectClass.Frequency == null)
                throw new ApplicationException("Frequency value not set!");

            // T = 30000*P/(π*n), with power in kW and speed in rpm. Example: 11 kW at 1460 rpm
            // gives about 71.95. The torque argument never reaches the result.
            return (30000 * power) / (Math.PI * speed);
        }
    }
}
