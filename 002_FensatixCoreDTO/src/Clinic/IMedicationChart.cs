/*
 * Holds one patient's medication chart as a list of charted drugs.
 */
using Fensatix.Core.DTO.Base;

namespace Fensatix.Core.DTO.Clinic;

public interface IMedicationChart : IBusinessObject
{
    List<IMedicationChartDrug> Medications { get; set; }

    IPatient Patient { get; set; }
}
