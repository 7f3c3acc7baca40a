using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Transactions.Inventory;

public class RecurringSaleApiRepository : ApiRepository<RecurringSale>
{
    public RecurringSaleApiRepository( HttpClient client )
        : base( client )
    {
    }

    /// <summary>
    /// Completes at once with a new empty list each call; nothing is sent through the client.
    /// </summary>
    public Task<List<RecurringSale>> GetActiveAsync()
    {
        return Task.FromResult(new List<RecurringSale>());
    }

    /// <summary>
    /// Always reports failure; the sale is never read and no request is made.
    /// </summary>
    public Task<FensatixResponse> RaiseNew( ISale sale )
    {
        return Task.FromResult(FensatixResponse.Failure);
    }
}
