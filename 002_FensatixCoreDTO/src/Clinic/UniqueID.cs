namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// One of the identifiers that single out a patient.
/// </summary>
public class UniqueID
{
}
