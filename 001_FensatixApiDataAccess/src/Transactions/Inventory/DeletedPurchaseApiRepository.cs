using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted purchases. Restore and delete return Failure for every
    /// argument, including a null record.
    /// </summary>
    public class DeletedPurchaseApiRepository
    {
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            return FensatixResponse.Failure;
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedPurchase returnsOut)
        {
            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Each call returns a new empty list, so an empty bin and a null result never need
        /// separate handling.
        /// </summary>
        public static async Task<List<DeletedPurchase>> GetAllAsync()
        {
            return [];
        }
    }
}
