namespace Fensatix.Core.DTO.Pharmacy;

/// <summary>
/// An amount with its unit; 200 mg has Amount 200 and Unit "mg".
/// </summary>
public interface IDrugDose
{
    /// <summary>
    /// The dose of the drug e.g. 200 mg, for antipyretic dosage. Please note that
    /// in some cases, the drug may need to be considered as classified from the
    /// available indications.
    /// </summary>
    decimal Amount { get; set; }

    /// <summary>
    /// The unit of the drug dose, e.g. mg for milligram.
    /// </summary>
    string Unit { get; set; }
}
