/*
 * Holds inventory figures for the current session's location and notifies bound listeners when any
 * of them changes. Each property setter goes through SetProperty, which stores the value and
 * raises PropertyChanged only when the new value differs under the type's default equality
 * comparer. RefreshAsync recomputes all figures from the product, group, shelf and inventory
 * repositories and the inventory cache. It assigns them one at a time, so each changed value
 * raises its own notification, and it returns an already completed task.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fensatix.ApiDataAccess.Inventory;

namespace Fensatix.ApiDataAccess;
/// <summary>
/// Summary statistics for inventory items.
/// </summary>
public class InventorySummary : INotifyPropertyChanged
{

    /// <summary>
    /// Does no work, so fields keep their initial values until RefreshAsync is called.
    /// </summary>
    public InventorySummary()
    { 
    }

    private int productCount;
    /// <summary>
    /// Stays null until the first refresh, unlike the two collections, which start as empty arrays.
    /// </summary>
    private Core.Product bestPerformingProduct;
    private int finishedProducts;
    private int finishingProducts;
    private int inventoryCount;
    private decimal totalValueAtCost;
    private decimal totalValueAtSale;
    private int productGroupsCount;
    private int expiredItemsCount;
    private decimal expiringItemsValue;
    private int inventoryShelfCount;
    private decimal totalConsumption;
    private IEnumerable<Core.Product> consumedItems = Array.Empty<Core.Product>();
    private IEnumerable<Core.Inventory> featuredItems =  Array.Empty<Core.Inventory>();


    public int ProductCount
    {
        get => productCount;
        set => SetProperty(ref productCount, value);
    }

    public Core.Product BestPerformingProduct
    {
        get => bestPerformingProduct;
        set => SetProperty(ref bestPerformingProduct, value);
    }

    public int FinishedProducts
    {
        get => finishedProducts;
        set => SetProperty(ref finishedProducts, value);
    }
    public int FinishingProducts
    {
        get => finishingProducts;
        set => SetProperty(ref finishingProducts, value);
    }

    public int InventoryCount
    {
        get => inventoryCount;
        set => SetProperty(ref inventoryCount, value);
    }

    public decimal TotalValueAtCost
    {
        get => totalValueAtCost;
        set => SetProperty(ref totalValueAtCost, value);
    }

    public decimal TotalValueAtSale
    {
        get => totalValueAtSale;
        set => SetProperty(ref totalValueAtSale, value);
    }

    public int ProductGroupsCount
    {
        get => productGroupsCount;
        set => SetProperty(ref productGroupsCount, value);
    }

    public int ExpiredItemsCount
    {
        get => expiredItemsCount;
        set => SetProperty(ref expiredItemsCount, value);
    }

    public decimal ExpiringItemsValue
    {
        get => expiringItemsValue;
        set => SetProperty(ref expiringItemsValue, value);
    }

    public int InventoryShelfCount
    {
        get => inventoryShelfCount;
        set => SetProperty(ref inventoryShelfCount, value);
    }

    public decimal TotalConsumption
    {
        get => totalConsumption;
        set => SetProperty(ref totalConsumption, value);
    }

    public IEnumerable<Core.Product> ConsumedItems
    {
        get => consumedItems;
        set => SetProperty(ref consumedItems, value);
    }

    /// <summary>
    /// RefreshAsync fills this with a new sequence holding at most ten inventory entries, highest
    /// UsageIndex first, so every refresh raises a notification for it.
    /// </summary>
    public IEnumerable<Core.Inventory> FeaturedItems
    {
        get => featuredItems;
        set => SetProperty(ref featuredItems, value);
    }

    // INotifyPropertyChanged implementation
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Sets the property value and raises PropertyChanged if changed.
    /// </summary>
    protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(storage, value))
            return false;

        // The value is stored before the event fires so that handlers reading the property see the
        // new value.
        storage = value;
        // CallerMemberName fills propertyName with the calling setter's name, for example
        // "ProductCount", so setters pass no name themselves.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        return true;
    }
    public Task RefreshAsync()
    {
        // The location ID is read once and reused by every per-location query below.
        var locationId = Core.ActivitySession.CurrentSession.Location.ID;

        ProductCount = Inventory.ProductApiRepository.All.Count;
        // Products are ranked by the sum of UsageIndex over their inventory items at this
        // location, and a product with no items there counts as zero. An empty product list makes
        // FirstOrDefault yield null, so the ?? throws.
        BestPerformingProduct = (from p in Inventory.ProductApiRepository.All
                                 orderby (from x in  p.GetInventoryItemsByLocation(locationId) select x.UsageIndex).Sum() descending
                                 select p)?.FirstOrDefault()
            ?? throw new Exception("Cannot find best Performing product");
        // A product counts as finished when its balance is at or below EmergencyOrderLevel. For
        // example, with an emergency level of 5, a balance of 5 counts.
        FinishedProducts = (from x in Inventory.ProductApiRepository.All
                            where x.GetCurrentBalanceAtLocation(locationId) <= x.EmergencyOrderLevel
                            select x).Count();
        // This is the band just above finished: the balance is above EmergencyOrderLevel and at
        // most OrderLevel. With levels 5 and 20, balances 6 through 20 count here, so no product
        // is counted in both figures.
        FinishingProducts = (from x in Inventory.ProductApiRepository.All
                             where x.GetCurrentBalanceAtLocation(locationId) > x.EmergencyOrderLevel && x.GetCurrentBalanceAtLocation(locationId) <= x.OrderLevel
                             select x).Count();
        
        // Basic counts
        InventoryCount = Inventory.InventoryCache.ActiveInventory.Count;
        // Both totals come straight from the cache and are not summed here.
        TotalValueAtCost = Inventory.InventoryCache.InventoryValueAtCost;
        TotalValueAtSale = Inventory.InventoryCache.InventoryValueAtSale;
        ProductGroupsCount = Inventory.ItemGroupApiRepository.All.Count;
        // Expired items
        ExpiredItemsCount = (from x in Inventory.InventoryCache.ActiveInventory
                             where x.ExpiryDate <= DateTime.Now
                             select x).Count();
        // Expiring items value (next 30 days)
        ExpiringItemsValue = (from x in Inventory.InventoryCache.ActiveInventory
                              where x.ExpiryDate > DateTime.Now && x.ExpiryDate <= DateTime.Now.AddDays(30)
                              select x.TotalValueAtCost).Sum();
        // Shelf information
        InventoryShelfCount = Inventory.ShelfLocationApiRepository.All.Count;
        // Consumption information
        TotalConsumption = 0;
        // Array.Empty returns one shared instance, which is also the field's initial value, so
        // this assignment raises no PropertyChanged.
        ConsumedItems = Array.Empty<Core.Product>();

        // Featured items (top 10 by usage index)
        FeaturedItems = (from p in Inventory.InventoryApiRepository.All
                         orderby p.UsageIndex descending
                         select p).ToList()
            .Take(10);


        // Everything above runs synchronously on the caller's thread, so the best-product
        // exception is thrown from the call itself, before any task is returned.
        return Task.CompletedTask;
    }

}
