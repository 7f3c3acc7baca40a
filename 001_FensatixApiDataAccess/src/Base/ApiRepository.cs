/*
 * Abstract base for HTTP-backed repositories of reference types, keeping the client that
 * subclasses use for their CRUD calls.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Fensatix.Core;
#nullable enable
namespace Fensatix.ApiDataAccess.Base;

public abstract class ApiRepository<T> : IRepository<T> where T : class {
    /// <summary>
    /// Set once by the constructor and shared with every subclass.
    /// </summary>
    protected readonly HttpClient _http;
    public abstract Task<FensatixResponse> DeleteAsync(int id);
    public abstract Task<T?> RetrieveAsync(int id);
    public abstract Task<FensatixResponse> SaveAsync(T entity);
    public abstract Task<FensatixResponse> UpdateAsync(T entity);
    public ApiRepository(HttpClient http) {
        _http = http;
    }
}
