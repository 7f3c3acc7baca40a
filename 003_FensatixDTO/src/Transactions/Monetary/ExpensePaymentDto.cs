/*
 * Represents paying an expense from a cash account, linking AccountId to ExpenseId. It is never
 * pending, shows no party text, and its status is fixed at construction.
 */
using Fensatix.DTO.Base;

namespace Fensatix.DTO.Transactions.Monetary;

public class ExpensePaymentDto : MonetaryTransactionDto
{
    public override string Party => "";
    public int ExpenseId { get; set; }
    public override string TypeName => TypeInfo.ShortName;
    public override bool IsPending => false;
    public override string TransactionStatus { get; } = "";

    public ExpensePaymentDto()
    {
        TypeInfo = new("Expense Payment", "Payment", "PAY");
        TransactionDate = DateTime.Now;
    }
    /// <summary>
    /// Takes the account ID before the expense ID; amount defaults to zero and status to
    /// "Original".
    /// </summary>
    public ExpensePaymentDto(int createdBy, int accountId,int expenseId,int location,
                              int sessionId, decimal amount = 0 ,
                              string transactionStatus = "Original")
    {
        TypeInfo = new("Expense Payment", "Payment", "PAY");
        TransactionDate = DateTime.Now;
        AccountId = accountId;
        ExpenseId = expenseId;
        AssociatedUser = createdBy;
        LocationId = location;
        TotalAmount = amount;
        SessionId = sessionId;
        TransactionStatus = transactionStatus;
    }
}
