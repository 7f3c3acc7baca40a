using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// Lets a list typed by the data layer's BusinessTransaction filter on the location of the
    /// domain transactions it holds.
    /// </summary>
    public static class BusinessTransactionExtensions
    {
        extension(BusinessTransaction transaction)
        {
            /// <summary>
            /// The location of a domain transaction; null for any other transaction.
            /// </summary>
            public IBusinessLocation? Location => (transaction as DomainTransactionBase)?.Location;
        }
    }
}
