namespace Fensatix.Core.DTO.Clinic
{
    /// <summary>
    /// A list of the types of vital signs that can be recorded
    /// for a patient.
    /// </summary>
    public enum VitalSignType
    {
        /// <summary>
        /// Defines Temprature (°F or °C)
        /// </summary>
        Temprature,

        /// <summary>
        /// Blood pressure, the unit of measure is expected or implied to be in millimeters of Mercury
        /// </summary>
        BP,

        /// <summary>
        /// Pulse rate
        /// </summary>
        PR,

        /// <summary>
        /// Respiratory rate
        /// </summary>
        RR,

        /// <summary>
        /// Weight-for-height, it's actually weight-for-size
        /// </summary>
        BMI,

        /// <summary>
        /// Body weight
        /// </summary>
        Weight
    }
}
