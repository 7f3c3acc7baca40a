/*
 * Loads shelf location names from the web API into a static BindingList, and filters the cached
 * inventory by shelf and business location.
 */
using System.ComponentModel;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Inventory;

public class ShelfLocationApiRepository : ApiRepository<ShelfLocation>
{
    public ShelfLocationApiRepository(HttpClient client) : base(client)
    {
    }
    /// <summary>
    /// Static and shared by every instance; it holds shelf names as strings rather than
    /// ShelfLocation objects.
    /// </summary>
    private static readonly BindingList<string> all = new();
    public static BindingList<string> All => all;

    public override Task<FensatixResponse> DeleteAsync(int id)
    {
        throw new NotImplementedException();
    }

    public async Task<IEnumerable<string>> RefreshFromRemoteAsync()
    {
        HttpResponseMessage response = await _http.GetAsync($"/api/shelflocation/stringlist");

        if (!response.IsSuccessStatusCode)
            return Array.Empty<string>();

        List<string> items = await response.Content.ReadFromJsonAsync<List<string>>() ?? new();

        List<string> finalList = new();

        foreach (var item in items)
        {
            string shelfLocation = item;
            finalList.Add(shelfLocation);
        }

        // Cleared only after a successful response; a failed status returns early and keeps the
        // previous names.
        All.Clear();
        foreach (var item in finalList)
        {
            All.Add(item);
        }

        return finalList;
    }

    public override Task<ShelfLocation?> RetrieveAsync(int id)
    {
        throw new NotImplementedException();
    }

    public override Task<FensatixResponse> SaveAsync(ShelfLocation entity)
    {
        throw new NotImplementedException();
    }

    public override Task<FensatixResponse> UpdateAsync(ShelfLocation entity)
    {
        throw new NotImplementedException();
    }

    public IEnumerable<Core.Inventory> GetInventoryOnShelf(string shelf, int locationId)
    {
        List<Core.Inventory> invlist = new();

        // Reads the inventory cache, so results reflect its last load; the location test runs
        // first, so shelves are compared only for items at that location.
        invlist.AddRange(from x in InventoryApiRepository.All
                         where x.Location.ID == locationId && x.Shelf.Equals(shelf)
                         select x);

        return [.. invlist];
    }
}
