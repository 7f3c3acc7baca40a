namespace Fensatix.Core.DTO.MedLab;

/// <summary>
/// A single line item of a request for laboratory
/// tests to be performed and/or results.
/// </summary>
public interface ILabRequestLine
{
    /// <summary>
    /// A single line item, single prescribed investigation.
    /// </summary>
    string LabTest { get; set; }

    /// <summary>
    /// Whatsoever the result is.
    /// </summary>
    public ILabResult Result { get; set; }
}
