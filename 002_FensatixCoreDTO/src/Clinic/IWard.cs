using Fensatix.Core.DTO.Base;

namespace Fensatix.Core.DTO.Clinic;

/// <summary>
/// Defines a hospital ward.
/// </summary>
public interface IWard : IBusinessObject
{
    /// <summary>
    /// The beds that make up this ward.
    /// </summary>
    public List<IHospitalBed> Beds { get; set; }

    /// <summary>
    /// Charged per day of stay, so a stay of 3 days at 5000 per day comes to 15000.
    /// </summary>
    public decimal DailyCharges { get; set; }
}
