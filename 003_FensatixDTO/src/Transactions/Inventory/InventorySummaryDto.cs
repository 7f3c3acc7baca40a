/*
 * Holds a set of inventory totals, counts and product lists as bindable properties for a view to
 * show. Every setter goes through SetProperty, which stores the value and raises PropertyChanged
 * only when the value differs from the one stored. RefreshAsync finishes at once and changes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Fensatix.DTO.InventoryManagement;

namespace Fensatix.DTO.Transactions.Inventory;

public class InventorySummaryDto : INotifyPropertyChanged
{
    private int productCount;
    private ProductDTO bestPerformingProduct;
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
    /// <summary>
    /// Both lists start as empty arrays rather than null, so enumerating them before anything is
    /// assigned yields no items.
    /// </summary>
    private IEnumerable<ProductDTO> consumedItems = Array.Empty<ProductDTO>();
    private IEnumerable<ProductDTO> featuredItems = Array.Empty<ProductDTO>();

    public InventorySummaryDto()
    {
    }

    // Properties with notification
    public int ProductCount 
    { 
        get => productCount; 
        set => SetProperty(ref productCount, value); 
    }

    public ProductDTO BestPerformingProduct 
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

    /// <summary>
    /// Only the reference passed in is compared, so adding to or removing from the same collection
    /// instance and assigning it again raises no notification.
    /// </summary>
    public IEnumerable<ProductDTO> ConsumedItems 
    { 
        get => consumedItems; 
        set => SetProperty(ref consumedItems, value); 
    }

    public IEnumerable<ProductDTO> FeaturedItems 
    { 
        get => featuredItems; 
        set => SetProperty(ref featuredItems, value); 
    }

    // Event and methods
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in the calling property's name. For example, with ProductCount at 3,
    /// setting it to 5 stores 5, raises PropertyChanged("ProductCount") and returns true; setting 5
    /// again returns false and raises nothing.
    /// </summary>
    protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(storage, value))
            return false;

        storage = value;
        // The event fires after the field is stored, so handlers that read the property see the
        // new value. With no subscribers, the null-conditional call skips the event.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        return true;
    }

    /// <summary>
    /// Completes immediately without updating any property.
    /// </summary>
    public Task RefreshAsync() => Task.CompletedTask;
}
