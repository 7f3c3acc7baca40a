// Stand-in for Spire.Barcode (a commercial barcode library that no package registry serves here):
// the settings members that the print helpers of 004_MelveRo set.
namespace Spire.Barcode
{
    /// <summary>
    /// What BarCodeGenerator draws: the symbology, its code-set mode and the text to encode.
    /// </summary>
    public class BarcodeSettings
    {
        public BarCodeType Type { get; set; } = BarCodeType.Code128;

        public Code128SetMode Code128SetMode { get; set; } = Code128SetMode.Auto;

        public string Data { get; set; } = string.Empty;
    }
}
