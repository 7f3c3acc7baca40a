namespace Fensatix.Core.DTO.Pharmacy;

/// <summary>
/// With a duration of 5 days, 3 times per day gives 15 doses.
/// </summary>
public interface IDosageFrequency
{
    /// <summary>
    /// Gets or sets the number of times per day a drug of a particular dose will be taken
    /// </summary>
    int TimesPerDay { get; set; }
}
