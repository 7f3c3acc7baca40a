using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// The share of an item's price that a copayer covers.
    /// </summary>
    public class Copayment : ICopayment
    {
        public IBusinessObject? Item { get; set; }
        public decimal PercentageCovered { get; set; }
    }
}
