using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Inventory;

/// <summary>
/// Extension methods for querying a product's inventory at a business location
/// from the cached inventory list.
/// </summary>
public static class ProductExtension
{
    //For more speed and less database hits, the queries are attempted based on data in the cached lists.
    //When cache lists are updated, the database is hit again.

    public static IEnumerable<Core.Inventory> GetInventoryItemsByLocation(this IProduct product, int locationId)
        => InventoryApiRepository.All
            .Where(x => x.Product.ID == product.ID && x.Location.ID == locationId)
            .ToList();

    /// <summary>
    /// Sums every cached inventory row for this product at the location, so several rows (e.g. on
    /// different shelves) add up; no rows gives 0.
    /// </summary>
    public static decimal GetCurrentBalanceAtLocation(this IProduct product, int locationId)
        => GetInventoryItemsByLocation(product, locationId).Sum(x => x.QuantityOnHand);

    /// <summary>
    /// Each row is valued at its own unit price, so 3 at 10 plus 2 at 12 gives 54 rather than a
    /// single averaged price.
    /// </summary>
    public static decimal GetTotalValueAtSaleForLocation(this IProduct product, int locationId)
        => GetInventoryItemsByLocation(product, locationId).Sum(x => (x.QuantityOnHand * x.UnitPrice));

    public static decimal GetTotalValueAtCostForLocation(this IProduct product, int locationId)
        => GetInventoryItemsByLocation(product, locationId).Sum(x => (x.QuantityOnHand * x.UnitCost));

    /// <summary>
    /// Gets a performance enhanced availability index at a specific business location.
    /// </summary>
    public static ProductAvailability GetAvailabilityAtLocation(this IProduct product, int locationId)
    {
        decimal balance = product.GetCurrentBalanceAtLocation(locationId);

        // The checks run in order, so a balance equal to the emergency level counts as OnOrder,
        // and zero or negative stock reaches OutOfStock only after the first two fail.
        if (balance < product.OrderLevel && balance >= product.EmergencyOrderLevel)
            return ProductAvailability.OnOrder;
        else if (balance < product.EmergencyOrderLevel && balance > 0)
            return ProductAvailability.VeryLow;
        else if (balance <= 0)
            return ProductAvailability.OutOfStock;
        else
            return ProductAvailability.Available;
    }

}
