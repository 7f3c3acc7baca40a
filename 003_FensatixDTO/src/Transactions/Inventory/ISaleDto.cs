using System.Collections.Specialized;

namespace Fensatix.DTO.Transactions.Inventory
{
    /// <summary>
    /// A sale, whose total follows its cart lines as they are added or removed.
    /// </summary>
    public interface ISaleDto
    {
        void Cartitems_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e);
    }
}
