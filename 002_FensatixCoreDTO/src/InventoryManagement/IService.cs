namespace Fensatix.Core.DTO.InventoryManagement
{
    /// <summary>
    /// A service offered for sale, such as a consultation or a laboratory investigation. It is
    /// sold like any other saleable item.
    /// </summary>
    public interface IService : ISaleable
    {
    }
}
