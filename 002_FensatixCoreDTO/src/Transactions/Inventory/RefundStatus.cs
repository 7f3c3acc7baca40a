namespace Fensatix.Core.DTO.Transactions.Inventory;

/// <summary>
/// An enumeration containing possible refund statuses for
/// transactions. The values are: AwaitingApproval, Approved,
/// and Completed.
/// </summary>
public enum RefundStatus
{
    /// <summary>
    /// A refund moves from awaiting approval to approved, then completed.
    /// </summary>
    AwaitingApproval,
    Approved,
    Completed,
    Pending = AwaitingApproval,
    /// <summary>
    /// Goods received back, or a refund paid out, close the return.
    /// </summary>
    Received = Completed,
    Processed = Completed
}
