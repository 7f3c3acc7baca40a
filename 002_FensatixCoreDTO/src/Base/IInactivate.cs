/*
 * Contract for objects that can be marked inactive or reactivated asynchronously, given a query
 * string.
 */
using System.Threading.Tasks;

namespace Fensatix.Core.DTO.Base
{
    public interface IInactivate
    {
        bool IsInactive { get; set; }
        Task ActivateAsync(string queryString);
        Task InActivateAsync(string queryString);
    }
}
