namespace Fensatix.Core.DTO.Clinic;

using Base;

/// <summary>
/// Defines the required properties of a clinician. This will become useful when tracking individual patient encounters.
/// </summary>
public interface IClinician : IApplicationUser
{
    /// <summary>
    /// Gets or sets a value indicating whether this clinician is a Consultant.
    /// </summary>
    public bool IsConsultant { get; set; }

    /// <summary>
    /// Gets or sets the specialty of the clinician.
    /// </summary>
    public string Specialty { get; set; }

    /// <summary>
    /// Gets or sets the title of the clinician. E.g. Dr., Mr., Mrs. and so on.
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// Gets or sets the qualification the Clinician holds. If more than 1, separate by a comma,
    /// e.g. M.B.B.S., F.M.C.P., which would result in a concatenated string: M.B.B.S., F.M.C.P.
    /// </summary>
    public string Qualification { get; set; }

    /// <summary>
    /// Gets or sets the Department in which the Clnician practice.
    /// </summary>
    public Department Department { get; set; }
}
