using System.ComponentModel;
using Fensatix.Core.DTO.Clinic;

namespace Fensatix.Core.DTO.Pharmacy;

/// <summary>
/// Defines a drug prescription, having a list of <see cref="IPatientDrug"/> and which
/// result from using a <see cref="IDrug"/>.
/// </summary>
public interface IDrugPrescription
{
    /// <summary>
    /// The prescription groups drugs issued by one prescriber on one date, optionally tied to a
    /// visit.
    /// </summary>
    DateTime Date { get; set; }
    /// <summary>
    /// Read-only, so the prescriber cannot be swapped once set.
    /// </summary>
    IClinician? Prescriber { get; }
    IClinicVisit? Visit { get; set; }
    BindingList<IPatientDrug> Drugs { get; set; }
}
