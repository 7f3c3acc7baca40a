namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// Vital sign recordings for a patient.
/// </summary>
public interface IVitalSign
{
    /// <summary>
    /// Gets or sets the time and date when this vital was recorded.
    /// </summary>
    DateTime DateTaken { get; set; }

    /// <summary>
    /// Gets or sets the id of patient to which this vital sign recording
    /// is attached.
    /// </summary>
    int PatientID { get; set; }

    /// <summary>
    /// Gets or sets the reference to the id of the user or clinician who recorded
    /// teh vital sign.
    /// </summary>
    int TakenBy { get; set; }

    /// <summary>
    /// Gets or sets the reference to the id of the clinica visit on which
    /// these vital signs were recorded.
    /// </summary>
    int VisitID { get; set; }

    /// <summary>
    /// Gets or sets the type of the vital sign recorded.
    /// </summary>
    VitalSignType VitalSignType { get; set; }

    /// <summary>
    /// Gets or sets the regular format value for the type of vital sign recorded.
    /// </summary>
    string Value { get; set; }

    /// <summary>
    /// Gets or sets the comments on the recorded value.
    /// This may be empty.
    /// </summary>
    string? Comment { get; set; }
}
