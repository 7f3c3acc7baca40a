/*
 * Represents a payment to a supplier from a cash account, optionally tied to a purchase by ID. It
 * is never pending, shows no party text, and its status is fixed at construction.
 */
using Fensatix.DTO.Base;

namespace Fensatix.DTO.Transactions.Monetary;

public class SupplierPaymentDto : MonetaryTransactionDto
{
    public override string Party => "";
    public int SupplierId { get; set; }
    public int PurchaseId { get; set; }
    /// <summary>
    /// Overriding with an auto-property gives this type its own backing storage for the amount.
    /// </summary>
    public override decimal TotalAmount { get; set; }
    public override string TypeName => TypeInfo.ShortName;
    public override bool IsPending => false;
    public override string TransactionStatus { get; } = "";

    public SupplierPaymentDto()
    {
        TypeInfo = new("Supplier Payment", "Payment", "PAY");
        TransactionDate = DateTime.Now;
    }
    /// <summary>
    /// payeeId is stored as SupplierId; purchaseId and amount default to zero and status to
    /// "Original".
    /// </summary>
    public SupplierPaymentDto(int createdBy, int payeeId, int accountId, int location, int sessionId, int purchaseId = 0,
                                decimal amount = 0, string transactionStatus = "Original")
    {
        TypeInfo = new("Supplier Payment", "Payment", "PAY");
        TransactionDate   = DateTime.Now;
        SupplierId        = payeeId;
        AccountId         = accountId;
        AssociatedUser    = createdBy;
        PurchaseId        = purchaseId;
        SessionId         = sessionId;
        TotalAmount       = amount;
        LocationId        = location;
        TransactionStatus = transactionStatus;

    }
}
