namespace Fensatix.Core.DTO.InventoryManagement;

/// <summary>
/// Defines saleable groups. These groups provide searchability
/// of saleable items.
/// </summary>
public interface ISaleableGroup
{
    /// <summary>
    /// The unique identifier for this saleable group.
    /// </summary>
    int ID { get; }

    /// <summary>
    /// Gets the human-readable name of this saleable group.
    /// </summary>
    public string Name { get; }
}
