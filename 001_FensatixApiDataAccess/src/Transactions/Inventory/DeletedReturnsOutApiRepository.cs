using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted supplier returns. Both restore and delete return Failure for
    /// every input, including null.
    /// </summary>
    public class DeletedReturnsOutApiRepository
    {
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            return FensatixResponse.Failure;
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedReturnsOut returnsOut)
        {
            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Each call returns a new empty list, so callers never receive null or a list shared
        /// between calls.
        /// </summary>
        public static async Task<List<DeletedReturnsOut>> GetAllAsync()
        {
            return [];
        }
    }
}
