/*
 * Wraps the company-information endpoints of the web API around an injected HttpClient.
 * SaveCompanyInfo posts a CompanyInfo as JSON and turns the HTTP status into a FensatixResponse.
 * GetCompanyInfo and LoadCompanyInfo both issue the same GET. The first builds a new CompanyInfo
 * from the returned DTO, and the second writes the DTO's fields into the shared
 * FensatixSettings.Default instance.
 */
using System.Net.Http.Json;
using Fensatix.Core;
using Fensatix.DTO.Base;

namespace Fensatix.ApiDataAccess.Base
{
  public class CompanyInfoApiRepository
  {
    /// <summary>
    /// The client is supplied by the caller and never disposed here; the relative paths below
    /// resolve against its BaseAddress.
    /// </summary>
    private readonly HttpClient _http;

    public CompanyInfoApiRepository(HttpClient client)
    {
      _http = client;
    }

    public async Task<FensatixResponse> SaveCompanyInfo(CompanyInfo companyInfo)
    {
      var resp = await _http.PostAsJsonAsync("/api/companyInfo/save", companyInfo);
      // Any non-2xx status yields Failure without reading the body, while transport errors surface
      // as exceptions from PostAsJsonAsync.
      return resp.IsSuccessStatusCode ? FensatixResponse.Success : FensatixResponse.Failure;
    }

    public async Task<CompanyInfo?> GetCompanyInfo()
    {
      var response = await _http.GetAsync("/api/companyInfo");
      if (response.IsSuccessStatusCode)
      {
        var dto = await response.Content.ReadFromJsonAsync<CompanyInfoDTO>();
        // A body of JSON null deserializes to null, so it ends in the same null result as a failed
        // status.
        if (dto is not null)
        {
          var companyInfo =
            new CompanyInfo(dto.CompanyAffiliation, dto.CompanyName, dto.CompanyAddress, dto.CompanyPhone, dto.ReceiptFooter, dto.CompanyLogo);
          return companyInfo;
        }

      }

      return null;
    }

    /// <summary>
    /// Copies the fetched details into FensatixSettings.Default, and the return value is always
    /// null.
    /// </summary>
    public async Task<CompanyInfo?> LoadCompanyInfo()
    {
      var response = await _http.GetAsync("/api/companyInfo");
      if (response.IsSuccessStatusCode)
      {
        var dto = await response.Content.ReadFromJsonAsync<CompanyInfoDTO>();
        if (dto is not null)
        {
          // When the status fails or the body is null, nothing here runs and the earlier Default
          // values stay in place.
          FensatixSettings.Default.CompanyAffiliation = dto.CompanyAffiliation;
          FensatixSettings.Default.CompanyName = dto.CompanyName;
          FensatixSettings.Default.CompanyAddress = dto.CompanyAddress;
          FensatixSettings.Default.CompanyPhone = dto.CompanyPhone;
          FensatixSettings.Default.ReceiptFooter = dto.ReceiptFooter;
          FensatixSettings.Default.CompanyLogo = dto.CompanyLogo;
        }
      }

      return null;
    }
  }
}
