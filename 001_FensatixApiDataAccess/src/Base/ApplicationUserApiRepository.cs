/*
 * Client-side repository for application users that calls an HTTP API under /api/applicationuser
 * and /api/auth and keeps a static user cache shared by every instance. RefreshAsync fills the
 * shared All list and AllById dictionary from the server. After a successful call, the passcode
 * overload of SaveAsync adds to that cache and the three-argument UpdateAsync overwrites it. Run
 * one refresh first, because the duplicate-name check and the location repository's administrator
 * lookups read only this cache. MapFromDto and MapToDto convert between entity and DTO for the
 * requests. The single-argument save and update overrides refuse the action, so callers use the
 * overloads that carry a passcode or location list.
 */
using System.Collections;
using System.ComponentModel;
using System.Net.Http.Json;
using Fensatix.Core;
using Fensatix.DTO.Base;

namespace Fensatix.ApiDataAccess.Base;

public class ApplicationUserApiRepository(HttpClient http) : ApiRepository<ApplicationUser>(http)
{
    /// <summary>
    /// Static, so every repository instance shares it; BindingList raises list-change notifications
    /// to bound UI as users are added or cleared.
    /// </summary>
    private static readonly BindingList<ApplicationUser> all = new();
    /// <summary>
    /// Keyed by user ID and kept in step with all by RefreshAsync, SaveAsync and UpdateAsync; the
    /// location repository indexes it by administrator ID, so an ID missing here throws
    /// KeyNotFoundException there.
    /// </summary>
    private static readonly Dictionary<int, ApplicationUser> allById = [];
    /// <summary>
    /// Holds only the last list built by ActiveUsers; each read replaces it with a new list, so a
    /// list returned earlier does not pick up later changes.
    /// </summary>
    private static BindingList<ApplicationUser>? cachedActiveUsers;

    public static BindingList<ApplicationUser> All => all;
    public static Dictionary<int, ApplicationUser> AllById => allById;

    public static BindingList<ApplicationUser> ActiveUsers
    {
        get
        {
            // The active list is rebuilt from the cache on each read, so refreshes, saves and
            // IsInactive changes are reflected in it.
            cachedActiveUsers =
                [.. all.Where(x => !x.IsInactive).ToList()];

            return cachedActiveUsers;
        }
    }
    /// <summary>
    /// The location ID travels in the query string, so the default gives locationId=0. A
    /// non-success status and any exception, including a network failure or an unreadable body,
    /// both yield null.
    /// </summary>
    public async Task<LoginResponse?> LoginAsync(string username, string password, int locationId = 0)
    {
        try
        {
            var response = await _http.PostAsJsonAsync($"/api/auth/login?locationId={locationId}", new { username, password });
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadFromJsonAsync<LoginResponse>();
            }
            return default;
        }
        catch (Exception)
        {
            return default;
        }

    }

    /// <summary>
    /// The entity comes back marked Saved, with Active set to the opposite of IsInactive; for
    /// example, IsInactive true gives Active false. Roles come from the DTO's Role through
    /// SetUserRoles rather than from the initializer.
    /// </summary>
    public static ApplicationUser MapFromDto(ApplicationUserDTO d)
    {
        var entity = new ApplicationUser(d.FirstName, d.Email, d.OtherNames, d.AssociatedUser)
        {
            ID = d.ID,
            Created = d.Created,
            IsInactive = d.IsInactive,
            Active = !d.IsInactive,
            Address = d.Address,
            City = d.City,
            Country = d.Country,
            Phone = d.Phone,
            Saved = true,
            LocationIDs = d.LocationIDs,
            CompanyId = d.CompanyId
        };
        entity.SetUserRoles(d.Role);
        return entity;
    }

    /// <summary>
    /// Copies only profile fields; roles, location IDs, Active and Saved are not carried, so
    /// requests that need locations or roles send them beside the DTO.
    /// </summary>
    public static ApplicationUserDTO MapToDto(ApplicationUser entity)
    {
        return new ApplicationUserDTO
        {
            Address = entity.Address,
            City = entity.City,
            Country = entity.Country,
            Created = entity.Created,
            Email = entity.Email,
            FirstName = entity.FirstName,
            ID = entity.ID,
            IsInactive = entity.IsInactive,
            OtherNames = entity.OtherNames,
            Phone = entity.Phone,
            AssociatedUser = entity.AssociatedUser,
            Name = entity.Name,
            CompanyId = entity.CompanyId
        };
    }

    /// <summary>
    /// Returns null on a non-success status or an empty body; the retrieved user is not added to
    /// the cache.
    /// </summary>
    public override async Task<ApplicationUser?> RetrieveAsync(int Id)
    {
        var response = await _http.GetAsync($"/api/applicationuser/{Id}");
        if (response.IsSuccessStatusCode)
        {
            var dto = await response.Content.ReadFromJsonAsync<ApplicationUserDTO>();
            if (dto != null)
            {
                return MapFromDto(dto);
            }
            return null;
        }
        return null;
    }

    /// <summary>
    /// A failed call returns an empty sequence, and an empty server list leaves the previous cache
    /// in place. Every DTO is mapped before the cache is cleared, so an exception while mapping
    /// leaves the old cache intact.
    /// </summary>
    public async Task<IEnumerable<ApplicationUser>> RefreshAsync()
    {
        var response = await _http.GetAsync($"/api/applicationuser");
        if (!response.IsSuccessStatusCode)
        {
            return [];
        }
        var dtos = await response.Content.ReadFromJsonAsync<List<ApplicationUserDTO>>() ?? [];
        var users = new List<ApplicationUser>();

        if (dtos != null && dtos.Count > 0)
        {
            foreach (var d in dtos)
            {
                users.Add(MapFromDto(d));
            }
            All.Clear();
            AllById.Clear();
            foreach (var user in users)
            {
                All.Add(user);
                // Uses indexer assignment rather than Add, so a duplicate ID from the server keeps
                // the last user in the dictionary while All holds both.
                AllById[user.ID] = user;
            }
            return users;
        }
        return users;
    }

    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/applicationuser/{id}");
        return response.IsSuccessStatusCode
            ? (FensatixResponse)FensatixResponse.Success
            : (FensatixResponse)new FensatixResponse(false, response.ReasonPhrase ?? "failed!");

    }

    /// <summary>
    /// Always reports failure without sending a request; saving a user needs a passcode and
    /// locations, which go through the overload below.
    /// </summary>
    public override Task<FensatixResponse> SaveAsync(ApplicationUser entity)
    {
        return Task.FromResult(new FensatixResponse(false, "Action does not apply"));
    }

    /// <summary>
    /// Rejects a blank name, or a name already in the cached All list by exact, case-sensitive
    /// match. The check sees only users loaded by RefreshAsync or saved here. On success the
    /// server's reply supplies ID and Created, and this same entity instance is added to both
    /// caches. A success status whose body lacks the user falls through to the failure response.
    /// </summary>
    public async Task<FensatixResponse> SaveAsync(ApplicationUser entity, string passCode, List<int> locationIDs)
    {
        if (string.IsNullOrWhiteSpace(entity.Name))
        {
            return (FensatixResponse)new FensatixResponse(false, "Invalid name!");
        }
        var exists = All
            .Where(x => x.Name == entity.Name)
            .FirstOrDefault();
        if (exists != null)
        {
            return (FensatixResponse)new FensatixResponse(false, "A user with the same name exists!");
        }
        var dto = MapToDto(entity);
        var requestModel = new ApplicationUserSaveRequest
        {
            ApplicationUser = dto,
            LocationIds = locationIDs,
            Passcode = passCode
        };
        
        var result = await _http.PostAsJsonAsync("/api/applicationuser", requestModel);
        if (result.IsSuccessStatusCode)
        {
            var saved = await result.Content.ReadFromJsonAsync<ApplicationUserSaveRequest>();
            if (saved != null && saved.ApplicationUser != null)
            {
                entity.ID = saved.ApplicationUser.ID;
                entity.Created = saved.ApplicationUser.Created;
                All.Add(entity);
                allById[entity.ID] = entity;
                return FensatixResponse.Success;
            }
        }

        return new FensatixResponse(false, result.ReasonPhrase ?? "failed!");
    }

    public override Task<FensatixResponse> UpdateAsync(ApplicationUser entity)
    {
        return Task.FromResult(new FensatixResponse(false, "Action does not apply"));
    }

    /// <summary>
    /// The original is passed to All.Replace only when it is an ApplicationUser. Otherwise All is
    /// left as it was, while AllById still points the ID at the new entity.
    /// </summary>
    public async Task<FensatixResponse> UpdateAsync(ApplicationUser entity, IApplicationUser original, List<int> locationIDs)
    {
        var dto = MapToDto(entity);
        var updateRequest = new ApplicationUserWithLocations
        {
            ApplicationUser = dto,
            LocationIds = locationIDs
        };
        var response = await _http.PutAsJsonAsync($"/api/applicationuser/{entity.ID}", updateRequest);
        if (response.IsSuccessStatusCode)
        {
            if (original is ApplicationUser o)
            {
                All.Replace(o, entity);
            }
            allById[entity.ID] = entity;

            return FensatixResponse.Success;
        }
        return new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
    }

    public async Task<FensatixResponse> ChangeRolesAsync(ApplicationUser entity, string[] newRoles)
    {
        var dto = MapToDto(entity);
        var requestModel = new RolesChangeRequest
        {
            ApplicationUser = dto,
            Roles = newRoles
        };

        // A role array holding the exact, case-sensitive string "Admin" goes to the admin
        // endpoint; any other array, including an empty one, goes to the other endpoint. Local
        // roles change only after the server accepts.
        var response = newRoles.Contains("Admin")
            ? await _http.PostAsJsonAsync($"/api/applicationuser/changeroles/admin", requestModel)
            : await _http.PostAsJsonAsync($"/api/applicationuser/changeroles/other", requestModel);
        if (response.IsSuccessStatusCode)
        {
            entity.SetUserRoles(newRoles);
            return FensatixResponse.Success;
        }
        return new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
    }

    /// <summary>
    /// No passcode data is kept locally, so success changes nothing on the entity and just returns
    /// Success.
    /// </summary>
    public async Task<FensatixResponse> ChangePassCodeAsync(ApplicationUser entity, string oldPassCode, string newPassCode)
    {
        var dto = MapToDto(entity);
        var requestModel = new PasswordChangeRequest
        {
            ApplicationUser = dto,
            OldPasscode = oldPassCode,
            NewPasscode = newPassCode
        };
        var response = await _http.PostAsJsonAsync($"/api/applicationuser/changepasscode", requestModel);
        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }
        return new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
    }

    /// <summary>
    /// On success the response body, read as text, becomes the message of a successful response.
    /// Callers read the new passcode from the same slot that failures use for the reason phrase.
    /// </summary>
    public async Task<FensatixResponse> ResetPassCodeAsync(ApplicationUser entity)
    {
        var dto = MapToDto(entity);
        var response = await _http.PostAsJsonAsync($"/api/applicationuser/resetpasscode", dto);
        if (response.IsSuccessStatusCode)
        {
            var newPassCode = await response.Content.ReadAsStringAsync();
            return new FensatixResponse(true, newPassCode);
        }
        return new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
    }

    public async Task<FensatixResponse> ActivateAsync(ApplicationUser user)
    {
        // Posts the entity itself rather than a DTO; IsInactive changes locally only after
        // success, and ActiveUsers shows the change on its next read.
        var response = await _http.PostAsJsonAsync($"/api/applicationuser/activate", user);
        if (response.IsSuccessStatusCode)
        {
            user.IsInactive = false;
            return FensatixResponse.Success;
        }
        return new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
    }

    public async Task<FensatixResponse> InActivateAsync(ApplicationUser user)
    {
        // Mirror of ActivateAsync: the user is flagged inactive locally only once the server
        // accepts, so it drops out of the next ActiveUsers read.
        var response = await _http.PostAsJsonAsync($"/api/applicationuser/inactivate", user);
        if (response.IsSuccessStatusCode)
        {
            user.IsInactive = true;
            return FensatixResponse.Success;
        }
        return new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
    }

    /// <summary>
    /// Filters the cached list of BusinessLocationApiRepository, so it returns nothing until
    /// locations are refreshed, and IDs with no cached location are skipped.
    /// </summary>
    public static List<BusinessLocation> GetLocations(IApplicationUser user)
    {
        return [.. BusinessLocationApiRepository.All.Where(x => user.LocationIDs.Contains(x.ID))];
    }           
}
