// Stand-in for Spire.Barcode (a commercial barcode library that no package registry serves here):
// the generator that the print helpers of 004_MelveRo call. The drawing is done by ZXing.Net.
using System.Drawing;
using ZXing;
using ZXing.OneD;

namespace Spire.Barcode
{
    /// <summary>
    /// Draws the barcode that a BarcodeSettings describes.
    /// </summary>
    public class BarCodeGenerator
    {
        private readonly BarcodeSettings settings;

        public BarCodeGenerator(BarcodeSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Draws the bars one pixel per module, 40 pixels high with a 10-module quiet zone each
        /// side, so a caller that scales the image keeps every bar in proportion.
        /// </summary>
        public Image GenerateImage()
        {
            var writer = new BarcodeWriter
            {
                // Code128 is the only BarCodeType there is.
                Format = BarcodeFormat.CODE_128,
                // Leaving ForceCodesetB off lets the encoder choose its code sets: that is Auto.
                Options = new Code128EncodingOptions
                {
                    Height = 40,
                    Margin = 10,
                    PureBarcode = true
                }
            };

            return writer.Write(settings.Data);
        }
    }
}
