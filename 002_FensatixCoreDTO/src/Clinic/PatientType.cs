namespace Fensatix.Core.DTO.Clinic
{
    /// <summary>
    /// Defines the point in the process of treatment of a patient at which point we are going to consider it.
    /// Having an encounter and what that encounter may mean is important when we come to invoice the patient.
    /// </summary>
    public enum PatientType
    {
        /// <summary>
        /// An out-patient is a patient who is attending
        /// </summary>
        OutPatient,
        /// <summary>
        /// Set for a patient who is admitted and holds a ward bed.
        /// </summary>
        InPatient
    }
}
