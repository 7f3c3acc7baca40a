using Fensatix.Core.DTO.Base;

namespace Fensatix.DTO.InventoryManagement
{
    /// <summary>
    /// Anything that can be sold. Type holds the full name of the concrete type, so a line item
    /// sent as just a type name and an ID can be looked up again.
    /// </summary>
    public class SaleableDTO : NamedBusinessObject
    {
        public string Type { get; set; } = string.Empty;
    }
}
