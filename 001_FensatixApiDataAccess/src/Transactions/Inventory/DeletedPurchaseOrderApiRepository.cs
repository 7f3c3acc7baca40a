using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted purchase orders. Restore returns Failure for any id, whether
    /// zero, negative or duplicate.
    /// </summary>
    public class DeletedPurchaseOrderApiRepository
    {
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            return FensatixResponse.Failure;
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedPurchaseOrder returnsOut)
        {
            return FensatixResponse.Failure;
        }

        /// <summary>
        /// A fresh empty list comes back on each call, so changes to one result never show up in
        /// another.
        /// </summary>
        public static async Task<List<DeletedPurchaseOrder>> GetAllAsync()
        {
            return [];
        }
    }
}
