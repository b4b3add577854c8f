/*
 * Abstract base for allowed-starts calculations: the constructor stores the input properties and
 * calculated values it is given, and derived classes read them through the protected getters.
 */
namespace BelveVik.Softstarter {
    /// <summary>
    /// This class contains code for the calculation of number of allowed starts.
    /// </summary>
    public abstract class NumberOfStartsCalculationsBaseClass {
        protected CalcValuesClass calcValues;
        protected SoftStarterDataType softStarter;
        protected SoftstarterInputPropertiesType inputProperties;

        protected CalcValuesClass CalcValues { get { return calcValues; } }
        protected SoftStarterDataType SoftStarter { get { return softStarter; } }
        protected SoftstarterInputPropertiesType InputProperties { get { return inputProperties; } }

        /// <summary>
        /// Both arguments are stored as given, with no null check, so a null shows up only when a
        /// derived class uses it.
        /// </summary>
        public NumberOfStartsCalculationsBaseClass(SoftstarterInputPropertiesType inputProperties, CalcValuesClass calcValues) {
            this.inputProperties = inputProperties;
            this.calcValues = calcValues;
        }
    }
}
