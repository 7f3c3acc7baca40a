using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted sales. Neither RestoreAsync nor DeleteAsync reads its
    /// argument, and both return Failure.
    /// </summary>
    public class DeletedSaleApiRepository
    {
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            return FensatixResponse.Failure;
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedSale returnsOut)
        {
            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Each call builds a new empty list, so one caller's changes are never seen by another.
        /// </summary>
        public static async Task<List<DeletedSale>> GetAllAsync()
        {
            return [];
        }
    }
}
