namespace Fensatix.Core.DTO.Transactions.Inventory;

/// <summary>
/// Defines the statuses for requisition (and probably maybe invoice) items. At the beginning,
/// order stauses may be set to Default which innitialises the entire requisition system.
/// An order must either be Approved or Declined before reaching the Sent status.
/// </summary>
public enum OrderStatus
{
    /// <summary>
    /// Default starts a requisition; Approved or Declined must come before Sent, then Filled.
    /// </summary>
    Default,
    Declined,
    Approved,
    Sent,
    Filled,
    /// <summary>
    /// An order not yet approved or declined.
    /// </summary>
    Pending = Default
}
