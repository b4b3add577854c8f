namespace BelveVik.PropertyGridProperties {
    /// <summary>
    /// Offers the torque curve types of the motor database as the combo-box choices.
    /// </summary>
    class MotorTorqueTypeCurveListClass : ComboBoxPropertyClass {
        protected override string[] List {
            get {
                MotorTorqueListType[] curves = new MotorClass().MotorList.MotorTorqueList;
                string[] types = new string[curves.Length];
                for (int i = 0; i < curves.Length; i++)
                    types[i] = curves[i].Type;
                return types;
            }
        }
    }
}
