/*
 * Represents a transfer between two cash accounts: AccountId holds the source and ToAccountId the
 * destination. It is never pending, has no party text, and its status is fixed at construction.
 */
using Fensatix.DTO.Base;

namespace Fensatix.DTO.Transactions.Monetary;

public class CashTransferDto : MonetaryTransactionDto
{
    public override string Party => "";
    public int ToAccountId { get; set; }
    public override string TypeName => TypeInfo.ShortName;
    public override bool IsPending => false;
    /// <summary>
    /// Get-only with an initializer, so only a constructor can set it; the parameterless
    /// constructor leaves it empty.
    /// </summary>
    public override string TransactionStatus { get; } = "";

    public CashTransferDto()
    {
        TypeInfo = new("Cash Transfer", "Transfer", "TRF");
        TransactionDate = DateTime.Now;
    }
    /// <summary>
    /// Amount defaults to zero and status to "Original"; TransactionDate includes the current time
    /// of day.
    /// </summary>
    public CashTransferDto(int createdBy, int fromAccountId, int toAccountId, int location, int sessionId, decimal amount = 0,
                                    string transactionStatus="Original")
    {
        TypeInfo = new("Cash Transfer", "Transfer", "TRF");
        TransactionDate = DateTime.Now;
        AccountId = fromAccountId;
        ToAccountId = toAccountId;
        AssociatedUser = createdBy;
        LocationId = location;
        TotalAmount = amount;
        SessionId = sessionId;
        TransactionStatus = transactionStatus;

    }       
}
