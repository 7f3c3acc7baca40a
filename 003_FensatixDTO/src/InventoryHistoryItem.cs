/*
 * Describes one row of an item's stock history: quantity, running balance, transaction label,
 * party and user.
 */
namespace Fensatix.DTO;
public class InventoryHistoryItem
{
    public int SNo { get; set; }
    public int ID { get; set; }
    public decimal Quantity { get; set; }
    public decimal RunningBalance { get; set; }
    public string Transaction { get; set; } = "";
    /// <summary>
    /// Defaults to the local time at construction.
    /// </summary>
    public DateTime Created { get; set; } = DateTime.Now;
    public string Party { get; set; } = "";
    public string AssociatedUserName { get; set; } = "";
}
