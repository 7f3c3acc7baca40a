/*
 * Represents money received from a customer into a cash account, optionally linked to a sale. It
 * is never pending, shows no party text, and only the full constructor sets its status.
 */
using Fensatix.DTO.Base;

namespace Fensatix.DTO.Transactions.Monetary;

public class ReceiptDto : MonetaryTransactionDto
{
    public override string Party => string.Empty;
    public int CustomerId { get; set; }
    public int AssociatedSaleId { get; set; }
    public override decimal TotalAmount { get; set; }

    public override bool IsPending => false;
    public override string TypeName => TypeInfo.ShortName;
    public override string TransactionStatus { get; } = string.Empty;

    /// <summary>
    /// Leaves TransactionStatus empty.
    /// </summary>
    public ReceiptDto()
    {
        TypeInfo = new("Customer Receipt", "Receipt", "RCP");
        TransactionDate = DateTime.Now;
    }
    /// <summary>
    /// Unlike the payment types, status cannot be passed in and is always "Original"; saleId
    /// defaults to zero when no sale is linked.
    /// </summary>
    public ReceiptDto(int createdBy, int payerId, int accountId, int location, int sessionId, 
                        int saleId = 0, decimal amount = 0)
    {
        TypeInfo = new("Customer Receipt", "Receipt", "RCP");
        AccountId = accountId;
        TransactionDate = DateTime.Now;
        AssociatedUser = createdBy;
        AssociatedSaleId = saleId;
        SessionId = sessionId;
        CustomerId = payerId;
        TotalAmount = amount;
        LocationId = location;
        TransactionStatus = "Original";          
    }
}
