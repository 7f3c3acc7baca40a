namespace Fensatix.Core.DTO.Pharmacy;

/// <summary>
/// Defines a drug delivery regime.
/// </summary>
public interface IDosageSchedule
{
    /// <summary>
    /// The frequency of administration, e.g. 3 times per day
    /// </summary>
    IDosageFrequency Frequency { get; set; }

    /// <summary>
    /// The duration of administration, e.g. forsix days
    /// </summary>
    IDosageDuration Duration { get; set; }

    /// <summary>
    /// Obtains the total number of doses as the product of <see cref="Frequency"/> and
    /// <see cref="Duration"/>.
    /// </summary>
    /// <returns>The extrapolated number of doses that will be administered.</returns>
    int GetTotalDoses();
}
