using System.Net.Http.Json;
using Microsoft.Data.Sqlite;
using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Transactions.Monetary;

/// <summary>
/// Meant to hold API operations for activity summaries.
/// </summary>
public class ActivitySummaryApiRepository
{
    public static async Task RestoreTransactionsAsync(ActivitySummary activitySummary)
    {

    }
}
