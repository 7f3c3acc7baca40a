/*
 * Generic CRUD contract keyed by integer id: reads return nullable entities, writes return
 * FensatixResponse.
 */
using Fensatix.Core;

namespace Fensatix.ApiDataAccess.Base
{
  public interface IRepository<T> where T : class
  {
    Task<T?> RetrieveAsync(int id);
    Task<FensatixResponse> SaveAsync(T entity);
    Task<FensatixResponse> UpdateAsync(T entity);
    Task<FensatixResponse> DeleteAsync(int id);
  }
}
