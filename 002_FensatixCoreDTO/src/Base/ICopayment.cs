/*
 * Pairs a business object with the percentage of it that is covered.
 */
namespace Fensatix.Core.DTO.Base
{
    public interface ICopayment
    {
        IBusinessObject? Item { get; set; } 
        decimal PercentageCovered { get; set; }
    }
}
