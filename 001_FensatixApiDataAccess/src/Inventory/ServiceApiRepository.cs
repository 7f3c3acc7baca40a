/*
 * Keeps a process-wide cache of services fetched from the web API and mirrors it into a local
 * SQLite table. RefreshAsync reads every service, builds Service objects by resolving each
 * location through the business location cache, replaces the static All list and AllById map, then
 * starts SaveAllLocalAsync without awaiting it, so RefreshAsync can return before the local table
 * is written. RetrieveAsync, SaveAsync, UpdateAsync and DeleteAsync each make one HTTP call, map
 * between Service and ServiceDTO, and judge success by status code; none of them adds or removes
 * cache entries. The lookups into BusinessLocationApiRepository.AllById and
 * ApplicationUserApiRepository.AllById mean those caches must be loaded first.
 */
using System.ComponentModel;
using System.Net.Http.Json;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;
using Microsoft.Data.Sqlite;
using Fensatix.DTO.InventoryManagement;

namespace Fensatix.ApiDataAccess.Inventory;

public class ServiceApiRepository : ApiRepository<Service>
{
    public ServiceApiRepository(HttpClient client) : base(client)
    {
    }
    /// <summary>
    /// Static, so every repository instance shares one list, and `new` hides the base class's All;
    /// being a BindingList, it raises change events as RefreshAsync clears and refills it.
    /// </summary>
    private static readonly BindingList<Service> all = new();
    public static new BindingList<Service> All => all;

    /// <summary>
    /// Maps service ID to the same Service objects held in All, and is refilled alongside it so the
    /// two stay in step.
    /// </summary>
    private static Dictionary<int, Service> allById = new();
    public new static Dictionary<int, Service> AllById => allById;

    public async Task<IEnumerable<Service>> RefreshAsync()
    {
        HttpResponseMessage response = await _http.GetAsync($"/api/service");

        // On a failed status the method returns an empty result and leaves All and AllById as they
        // were.
        if (!response.IsSuccessStatusCode)
            return Array.Empty<Service>();

        // A null JSON body is treated as an empty list, which then clears both caches below.
        List<ServiceDTO> items = await response.Content.ReadFromJsonAsync<List<ServiceDTO>>() ?? new();

        List<Service> finalList = new();

        foreach (var item in items)
        {

            // The location comes from the business location cache; an ID missing there makes the
            // dictionary indexer throw KeyNotFoundException, so that cache must be refreshed
            // first. A null Group becomes an empty string.
            var service = new Service(item.Name, item.AssociatedUser, BusinessLocationApiRepository.AllById[item.LocationId],
                 item.UnitPrice, item.UnitOfSale, item.Group ?? "")
            {
                Description = item.Description,
                IsInactive = item.IsInactive,
                Created = item.Created,
                Barcode = item.Barcode,
                ExpiryDate = item.ExpiryDate,
                UnitCost = item.UnitCost,
                LastUsed = item.LastUsed,
                ID = item.ID,
                UsageIndex = item.UsageIndex,
                Vatable = item.Vatable,
                VatRate = item.VatRate,
            };

            finalList.Add(service);
        }

        // The caches are cleared only after every item has been built, so an exception during
        // mapping leaves the previous contents in place.
        All.Clear();
        AllById.Clear();
        foreach (var loan in finalList)
        {
            All.Add(loan);
            // Indexer assignment rather than Add, so a repeated ID keeps the last service instead
            // of throwing, while All still receives both entries.
            AllById[loan.ID] = loan;
        }

        //save to db
        SaveAllLocalAsync(finalList);

        return finalList;
    }

    /// <summary>
    /// Saves an enumerated list of items to the databas. The database is quickly emptied out then all items in the list are written to the database.
    /// This makes the database effectively a snapshot of the current inventory state in database.
    /// If there ever is a need to get current inventory when offline, just run this method...
    /// </summary>
    public static async Task SaveAllLocalAsync(IEnumerable<Service> items)
    {
        // The database file sits in a subfolder of the user's roaming application data folder;
        // SQLite creates the file but not a missing folder.
        string dbpath = $"{Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Galrirex Worxpace", "fensatix_local.db")}";
        var dataSource = $"Data Source={dbpath}";

        using SqliteConnection newcon = new SqliteConnection(dataSource);
        using SqliteCommand command = newcon.CreateCommand();
        await newcon.OpenAsync();
        // CREATE TABLE IF NOT EXISTS lets the first run create the table and later runs reuse it.
        // Because of the UNIQUE pair, two services with the same name at one location make an
        // insert below throw before the commit.
        command.CommandText = @"CREATE TABLE IF NOT EXISTS service (
                        id                INTEGER PRIMARY KEY,
                        serv_name,
                        cost,
                        price,
                        unitOfSale,
                        expdate,
                        barcode,
                        description,
                        groupname,
                        business_location,
                        isinactive                DEFAULT 0,
                        created                   NOT NULL,
                        userass,
                        usagecount,
                        lastused,
                        UNIQUE (
                            serv_name,
                            business_location
                        )
                    );";
        await command.ExecuteNonQueryAsync();
        //start a transaction
        var transaction = newcon.BeginTransaction();
        // The delete and all inserts share one transaction so the snapshot is written in a single
        // commit, and if an insert fails the table keeps the old snapshot.
        command.Transaction = transaction;
        // delete all
        command.CommandText = "delete from service";
        await command.ExecuteNonQueryAsync();
        //parametarise
        var idParameter = command.Parameters.Add("@id", SqliteType.Integer);
        // Parameters are added once and only their values change per row, so the same command
        // serves every insert.
        var createdParameter = command.Parameters.Add("@created", SqliteType.Text);
        var nameParameter = command.Parameters.Add("@serv_name", SqliteType.Text);
        var descriptionParameter = command.Parameters.Add("@description", SqliteType.Text);
        var expiryDateParameter = command.Parameters.Add("@expdate", SqliteType.Text);
        var barcodeParameter = command.Parameters.Add("@barcode", SqliteType.Text);
        var groupParameter = command.Parameters.Add("@groupname", SqliteType.Text);
        var unitPriceParameter = command.Parameters.Add("@price", SqliteType.Real);
        var unitCostParameter = command.Parameters.Add("@cost", SqliteType.Real);
        var inactiveParameter = command.Parameters.Add("@isinactive", SqliteType.Integer);
        var userassParameter = command.Parameters.Add("@userass", SqliteType.Integer);
        var locationParameter = command.Parameters.Add("@business_location", SqliteType.Integer);
        var unitOfSaleParameter = command.Parameters.Add("@unitOfSale", SqliteType.Text);

        //command
        command.CommandText =
            @"insert into service (id, serv_name, cost, price, unitOfSale, expdate, barcode, 
                [description], groupname, business_location, isinactive, userass, usagecount, created)  
                values (@id, @serv_name, @cost, @price, @unitOfSale, @expdate, @barcode, 
                @description, @groupname, @business_location, @isinactive, @userass, 0, @created)";

        // Each row keeps the service's server ID, is written with usagecount 0, and gets no
        // lastused value, whatever the service holds.
        foreach (var service in items)
        {
            // Services with a null, empty or whitespace name are skipped and never stored locally.
            if (string.IsNullOrWhiteSpace(service.Name))
                continue;

            idParameter.Value = service.ID;
            createdParameter.Value = service.Created;
            nameParameter.Value = service.Name;
            // DBNull.Value stores SQL NULL for optional fields that are absent.
            descriptionParameter.Value = (object?)service.Description ?? DBNull.Value;
            expiryDateParameter.Value = (object?)service.ExpiryDate ?? DBNull.Value;
            barcodeParameter.Value = (object?)service.Barcode ?? DBNull.Value;
            groupParameter.Value = service.Group;
            unitPriceParameter.Value = service.UnitPrice;
            unitCostParameter.Value = service.UnitCost;
            inactiveParameter.Value = service.IsInactive;
            userassParameter.Value = service.AssociatedUser;
            locationParameter.Value = service.Location.ID;
            unitOfSaleParameter.Value = service.UnitOfSale;

            //Execute
            await command.ExecuteNonQueryAsync();
        }
        await transaction.CommitAsync();
    }

    /// <summary>
    /// Only the status code is checked; All and AllById keep the deleted service until the next
    /// refresh.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        HttpResponseMessage response = await _http.DeleteAsync($"/api/service/{id}");

        //If OK, 
        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    public override async Task<Service?> RetrieveAsync(int id)
    {
        HttpResponseMessage response = await _http.GetAsync($"/api/service/{id}");

        // Returns null for a failed status or a null body; a retrieved service is not added to the
        // caches.
        if (!response.IsSuccessStatusCode)
            return null;

        var dto = await response.Content.ReadFromJsonAsync<ServiceDTO>();

        if (dto != null)
        {
            // Same mapping as RefreshAsync, including the location cache lookup that throws for an
            // unknown location ID.
            var service = new Service(dto.Name, dto.AssociatedUser, BusinessLocationApiRepository.AllById[dto.LocationId],
                dto.UnitPrice, dto.UnitOfSale,
                 dto.Group ?? "")
            {
                Description = dto.Description,
                IsInactive = dto.IsInactive,
                Created = dto.Created,
                Barcode = dto.Barcode,
                ExpiryDate = dto.ExpiryDate,
                UnitCost = dto.UnitCost,
                LastUsed = dto.LastUsed,
                ID = dto.ID,
                UsageIndex = dto.UsageIndex,
                Vatable = dto.Vatable,
                VatRate = dto.VatRate,
            };

            return service;
        }

        return null;
    }

    /// <summary>
    /// Posts a new service and, on success, copies the server-assigned ID and Created back onto the
    /// entity so later UpdateAsync calls target the right record. Building the DTO needs the
    /// associated user in ApplicationUserApiRepository.AllById, or the indexer throws. VatRate is
    /// sent as 0 whenever Vatable is false: VatRate 16 with Vatable false posts 0.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(Service entity)
    {
        //Convert to DTO and save
        var dto = new ServiceDTO()
        {
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            Barcode = entity.Barcode,
            Created = entity.Created,
            Description = entity.Description,
            ExpiryDate = entity.ExpiryDate,
            UnitCost = entity.UnitCost,
            Group = entity.Group,
            ID = entity.ID,
            IsInactive = entity.IsInactive,
            UsageIndex = entity.UsageIndex,
            LastUsed = entity.LastUsed,
            LocationId = entity.Location.ID,
            Name = entity.Name,
            QuantityOnHand = entity.QuantityOnHand,
            UnitOfSale = entity.UnitOfSale,
            UnitPrice = entity.UnitPrice,
            VatRate = entity.Vatable ? entity.VatRate : 0,
            Vatable = entity.Vatable,
        };

        var response = await _http.PostAsJsonAsync("/api/service", dto);

        //IF OK then de-serialise the content returned to get the new service from Backend.
        //Update the Id to match that assigned in the database.
        if (response.IsSuccessStatusCode)
        {
            // A success status whose body deserializes to null still returns Failure and leaves
            // the entity unchanged.
            var savedService = await response.Content.ReadFromJsonAsync<ServiceDTO>();
            if (savedService != null)
            {
                //update the ID and creation for new service
                entity.ID = savedService.ID;
                entity.Created = savedService.Created;
                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Sends the full DTO by PUT to the entity's current ID; unlike SaveAsync the response body
    /// isn't read, so the entity isn't changed. The same user cache requirement and VAT zeroing
    /// apply.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(Service entity)
    {
        //Convert to DTO and save
        var dto = new ServiceDTO()
        {
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            Barcode = entity.Barcode,
            Created = entity.Created,
            Description = entity.Description,
            ExpiryDate = entity.ExpiryDate,
            UnitCost = entity.UnitCost,
            Group = entity.Group,
            ID = entity.ID,
            IsInactive = entity.IsInactive,
            UsageIndex = entity.UsageIndex,
            LastUsed = entity.LastUsed,
            LocationId = entity.Location.ID,
            Name = entity.Name,
            QuantityOnHand = entity.QuantityOnHand,
            UnitOfSale = entity.UnitOfSale,
            UnitPrice = entity.UnitPrice,
            Vatable = entity.Vatable,
            VatRate = entity.Vatable ? entity.VatRate : 0,
        };

        HttpResponseMessage response = await _http.PutAsJsonAsync($"/api/service/{entity.ID}", dto);

        //If OK, 
        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    public async Task ActivateAsync(Service service)
    {
    }

    public async Task InActivateAsync(Service service)
    {
    }
}
