namespace Fensatix.Core.DTO.Clinic
{
    /// <summary>
    /// A list of the types of clinial diagnoses
    /// </summary>
    public enum DiagnosisType
    {
        /// <summary>
        /// Provisional diaognosis.
        /// </summary>
        Provisional,

        /// <summary>
        /// Differential diagnosis from an existing diagnosis.
        /// </summary>
        Differential,

        /// <summary>
        /// A definitive diagnosis.
        /// </summary>
        Definitive
    }
}
