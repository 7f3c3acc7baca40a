namespace Fensatix.Core.DTO.Base
{
    /// <summary>
    /// Defines usage measurements (UM) for distinct items to be sold or otherwise exchanged at the inventory.
    /// </summary>
    public enum UnitsOfSale
    {
        /// <summary>
        /// Piece or discrete sales unit.
        /// </summary>
        Piece,

        /// <summary>
        /// Tablet or similar sales unit.
        /// </summary>
        Tablet,

        /// <summary>
        /// Capsule or similar sales unit.
        /// </summary>
        Capsule,

        /// <summary>
        /// Millilitre (ml).
        /// </summary>
        Millilitre,

        /// <summary>
        /// Gram. Measures of intravenous infusate and creams
        /// </summary>
        Gram,

        /// <summary>
        /// Dose.
        /// </summary>
        Dose
    }
}
