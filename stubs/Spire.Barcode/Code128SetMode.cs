// Stand-in for Spire.Barcode (a commercial barcode library that no package registry serves here):
// the Code 128 code-set choice that the print helpers of 004_MelveRo set.
namespace Spire.Barcode
{
    /// <summary>
    /// How the Code 128 encoder picks its code sets (A, B, C).
    /// </summary>
    public enum Code128SetMode
    {
        /// <summary>
        /// The encoder switches code sets as the data needs, e.g. set C for runs of digits.
        /// </summary>
        Auto,

        /// <summary>
        /// The same mode under the upper-case spelling that PrintInventoryModel uses.
        /// </summary>
        AUTO = Auto
    }
}
