/*
 * Shows one saleable item as a clickable tile with its name, batch number, price and on-hand
 * quantity, and raises AddToCart when the tile or any of its labels is clicked. In cost mode the
 * price shows unit cost per unit of sale; otherwise it shows the VAT-inclusive price with VAT per
 * unit. The quantity label is bound to the item's QuantityOnHand. The back colour follows the
 * product's availability at the session's location. SetItem refreshes the tile from another
 * instance and measures quantity against the baseline recorded at construction.
 */
namespace MelveRo.Controls;
using Fensatix.Core;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;

public class SmallItemView : Button
{
    private ISaleable item;
    private bool isCostBased;
    /// <summary>
    /// Baseline on-hand quantity, taken at construction or from SetActualQuantity; SetItem compares
    /// against it.
    /// </summary>
    private decimal actualQuantity;
    private System.ComponentModel.IContainer components;
    internal Label ManufacturerLabel;
    internal Label PriceLabel;
    internal Label QuantityRemainingLabel;
    internal Label ConstituentsLabel;
    internal Label ItemNameLabel;
    internal TableLayoutPanel TableLayoutPanel1;

    public ISaleable Item
    {
        get => item;
        set => item = value;
    }

    public bool IsCostBased
    {
        get => isCostBased;
        set
        {
            isCostBased = value;
            if (isCostBased)
            {
                PriceLabel.Text = $"{item.UnitCost:N0}/{item.UnitOfSale}";
            }
            else
            {
                PriceLabel.Text = $"{item.VatInclusiveUnitPrice:N0} ({item.VatPerUnit})";
            }
        }
    }

    public event EventHandler AddToCart;

    public void SetActualQuantity(decimal actualQuantity)
    {
        this.actualQuantity = actualQuantity;
    }

    public void SetItem(ISaleable item)
    {
        ItemNameLabel.Text = item.Name;
        // Only the price field that matches the mode is copied onto the held item: unit cost in
        // cost mode, unit price otherwise.
        if (isCostBased)
        {
            PriceLabel.Text = $"{item.UnitCost:N0}/{item.UnitOfSale}";
            this.Item.UnitCost = item.UnitCost;
        }
        else
        {
            PriceLabel.Text = $"{item.VatInclusiveUnitPrice:N0} ({item.VatPerUnit})";
            this.Item.UnitPrice = item.UnitPrice;
        }

        if (item is Inventory inventory)
        {
            SetAvailabilityIndicator(inventory);
        }

        // The held item moves by the gap to the incoming quantity. With a baseline of 10, an
        // incoming 12 passes 2 to RaiseQuantityOnHand, an incoming 7 passes 3 to
        // CutQuantityOnHand, and an incoming 10 passes 0 to CutQuantityOnHand.
        if (item.QuantityOnHand > actualQuantity)
        {
            decimal difference = item.QuantityOnHand - actualQuantity;
            Item.RaiseQuantityOnHand(difference);
        }
        else
        {
            decimal difference = actualQuantity - item.QuantityOnHand;
            Item.CutQuantityOnHand(difference);

        }
    }
    public SmallItemView(ISaleable saleable, bool isCostBased = false)
    {
        InitializeComponent();

        TableLayoutPanel1.SetColumnSpan(this.PriceLabel, 2);

        this.item = saleable;
        ItemNameLabel.Text = saleable.Name;
        if (isCostBased)
        {
            PriceLabel.Text = $"{item.UnitCost:N0}/{item.UnitOfSale}";
        }
        else
        {
            PriceLabel.Text = $"{item.VatInclusiveUnitPrice:N0} ({item.VatPerUnit})";
        }
        QuantityRemainingLabel.DataBindings.Clear();
        // Formatting is on with "N2", so 3 shows as 3.00, and the label follows each
        // QuantityOnHand change.
        QuantityRemainingLabel.DataBindings.Add("Text", Item, "QuantityOnHand", true, DataSourceUpdateMode.OnPropertyChanged, null, "N2");

        if (saleable is Inventory inventory)
        {
            SetAvailabilityIndicator(inventory);
            ConstituentsLabel.Text = inventory.BatchNo;
        }

        // Clicks on child controls do not reach the button's own Click, so each label and the
        // table forward to the same handler.
        ItemNameLabel.Click += SmallItemView_Click;
        ConstituentsLabel.Click += SmallItemView_Click;
        PriceLabel.Click += SmallItemView_Click;
        QuantityRemainingLabel.Click += SmallItemView_Click;
        ManufacturerLabel.Click += SmallItemView_Click;
        TableLayoutPanel1.Click += SmallItemView_Click;

        this.isCostBased = isCostBased;
        this.actualQuantity = saleable.QuantityOnHand;
    }

    public void SetAvailabilityIndicator(Inventory inventory)
    {
        ProductAvailability productAvailability = inventory.Product.GetAvailabilityAtLocation(
            ActivitySession.CurrentSession.Location.ID);

        // Relies on enum order: Available gives yellow, any value above it gives pale violet red,
        // and anything below it gives the default control colour.
        if (productAvailability == ProductAvailability.Available)
        {
            this.BackColor = Color.Yellow;
        }
        else if (productAvailability > ProductAvailability.Available)
        {
            this.BackColor = Color.PaleVioletRed;
        }
        else
        {
            this.BackColor = SystemColors.Control;
        }
    }

    private void SmallItemView_Click(object? sender, EventArgs e)
    {
        AddToCart?.Invoke(this, EventArgs.Empty);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.ManufacturerLabel = new Label();
        this.PriceLabel = new Label();
        this.QuantityRemainingLabel = new Label();
        this.ConstituentsLabel = new Label();
        this.ItemNameLabel = new Label();
        this.TableLayoutPanel1 = new TableLayoutPanel();
        this.TableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        //
        // TableLayoutPanel1
        //
        this.TableLayoutPanel1.BackColor = Color.Transparent;
        this.TableLayoutPanel1.ColumnCount = 2;
        this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
        this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
        this.TableLayoutPanel1.Dock = DockStyle.Fill;
        this.TableLayoutPanel1.Font = new Font("Microsoft Sans Serif", 8.25F);
        this.TableLayoutPanel1.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
        this.TableLayoutPanel1.Location = new Point(0, 0);
        this.TableLayoutPanel1.Margin = new Padding(4, 3, 4, 3);
        this.TableLayoutPanel1.Padding = new Padding(5);
        this.TableLayoutPanel1.Name = "TableLayoutPanel1";
        this.TableLayoutPanel1.RowCount = 3;
        this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
        this.TableLayoutPanel1.Controls.Add(this.ItemNameLabel, 0, 0);
        this.TableLayoutPanel1.Controls.Add(this.ConstituentsLabel, 0, 1);
        this.TableLayoutPanel1.Controls.Add(this.PriceLabel, 0, 2);
        this.TableLayoutPanel1.Controls.Add(this.QuantityRemainingLabel, 1, 1);
        //
        // ManufacturerLabel
        //
        this.ManufacturerLabel.AutoSize = true;
        this.ManufacturerLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point);
        this.ManufacturerLabel.ForeColor = Color.Maroon;
        this.ManufacturerLabel.Name = "MAnufacturerLabel";
        this.ManufacturerLabel.Size = new Size(70, 13);
        this.ManufacturerLabel.TabIndex = 3;
        this.ManufacturerLabel.Location = new Point(5, 36);
        //
        // PriceLabel
        //
        this.PriceLabel.AutoSize = true;
        this.PriceLabel.ForeColor = Color.Purple;
        this.PriceLabel.Name = "PriceLabel";
        this.PriceLabel.Size = new Size(33, 15);
        this.PriceLabel.TabIndex = 2;
        this.PriceLabel.Location = new Point(5, 50);
        this.PriceLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        //
        // QuantityRemainingLabel
        //
        this.QuantityRemainingLabel.AutoSize = true;
        this.QuantityRemainingLabel.ForeColor = Color.DarkBlue;
        this.QuantityRemainingLabel.Name = "QuantityRemainingLabel";
        this.QuantityRemainingLabel.Size = new Size(33, 15);
        this.QuantityRemainingLabel.TabIndex = 2;
        this.QuantityRemainingLabel.Location = new Point(80, 45);
        this.QuantityRemainingLabel.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold);
        this.QuantityRemainingLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        //
        // ConstituentsLabel
        //
        this.ConstituentsLabel.AutoSize = true;
        this.ConstituentsLabel.ForeColor = Color.Green;
        this.ConstituentsLabel.Name = "ConstituentsLabel";
        this.ConstituentsLabel.Size = new Size(74, 15);
        this.ConstituentsLabel.TabIndex = 1;
        this.ConstituentsLabel.Location = new Point(5, 20);
        //
        // ItemNameLabel
        //
        this.ItemNameLabel.AutoSize = true;
        this.ItemNameLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point);
        this.ItemNameLabel.ForeColor = Color.FromArgb(0, 0, 64);
        this.ItemNameLabel.Name = "ItemNameLabel";
        this.ItemNameLabel.Size = new Size(67, 13);
        this.ItemNameLabel.TabIndex = 0;
        this.ItemNameLabel.Location = new Point(5, 5);
        this.ItemNameLabel.AutoEllipsis = true;
        //
        // SmallItemView
        //
        this.Controls.Add(this.TableLayoutPanel1);
        this.Size = new Size(200, 100);
        this.AutoSize = true;
        this.Click += SmallItemView_Click;
        this.TableLayoutPanel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
