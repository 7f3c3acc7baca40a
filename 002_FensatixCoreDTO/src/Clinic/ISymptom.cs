namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// Symptoms recorded about a patient. This is subject to changes.
/// </summary>
public interface ISymptom
{
    /// <summary>
    /// Gets or sets the time when this symptom was taken.
    /// </summary>
    DateTime Created { get; set; }

    /// <summary>
    /// Gets or sets the reference to the id of the patient to which
    /// this symptom refers.
    /// </summary>
    int PatientID { get; set; }

    /// <summary>
    /// Gets or sets the reference to the id of the clinician
    /// who recorded these symptoms.
    /// </summary>
    int TakenBy { get; set; }

    /// <summary>
    /// Gets and sets the reference to the visit to which these
    /// symptoms belong.
    /// </summary>
    int VisitID { get; set; }

    /// <summary>
    /// Gets or sets the name, very vaguely, of the symptom recorded.
    /// </summary>
    string Name { get; set; }

    /// <summary>
    /// Gets or sets additional data about the symptom.
    /// </summary>
    string AdditionalInfo { get; set; }
}
