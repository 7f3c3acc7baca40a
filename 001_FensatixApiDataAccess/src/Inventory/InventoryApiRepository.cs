/*
 * Talks to the inventory endpoints of the remote API over the injected HttpClient, turning the
 * InventoryDTO objects it exchanges into Core.Inventory objects and back. RefreshFromRemoteAsync
 * is the only method that fills the static All and AllById collections, which every instance
 * shares. It then calls InventoryCache.MarkDirty so the figures derived from All are recomputed.
 * Incoming items are mapped by looking up locations in BusinessLocationApiRepository.AllById and,
 * except in GetInventoryByProductName, products in ProductApiRepository.AllById. Outgoing items
 * look up their user in ApplicationUserApiRepository.AllById, so those lookups must be loaded
 * before these calls. SearchInventoryAsync works only on the cached All list and makes no network
 * call.
 */
using System.ComponentModel;
using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.VisualBasic;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.Core.DTO.Base;
using static Fensatix.ApiDataAccess.Base.BusinessLocationApiRepository;
using static Fensatix.ApiDataAccess.Base.ApplicationUserApiRepository;
using Fensatix.DTO;
using Fensatix.DTO.InventoryManagement;

namespace Fensatix.ApiDataAccess.Inventory;


public class InventoryApiRepository(HttpClient client) : ApiRepository<Core.Inventory>(client)
{
    /// <summary>
    /// Static, so every repository instance shares it; being a BindingList, it raises ListChanged
    /// for the Clear and each Add done by RefreshFromRemoteAsync.
    /// </summary>
    private static readonly BindingList<Core.Inventory> all = [];
    public static BindingList<Core.Inventory> All { get { return all; } }

    /// <summary>
    /// Index of All by ID, rebuilt together with it; if the service returns two items with one ID,
    /// All holds both while this keeps the last.
    /// </summary>
    private static readonly Dictionary<int, Core.Inventory?> allById = [];
    public static Dictionary<int, Core.Inventory?> AllById { get { return allById; } }

    /// <summary>
    /// Nothing in this class fills Units or Shelves; InventoryCache.Units hands out this same list
    /// instance.
    /// </summary>
    private static readonly List<string> units = [];
    public static List<string> Units { get { return units; } }

    private static readonly List<string> shelves = [];
    public static List<string> Shelves { get { return shelves; } }

    /// <summary>
    /// Reports only whether the DELETE call got a success status; All and AllById are not changed
    /// here.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/inventory/{id}");
        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }
        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Fetches every inventory item, maps each DTO and replaces the shared cache with the result.
    /// </summary>
    public async Task<IEnumerable<Core.Inventory>> RefreshFromRemoteAsync()
    {
        var response = await _http.GetAsync("/api/inventory");

        // On a failed call the caller gets an empty sequence, but the previous cache contents stay
        // in place.
        if (!response.IsSuccessStatusCode)
        {
            return Array.Empty<Core.Inventory>();
        }

        // A null JSON body becomes an empty list, which then clears the cache below.
        var dtoItems = await response.Content.ReadFromJsonAsync<List<InventoryDTO>>() ?? [];

        var inventory = new List<Core.Inventory>();

        foreach (var dto in dtoItems)
        {
            // An unknown ProductId or LocationId makes the indexer throw KeyNotFoundException; the
            // ! only silences the compiler for a stored null.
            var product = ProductApiRepository.AllById[dto.ProductId];
            inventory.Add(new Core.Inventory(product!, dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId]!, dto.Shelf)
            {
                BatchNo = dto.BatchNo,
                ManufacturingDate = dto.ManufacturingDate,
                ExpiryDate = dto.ExpiryDate,
                UnitCost = dto.UnitCost,
                MarkUp = dto.MarkUp,
                UnitPrice = dto.UnitPrice,
                QuantityOnHand = dto.QuantityOnHand,
                UnitOfSale = dto.UnitOfSale,
                Created = dto.Created,
                LastUsed = dto.LastUsed,
                WholesalePrice = dto.WholesalePrice,
                ID = dto.ID,
                UsageIndex = dto.UsageIndex,
                OpeningBalance = dto.OpeningBalance
            });
        }

        // The full list is built before the cache is touched, so an exception while mapping leaves
        // the old contents intact; clearing and refilling keeps the same BindingList and
        // Dictionary instances that others may hold.
        All.Clear();
        AllById.Clear();
        foreach (var item in inventory)
        {
            All.Add(item);
            AllById[item.ID] = item;
        }
        // Invalidates every value InventoryCache derives from All.
        InventoryCache.MarkDirty();

        return inventory;
    }

    /// <summary>
    /// Asks the service for one product's items by name; the results are not added to the shared
    /// cache, and every item gets the passed product object rather than one looked up by ProductId.
    /// </summary>
    public async Task<IEnumerable<Core.Inventory>> GetInventoryByProductName(Product product)
    {
        // A null Name is sent as an empty value, and the name is escaped so spaces or & cannot
        // break the query string.
        var response = await _http.GetAsync("/api/inventory/byproduct?productName=" + Uri.EscapeDataString(product.Name ?? string.Empty));

        if (!response.IsSuccessStatusCode)
        {
            return Array.Empty<Core.Inventory>();
        }

        var dtoItems = await response.Content.ReadFromJsonAsync<List<InventoryDTO>>() ?? [];

        var inventory = new List<Core.Inventory>();

        foreach (var dto in dtoItems)
        {
            // Each returned item is given the location the service reported; an unknown location
            // ID makes the dictionary indexer throw.
            inventory.Add(new Core.Inventory(product, dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId]!, dto.Shelf)
            {
                BatchNo = dto.BatchNo,
                ManufacturingDate = dto.ManufacturingDate,
                ExpiryDate = dto.ExpiryDate,
                UnitCost = dto.UnitCost,
                MarkUp = dto.MarkUp,
                UnitPrice = dto.UnitPrice,
                QuantityOnHand = dto.QuantityOnHand,
                UnitOfSale = dto.UnitOfSale,
                Created = dto.Created,
                LastUsed = dto.LastUsed,
                WholesalePrice = dto.WholesalePrice,
                ID = dto.ID,
                UsageIndex = dto.UsageIndex,
                OpeningBalance = dto.OpeningBalance
            });
        }

        return inventory;
    }

    /// <summary>
    /// Fetches one item by ID; a failed call returns null, and the result is not stored in All or
    /// AllById.
    /// </summary>
    public override async Task<Core.Inventory?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/inventory/{id}");

        if (!response.IsSuccessStatusCode)
        {
            return null;
        }

        var dto = await response.Content.ReadFromJsonAsync<InventoryDTO>();

        // As in RefreshFromRemoteAsync, the product and location must already be in their lookups.
        var product = ProductApiRepository.AllById[dto!.ProductId];
        var inventory = new Core.Inventory(product!, dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId]!, dto.Shelf)
        {
            BatchNo = dto.BatchNo,
            ManufacturingDate = dto.ManufacturingDate,
            ExpiryDate = dto.ExpiryDate,
            UnitCost = dto.UnitCost,
            MarkUp = dto.MarkUp,
            UnitPrice = dto.UnitPrice,
            QuantityOnHand = dto.QuantityOnHand,
            UnitOfSale = dto.UnitOfSale,
            Created = dto.Created,
            LastUsed = dto.LastUsed,
            WholesalePrice = dto.WholesalePrice,
            ID = dto.ID,
            UsageIndex = dto.UsageIndex,
            OpeningBalance = dto.OpeningBalance
        };

        return inventory;
    }

    /// <summary>
    /// Posts a new item; on success the server's ID and Created values are written back into the
    /// entity, but the entity is not added to All.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(Core.Inventory entity)
    {
        // The user lookup throws before any request is sent if the user is not in
        // ApplicationUserApiRepository.AllById. Casting QuantityOnHand to int drops any fraction,
        // so 2.75 is sent as 2. Type carries the entity's runtime type name, and a null Shelf is
        // sent as an empty string.
        var dtoItem = new InventoryDTO
        {
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser]!.Name,
            Barcode = entity.Barcode,
            BatchNo = entity.BatchNo,
            Created = entity.Created,
            LastUsed = entity.LastUsed,
            Description = entity.Description,
            ExpiryDate = entity.ExpiryDate,
            Group = entity.Group,
            ID = entity.ID,
            IsInactive = entity.IsInactive,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            ManufacturingDate = entity.ManufacturingDate,
            MarkUp = entity.MarkUp,
            Name = entity.Name,
            ProductId = entity.Product.ID,
            QuantityOnHand = (int)entity.QuantityOnHand,
            Shelf = entity.Shelf ?? string.Empty,
            Type = entity.GetType().ToString(),
            UnitCost = entity.UnitCost,
            UnitOfSale = entity.UnitOfSale,
            UnitPrice = entity.UnitPrice,
            UsageIndex = entity.UsageIndex,
            WholesalePrice = entity.WholesalePrice,
            OpeningBalance = entity.OpeningBalance
        };

        var response = await _http.PostAsJsonAsync("/api/inventory", dtoItem);

        if (response.IsSuccessStatusCode)
        {
            var createdDTO = await response.Content.ReadFromJsonAsync<InventoryDTO>();

            // A success status with no readable body still counts as a failure, and the entity
            // keeps its old ID.
            if (createdDTO != null)
            {
                entity.ID = createdDTO.ID;
                entity.Created = createdDTO.Created;

                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Posts the two item IDs, the quantity and conversionRation to the convert endpoint; only the
    /// status code is read, and the local cache is not updated.
    /// </summary>
    public async Task<FensatixResponse> ConvertInventoryAsync(int sourceItemId, int targetItemId, decimal quantity, decimal conversionRation)
    {
        var data = new
        {
            SourceItemId = sourceItemId,
            TargetItemId = targetItemId,
            Quantity = quantity,
            ConversionRatio = conversionRation
        };

        // The anonymous object is serialized with the web defaults of System.Net.Http.Json, so its
        // property names arrive camel-cased.
        var response = await _http.PostAsJsonAsync("/api/inventory/convert", data);

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Sends the same DTO mapping as SaveAsync, but with PUT to the entity's ID; the response body
    /// is not read, so the entity is left unchanged.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(Core.Inventory entity)
    {
        var dtoItem = new InventoryDTO
        {
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser]!.Name,
            Barcode = entity.Barcode,
            BatchNo = entity.BatchNo,
            Created = entity.Created,
            LastUsed = entity.LastUsed,
            Description = entity.Description,
            ExpiryDate = entity.ExpiryDate,
            Group = entity.Group,
            ID = entity.ID,
            IsInactive = entity.IsInactive,
            LocationId = entity.Location.ID,
            LocationName = entity.Location.Name,
            ManufacturingDate = entity.ManufacturingDate,
            MarkUp = entity.MarkUp,
            Name = entity.Name,
            ProductId = entity.Product.ID,
            QuantityOnHand = (int)entity.QuantityOnHand,
            Shelf = entity.Shelf ?? string.Empty,
            Type = entity.GetType().ToString(),
            UnitCost = entity.UnitCost,
            UnitOfSale = entity.UnitOfSale,
            UnitPrice = entity.UnitPrice,
            UsageIndex = entity.UsageIndex,
            WholesalePrice = entity.WholesalePrice,
            OpeningBalance = entity.OpeningBalance
        };

        var response = await _http.PutAsJsonAsync($"/api/inventory/{entity.ID}", dtoItem);

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }
    
    /// <summary>
    /// Returns one page of the item's history between the two dates, or null on a failed call or a
    /// null body; if progress is given, it receives 20, 60 and 20 as the steps pass.
    /// </summary>
    public async Task<List<InventoryHistoryItem>?> GetHistory(int itemId, DateTime fromDate, DateTime toDate, int pageNumber, int pageSize, IProgress<int>? progress = null)
    {
        progress?.Report(20);
        // The dates are sent in the invariant sortable format, so the query text does not depend
        // on the client's locale.
        var response = await _http.GetAsync($"/api/inventory/history/{itemId}?fromDate={fromDate.ToString("s", CultureInfo.InvariantCulture)}&toDate={toDate.ToString("s", CultureInfo.InvariantCulture)}&pageNumber={pageNumber}&pageSize={pageSize}");
        progress?.Report(60);
        if (response.IsSuccessStatusCode)
        {
            var data = await response.Content.ReadFromJsonAsync<List<InventoryHistoryItem>>();
            progress?.Report(20);
            if (data != null)
            {
                return data;
            }
        }

        return null;
    }

    /// <summary>
    /// Searches inventory based on a search term. The search term can be a product name, barcode or batch number.
    /// </summary>
    /// <param name="searchTerm"></param>
    /// <returns></returns>
    public static Task<IEnumerable<Core.Inventory>> SearchInventoryAsync(string searchTerm)
    {

        // Only items at the current session's location are searched; the work is synchronous and
        // wrapped in an already completed Task.
        var inventory = All.Where(x => x.Location.ID == ActivitySession.CurrentSession.Location.ID).ToList();

        // A blank term returns nothing rather than every item at the location.
        if (string.IsNullOrWhiteSpace(searchTerm))
        {
            return Task.FromResult(Enumerable.Empty<Core.Inventory>());
        }

        var results = Array.Empty<Core.Inventory>().AsEnumerable();

        // Split the search term to limit comparisons
        string[] searchItems = Strings.Split(searchTerm, " ");

        // Strings.Split on a single space yields empty pieces for repeated or trailing spaces, so
        // "abc " takes the multi-word path below with one real word. With a single piece, results
        // are the union of barcode and batch matches, which are case-sensitive, and name matches,
        // which ignore case; Union keeps each item once even if it matches several fields.
        if (searchItems.Length == 1)
        {
            results = results.Union(inventory.Where(x => !string.IsNullOrWhiteSpace(x.Product.Barcode) && x.Product.Barcode.Contains(searchTerm))).ToList();
            results = results.Union(inventory.Where(x => !string.IsNullOrWhiteSpace(x.BatchNo) && x.BatchNo.Contains(searchTerm))).ToList();
            results = results.Union(inventory.Where(x => x.Name.ToLower().Contains(searchTerm.ToLower()))).ToList();
            return Task.FromResult(results);
        }

        // Each further word narrows the set: an item stays only if that word occurs in its
        // barcode, name or batch number, with name and batch compared without case. For "para
        // 500", an item named "Paracetamol 500mg" matches both words and stays.
        results = inventory.ToList();
        // Intersect the results with the search items
        for (int i = 0; i < searchItems.Length; i++)
        {
            // Blank pieces from repeated spaces are skipped.
            if (string.IsNullOrWhiteSpace(searchItems[i]))
            {
                continue;
            }
            var currentVar = searchItems[i];

            var tmp = results.Where(y => (!string.IsNullOrWhiteSpace(y.Product.Barcode) && y.Product.Barcode.Contains(currentVar))
                || y.Name.ToLower().Contains(currentVar.ToLower())
                || (!string.IsNullOrWhiteSpace(y.BatchNo) && y.BatchNo.ToLower().Contains(currentVar.ToLower()))
            ).ToList();
            results = results.Intersect(tmp).ToList();
        }

        return Task.FromResult(results);
    }

    /// <summary>
    /// Returns consumption data for the period, or null on a failed call or a null body; the dates
    /// use the same invariant format as GetHistory.
    /// </summary>
    public async Task<List<InventoryConsumptionDataItem>?> GetPeriodicConsumptioData(DateTime fromDate, DateTime toDate)
    {
        var request = await _http.GetAsync($"/api/inventory/consumptiondata?fromDate={fromDate.ToString("s", CultureInfo.InvariantCulture)}&toDate={toDate.ToString("s", CultureInfo.InvariantCulture)}");
        var resp = await request.Content.ReadAsStringAsync();

        if (request.IsSuccessStatusCode)
        {

            var data = await request.Content.ReadFromJsonAsync<List<InventoryConsumptionDataItem>>();

            if (data != null)
            {
                return data;
            }
        }
        return null;
    }

    public async Task ActivateAsync(Core.Inventory inventory)
    {
        return;
    }

    public async Task InActivateAsync(Core.Inventory inventory)
    {
        return;
    }

}
