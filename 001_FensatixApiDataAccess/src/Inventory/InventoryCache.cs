/*
 * Holds lazily computed views of InventoryApiRepository.All: the active items and stock values at
 * the current session's location, the soonest-expiring stock and the average markup. Each property
 * recomputes only when isDirty and its own flag are both set, then clears its own flag and returns
 * the stored value on later reads. MarkDirty, which RefreshFromRemoteAsync calls, sets every flag
 * again. A change of ActivitySession.CurrentSession.Location on its own does not clear the stored
 * values.
 */
using System.ComponentModel;
using Fensatix.Core;
using static Fensatix.ApiDataAccess.Inventory.InventoryApiRepository;

namespace Fensatix.ApiDataAccess.Inventory;
public static class InventoryCache
{
    private static bool isDirty = true;


    private static BindingList<Core.Inventory> activeInventoryValue = [];
    private static bool activeInventoryDirty = true;

    private static List<string> unitsValue = [];
    private static bool unitsDirty = true;

    private static List<Core.Inventory>? expiryValue;
    private static bool expiryDirty = true;

    private static decimal inventoryValueAtCostValue = 0;
    private static bool inventoryValueAtCostDirty = true;

    private static decimal inventoryValueAtSaleValue = 0;
    private static bool inventoryValueAtSaleDirty = true;

    private static decimal averageMarkupValue;
    private static bool averageMarkupDirty = true;

    public static void MarkDirty()
    {
        isDirty = true;
        activeInventoryDirty = true;
        unitsDirty = true;
        expiryDirty = true;
        inventoryValueAtCostDirty = true;
        inventoryValueAtSaleDirty = true;
        averageMarkupDirty = true;
    }

    /// <summary>
    /// Sums UsageIndex over the product's items at the current location on every call; it reads no
    /// cached value.
    /// </summary>
    public static double UsageScore(Product p)
    {
        // go with the sum of the usage index for the current location for now.
        return p.GetInventoryItemsByLocation(ActivitySession.CurrentSession.Location.ID).Sum(x => x.UsageIndex);
    }

    /// <summary>
    /// Recomputing builds a new BindingList, so anyone holding the previous instance keeps the old
    /// contents.
    /// </summary>
    public static BindingList<Core.Inventory> ActiveInventory { get
        {
            if (isDirty && activeInventoryDirty)
            {
                activeInventoryValue = new BindingList<Core.Inventory>(
                    All.Where(x => (!x.IsInactive && !x.Product.IsInactive) && x.Location.Equals(ActivitySession.CurrentSession.Location))
                       .ToList()
                );
                activeInventoryDirty = false;
            }
            return activeInventoryValue;
        } }
    /// <summary>
    /// Returns the very list instance of InventoryApiRepository.Units, so later changes to that
    /// list show here without a refresh.
    /// </summary>
    public static List<string> Units {
        get
        {
            if (isDirty && unitsDirty)
            {
                unitsValue = InventoryApiRepository.Units;
                unitsDirty = false;
            }
            return unitsValue;
        }
    }

    public static decimal InventoryValueAtCost
    {
        get
        {
            // Sums TotalValueAtCost for the current location only.
            if (isDirty && inventoryValueAtCostDirty)
            {
                inventoryValueAtCostValue = All
                    .Where(y => y.Location.ID == ActivitySession.CurrentSession.Location.ID)
                    .Sum(x => x.TotalValueAtCost);
                inventoryValueAtCostDirty = false;
            }
            return inventoryValueAtCostValue;
        }
    }
    public static decimal InventoryValueAtSale
    {
        get
        {
            if (isDirty && inventoryValueAtSaleDirty)
            {
                inventoryValueAtSaleValue = All
                    .Where(y => y.Location.ID == ActivitySession.CurrentSession.Location.ID)
                    .Sum(x => x.TotalValueAtSale);
                inventoryValueAtSaleDirty = false;
            }
            return inventoryValueAtSaleValue;
        }
    }
    /// <summary>
    /// Holds up to 10 items in stock across all locations whose expiry date falls before three
    /// months from today, including ones already expired, earliest first.
    /// </summary>
    public static List<Core.Inventory> Expiry {
        get
        {
            if (isDirty && expiryDirty)
            {
                expiryValue = [.. All
                    .Where(x => x.QuantityOnHand > 0 && x.ExpiryDate < DateTime.Today.AddMonths(3))
                    .OrderBy(x => x.ExpiryDate)
                    .Take(10)];
                expiryDirty = false;
            }
            return expiryValue!;
        }
    }

    public static decimal AverageMarkup
    {
        get
        {
            if (isDirty && averageMarkupDirty)
            {
                // Markup on cost as a percentage: cost 200 and sale 250 give (250 - 200) / 200 *
                // 100 = 25, while zero cost gives 0 instead of dividing by zero. Reading the two
                // properties may recompute them first.
                averageMarkupValue = InventoryValueAtCost > 0
                    ? ((InventoryValueAtSale - InventoryValueAtCost) / InventoryValueAtCost) * 100
                    : 0;
                averageMarkupDirty = false;
            }
            return averageMarkupValue;
        }
    }
}
