namespace Fensatix.Core.DTO.Pharmacy;

using System.Collections.Generic;
using Base;
using Clinic;
using Transactions;

/// <summary>
/// Defines the characteristics of a drug.
/// </summary>
public interface IDrug : IBusinessObject, INamedBusinessObject
{
    /// <summary>
    /// The conditions this drug is given for, each with an optional dosage and age group.
    /// </summary>
    List<IIndication> Indications { get; set; }

    /// <summary>
    /// Gets or sets the side effects of this drug.
    /// </summary>
    /// <remarks>The side effects of a drug may exist in two forms:</remarks>
    /// <remarks>1. <c>strict</c>: strick side effects that are only pertiitent to the current drug without allusions to any <c>COMMON</c> medication, and</remarks>
    /// <remarks>2. <c>common</c>: common side effects whose emergence may be the result of other medications or preexisting conditions hence allusions can be made.</remarks>
    List<string> SideEffects { get; set; }

    /// <summary>
    /// Conditions under which this drug must not be given.
    /// </summary>
    List<string> Contraindications { get; set; }

    /// <summary>
    /// Null when no daily ceiling is recorded for the drug.
    /// </summary>
    IDrugDose? MaximumDailyDose { get; set; }

    /// <summary>
    /// A drug can belong to more than one class.
    /// </summary>
    List<string> BelongsToClass { get; set; }
}
