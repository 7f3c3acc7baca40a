namespace Fensatix.Core.DTO.InventoryManagement;

/// <summary>
/// The three + one possible availabilty of a product.
/// This enumeration will be useful when coming to generate an IReport
/// on product availability at the infirmary. EmergencyOrderLevel is
/// the lower limit, OrderLevel is the middle ground, and OptimumQuantity
/// is rather the highest-placed limit of them all.
/// </summary>
public enum ProductAvailability
{
    /// <summary>
    /// Ordered from best to worst: above OrderLevel, at or below OrderLevel, at or below
    /// EmergencyOrderLevel, then none left.
    /// </summary>
    IsOptimal,
    IsAtOrder,
    IsAtEmergencyOrder,
    IsFinished,
    /// <summary>
    /// Above OrderLevel: nothing to reorder.
    /// </summary>
    Ok = IsOptimal,
    Available = IsOptimal,
    OnOrder = IsAtOrder,
    VeryLow = IsAtEmergencyOrder,
    OutOfStock = IsFinished
}
