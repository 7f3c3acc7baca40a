using Fensatix.Core.DTO.Base;

namespace Fensatix.Core.DTO.Transactions
{
    /// <summary>
    /// The share of an item's price that a co-payer covers.
    /// </summary>
    public class CopaymentDto : ICopayment
    {
        public IBusinessObject? Item { get; set; }
        public decimal PercentageCovered { get; set; }
    }
}
