using Fensatix.Core.DTO.Pharmacy;

namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// A conditions for using the current drug. Note that because conditions
/// can vary by age, the age of the patient becomes an important factor.
/// </summary>
public interface IIndication
{
    /// <summary>
    /// The condition for which the current drug is indicated.
    /// </summary>
    string Condition { get; set; }

    /// <summary>
    /// The drug dosage (if / when known) indicated.
    /// </summary>
    DrugDosageDto Dosage { get; set; }

    /// <summary>
    /// The age group indicated to use this current drug.
    /// </summary>
    AgeDto Age { get; set; }
}
