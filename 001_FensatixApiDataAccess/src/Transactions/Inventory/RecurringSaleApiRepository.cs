using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.ApiDataAccess.Inventory;
using Fensatix.DTO.Base;
using Fensatix.DTO.Transactions.Inventory;

namespace Fensatix.ApiDataAccess.Transactions.Inventory;

public class RecurringSaleApiRepository : ApiRepository<RecurringSale>
{
    public RecurringSaleApiRepository( HttpClient client )
        : base( client )
    {
    }

    /// <summary>
    /// The web defaults that the other repositories get from System.Net.Http.Json, plus the
    /// converter that carries the schedule's sale as a whole SaleDto.
    /// </summary>
    private static readonly JsonSerializerOptions jsonOptions = new(JsonSerializerDefaults.Web)
    {
        Converters = { new SaleDtoJsonConverter() }
    };

    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/recurringsale/{id}");

        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Returns null both for a failed request and for an empty body. The sale's customer, location
    /// and items are looked up in the static AllById caches, so an unknown id throws.
    /// </summary>
    public override async Task<RecurringSale?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/recurringsale/{id}");

        if (!response.IsSuccessStatusCode)
            return null;

        var dto = await response.Content.ReadFromJsonAsync<RecurringSaleDto>(jsonOptions);

        if (dto is null || dto.Sale is not SaleDto saleDto)
            return null;

        return FromDto(dto, saleDto);
    }

    /// <summary>
    /// The schedule with its sale rebuilt from the caches.
    /// </summary>
    private static RecurringSale FromDto(RecurringSaleDto dto, SaleDto saleDto)
    {
        var sale = SaleApiRepository.FromDto(saleDto);

        return new RecurringSale(sale)
        {
            AssociatedUser = dto.AssociatedUser,
            Frequency = dto.Frequency,
            CurrentNumber = dto.CurrentNumber,
            TotalNumber = dto.TotalNumber,
            CycleTrackCount = dto.CycleTrackCount,
            IsActive = dto.IsActive,
            Created = dto.Created,
            ID = dto.ID
        };
    }

    /// <summary>
    /// On success the schedule takes the ID and creation time the server assigned.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(RecurringSale entity)
    {
        var response = await _http.PostAsJsonAsync("/api/recurringsale", ToDto(entity), jsonOptions);

        if (response.IsSuccessStatusCode)
        {
            var saved = await response.Content.ReadFromJsonAsync<RecurringSaleDto>(jsonOptions);

            // A success status with an empty body still counts as a failure, and the schedule
            // keeps its old ID.
            if (saved is not null)
            {
                entity.ID = saved.ID;
                entity.Created = saved.Created;
                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    public override async Task<FensatixResponse> UpdateAsync(RecurringSale entity)
    {
        // The schedule is addressed by its current ID, so it must have been saved first.
        var response = await _http.PutAsJsonAsync($"/api/recurringsale/{entity.ID}", ToDto(entity), jsonOptions);

        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// The sale goes whole, with its lines, in the shape SaleApiRepository sends; each line's item
    /// goes by type name and ID only.
    /// </summary>
    private static RecurringSaleDto ToDto(RecurringSale entity)
    {
        var sale = (Sale)entity.Sale;
        var saleDto = SaleApiRepository.ToDto(sale);
        saleDto.Created = sale.Created;
        saleDto.ID = sale.ID;

        return new RecurringSaleDto(saleDto, entity.AssociatedUser)
        {
            Frequency = entity.Frequency,
            CurrentNumber = entity.CurrentNumber,
            TotalNumber = entity.TotalNumber,
            CycleTrackCount = entity.CycleTrackCount,
            IsActive = entity.IsActive,
            Created = entity.Created,
            ID = entity.ID
        };
    }

    /// <summary>
    /// The schedules still running: active, and short of their total number of sales unless that
    /// is -1. Each call returns a new list, empty when the request fails. The sales' customers,
    /// locations and items are looked up in the static AllById caches, so an unknown id throws.
    /// </summary>
    public async Task<List<RecurringSale>> GetActiveAsync()
    {
        var response = await _http.GetAsync("/api/recurringsale/active");

        if (!response.IsSuccessStatusCode)
            return [];

        var dtos = await response.Content.ReadFromJsonAsync<List<RecurringSaleDto>>(jsonOptions) ?? [];
        var schedules = new List<RecurringSale>();
        foreach (var dto in dtos)
        {
            if (dto.Sale is SaleDto saleDto)
                schedules.Add(FromDto(dto, saleDto));
        }

        return schedules;
    }

    /// <summary>
    /// Raises a new sale from a schedule's sale: the server saves a copy as a new pending, unpaid
    /// sale dated now, with the stock it takes, and counts it on the schedules of that sale. A
    /// refusal (such as too little stock) carries the server's reason.
    /// </summary>
    public async Task<FensatixResponse> RaiseNew( ISale sale )
    {
        var response = await _http.PostAsJsonAsync("/api/recurringsale/raise", ToDto(new RecurringSale(sale)).Sale, jsonOptions);

        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return new FensatixResponse(false, response.ReasonPhrase ?? "failed!");
    }
}
