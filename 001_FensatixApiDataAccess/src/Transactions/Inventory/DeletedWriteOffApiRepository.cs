using System.Net.Http.Json;
using System.Text.Json;
using Fensatix.Core;
using Fensatix.Core.MyBin;

namespace Fensatix.ApiDataAccess.Transactions.Inventory
{
    /// <summary>
    /// Recycle-bin access for deleted write-offs. Restore and delete both return Failure, whatever
    /// id or record is passed.
    /// </summary>
    public class DeletedWriteOffApiRepository
    {
        public static async Task<FensatixResponse> RestoreAsync(int id)
        {
            return FensatixResponse.Failure;
        }
        public static async Task<FensatixResponse> DeleteAsync(DeletedWriteOff sale)
        {
            return FensatixResponse.Failure;
        }

        /// <summary>
        /// Each call returns a new empty list, so callers can enumerate the result without a null
        /// check.
        /// </summary>
        public static async Task<List<DeletedWriteOff>> GetAllAsync()
        {
            return [];
        }
    }
}
