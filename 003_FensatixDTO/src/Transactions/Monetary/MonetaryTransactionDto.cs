using Fensatix.Core.DTO.Base;

namespace Fensatix.DTO.Transactions.Monetary;

/// <summary>
/// Base for transactions that move money through a cash account.
/// </summary>
public abstract class MonetaryTransactionDto : BusinessTransaction
{
    /// <summary>
    /// The cash account the money is paid from or into.
    /// </summary>
    public int AccountId { get; set; }

    public string Explanation { get; set; } = string.Empty;
}
