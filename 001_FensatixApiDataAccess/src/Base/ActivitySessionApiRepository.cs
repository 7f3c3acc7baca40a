/*
 * Wraps the activity-session HTTP endpoints, with each method sending one request through the
 * shared HttpClient and turning the result into a FensatixResponse, a nullable session, an array
 * or a list. InitializeAsync is the only place that stores the server's new session as
 * ActivitySession's current session. The two transaction-page methods read that current session's
 * ID, so they expect initialization to have run first. The list methods turn DTOs into
 * ActivitySession objects using the user and location lookups kept by the other repositories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Fensatix.Core;
using Fensatix.DTO.Base;
#nullable enable
namespace Fensatix.ApiDataAccess.Base;
public class ActivitySessionApiRepository {
    /// <summary>
    /// Supplied by the caller; the relative paths below only resolve if its BaseAddress is set.
    /// </summary>
    private readonly HttpClient _http;
    public ActivitySessionApiRepository(HttpClient httpClient) {
        _http = httpClient;
    }
    public async Task<FensatixResponse> InitializeAsync(IApplicationUser user,IBusinessLocation location) {
        // The request has no body; user and location are not sent and are used only locally below.
        var response = await _http.PostAsync("/api/activitysession/initialize", null);
        if(response.IsSuccessStatusCode) {
            var session=await response.Content.ReadFromJsonAsync<ActivitySessionDTO>();
            if (session != null) {
                // Success is still returned when user or location is null, but then no current
                // session is stored.
                if (location is not null && user is not null) {
                    // Only the server-provided fields are copied onto a new session built from the
                    // local user and location.
                    ActivitySession.SetCurrentSession(new(user,location) { ID=session.ID,StartTime=session.StartTime,EndTime=session.EndTime,HostDevice=session.HostDevice,Status=session.Status});
                }
                return FensatixResponse.Success;
            }
        }
        // Reached on a non-success status or a null body.
        return new(false,"failed to get session");
    }
    public async Task<ActivitySession?> RetrieveAsync(int sessionID) {
        var response=await _http.GetAsync($"/api/activitysession/{sessionID}");
        if(response.IsSuccessStatusCode) {
            // Unlike the list methods, the body is read straight into ActivitySession rather than
            // through ActivitySessionDTO.
            return await response.Content.ReadFromJsonAsync<ActivitySession>();
        }
        return null;
    }
    public async Task<FensatixResponse> CloseAsync(ActivitySession session){
        // Only the session's ID is sent; the passed object itself is not changed.
        var response = await _http.PostAsync($"/api/activitysession/{session.ID}/close",null);
        if(response.IsSuccessStatusCode) {
            return FensatixResponse.Success;
        }
        return new (false,"failed to close session");
    }
    public async Task<FensatixResponse> ReOpenAsync(int sessionID) {
        var response=await _http.PostAsync($"/api/activitysession/{sessionID}/reopen",null);
        if (response.IsSuccessStatusCode) {
            return FensatixResponse.Success;
        }
        return new(false,"failed to reopen session");
    }
    public async Task<ActivitySession[]> GetAllSessionsAsync() {
        var response = await _http.GetAsync("/api/activitysession/all");
        if (response.IsSuccessStatusCode) {
            // A null body becomes an empty array, so the length check below only filters the empty
            // case.
            var dtos = await response.Content.ReadFromJsonAsync<ActivitySessionDTO[]>() ?? [];
            // Each DTO's HostUserId and LocationId are resolved through AllById on the user and
            // location repositories, so those lookups must already hold the ids the server
            // returns.
            if(dtos?.Length>0)
                return dtos.Select(x => new ActivitySession(
                    ApplicationUserApiRepository.AllById[x.HostUserId],BusinessLocationApiRepository.AllById[x.LocationId]) {
                    StartTime=x.StartTime,
                    EndTime=x.EndTime,
                    ID=x.ID,
                    HostDevice=x.HostDevice,
                    Status=x.Status,
                }).ToArray();
            // An empty result and a failed request both give an empty array, so callers cannot
            // tell them apart.
            return [];
        }
        return [];
    }
    public async Task<ActivitySession[]> GetOpenSessionsAsync() {
        var response = await _http.GetAsync("/api/activitysession/open");
        if (response.IsSuccessStatusCode) {
            var dtos = await response.Content.ReadFromJsonAsync<ActivitySessionDTO[]>() ?? [];
            // Same mapping as GetAllSessionsAsync; only the endpoint differs.
            if (dtos?.Length > 0)
                return dtos.Select(x => new ActivitySession(
                    ApplicationUserApiRepository.AllById[x.HostUserId], BusinessLocationApiRepository.AllById[x.LocationId]) {
                    StartTime = x.StartTime,
                    EndTime = x.EndTime,
                    ID = x.ID,
                    HostDevice = x.HostDevice,
                    Status = x.Status,
                }).ToArray();
            return [];
        }
        return [];
    }
    public async Task<ActivitySession[]> GetClosedSessionsAsync() {
        var response = await _http.GetAsync("/api/activitysession/closed");
        if (response.IsSuccessStatusCode) {
            var dtos = await response.Content.ReadFromJsonAsync<ActivitySessionDTO[]>() ?? [];
            // Same mapping again, against the closed-sessions endpoint.
            if (dtos?.Length > 0)
                return dtos.Select(x => new ActivitySession(
                    ApplicationUserApiRepository.AllById[x.HostUserId], BusinessLocationApiRepository.AllById[x.LocationId]) {
                    StartTime = x.StartTime,
                    EndTime = x.EndTime,
                    ID = x.ID,
                    HostDevice = x.HostDevice,
                    Status = x.Status,
                }).ToArray();
            return [];
        }
        return [];
    }
    internal async Task<ActivitySession?> GetCurrentSessionAsync(IApplicationUser user,IBusinessLocation location) {
        // Sent as a POST with both ids in the query string and no body.
        var response = await _http.PostAsync($"/api/activitysession/current?userid={user.ID}&locationid={location.ID}",null);
        if (response.IsSuccessStatusCode) {
            return await response.Content.ReadFromJsonAsync<ActivitySession>();
        }
        return null;
    }

    /// <summary>
    /// Pages through the transactions of ActivitySession.CurrentSession, which must be set (for
    /// example by InitializeAsync) before calling.
    /// </summary>
    public async Task<List<MinimalBusinessTransaction>?> GetAllTransactions(int pageNumber,int pageSize,IProgress<int>? progress=null) {
        // The reported values 20, 60 and 20 add up to 100, so a consumer that sums them reaches
        // 100 only after a successful read; a failed request stops at 80.
        progress?.Report(20);
        var response=await _http.GetAsync($"/api/activitysession/alltransactions/{ActivitySession.CurrentSession.ID}?pageNumber={pageNumber}&pageSize={pageSize}");
        progress?.Report(60);
        if (response.IsSuccessStatusCode) {
            var data=await response.Content.ReadFromJsonAsync<List<MinimalBusinessTransaction>>();
            progress?.Report(20);
            if (data != null) {
                return data;
            }
        }
        // Null covers both a failed request and a null body.
        return null;
    }
    /// <summary>
    /// Same flow and progress steps as GetAllTransactions, against the pending-transactions
    /// endpoint.
    /// </summary>
    public async Task<List<MinimalBusinessTransaction>?> GetPendingTransactions(int pageNumber, int pageSize, IProgress<int>? progress = null) {
        progress?.Report(20);
        var response = await _http.GetAsync($"/api/activitysession/pendingtransactions/{ActivitySession.CurrentSession.ID}?pageNumber={pageNumber}&pageSize={pageSize}");
        progress?.Report(60);
        if (response.IsSuccessStatusCode) {
            var data = await response.Content.ReadFromJsonAsync<List<MinimalBusinessTransaction>>();
            progress?.Report(20);
            if (data != null) {
                return data;
            }
        }
        return null;
    }
}
