using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.Pharmacy;

namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// A meditaion subject to the terms of the medication has interval defined
/// by the MedicationPoints property. The MedicationPoints list will specify
/// when the next dose must be administered and whether it has been served
/// or unserved; these are the underlying interpretation for the entries
/// of a medication chart.
/// </summary>
public interface IMedicationChartDrug : IEquatable<IMedicationChartDrug>
{
    /// <summary>
    /// The unique ID for this medication interval.
    /// </summary>
    int ID { get; set; }

    /// <summary>
    /// Indicates whether the current method of drug administration
    /// is active.
    /// </summary>
    bool Active { get; set; }

    /// <summary>
    /// The drug whose administration is to be appraised.
    /// </summary>
    IPatientDrug Drug { get; set; }

    /// <summary>
    /// The time at which the first dose is administered.
    /// </summary>
    DateTime TimeOfFirstDose { get; set; }

    /// <summary>
    /// The collection of medication admission points. The list is just an even incementation
    /// of the form: [TimeOfFirstDose + (Hours in the Interval, even in time)].
    /// </summary>
    List<IMedicationPoint> MedicationPoints { get; set; }
}
