using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted inventory transfers. Every member is static and returns a
    /// completed task without awaiting anything.
    /// </summary>
    public class DeletedInventoryTransferApiRepository
    {
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            return FensatixResponse.Failure;
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedInventoryTransfer returnsOut)
        {
            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Each call returns a new empty list, so callers can add to it or enumerate it without a
        /// null check.
        /// </summary>
        public static async Task<List<DeletedInventoryTransfer>> GetAllAsync()
        {
            return [];
        }
    }
}
