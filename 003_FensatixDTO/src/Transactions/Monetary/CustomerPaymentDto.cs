/*
 * Represents a payment made to a customer from a cash account, optionally tied to a returns-in
 * transaction by ID. It is never pending, shows no party text, and its status is fixed at
 * construction.
 */
using Fensatix.DTO.Base;

namespace Fensatix.DTO.Transactions.Monetary;
public class CustomerPaymentDto : MonetaryTransactionDto
{
    public override string Party =>"";
    public int CustomerId { get; set; }
    public int AssociatedReturnsInId { get; set; }
    /// <summary>
    /// Overriding with an auto-property gives this type its own backing storage for the amount.
    /// </summary>
    public override decimal TotalAmount { get; set; }
    public override bool IsPending => false;
    public override string TypeName => TypeInfo.ShortName;
    public override string TransactionStatus { get; } = "";

    public CustomerPaymentDto()
    {
        TypeInfo = new("Customer Payment", "Payment", "PAY");
        TransactionDate = DateTime.Now;
    }
    /// <summary>
    /// payeeId is stored as CustomerId; associatedReturnsInId must be passed explicitly, while
    /// amount defaults to zero and status to "Original".
    /// </summary>
    public CustomerPaymentDto(int createdBy, int payeeId,int accountId,int location,
                              int sessionId, int associatedReturnsInId, decimal amount = 0,
                              string transactionStatus = "Original")
    {
        TypeInfo = new("Customer Payment", "Payment", "PAY");
        TransactionDate   = DateTime.Now;
        CustomerId        = payeeId;
        AccountId         = accountId;
        TransactionDate   = DateTime.Now;
        AssociatedUser    = createdBy;
        AssociatedReturnsInId = associatedReturnsInId;
        SessionId         = sessionId;
        TotalAmount       = amount;
        LocationId        = location;
        TransactionStatus = transactionStatus;
    }
}
