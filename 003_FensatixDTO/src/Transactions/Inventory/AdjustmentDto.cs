/*
 * Represents an inventory adjustment charged to an expense account; its pending flag and status
 * text both derive from the Status value.
 */
using Fensatix.Core.DTO.Transactions.Inventory;
using Fensatix.DTO.Base;

namespace Fensatix.DTO.Transactions.Inventory;
public class AdjustmentDto : InventoryTransactionDto
{
    public RefundStatus Status { get; set; } // Enums
    public string Explanation { get; set; }
    public ExpenseDTO ExpenseAccount { get; set; }

    //Overrides
    public override string Party => ExpenseAccount.Name;
    /// <summary>
    /// Pending only while Status is Pending; Party reads the expense account's name, so
    /// ExpenseAccount must be assigned first, as the parameterless constructor leaves it unset.
    /// </summary>
    public override bool IsPending => Status == RefundStatus.Pending;
    public override string TypeName => TypeInfo.ShortName;
    public override string TransactionStatus => Status.ToString();
    public AdjustmentDto()
    {
        // TypeInfo carries long, short and code names, and TypeName returns the short one.
        TypeInfo = new("Inventory Adjustment", "Adjustment", "ADJ");
        TransactionDate = DateTime.Today;
    }
    public AdjustmentDto(ExpenseDTO expense, int createdBy, int location, int sessionId)
    {
        TypeInfo = new("Inventory Adjustment", "Adjustment", "ADJ");
        ExpenseAccount = expense;
        AssociatedUser = createdBy;
        LocationId  = location;
        SessionId   = sessionId;
        // Created and TransactionDate both get today's date with no time part.
        Created = DateTime.Today;
        TransactionDate = DateTime.Today;
    }
}
