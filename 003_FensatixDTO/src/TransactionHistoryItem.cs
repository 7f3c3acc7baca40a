/*
 * Describes one row of a transaction history listing: date, identifiers, type name, amount,
 * running balance, location, user and party.
 */
namespace Fensatix.DTO;

public class TransactionHistoryItem
{
    public int SNo { get; set; }
    public DateTime TransactionDate { get; set; }
    public int ID { get; set; }
    public int SessionId { get; set; }
    public string TypeName { get; set; } = "";
    /// <summary>
    /// Virtual, so a subclass can override how the amount is stored or computed.
    /// </summary>
    public virtual decimal TotalAmount { get; set; }
    public decimal RunningBalance { get; set; }
    public DateTime Created { get; set; } = DateTime.Now;
    public string LocationName { get; set; } = "";
    public string AssociatedUserName { get; set; } = "";
    public string Party { get; set; } = "";
}
