namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// One scheduled dose time of a charted drug and whether it was given.
/// </summary>
public interface IMedicationPoint
{
    /// <summary>
    /// A unique identifier for the medication point.
    /// </summary>
    int ID { get; set; }

    /// <summary>
    /// The time of this medication point.
    /// </summary>
    DateTime Time { get; set; }

    /// <summary>
    /// Determines whether the medication point is served or otherwise unserved
    /// </summary>
    bool IsServed { get; set; }
}
