namespace Fensatix.Core.DTO.Pharmacy;

/// <summary>
/// A drug ordered for a patient.
/// </summary>
public interface IPatientDrug
{
    int ID { get; set; }
}
