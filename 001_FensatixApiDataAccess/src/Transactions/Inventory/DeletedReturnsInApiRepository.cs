using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted customer returns. DeleteAsync returns Failure and never reads
    /// the record it is given.
    /// </summary>
    public class DeletedReturnsInApiRepository
    {
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            return FensatixResponse.Failure;
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedReturnsIn returnsOut)
        {
            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Each call returns a new empty list that callers may enumerate or change without
        /// affecting later calls.
        /// </summary>
        public static async Task<List<DeletedReturnsIn>> GetAllAsync()
        {
            return [];
        }
    }
}
