using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// A named shelf that inventory is kept on.
    /// </summary>
    public class ShelfLocation : NamedBusinessObject
    {
    }
}
