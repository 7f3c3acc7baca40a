/*
 * Moves drug products between the HTTP API at /api/drugproduct and the in-memory DrugProduct
 * model. Each write method builds a DrugProductDTO, sends it through the inherited _http client
 * and turns the status code into FensatixResponse.Success or Failure, while reads rebuild
 * DrugProduct objects field by field, including nested ingredients and class names. RefreshAsync
 * fetches the full list and replaces the contents of two static caches shared by every instance of
 * the repository. Only RefreshAsync writes to those caches, so single-item saves, updates and
 * deletes show up there after the next refresh.
 */
using System.ComponentModel;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Fensatix.DTO.InventoryManagement;
using Fensatix.DTO.Pharmacy;

namespace Fensatix.ApiDataAccess.Inventory;

/// <summary>
/// Repository class for managing DrugProduct API oprations.
/// </summary>
public class DrugProductApiRepository : ApiRepository<DrugProduct>
{
    /// <summary>
    /// Static, so every repository instance sees the same list; RefreshAsync clears and refills it,
    /// and a BindingList raises ListChanged for each change, which bound controls react to.
    /// </summary>
    private static readonly BindingList<DrugProduct> all = [];

    /// <summary>
    /// Holds the same DrugProduct objects as all, keyed by ID, and is rebuilt alongside it in
    /// RefreshAsync.
    /// </summary>
    private static readonly Dictionary<int, DrugProduct> allById = [];

    /// <summary>
    /// Returns the dictionary itself rather than a copy, so entries changed through it are seen by
    /// every caller and are replaced on the next refresh.
    /// </summary>
    public static Dictionary<int, DrugProduct> AllById { get => allById; }
    public static BindingList<DrugProduct> All { get => all; }

    /// <summary>
    /// Constructor with parameters for classes.
    /// </summary>
    /// <param name="httpClient">HTTP Client to make API calls.</param>
    public DrugProductApiRepository(HttpClient httpClient) : base(httpClient)
    {
    }

    //***************************************** CRUD OPERATIONS ********************//

    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        // Any non-success status, including not found, is reported as Failure; the static caches
        // are not touched either way.
        HttpResponseMessage response = await _http.DeleteAsync($"/api/drugproduct/{id}");

        if (response.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }

        return FensatixResponse.Failure;
    }

    public override async Task<DrugProduct?> RetrieveAsync(int id)
    {
        HttpResponseMessage response = await _http.GetAsync($"/api/drugproduct/{id}");

        // A missing ID and a server error both give null, so callers cannot tell them apart from
        // the result.
        if (!response.IsSuccessStatusCode)
        {
            return null;
        }

        //Data ia a drug product
        var data = await response.Content.ReadFromJsonAsync<DrugProductDTO>();

        // ReadFromJsonAsync yields null when the body is a JSON null, which also ends in a null
        // result.
        if (data is not null)
        {
            // The fourth constructor argument is 0; the remaining scalar fields are copied from
            // the DTO in the initializer.
            DrugProduct drug = new(data.Name, data.AssociatedUser, data.Group, 0)
            {
                OrderLevel = data.OrderLevel,
                OptimumQuantity = data.OptimumQuantity,
                EmergencyOrderLevel = data.EmergencyOrderLevel,
                IsInactive = data.IsInactive,
                Created = data.Created,
                DefaultMarkUpPercent = data.DefaultMarkUpPercent,
                Barcode = data.Barcode,
                ID = data.ID,
            };

            // The null-forgiving operators only silence compiler warnings; a null in the DTO is
            // still copied into the entity.
            drug.IsBranded = data.IsBranded!;
            drug.Manufacturer = data.Manufacturer!;
            drug.MAHolder = data.MAHolder!;
            drug.CountryManufactured = data.CountryManufactured!;
            drug.DosageForm = data.DosageForm!;
            drug.Group = data.Group!;

            //Get active ingredients
            foreach (var ingredient in data.ActiveIngredients)
            {
                // Each ingredient becomes a Drug with null as its second argument, and a
                // DrugDosage is created only when the DTO carries a maximum daily dose.
                drug.ActiveIngredients.Add(new Drug(ingredient.Name,
                    null!)
                {
                    MaximumDailyDose = ingredient.MaximumDailyDose == null ? null
                                : new DrugDosage(ingredient.MaximumDailyDose!.Amount, ingredient.MaximumDailyDose.Unit),
                    IsInactive = ingredient.IsInactive,
                    BelongsToClass = ingredient.BelongsToClass,
                    Contraindications = ingredient.Contraindications,
                    Created = ingredient.Created,
                    ID = ingredient.ID,
                    SideEffects = ingredient.SideEffects,
                });
            }

            //Get classes
            foreach (var className in data.Classes!)
            {
                // The loop expects Classes in the response; if the API sends null for it,
                // enumerating it throws a NullReferenceException.
                drug.Classes.Add(className);
            }

            return drug;
        }

        return null;
    }

    /// <summary>
    /// Only the IDs of the active ingredients are sent, not the ingredient objects, so the server
    /// resolves them by ID.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(DrugProduct entity)
    {
        //Create DTO object
        DrugProductDTO dto = new DrugProductDTO()
        {
            Name = entity.Name,
            AssociatedUser = entity.AssociatedUser,
            OrderLevel = entity.OrderLevel,
            OptimumQuantity = entity.OptimumQuantity,
            EmergencyOrderLevel = entity.EmergencyOrderLevel,
            IsInactive = entity.IsInactive,
            Created = entity.Created,
            DefaultMarkUpPercent= entity.DefaultMarkUpPercent,
            Barcode = entity.Barcode,
            ID = entity.ID,
            IsBranded = entity.IsBranded,
            Manufacturer = entity.Manufacturer!,
            MAHolder = entity.MAHolder!,
            CountryManufactured = entity.CountryManufactured!,
            DosageForm = entity.DosageForm!,
            Group = entity.Group!,
            ActiveIngredientIds = entity.ActiveIngredients.Select(ing => ing.ID).ToList(),
            Classes = entity.Classes.ToList()
        };

        //Send post request to API
        var request = await _http.PostAsJsonAsync("/api/drugproduct", dto);
        // Response content is buffered by default, so the JSON read below can still parse the same
        // body after this string read.
        string res = await request.Content.ReadAsStringAsync();
        if (request.IsSuccessStatusCode)
        {
            var roDTO = await request.Content.ReadFromJsonAsync<DrugProductDTO>();
            // A success status with a JSON null body is still reported as Failure and leaves the
            // entity's ID and Created unchanged.
            if (roDTO != null)
            {
                entity.ID = roDTO.ID;
                entity.Created = roDTO.Created;
                return FensatixResponse.Success;
            }
        }
        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Builds the same DTO as SaveAsync but PUTs it to the entity's own ID; the response body is
    /// not parsed, so the entity is left as it was.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(DrugProduct entity)
    {
        //Create DTO object
        DrugProductDTO dto = new DrugProductDTO()
        {
            Name = entity.Name,
            AssociatedUser = entity.AssociatedUser,
            OrderLevel = entity.OrderLevel,
            OptimumQuantity = entity.OptimumQuantity,
            EmergencyOrderLevel = entity.EmergencyOrderLevel,
            IsInactive = entity.IsInactive,
            Created = entity.Created,
            DefaultMarkUpPercent = entity.DefaultMarkUpPercent,
            Barcode = entity.Barcode,
            ID = entity.ID,
            IsBranded = entity.IsBranded,
            Manufacturer = entity.Manufacturer!,
            MAHolder = entity.MAHolder!,
            CountryManufactured = entity.CountryManufactured!,
            DosageForm = entity.DosageForm!,
            Group = entity.Group!,
            ActiveIngredientIds = entity.ActiveIngredients.Select(ing => ing.ID).ToList(),
            Classes = entity.Classes.ToList()
        };

        var request = await _http.PutAsJsonAsync($"/api/drugproduct/{entity.ID}", dto);
        string res = await request.Content.ReadAsStringAsync();
        if (request.IsSuccessStatusCode)
        {
            return FensatixResponse.Success;
        }
        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Refreshes repository data from api.
    /// </summary>
    /// <returns>List of drugs.</returns>
    public async Task<List<DrugProduct>?> RefreshAsync()
    {
        // Loads every drug product in one request and is the only method that updates the static
        // caches.
        HttpResponseMessage response = await _http.GetAsync($"/api/drugproduct");

        if (!response.IsSuccessStatusCode)
        {
            // On failure the caches keep their previous contents.
            return null;
        }

        //Data is a list of drug products
        var data = await response.Content.ReadFromJsonAsync<List<DrugProductDTO>>() ?? [];

        List<DrugProduct> list = new();
        foreach (var dataItem in data)
        {
            DrugProduct drug = new(dataItem.Name, dataItem.AssociatedUser, dataItem.Group, 0)
            {
                OrderLevel = dataItem.OrderLevel,
                OptimumQuantity = dataItem.OptimumQuantity,
                EmergencyOrderLevel = dataItem.EmergencyOrderLevel,
                IsInactive = dataItem.IsInactive,
                Created = dataItem.Created,
                DefaultMarkUpPercent = dataItem.DefaultMarkUpPercent,
                Barcode = dataItem.Barcode,
                ID = dataItem.ID
            };

            drug.IsBranded = dataItem.IsBranded!;
            drug.Manufacturer = dataItem.Manufacturer!;
            drug.MAHolder = dataItem.MAHolder!;
            drug.CountryManufactured = dataItem.CountryManufactured!;
            drug.DosageForm = dataItem.DosageForm!;
            drug.Group = dataItem.Group!;

            //Get active ingredients
            foreach (var ingredient in dataItem.ActiveIngredients)
            {
                drug.ActiveIngredients.Add(new Drug(ingredient.Name,
                    null!)
                {
                    MaximumDailyDose = ingredient.MaximumDailyDose == null ? null
                                : new DrugDosage(ingredient.MaximumDailyDose!.Amount, ingredient.MaximumDailyDose.Unit),
                    IsInactive = ingredient.IsInactive,
                    BelongsToClass = ingredient.BelongsToClass,
                    Contraindications = ingredient.Contraindications,
                    Created = ingredient.Created,
                    ID = ingredient.ID,
                    SideEffects = ingredient.SideEffects,
                });
            }

            //Get classes
            foreach (var className in dataItem.Classes!)
            {
                drug.Classes.Add(className);
            }

            //Add to list
            list.Add(drug);
        }

        //After getting list, replace data in bidning list and dictionary
        All.Clear();
        // With duplicate IDs, for example two products with ID 7, All keeps both entries while
        // AllById keeps only the later one.
        AllById.Clear();
        foreach (var drug in list)
        {
            // The full list is built before this point, so an exception during conversion leaves
            // both caches as they were instead of half cleared.
            All.Add(drug);
            AllById[drug.ID] = drug;
        }

        // The returned list holds the same objects that were placed in the caches, so changes to
        // one are visible through the others.
        return list;
    }
}
