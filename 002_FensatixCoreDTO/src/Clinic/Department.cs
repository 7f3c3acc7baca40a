namespace Fensatix.Core.DTO.Clinic
{
    /// <summary>
    /// Defines all of the units and sections of the hospital.
    /// </summary>
    public enum Department
    {
        /// <summary>
        /// NotSpecified is the default value, so a clinician with no department set falls here.
        /// </summary>
        NotSpecified,
        Medicine,
        Surgery,
        Pharmacy,
        Nursing,
        Laboratory,
        Radiology,
        Records,
        Admin
    }
}
