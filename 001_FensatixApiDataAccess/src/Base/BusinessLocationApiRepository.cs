/*
 * Client-side repository for business locations over /api/businesslocation, with a static cache
 * shared by every instance. RefreshAsync loads every location and rebuilds All and AllById.
 * Mapping each DTO looks up its administrator in ApplicationUserApiRepository.AllById, so users
 * must be refreshed first or the lookup throws. Save, update and delete only report success or
 * failure and leave the cache untouched, and the parent and child helpers read the cache alone.
 */
using System.ComponentModel;
using System.Net.Http.Json;
using Fensatix.Core;
using Fensatix.DTO.Base;
namespace Fensatix.ApiDataAccess.Base;

public class BusinessLocationApiRepository(HttpClient http) : ApiRepository<BusinessLocation>(http)
{
    private static readonly BindingList<BusinessLocation> all = [];
    private static Dictionary<int, BusinessLocation> allById = [];
    /// <summary>
    /// Only read in this class and starts at 0, so Default uses the fallback unless a location with
    /// that ID is cached.
    /// </summary>
    private static int defaultLocationID;
    /// <summary>
    /// Returns the cached location whose ID is defaultLocationID, else the first entry in All; with
    /// an empty cache, First throws InvalidOperationException.
    /// </summary>
    public static IBusinessLocation Default
    {
        get
        {
            allById.TryGetValue(defaultLocationID, out BusinessLocation? value);
            if (value != null)
                return allById[defaultLocationID];

            return all.First();
        }
    }

    public static BindingList<BusinessLocation> All => all;

    public static Dictionary<int, BusinessLocation> AllById => allById;

    /// <summary>
    /// Failure carries the shared Failure response with no reason phrase, and a successful delete
    /// does not remove the location from the cache.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/businesslocation/{id}");
        return response.IsSuccessStatusCode
            ? FensatixResponse.Success
            : FensatixResponse.Failure;
    }

    public override async Task<BusinessLocation?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/businesslocation/{id}");
        if (!response.IsSuccessStatusCode)
        {
            return null;
        }
        var model = await response.Content.ReadFromJsonAsync<BusinessLocationDTO>();

        if (model != null)
        {
            // The administrator is taken from the user cache by ID, so a retrieve before users are
            // refreshed, or for an administrator missing there, throws KeyNotFoundException rather
            // than returning null.
            return new BusinessLocation(model!.Name, ApplicationUserApiRepository.AllById[model.AdministratorId], model.AssociatedUser, model.LocationID)
            {
                ID = model.ID,
                Created = model.Created,
                IsInactive = model.IsInactive,
                Active = !model.IsInactive,
                Address = model.Address,
                City = model.City,
                ContainsInventory = model.ContainsInventory,
                Country = model.Country,
                Email = model.Email,
                IsStore = model.IsStore,
                Phone = model.Phone,
                Saved = true
            };
        }
        return null;
    }

    public override async Task<FensatixResponse> SaveAsync(BusinessLocation entity)
    {
        // AssociatedUserName is sent blank, and Administrator must be non-null because its ID and
        // Name are read. The new location is not added to the cache and no server ID is read back,
        // so a RefreshAsync is needed to see it.
        var dto = new BusinessLocationDTO
        {
            Address = entity.Address,
            AdministratorId = entity.Administrator.ID,
            AdministratorName = entity.Administrator.Name,
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = "",
            City = entity.City,
            ContainsInventory = entity.ContainsInventory,
            Country = entity.Country,
            Created = entity.Created,
            Email = entity.Email,
            ID = entity.ID,
            IsInactive = entity.IsInactive,
            IsStore = entity.IsStore,
            LocationID = entity.LocationID,
            Name = entity.Name,
            Phone = entity.Phone
        };
        var response = await _http.PostAsJsonAsync($"/api/businesslocation", dto);
        return response.IsSuccessStatusCode
            ? FensatixResponse.Success
            : FensatixResponse.Failure;
    }

    /// <summary>
    /// Builds the same DTO as SaveAsync and sends it with PUT to the entity's ID; cached entries
    /// are not touched here.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(BusinessLocation entity)
    {
        var dto = new BusinessLocationDTO
        {
            Address = entity.Address,
            AdministratorId = entity.Administrator.ID,
            AdministratorName = entity.Administrator.Name,
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = "",
            City = entity.City,
            ContainsInventory = entity.ContainsInventory,
            Country = entity.Country,
            Created = entity.Created,
            Email = entity.Email,
            ID = entity.ID,
            IsInactive = entity.IsInactive,
            IsStore = entity.IsStore,
            LocationID = entity.LocationID,
            Name = entity.Name,
            Phone = entity.Phone
        };
        var response = await _http.PutAsJsonAsync($"/api/businesslocation/{entity.ID}", dto);
        return response.IsSuccessStatusCode
            ? FensatixResponse.Success
            : FensatixResponse.Failure;
    }

    /// <summary>
    /// Maps every DTO before touching the cache and replaces it only when the server returned at
    /// least one location. An unknown administrator ID throws during mapping and leaves the
    /// previous cache intact.
    /// </summary>
    public async Task<IEnumerable<BusinessLocation>> RefreshAsync()
    {
        var response = await _http.GetAsync($"/api/businesslocation");
        if (!response.IsSuccessStatusCode)
        {
            return [];
        }
        var dtos = await response.Content.ReadFromJsonAsync<List<BusinessLocationDTO>>() ?? [];
        var result = new List<BusinessLocation>();
        foreach (var d in dtos)
        {
            result.Add(new BusinessLocation(d.Name, ApplicationUserApiRepository.AllById[d.AdministratorId], d.AssociatedUser, d.LocationID)
            {
                ID = d.ID,
                Created = d.Created,
                IsInactive = d.IsInactive,
                Active = !d.IsInactive,
                Address = d.Address,
                City = d.City,
                ContainsInventory = d.ContainsInventory,
                Country = d.Country,
                Email = d.Email,
                IsStore = d.IsStore,
                Phone = d.Phone,
                Saved = true
            });
        }
        if (dtos.Count > 0)
        {
            All.Clear();
            AllById.Clear();
            foreach (var location in result)
            {
                All.Add(location);
                AllById[location.ID] = location;
            }
        }
        return result;
    }

    public async Task ActivateAsync(BusinessLocation location)
    {

    }
    public async Task InActivateAsync(BusinessLocation location)
    {

    }

    /// <summary>
    /// The argument's LocationID is looked up as an ID in AllById and that location is returned,
    /// throwing KeyNotFoundException if it is not cached.
    /// </summary>
    public BusinessLocation GetParentLocation(BusinessLocation parentLocation)
    {
        return AllById[parentLocation.LocationID];
    }

    /// <summary>
    /// Returns cached locations whose LocationID equals the given ID, wrapped in a completed task;
    /// no request is made.
    /// </summary>
    public Task<List<BusinessLocation>> GetChildLocations(int locationId)
    {
        return Task.FromResult(All.Where(x => locationId == x.LocationID).ToList());
    }
}
