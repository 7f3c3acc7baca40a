using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Clinic;

namespace Fensatix.Core.DTO.MedLab;

/// <summary>
/// A lab test prescribed within a visit; the three Is flags are read-only views of Status.
/// </summary>
public interface IPatientLab
{
    /// <summary>
    /// True while Status is NotStarted.
    /// </summary>
    bool IsNotStarted { get; }

    /// <summary>
    /// True while Status is InProgress.
    /// </summary>
    bool IsInProgress { get; }

    /// <summary>
    /// True once Status is Ready.
    /// </summary>
    bool Isready { get; }

    /// <summary>
    /// Gets or sets the unique ID of this lab item.
    /// </summary>
    int ID { get; set; }

    /// <summary>
    /// Gets ot sets the unique ID of th lab test that was prescribed.
    /// </summary>
    string LabTest { get; set; }

    /// <summary>
    /// Gets or sets the status of this lab request item.
    /// </summary>
    TestResultStatus Status { get; set; }

    /// <summary>
    /// Gets or sets the date this lab request item was made.
    /// This is an informational field
    /// </summary>
    DateTime Created { get; set; }

    /// <summary>
    /// Gets or sets the reference to the patient to which the current lab request
    /// item is prescribed for. Crucially, this isn't just an int reference because there
    /// is strictly no reason why patients must be loaded in memeory without cause.
    /// </summary>
    int PatientID { get; set; }

    /// <summary>
    /// Gets or sets the ID of the clinician who prescribed this lab request item
    /// </summary>
    int PrescribedBy { get; set; }

    /// <summary>
    /// Gets or sets the reference to the clinician visit in which this
    /// lab test is requested
    /// </summary>
    int VisitID { get; set; }

    /// <summary>
    /// Gets or sets the lab request holding the result of this item.
    /// </summary>
    public ILabRequest? Result { get; set; }
}
