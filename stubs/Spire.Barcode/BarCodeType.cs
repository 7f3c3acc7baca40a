// Stand-in for Spire.Barcode (a commercial barcode library that no package registry serves here):
// only the symbology that the print helpers of 004_MelveRo use.
namespace Spire.Barcode
{
    /// <summary>
    /// The barcode symbology to draw.
    /// </summary>
    public enum BarCodeType
    {
        Code128
    }
}
