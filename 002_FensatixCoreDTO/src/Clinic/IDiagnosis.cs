namespace Fensatix.Core.DTO.Clinic
{
    using System;

    /// <summary>
    /// A diagnosis refers to patient, clinician and visit by int ID rather than by object, so none
    /// of them needs to be loaded to record it.
    /// </summary>
    public interface IDiagnosis
    {
        /// <summary>
        /// Gets or sets the name of the clinical diagnosis. This would ordinart be driven by the ICD-10 list.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the date on which this diagnosis is derived.
        /// </summary>
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets or sets a reference to the patient's ID
        /// </summary>
        public int PatientID { get; set; }

        /// <summary>
        /// Gets or sets a reference to the clinician ID who recorded the diagnosis.
        /// </summary>
        public int TakenBy { get; set; }

        /// <summary>
        /// Gets or sets a visit reference
        /// </summary>
        public int VisitID { get; set; }

        /// <summary>
        /// Gets or sets additional information for this diagnosis.
        /// </summary>
        public string AdditionalInfo { get; set; }

        /// <summary>
        /// Gets or sets the diagnosis type for this diagnosis.
        /// </summary>
        public DiagnosisType DiagnosisType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this diagnosig is has been inactivated.
        /// </summary>
        public bool IsInactive { get; set; }
    }
}
