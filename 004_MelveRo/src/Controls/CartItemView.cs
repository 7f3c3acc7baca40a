using System.Windows.Forms;
using Fensatix.Core;

namespace MelveRo.Controls
{
    /// <summary>
    /// One line of a cart that takes stock out (sale, issue, requisition): the purchase row, priced
    /// at the selling price, whose quantity changes move on-hand the other way, so more on the line
    /// leaves less on hand.
    /// </summary>
    public class CartItemView : PurchaseItemView
    {
        public CartItemView(CartItem cartItem) : base(cartItem)
        {
            DecrementQuantity = true;

            PriceLabel.DataBindings.Clear();
            PriceLabel.DataBindings.Add("Text", CartItem, "UnitPrice");
            LineTotalLabel.DataBindings.Clear();
            LineTotalLabel.DataBindings.Add("Text", CartItem, "LineTotal", true, DataSourceUpdateMode.OnPropertyChanged, 0, "N2");
        }
    }
}
