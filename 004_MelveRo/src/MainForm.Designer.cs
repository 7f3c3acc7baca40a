using System.Drawing;
using System.Windows.Forms;

namespace MelveRo
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            MenuStrip1 = new MenuStrip();
            TillMenuItem = new ToolStripMenuItem();
            SalesMenuItem = new ToolStripMenuItem();
            TransactionsMenuItem = new ToolStripMenuItem();
            StoreMenuItem = new ToolStripMenuItem();
            StockTakingMenuItem = new ToolStripMenuItem();
            AccountsMenuItem = new ToolStripMenuItem();
            CopayersMenuItem = new ToolStripMenuItem();
            InventoryMenuItem = new ToolStripMenuItem();
            NewProductMenuItem = new ToolStripMenuItem();
            NewServiceMenuItem = new ToolStripMenuItem();
            NewProductGroupMenuItem = new ToolStripMenuItem();
            ConvertStockMenuItem = new ToolStripMenuItem();
            ItemHistoryMenuItem = new ToolStripMenuItem();
            EditServiceMenuItem = new ToolStripMenuItem();
            EditProductGroupMenuItem = new ToolStripMenuItem();
            PrintStockListMenuItem = new ToolStripMenuItem();
            SuppliersMenuItem = new ToolStripMenuItem();
            UserRolesMenuItem = new ToolStripMenuItem();
            SettingsMenuItem = new ToolStripMenuItem();
            RecycleBinMenuItem = new ToolStripMenuItem();
            ContentPanel = new Panel();
            MenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // MenuStrip1
            // 
            MenuStrip1.Items.AddRange(new ToolStripItem[] { TillMenuItem, SalesMenuItem, TransactionsMenuItem, StoreMenuItem, StockTakingMenuItem, AccountsMenuItem, CopayersMenuItem, InventoryMenuItem, SuppliersMenuItem, UserRolesMenuItem, SettingsMenuItem, RecycleBinMenuItem });
            MenuStrip1.Location = new Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new Size(1264, 24);
            MenuStrip1.TabIndex = 0;
            // 
            // TillMenuItem
            // 
            TillMenuItem.Name = "TillMenuItem";
            TillMenuItem.Size = new Size(35, 20);
            TillMenuItem.Text = "Till";
            TillMenuItem.Click += TillMenuItem_Click;
            // 
            // SalesMenuItem
            // 
            SalesMenuItem.Name = "SalesMenuItem";
            SalesMenuItem.Size = new Size(45, 20);
            SalesMenuItem.Text = "Sales";
            SalesMenuItem.Click += SalesMenuItem_Click;
            // 
            // TransactionsMenuItem
            // 
            TransactionsMenuItem.Name = "TransactionsMenuItem";
            TransactionsMenuItem.Size = new Size(86, 20);
            TransactionsMenuItem.Text = "Transactions";
            // 
            // StoreMenuItem
            // 
            StoreMenuItem.Name = "StoreMenuItem";
            StoreMenuItem.Size = new Size(96, 20);
            StoreMenuItem.Text = "Store Vouchers";
            StoreMenuItem.Click += StoreMenuItem_Click;
            // 
            // StockTakingMenuItem
            // 
            StockTakingMenuItem.Name = "StockTakingMenuItem";
            StockTakingMenuItem.Size = new Size(84, 20);
            StockTakingMenuItem.Text = "Stock Taking";
            StockTakingMenuItem.Click += StockTakingMenuItem_Click;
            // 
            // AccountsMenuItem
            // 
            AccountsMenuItem.Name = "AccountsMenuItem";
            AccountsMenuItem.Size = new Size(69, 20);
            AccountsMenuItem.Text = "Accounts";
            AccountsMenuItem.Click += AccountsMenuItem_Click;
            // 
            // CopayersMenuItem
            // 
            CopayersMenuItem.Name = "CopayersMenuItem";
            CopayersMenuItem.Size = new Size(67, 20);
            CopayersMenuItem.Text = "Copayers";
            CopayersMenuItem.Click += CopayersMenuItem_Click;
            // 
            // InventoryMenuItem
            // 
            InventoryMenuItem.DropDownItems.AddRange(new ToolStripItem[] { NewProductMenuItem, NewServiceMenuItem, NewProductGroupMenuItem, EditServiceMenuItem, EditProductGroupMenuItem, ConvertStockMenuItem, ItemHistoryMenuItem, PrintStockListMenuItem });
            InventoryMenuItem.Name = "InventoryMenuItem";
            InventoryMenuItem.Size = new Size(69, 20);
            InventoryMenuItem.Text = "Inventory";
            // 
            // NewProductMenuItem
            // 
            NewProductMenuItem.Name = "NewProductMenuItem";
            NewProductMenuItem.Size = new Size(190, 22);
            NewProductMenuItem.Text = "New Product...";
            NewProductMenuItem.Click += NewProductMenuItem_Click;
            // 
            // NewServiceMenuItem
            // 
            NewServiceMenuItem.Name = "NewServiceMenuItem";
            NewServiceMenuItem.Size = new Size(190, 22);
            NewServiceMenuItem.Text = "New Service...";
            NewServiceMenuItem.Click += NewServiceMenuItem_Click;
            // 
            // NewProductGroupMenuItem
            // 
            NewProductGroupMenuItem.Name = "NewProductGroupMenuItem";
            NewProductGroupMenuItem.Size = new Size(190, 22);
            NewProductGroupMenuItem.Text = "New Product Group...";
            NewProductGroupMenuItem.Click += NewProductGroupMenuItem_Click;
            // 
            // ConvertStockMenuItem
            // 
            ConvertStockMenuItem.Name = "ConvertStockMenuItem";
            ConvertStockMenuItem.Size = new Size(190, 22);
            ConvertStockMenuItem.Text = "Convert Stock...";
            ConvertStockMenuItem.Click += ConvertStockMenuItem_Click;
            // 
            // ItemHistoryMenuItem
            // 
            ItemHistoryMenuItem.Name = "ItemHistoryMenuItem";
            ItemHistoryMenuItem.Size = new Size(190, 22);
            ItemHistoryMenuItem.Text = "Item History...";
            ItemHistoryMenuItem.Click += ItemHistoryMenuItem_Click;
            // 
            // EditServiceMenuItem
            // 
            EditServiceMenuItem.Name = "EditServiceMenuItem";
            EditServiceMenuItem.Size = new Size(190, 22);
            EditServiceMenuItem.Text = "Edit Service...";
            EditServiceMenuItem.Click += EditServiceMenuItem_Click;
            // 
            // EditProductGroupMenuItem
            // 
            EditProductGroupMenuItem.Name = "EditProductGroupMenuItem";
            EditProductGroupMenuItem.Size = new Size(190, 22);
            EditProductGroupMenuItem.Text = "Edit Product Group...";
            EditProductGroupMenuItem.Click += EditProductGroupMenuItem_Click;
            // 
            // PrintStockListMenuItem
            // 
            PrintStockListMenuItem.Name = "PrintStockListMenuItem";
            PrintStockListMenuItem.Size = new Size(190, 22);
            PrintStockListMenuItem.Text = "Print Stock List...";
            PrintStockListMenuItem.Click += PrintStockListMenuItem_Click;
            // 
            // SuppliersMenuItem
            // 
            SuppliersMenuItem.Name = "SuppliersMenuItem";
            SuppliersMenuItem.Size = new Size(67, 20);
            SuppliersMenuItem.Text = "Suppliers";
            SuppliersMenuItem.Click += SuppliersMenuItem_Click;
            // 
            // UserRolesMenuItem
            // 
            UserRolesMenuItem.Name = "UserRolesMenuItem";
            UserRolesMenuItem.Size = new Size(75, 20);
            UserRolesMenuItem.Text = "User Roles";
            UserRolesMenuItem.Click += UserRolesMenuItem_Click;
            // 
            // SettingsMenuItem
            // 
            SettingsMenuItem.Name = "SettingsMenuItem";
            SettingsMenuItem.Size = new Size(61, 20);
            SettingsMenuItem.Text = "Settings";
            SettingsMenuItem.Click += SettingsMenuItem_Click;
            // 
            // RecycleBinMenuItem
            // 
            RecycleBinMenuItem.Name = "RecycleBinMenuItem";
            RecycleBinMenuItem.Size = new Size(78, 20);
            RecycleBinMenuItem.Text = "Recycle Bin";
            RecycleBinMenuItem.Click += RecycleBinMenuItem_Click;
            // 
            // ContentPanel
            // 
            ContentPanel.Dock = DockStyle.Fill;
            ContentPanel.Location = new Point(0, 24);
            ContentPanel.Name = "ContentPanel";
            ContentPanel.Size = new Size(1264, 737);
            ContentPanel.TabIndex = 1;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1264, 761);
            Controls.Add(ContentPanel);
            Controls.Add(MenuStrip1);
            MainMenuStrip = MenuStrip1;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MelveRo";
            WindowState = FormWindowState.Maximized;
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private MenuStrip MenuStrip1;
        private ToolStripMenuItem TillMenuItem;
        private ToolStripMenuItem SalesMenuItem;
        private ToolStripMenuItem TransactionsMenuItem;
        private ToolStripMenuItem StoreMenuItem;
        private ToolStripMenuItem StockTakingMenuItem;
        private ToolStripMenuItem AccountsMenuItem;
        private ToolStripMenuItem CopayersMenuItem;
        private ToolStripMenuItem InventoryMenuItem;
        private ToolStripMenuItem NewProductMenuItem;
        private ToolStripMenuItem NewServiceMenuItem;
        private ToolStripMenuItem NewProductGroupMenuItem;
        private ToolStripMenuItem ConvertStockMenuItem;
        private ToolStripMenuItem ItemHistoryMenuItem;
        private ToolStripMenuItem EditServiceMenuItem;
        private ToolStripMenuItem EditProductGroupMenuItem;
        private ToolStripMenuItem PrintStockListMenuItem;
        private ToolStripMenuItem SuppliersMenuItem;
        private ToolStripMenuItem UserRolesMenuItem;
        private ToolStripMenuItem SettingsMenuItem;
        private ToolStripMenuItem RecycleBinMenuItem;
        private Panel ContentPanel;
    }
}
