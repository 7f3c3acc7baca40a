using System.Net.Http.Headers;

namespace Fensatix.ApiDataAccess
{
    /// <summary>
    /// Holds one HttpClient for the whole process so every repository shares its connection pool
    /// and base address.
    /// </summary>
    public static class ApiClientProvider
    {
        private static readonly HttpClient _httpClient = new HttpClient()
        {
            BaseAddress = new Uri("https://pos-backend.example/v1.0")
        };

        public static HttpClient HttpClient => _httpClient;
    }
}
