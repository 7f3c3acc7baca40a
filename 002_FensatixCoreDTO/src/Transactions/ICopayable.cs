namespace Fensatix.Core.DTO.Transactions;

/// <summary>
/// Defines the properties of a copayable item
/// </summary>
public interface ICopayable
{
    /// <summary>
    /// Gets the unique identifier
    /// </summary>
    public int ID { get; }

    /// <summary>
    /// Gets the name of this item
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// The price used when a copayer covers this item.
    /// </summary>
    decimal UnitPrice { get; }
}
