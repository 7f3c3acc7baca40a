using Fensatix.Core.DTO.Base;

namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// Defines a hospital bed.
/// </summary>
public interface IHospitalBed : INamedBusinessObject
{
    /// <summary>
    /// Null when the bed is free; a bed holds at most one admitted patient.
    /// </summary>
    public IAdmittedPatient Patient { get; set; }
}
