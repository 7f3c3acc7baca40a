namespace Fensatix.Core.DTO.Pharmacy;

/// <summary>
/// Multiplied by IDosageFrequency.TimesPerDay to give total doses.
/// </summary>
public interface IDosageDuration
{
    /// <summary>
    /// The total number of days for which the dosage schedule will last
    /// </summary>
    int TotalDays { get; set; }
}
