/*
 * Keeps an in-memory list of suppliers filled from the web service and mirrors it into a local
 * SQLite file. RefreshAsync fetches all suppliers, replaces the shared All and AllById
 * collections, and hands the same list to SaveAllLocalAsync, which rewrites the local supplier
 * table. Retrieve, save, update and delete each make one request for one supplier and give null or
 * Failure when the request does not succeed; none of them changes the shared collections. Default
 * reads those collections, so it depends on an earlier refresh.
 */
using System.Net.Http.Json;
using System.ComponentModel;
using Microsoft.Data.Sqlite;
using System;
using Fensatix.Core;
using Fensatix.DTO.Transactions;
using Fensatix.ApiDataAccess.Base;

namespace Fensatix.ApiDataAccess.Transactions;

public class SupplierApiRepository : ApiRepository<Supplier>
{
    /// <summary>
    /// The ID the Default property looks for; when no cached supplier has it, Default falls back to
    /// the first supplier in All.
    /// </summary>
    static int defaultSupplierID;
    public SupplierApiRepository(HttpClient client) : base(client) { }

    /// <summary>
    /// Static, so shared by every instance: the BindingList can be bound to a display and the
    /// dictionary gives lookups by ID, and RefreshAsync fills both from the same suppliers.
    /// </summary>
    static readonly BindingList<Supplier> all = [];
    static readonly Dictionary<int, Supplier> allById = [];



    public static ISupplier Default
    {
        get
        {
            allById.TryGetValue(defaultSupplierID, out Supplier? supp);
            if (supp != null)
                return allById[defaultSupplierID];

            // With All empty, as before any successful refresh, First throws
            // InvalidOperationException.
            return all.First();
        }
    }

    public static BindingList<Supplier> All => all;
    public static Dictionary<int, Supplier> AllById => allById;

    /// <summary>
    /// Any non-success status gives Failure; either way the supplier stays in All and AllById until
    /// the next refresh.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var r = await _http.DeleteAsync($"/api/supplier/{id}");
        if (r.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Null comes back for a failed request and for a success whose body reads as null; otherwise a
    /// new Supplier object is built from the DTO rather than taken from the cache.
    /// </summary>
    public override async Task<Supplier?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/supplier/{id}");

        if (!response.IsSuccessStatusCode)
            return null;

        var s = await response.Content.ReadFromJsonAsync<SupplierDTO>();

        if (s is not null)
            return new Supplier(s.FirstName!, s.AssociatedUser,
                s.OtherNames)
            {
                Email = s.Email,
                Address = s.Address,
                Phone = s.Phone,
                Country = s.Country,
                City = s.City,
                OpeningBalance = s.OpeningBalance,
                IsInactive = s.IsInactive,
                Created = s.Created,
                ID = s.ID,
                CurrentBalance = s.CurrentBalance,
            };

        return null;

    }

    public override async Task<FensatixResponse> SaveAsync(Supplier entity)
    {

        // The name lookup needs the associated user already cached by ID in
        // ApplicationUserApiRepository, or building the DTO fails before any request is made.
        var dto = new SupplierDTO
        {
            FirstName = entity.FirstName,
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            OtherNames = entity.OtherNames,
            Address = entity.Address,
            Phone = entity.Phone,
            Country = entity.Country,
            City = entity.City,
            OpeningBalance = entity.OpeningBalance,
            IsInactive = entity.IsInactive,
            Created = entity.Created,
            ID = entity.ID,
            CurrentBalance = entity.CurrentBalance,
            AccountNumber = entity.AccountNumber,
            Email = entity.Email,
            Name = entity.Name
        };

        var response = await _http.PostAsJsonAsync("/api/supplier", dto);
        if (response.IsSuccessStatusCode)
        {
            var saved = await response.Content
                .ReadFromJsonAsync<SupplierDTO>();
            // A success with an empty body still gives Failure and the entity keeps its old ID;
            // otherwise the server's ID and creation time are copied onto it.
            if (saved is not null)
            {
                entity.ID = saved.ID;
                entity.Created = saved.Created;
                return FensatixResponse.Success;
            }
        }
        return FensatixResponse.Failure;
    }

    /// <summary>
    /// The PUT addresses the supplier by its current ID, so it must have been saved first; the
    /// cached copies in All and AllById are not updated.
    /// </summary>
    public override async Task<FensatixResponse> UpdateAsync(Supplier entity)
    {
        var dto = new SupplierDTO
        {
            FirstName = entity.FirstName,
            AssociatedUser = entity.AssociatedUser,
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            OtherNames = entity.OtherNames,
            Address = entity.Address,
            Phone = entity.Phone,
            Country = entity.Country,
            City = entity.City,
            OpeningBalance = entity.OpeningBalance,
            IsInactive = entity.IsInactive,
            Created = entity.Created,
            ID = entity.ID,
            CurrentBalance = entity.CurrentBalance,
            AccountNumber = entity.AccountNumber,
            Email = entity.Email,
            Name = entity.Name
        };

        var response = await _http
                .PutAsJsonAsync($"/api/supplier/{entity.ID}", dto);

        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    public async Task<IEnumerable<Supplier>> RefreshAsync()
    {


        var supps = await _http.GetAsync("/api/supplier");
        // A failed request returns an empty list and leaves All, AllById and the local table as
        // they were.
        if (!supps.IsSuccessStatusCode) return Array.Empty<Supplier>();


        var list = await supps.Content
        .ReadFromJsonAsync<List<SupplierDTO>>() ?? new List<SupplierDTO>();

        var output = new List<Supplier>();
        foreach (var s in list)
        {
            output.Add(new Supplier(s.FirstName!, s.AssociatedUser, s.OtherNames)
            {
                Email = s.Email,
                Address = s.Address,
                Phone = s.Phone,
                Country = s.Country,
                City = s.City,
                OpeningBalance = s.OpeningBalance,
                IsInactive = s.IsInactive,
                Created = s.Created,
                ID = s.ID,
                CurrentBalance = s.CurrentBalance,
            });
        }

        // The collections are cleared and refilled rather than replaced, so anything holding these
        // same instances sees the new contents; a repeated ID keeps only the last supplier in
        // AllById but both in All.
        All.Clear();
        AllById.Clear();

        foreach (var cus in output)
        {
            All.Add(cus);
            AllById[cus.ID] = cus;
        }

        // SaveAllLocalAsync is called without await, so this method can return while the local
        // write is still running, and an exception from it does not reach the caller.
        SaveAllLocalAsync(output);
        return output;
    }

    public static async Task SaveAllLocalAsync(IEnumerable<Supplier> items)
    {

        // The database file lives in a folder under the user's application data directory, and the
        // connection string is built from that path.
        var path = "Data Source=" + Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Galrirex Worxpace", "fensatix_local.db");

        using var newcon = new SqliteConnection(path);
        using var command = newcon.CreateCommand();
        await newcon.OpenAsync();

        // Creates the table on first use; rows already there survive until the delete below.
        command.CommandText = @"CREATE TABLE IF NOT EXISTS supplier (
                        id             INTEGER PRIMARY KEY,
                        created,
                        userass                NOT NULL,
                        suppname               UNIQUE
                                               NOT NULL,
                        othernames,
                        suppcountry,
                        suppcity,
                        suppaddress,
                        phonenum,
                        email,
                        isinactive             DEFAULT 0,
                        openingbalance,
                        currentbalance,
                        isdefault              DEFAULT 0
                    );";

        await command.ExecuteNonQueryAsync();


        // Wrapping the delete and the inserts in one transaction lets them commit together. If an
        // insert fails, the table keeps its old rows.
        var transaction = newcon.BeginTransaction();
        command.Transaction = transaction;

        command.CommandText = "delete from supplier";
        await command.ExecuteNonQueryAsync();

        // The parameters are added once and only their values change per supplier, so one command
        // serves every insert.
        var idParameter = command.Parameters.Add("@id", SqliteType.Integer);
        var firstNameParameter = command.Parameters.Add("@par1", SqliteType.Text);
        var addressParameter = command.Parameters.Add("@par2", SqliteType.Text);
        var cityParameter = command.Parameters.Add("@par3", SqliteType.Text);
        var countryParameter = command.Parameters.Add("@par4", SqliteType.Text);
        var phoneParameter = command.Parameters.Add("@par5", SqliteType.Text);
        var emailParameter = command.Parameters.Add("@par6", SqliteType.Text);
        var inactiveParameter = command.Parameters.Add("@par7", SqliteType.Integer);
        var createdParameter = command.Parameters.Add("@par8", SqliteType.Text);
        var userassParameter = command.Parameters.Add("@par9", SqliteType.Integer);
        var otherNamesParameter = command.Parameters.Add("@parx", SqliteType.Text);

        // The opening balance, current balance and default flag columns are not written by this
        // insert, so opening and current balance stay null and isdefault takes its default of 0.
        command.CommandText = @"insert into supplier (id, suppname, suppaddress, suppcity, suppcountry, phonenum, email, 
                                    isinactive, created, userass, othernames) values 
                                        (@id, @par1, @par2, @par3, @par4, @par5, @par6, @par7, @par8, @par9, @parx)";

        foreach (var supplier in items)
        {
            // An item with a blank Name is skipped, and the rest are still saved.
            if (string.IsNullOrWhiteSpace(supplier.Name))
                continue;

            idParameter.Value = supplier.ID;
            createdParameter.Value = supplier.Created;
            // The suppname column is UNIQUE NOT NULL and takes FirstName, and id is the primary
            // key, so two suppliers sharing a first name or an ID make an insert throw before the
            // commit is reached.
            firstNameParameter.Value = supplier.FirstName;
            addressParameter.Value = (object?)supplier.Address ?? DBNull.Value;
            cityParameter.Value = (object?)supplier.City ?? DBNull.Value;
            countryParameter.Value = (object?)supplier.Country ?? DBNull.Value;
            phoneParameter.Value = (object?)supplier.Phone ?? DBNull.Value;
            emailParameter.Value = (object?)supplier.Email ?? DBNull.Value;
            // The bool IsInactive goes into an INTEGER parameter and is stored as 1 or 0, matching
            // the column's default of 0.
            inactiveParameter.Value = supplier.IsInactive;
            userassParameter.Value = supplier.AssociatedUser;
            otherNamesParameter.Value = (object?)supplier.OtherNames ?? DBNull.Value;

            await command.ExecuteNonQueryAsync();
        }


        // Only at the commit do the delete and all the inserts become visible, together.
        await transaction.CommitAsync();

    }

}
