using Fensatix.Core.DTO.Clinic;
using Fensatix.Core.DTO.MedLab;

namespace Fensatix.Core.DTO.Imaging;

/// <summary>
/// An imaging item prescribed within a visit; its three Is flags are read-only views of Status.
/// </summary>
public interface IPatientImaging
{
    /// <summary>
    /// Gets or sets the unique ID of this imaging item.
    /// </summary>
    int ID { get; set; }

    /// <summary>
    /// Gets or sets the date this imaging request item was made.
    /// This is an informational field
    /// </summary>
    DateTime Created { get; set; }

    /// <summary>
    /// Gets or sets the ID of the clinician who prescribed this imaging request item
    /// </summary>
    int PrescribedBy { get; set; }

    /// <summary>
    /// Gets or sets the reference to the clinician visit in which this
    /// imaging is requested
    /// </summary>
    int VisitID { get; set; }

    /// <summary>
    /// Gets ot sets the unique ID of th imaging that was prescribed.
    /// </summary>
    string Imaging { get; set; }

    /// <summary>
    /// Gets or sets the status of this imaging request item.
    /// </summary>
    TestResultStatus Status { get; set; }

    /// <summary>
    /// A quick do not touch property to indicate
    /// whether the current request item has not been started.
    /// </summary>
    bool IsNotStarted { get; }

    /// <summary>
    /// A quick do not touch property to indicate whether the
    /// state of the request is in-progress. Status reading
    /// is <see cref="TestResultStatus.InProgress"/>
    /// </summary>
    bool IsInProgress { get; }

    /// <summary>
    /// A quick do not touch property to indicate whether the
    /// state of me request is ready
    /// </summary>
    bool Isready { get; }

    /// <summary>
    /// Gets or sets the imaging request for this item.
    /// </summary>
    IImagingRequest Request { get; set; }
}
