using Microsoft.Data.Sqlite;

namespace Fensatix.ApiDataAccess
{
    /// <summary>
    /// Members that newer frameworks have and .NET Framework 4.8 lacks, for the calls this library
    /// makes. Being in the library's root namespace, they are found from every repository.
    /// </summary>
    internal static class NetFrameworkCompat
    {
        extension(SqliteTransaction transaction)
        {
            /// <summary>
            /// The netstandard2.0 build of Microsoft.Data.Sqlite has no asynchronous commit; SQLite
            /// commits synchronously anyway, so this commits and hands back a finished task.
            /// </summary>
            public Task CommitAsync()
            {
                transaction.Commit();
                return Task.CompletedTask;
            }
        }
    }
}
