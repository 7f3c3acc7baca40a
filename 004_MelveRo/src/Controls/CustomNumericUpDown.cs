using System.Windows.Forms;

namespace MelveRo.Controls
{
    /// <summary>
    /// NumericUpDown for stock quantities and ratios: two decimal places and room for a million,
    /// where the plain control stops at 100 whole units.
    /// </summary>
    public class CustomNumericUpDown : NumericUpDown
    {
        public CustomNumericUpDown()
        {
            DecimalPlaces = 2;
            Maximum = 1000000;
        }
    }
}
