namespace Fensatix.Core.DTO.Pharmacy;

using Base;

/// <summary>
/// A prescribed drug (and its dosage) for some need. Each prescription line item
/// refers to a single drug.
/// </summary>
public interface IPrescriptionLine
{
    /// <summary>
    /// The dosage form of the currently selected drug
    /// </summary>
    string DosageForm { get; set; }

    /// <summary>
    /// Gets or sets the drug for which data is collected in the form.
    /// </summary>
    IDrug Drug { get; set; }

    /// <summary>
    /// Gets or sets the dose of the drug for which data is collected in the form. This
    /// determines the number of active ingredients in the drug, for instance, in Coartem, Arthemeter
    /// 20mg + Lumefantrine 120mg. It is not simply what is on the bottle, actually e.g. amount 78mg
    /// unit mg.
    /// </summary>
    IDrugDose Dose { get; set; }

    /// <summary>
    /// Gets or sets the dosage schedule for the drug.
    /// </summary>
    IDosageSchedule DosageSchedule { get; set; }

    /// <summary>
    /// Gets the total amount of the drug administered for this prescription.
    /// This is the dose multiplied by  the dosage schedule frequenctly and duration.
    /// </summary>
    IDrugDose GetTotalDrugAmount { get; }


    /// <summary>
    /// Determines if the drug has been dispensed.
    /// </summary>
    bool IsDispensed { get; set; }

    /// <summary>
    /// Determines if the drug is being served.
    /// </summary>
    bool IsServing { get; set; }

    /// <summary>
    /// Determines if the drug is served.
    /// </summary>
    bool IsServed { get; set; }

    /// <summary>
    /// Determines if the drug has been discontinued.
    /// </summary>
    bool IsDiscontinued { get; set; }
}
