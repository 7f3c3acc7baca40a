using System.Net.Http.Headers;

namespace Fensatix.ApiDataAccess
{
    /// <summary>
    /// Holds one HttpClient for the whole process so every repository shares its connection pool
    /// and base address. The environment variable FENSATIX_API_URL, when set, replaces the
    /// built-in address.
    /// </summary>
    public static class ApiClientProvider
    {
        private static readonly HttpClient _httpClient = new HttpClient()
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("FENSATIX_API_URL") ?? "https://pos-backend.example/v1.0")
        };

        public static HttpClient HttpClient => _httpClient;
    }
}
