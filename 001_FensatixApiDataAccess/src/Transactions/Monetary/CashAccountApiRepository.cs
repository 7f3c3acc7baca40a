using System.Net.Http.Json;
using System.ComponentModel;
using Microsoft.Data.Sqlite;
using System.Data;
using Fensatix.Core;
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

    public Task<DataTable> GetHistory(int acctid, DateTime fromDate, DateTime toDate, int pageNumber, int pageSize, IProgress<int>? progress = null)
    {
        var table = new DataTable();

        return Task.FromResult(table);
    }

}
