/*
 * Shows one cart line as a clickable panel built on Button, binding its labels and boxes to a
 * CartItem so edits to quantity, discount and price flow both ways. The constructor sets up the
 * bindings, then drops the description, shelf and group rows that have nothing to show, taking 20
 * off the height for each. A change in the quantity box moves the item's QuantityOnHand by the
 * same step before the binding stores the new quantity, so stock and cart move together. Any
 * CartItem property change repaints the line total, and the small remove button detaches the view
 * from its parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.Core;

namespace MelveRo.Controls
{
	public class PurchaseItemView : Button
	{
		#region Fields
		private IContainer components;
		internal Label ShelfLabel;
		internal Label GroupLabel;
		internal Button RemoveButton;
		internal NumericUpDown DiscountNumericUpDown;
		internal Label LineTotalLabel;
		internal TextBox PriceLabel;
		internal ComboBox DiscountComboBox;
		internal NumericUpDown QuantityNumericUpDown;
		internal Label NameLabel;
		internal Label DescriptionLabel;
		#endregion

		#region Properties
		/// <summary>
		/// The bindings capture this object in the constructor, so assigning a different CartItem
		/// later leaves every binding and the PropertyChanged handler on the first one.
		/// </summary>
		public CartItem CartItem { get; set; }
		/// <summary>
		/// Read on each quantity change; while it is false, a larger quantity adds to stock.
		/// </summary>
		public bool DecrementQuantity { get; set; }
		#endregion
        #region Constructors
		public PurchaseItemView(CartItem cartItem)
		{

			InitializeComponent();
			CartItem = cartItem;
			// Hooked before the Quantity binding, so the handler still sees the old quantity when
			// the box changes; after it, the binding would already have written the new one.
			QuantityNumericUpDown.ValueChanged += QuantityNumericUpDown_ValueChanged;
			NameLabel.DataBindings.Add(new Binding("Text", CartItem.Item, "Name") { DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged, ControlUpdateMode = ControlUpdateMode.OnPropertyChanged });
			DiscountComboBox.DataBindings.Add("Text", CartItem, "DiscountType");
			// With formatting on, a null discount shows as 0, and values display with two
			// decimals.
			DiscountNumericUpDown.DataBindings.Add("Value", CartItem, "DiscountAmount", true, DataSourceUpdateMode.OnPropertyChanged, 0, "N2");
			QuantityNumericUpDown.DataBindings.Add(new Binding("Value", CartItem, "Quantity", true, DataSourceUpdateMode.OnPropertyChanged) { ControlUpdateMode = ControlUpdateMode.OnPropertyChanged });
			LineTotalLabel.DataBindings.Add("Text", CartItem, "TotalCost", true,                     DataSourceUpdateMode.OnPropertyChanged, 0, "N2");
			DiscountComboBox.SelectedText = "Amount";
			PriceLabel.DataBindings.Add("Text", CartItem, "UnitCost");
			DescriptionLabel.Text = CartItem.Item.Description == null ? string.Empty : CartItem.Item.Description;
			GroupLabel.Text = CartItem.Item.Group == null ? string.Empty : CartItem.Item.Group;

			NameLabel.MouseClick += CartItemView_MouseClick;
			LineTotalLabel.MouseClick += CartItemView_MouseClick;
			PriceLabel.MouseClick += CartItemView_MouseClick;
			DescriptionLabel.MouseClick += CartItemView_MouseClick;
			GroupLabel.MouseClick += CartItemView_MouseClick;
			// Under Mono the bound line total does not follow the line's changes; this handler does.
			CartItem.PropertyChanged += CartItem_PropertyChanged;

			if (cartItem.Item is Inventory inventory)
			{
				ShelfLabel.Text = inventory.Shelf == null ? string.Empty : inventory.Shelf;
			}

			if (string.IsNullOrWhiteSpace(cartItem.Item.Description))
			{
				Controls.Remove(DescriptionLabel);
				// Each removed row takes 20 pixels off, so an Inventory item with no description,
				// shelf or group ends at 110 - 60 = 50.
				Height -= 20;
			}
			if (cartItem.Item is Inventory item)
			{
				if (string.IsNullOrWhiteSpace(item.Shelf) || (item.Shelf == "Unshelved"))
				{
					Controls.Remove(ShelfLabel);
					Height -= 20;
				}
			}
			if (string.IsNullOrWhiteSpace(cartItem.Item.Group) || cartItem.Item.Group == "Ungrouped")
			{
				Controls.Remove(GroupLabel);
				Height -= 20;
			}

			// Puts the quantity box on top of the z-order so no overlapping sibling hides it.
			QuantityNumericUpDown.BringToFront();
			if(!FensatixSettings.Default.EnableDiscount)
			{
				// From 581 wide this leaves 431, and children anchored Right move left with the
				// edge.
				Width -= 150;
			}
			GroupLabel.Visible = false;
        }

		#endregion

		#region Events
		private void QuantityNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// The cast drops any fraction. Going from 3 to 5 adds 2 to QuantityOnHand, going from
			// 5 to 3 takes 2 away, and an equal value changes nothing. DecrementQuantity turns this
			// round for rows that take stock out.
			decimal difference = Math.Abs((int)QuantityNumericUpDown.Value - CartItem.Quantity);
			// With DecrementQuantity set, going from 3 to 5 makes difference -2, and the first
			// branch adds -2, so stock falls by 2.
			if (DecrementQuantity) difference = -difference;
			if(QuantityNumericUpDown.Value > CartItem.Quantity)
			{
				CartItem.Item.QuantityOnHand += difference;
			}
			else if(QuantityNumericUpDown.Value < CartItem.Quantity)
			{
				CartItem.Item.QuantityOnHand -= difference;
			}
		}
		private void CartItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Reads LineTotal, not the bound TotalCost, and formats it with two decimals, so
			// 1234.5 becomes 1,234.50 under an English culture.
			LineTotalLabel.Text = CartItem.LineTotal.ToString("N2");
		}
		private void Button1_Click(object sender, EventArgs e)
		{
			// Detaches only this view from whatever control holds it; the CartItem itself is left
			// as it is.
			this.Parent?.Controls.Remove(this);
		}
		private void CartItemView_MouseClick(object sender, MouseEventArgs e)
		{
		}
		#endregion

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and places every child control. BeginInit and EndInit bracket the numeric boxes
		/// while their 1,000,000 maximum is set, and layout stays suspended until all children are
		/// added.
		/// </summary>
		private void InitializeComponent()
		{
			this.ShelfLabel = new Label();
			this.GroupLabel = new Label();
			this.RemoveButton = new Button();
			this.DiscountNumericUpDown = new NumericUpDown();
			this.LineTotalLabel = new Label();
			this.PriceLabel = new TextBox();
			this.DiscountComboBox = new ComboBox();
			this.QuantityNumericUpDown = new NumericUpDown();
			this.NameLabel = new Label();
			this.DescriptionLabel = new Label();
			((ISupportInitialize)this.DiscountNumericUpDown).BeginInit();
			((ISupportInitialize)this.QuantityNumericUpDown).BeginInit();
			this.SuspendLayout();
			// 
			// ShelfLabel
			// 
			this.ShelfLabel.AutoSize = true;
			this.ShelfLabel.BackColor = Color.Transparent;
			this.ShelfLabel.Font = new Font("Segoe UI", 8F, FontStyle.Regular, GraphicsUnit.Point);
			this.ShelfLabel.Location = new Point(6, 45);
			this.ShelfLabel.Name = "Label7";
			this.ShelfLabel.Size = new Size(18, 13);
			this.ShelfLabel.TabIndex = 11;
			// 
			// GroupLabel
			// 
			this.GroupLabel.AutoSize = true;
			this.GroupLabel.BackColor = Color.Transparent;
			this.GroupLabel.Font = new Font("Segoe UI", 8F, FontStyle.Regular, GraphicsUnit.Point);
			this.GroupLabel.Location = new Point(6, 57);
			this.GroupLabel.Name = "Label6";
			this.GroupLabel.Size = new Size(84, 13);
			this.GroupLabel.TabIndex = 10;
			// 
			// RemoveButton
			// 
			this.RemoveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.RemoveButton.Image = MelveRo.Properties.Resources.Cancel_16x;
			this.RemoveButton.Location = new Point(563, 92);
			this.RemoveButton.Name = "Button1";
			this.RemoveButton.Size = new Size(15, 15);
			this.RemoveButton.TabIndex = 7;
			this.RemoveButton.UseVisualStyleBackColor = true;
			this.RemoveButton.Click += new EventHandler(this.Button1_Click);
			// 
			// DiscountNumericUpDown
			// 
			this.DiscountNumericUpDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.DiscountNumericUpDown.BackColor = SystemColors.Control;
			this.DiscountNumericUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.DiscountNumericUpDown.Location = new Point(412, 87);
			this.DiscountNumericUpDown.Name = "DiscountNumericUpDown";
			this.DiscountNumericUpDown.Size = new Size(75, 20);
			this.DiscountNumericUpDown.TabIndex = 6;
			// 
			// LineTotalLabel
			// 
			this.LineTotalLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.LineTotalLabel.BackColor = Color.Transparent;
			this.LineTotalLabel.Font = new Font("Franklin Gothic Heavy", 9F, FontStyle.Italic, GraphicsUnit.Point);
			this.LineTotalLabel.Location = new Point(474, 5);
			this.LineTotalLabel.ForeColor = Color.DarkRed;
			this.LineTotalLabel.Name = "LineTotalLabel";
			this.LineTotalLabel.Size = new Size(104, 40);
			this.LineTotalLabel.TabIndex = 5;
			this.LineTotalLabel.TextAlign = ContentAlignment.TopRight;
			// 
			// PriceLabel
			// 
			this.PriceLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.PriceLabel.AutoSize = true;
			this.PriceLabel.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point);
			this.PriceLabel.Location = new Point(6, 87);
			this.PriceLabel.Name = "PriceLabel";
			this.PriceLabel.Size = new Size(64, 13);
			this.PriceLabel.TabIndex = 4;
			// 
			// DiscountComboBox
			// 
			this.DiscountComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.DiscountComboBox.BackColor = SystemColors.Control;
			this.DiscountComboBox.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Italic, GraphicsUnit.Point);
			this.DiscountComboBox.Location = new Point(334, 87);
			this.DiscountComboBox.FormattingEnabled = true;
			this.DiscountComboBox.Items.AddRange(new object[] { "Amount", "Percent" });
			this.DiscountComboBox.Name = "DiscountComboBox";
			this.DiscountComboBox.Size = new Size(75, 20);
			this.DiscountComboBox.TabIndex = 3;
			// 
			// QuantityNumericUpDown
			// 
			this.QuantityNumericUpDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.QuantityNumericUpDown.BackColor = SystemColors.Control;
			this.QuantityNumericUpDown.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.QuantityNumericUpDown.Name = "QuantityNumericUpDown";
			this.QuantityNumericUpDown.Location = new Point(492, 87);
			this.QuantityNumericUpDown.Size = new Size(70, 20);
			this.QuantityNumericUpDown.TabIndex = 1;
			// 
			// NameLabel
			// 
			this.NameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.NameLabel.AutoSize = true;
			this.NameLabel.BackColor = Color.Transparent;
			this.NameLabel.Font = new Font("Franklin Gothic Heavy", 10F, FontStyle.Italic, GraphicsUnit.Point);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new Size(102, 18);
			this.NameLabel.Location = new Point(6, 5);
			this.NameLabel.TabIndex = 0;
			// 
			// DescriptionLabel
			// 
			this.DescriptionLabel.AutoSize = true;
			this.DescriptionLabel.BackColor = Color.Transparent;
			this.DescriptionLabel.Font = new Font("Segoe UI", 8F, FontStyle.Regular, GraphicsUnit.Point);
			this.DescriptionLabel.Location = new Point(6, 27);
			this.DescriptionLabel.Name = "DescriptionLabel";
			this.DescriptionLabel.Size = new Size(84, 13);
			this.DescriptionLabel.TabIndex = 8;
			// 
			// PurchaseItemView
			// 
			this.Controls.Add(this.ShelfLabel);
			this.Controls.Add(this.GroupLabel);
			this.Controls.Add(this.RemoveButton);
			this.Controls.Add(this.DiscountNumericUpDown);
			this.Controls.Add(this.LineTotalLabel);
			this.Controls.Add(this.PriceLabel);
			this.Controls.Add(this.DiscountComboBox);
			this.Controls.Add(this.QuantityNumericUpDown);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.DescriptionLabel);
			this.BackColor = Color.CornflowerBlue;
			this.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point);
			this.Size = new Size(581, 110);
			this.MouseClick += new MouseEventHandler(this.CartItemView_MouseClick);
			((ISupportInitialize)this.DiscountNumericUpDown).EndInit();
			((ISupportInitialize)this.QuantityNumericUpDown).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
