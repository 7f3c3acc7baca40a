using System.Globalization;
using System.Net.Http.Json;
using System.ComponentModel;
using Microsoft.Data.Sqlite;
using System.Data;
using Fensatix.Core;
using Fensatix.DTO;
using Fensatix.DTO.Transactions;
using Fensatix.ApiDataAccess.Base;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

/// <summary>
/// Works like SupplierApiRepository but for cash accounts. It keeps a shared static list and
/// dictionary, but has no local database copy.
/// </summary>
public class CashAccountApiRepository : ApiRepository<CashAccount>
{
    internal static int defaultCashAccountID;

    public CashAccountApiRepository(HttpClient client) : base(client) { }

    static readonly BindingList<CashAccount> all = [];
    static readonly Dictionary<int, CashAccount> allById = [];

    public static BindingList<CashAccount> All => all;
    public static Dictionary<int, CashAccount> AllById => allById;


    /// <summary>
    /// Falls back to the first loaded account when defaultCashAccountID is not found. First()
    /// throws if the list is empty.
    /// </summary>
    public static CashAccount Default
    {
        get
        {
            allById.TryGetValue(defaultCashAccountID, out CashAccount? cac);
            if (cac != null)
                return allById[defaultCashAccountID];

            return all.First();

        }
    }



    /// <summary>
    /// Replaces the shared collections only after a successful fetch. A failed request returns an
    /// empty result and leaves the existing data untouched.
    /// </summary>
    public async Task<IEnumerable<CashAccount>> RefreshAsync()
    {

        var cashes = await _http.GetAsync("/api/cashaccount");

        if (!cashes.IsSuccessStatusCode) return Array.Empty<CashAccount>();

        var list = await cashes.Content
            .ReadFromJsonAsync<List<CashAccountDTO>>() ?? new List<CashAccountDTO>();

        var output = new List<CashAccount>();
        foreach (var c in list)
        {
            output.Add(new CashAccount(c.Name!, c.AssociatedUser,
                c.AccountNumber, c.Description)
            {
                AccountType = c.AccountType,
                OpeningBalance = c.OpeningBalance,
                CurrentBalance = c.CurrentBalance,
                IsInactive = c.IsInactive,
                Created = c.Created,
                ID = c.ID,

            });
        }

        All.Clear();
        AllById.Clear();

        foreach (var cus in output)
        {
            All.Add(cus);
            // A later account with the same ID replaces the earlier one in the dictionary, while
            // both stay in All.
            AllById[cus.ID] = cus;
        }

        return output;
    }

    /// <summary>
    /// One page of the account's money movements dated in the range, newest first: one row each
    /// with the columns "No", "Date", "Type", "ID", "Party", "Amount" (money out is negative),
    /// "Balance" (after the movement), "Location" and "User". A failed request gives an empty
    /// table.
    /// </summary>
    public async Task<DataTable> GetHistory(int acctid, DateTime fromDate, DateTime toDate, int pageNumber, int pageSize, IProgress<int>? progress = null)
    {
        var table = new DataTable();

        progress?.Report(20);
        // The dates are sent in the invariant sortable format, as in the inventory history.
        var response = await _http.GetAsync($"/api/cashaccount/{acctid}/history?fromDate={fromDate.ToString("s", CultureInfo.InvariantCulture)}&toDate={toDate.ToString("s", CultureInfo.InvariantCulture)}&pageNumber={pageNumber}&pageSize={pageSize}");
        progress?.Report(60);
        if (!response.IsSuccessStatusCode)
            return table;

        table.Columns.Add("No", typeof(int));
        table.Columns.Add("Date", typeof(DateTime));
        table.Columns.Add("Type", typeof(string));
        table.Columns.Add("ID", typeof(int));
        table.Columns.Add("Party", typeof(string));
        table.Columns.Add("Amount", typeof(decimal));
        table.Columns.Add("Balance", typeof(decimal));
        table.Columns.Add("Location", typeof(string));
        table.Columns.Add("User", typeof(string));
        foreach (var x in await response.Content.ReadFromJsonAsync<List<TransactionHistoryItem>>() ?? [])
        {
            table.Rows.Add(x.SNo, x.TransactionDate, x.TypeName, x.ID, x.Party, x.TotalAmount, x.RunningBalance, x.LocationName, x.AssociatedUserName);
        }
        // The progress values are percentages done, unlike the increments of the inventory
        // history.
        progress?.Report(100);
        return table;
    }

    /// <summary>
    /// Any non-success status gives Failure. Nothing is removed from All or AllById here, so the
    /// shared lists keep the account until the next refresh.
    /// </summary>
    public override async Task<FensatixResponse> DeleteAsync(int id)
    {
        var response = await _http.DeleteAsync($"/api/cashaccount/{id}");

        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

    /// <summary>
    /// Returns null both for a failed request and for an empty body.
    /// </summary>
    public override async Task<CashAccount?> RetrieveAsync(int id)
    {
        var response = await _http.GetAsync($"/api/cashaccount/{id}");

        if (!response.IsSuccessStatusCode)
            return null;

        var c = await response.Content.ReadFromJsonAsync<CashAccountDTO>();

        if (c is null)
            return null;

        return new CashAccount(c.Name!, c.AssociatedUser,
            c.AccountNumber, c.Description)
        {
            AccountType = c.AccountType,
            OpeningBalance = c.OpeningBalance,
            CurrentBalance = c.CurrentBalance,
            IsInactive = c.IsInactive,
            Created = c.Created,
            ID = c.ID,
        };
    }

    /// <summary>
    /// On success the ID and creation time the server assigned are copied back onto the account.
    /// The associated user must already be cached by ID, otherwise building the DTO throws before
    /// anything is sent.
    /// </summary>
    public override async Task<FensatixResponse> SaveAsync(CashAccount entity)
    {
        var dto = new CashAccountDTO(entity.Name, entity.AssociatedUser, entity.AccountNumber, entity.Description)
        {
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            AccountType = entity.AccountType,
            OpeningBalance = entity.OpeningBalance,
            CurrentBalance = entity.CurrentBalance,
            IsInactive = entity.IsInactive,
            Created = entity.Created,
            ID = entity.ID,
        };

        var response = await _http.PostAsJsonAsync("/api/cashaccount", dto);

        if (response.IsSuccessStatusCode)
        {
            var saved = await response.Content.ReadFromJsonAsync<CashAccountDTO>();

            // A success status with an empty body still counts as a failure, and the account keeps
            // its old ID.
            if (saved is not null)
            {
                entity.ID = saved.ID;
                entity.Created = saved.Created;
                return FensatixResponse.Success;
            }
        }

        return FensatixResponse.Failure;
    }

    public override async Task<FensatixResponse> UpdateAsync(CashAccount entity)
    {
        var dto = new CashAccountDTO(entity.Name, entity.AssociatedUser, entity.AccountNumber, entity.Description)
        {
            AssociatedUserName = ApplicationUserApiRepository.AllById[entity.AssociatedUser].Name,
            AccountType = entity.AccountType,
            OpeningBalance = entity.OpeningBalance,
            CurrentBalance = entity.CurrentBalance,
            IsInactive = entity.IsInactive,
            Created = entity.Created,
            ID = entity.ID,
        };

        // The account is addressed by its current ID, so it must have been saved first.
        var response = await _http.PutAsJsonAsync($"/api/cashaccount/{entity.ID}", dto);

        if (response.IsSuccessStatusCode)
            return FensatixResponse.Success;

        return FensatixResponse.Failure;
    }

}
