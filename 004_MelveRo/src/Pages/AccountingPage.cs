/*
 * Shows cash accounts or expense accounts in a read-only grid, chosen with a toolbar combo box.
 * ReloadDataAsync refreshes both repositories through the shared HTTP client, then rebinds the
 * grid by calling the combo handler directly. The New button hosts an account dialog in a plain
 * Form and reloads when that form closes. Double-clicking a row opens a view of the bound cash
 * account.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.Core.DTO.Transactions;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.ApiDataAccess.Transactions.Monetary;
using MelveRo.NonUI_Classes;

namespace MelveRo.Pages
{
    public class AccountingPage : IFensatixPage
    {
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton BTNNew;
        private ToolStripButton BTNExport;
        private ToolStripButton BTNPrint;
        private ToolStripComboBox toolStripComboBox1;
        internal DataGridView DGVAccounts;
        internal TableLayoutPanel TableLayoutPanel2;
        private DataGridViewTextBoxColumn AccountTypeColumn;
        private DataGridViewTextBoxColumn IDColumn;
        private DataGridViewTextBoxColumn AccountNameColumn;
        private DataGridViewTextBoxColumn NumberColumn;
        private DataGridViewTextBoxColumn DescriptionColumn;
        private DataGridViewTextBoxColumn BalanceColumn;

        public AccountingPage()
        {
            InitializeComponent();
            DGVAccounts.AutoGenerateColumns = false;
            // Moving from no selection to index 0 raises SelectedIndexChanged, so the grid is
            // bound to the cash accounts list at construction, before any reload runs.
            toolStripComboBox1.SelectedIndex = 0;
        }


        private void ToolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices are found by item text, so these strings must match the combo items added in
            // InitializeComponent. Any other selection leaves the previous DataSource in place.
            if (toolStripComboBox1.SelectedIndex == toolStripComboBox1.Items.IndexOf("Cash Accounts"))
            {
                DGVAccounts.DataSource = CashAccountApiRepository.All;
            }
            else if (toolStripComboBox1.SelectedIndex == toolStripComboBox1.Items.IndexOf("Expenses"))
            {
                DGVAccounts.DataSource = ExpenseApiRepository.All;
            }
        }

        public override async Task ReloadDataAsync()
        {
            // IsBusy stops reloads from overlapping, for example when a dialog closes during a
            // reload. A skipped call is dropped, not queued.
            if (IsBusy)
            {
                return;
            }
            else
            {
                IsBusy = true;
                try
                {
                    _ = await new CashAccountApiRepository(ApiClientProvider.HttpClient).RefreshAsync();
                    _ = await new ExpenseApiRepository(ApiClientProvider.HttpClient).RefreshFromRemoteAsync();

                    // Runs after both refreshes finish and rebinds the grid to the All list for
                    // the current selection.
                    ToolStripComboBox1_SelectedIndexChanged(toolStripComboBox1, new EventArgs());
                }
                finally
                {
                    // The finally block clears the flag even if a refresh throws, so later reloads
                    // are not blocked.
                    IsBusy = false;
                }
            }
        }

        private void BTNNew_Click(object sender, EventArgs e)
        {
            // On the expenses list, New makes an expense account.
            var expenses = toolStripComboBox1.SelectedIndex == toolStripComboBox1.Items.IndexOf("Expenses");
            var dialog = new Controls.NewAccountControl(null, expenses ? CashAccountType.Expense : CashAccountType.Cash);
            // The host form is 10 pixels wider and 32 taller than the control. For example, a
            // 400x300 control gives a 410x332 form.
            var p = new Form
            {
                Height = dialog.Height + 32,
                Width = dialog.Width + 10
            };
            p.Controls.Add(dialog);
            // The lists show what was saved once the dialog closes.
            p.FormClosed += async (_, _) => await ReloadDataAsync();
            p.Show();
        }

        private void DGVAccounts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The view opens only when the first selected row is bound to a CashAccount. With no
            // selection, or another item type, a message box appears instead.
            if (DGVAccounts.SelectedRows.Count > 0 && DGVAccounts.SelectedRows[0].DataBoundItem is CashAccount account)
            {
                var ctl = new Controls.ViewCashAccountControl(account);
                var f = new Form
                {
                    Height = ctl.Height + 32,
                    Width = ctl.Width + 10
                };
                f.Controls.Add(ctl);
                f.Show();
            }
            else
            {
                _ = MessageBox.Show("Please Select a valid Item", "Galrirex Says:");
            }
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
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            toolStrip1 = new ToolStrip();
            BTNNew = new ToolStripButton();
            BTNExport = new ToolStripButton();
            BTNPrint = new ToolStripButton();
            toolStripComboBox1 = new ToolStripComboBox();
            DGVAccounts = new DataGridView();
            AccountTypeColumn = new DataGridViewTextBoxColumn();
            IDColumn = new DataGridViewTextBoxColumn();
            AccountNameColumn = new DataGridViewTextBoxColumn();
            NumberColumn = new DataGridViewTextBoxColumn();
            DescriptionColumn = new DataGridViewTextBoxColumn();
            BalanceColumn = new DataGridViewTextBoxColumn();
            TableLayoutPanel2 = new TableLayoutPanel();
            toolStrip1.SuspendLayout();
            ((ISupportInitialize)DGVAccounts).BeginInit();
            TableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new Size(20, 20);
            toolStrip1.Items.AddRange(new ToolStripItem[] { BTNNew, BTNExport, BTNPrint, toolStripComboBox1 });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(0, 35, 1, 0);
            toolStrip1.Size = new Size(933, 63);
            toolStrip1.TabIndex = 99;
            toolStrip1.Text = "toolStrip1";
            // 
            // BTNNew
            // 
            BTNNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BTNNew.Image = Properties.Resources.Add_16x;
            BTNNew.ImageTransparentColor = Color.Magenta;
            BTNNew.Name = "BTNNew";
            BTNNew.Size = new Size(29, 25);
            BTNNew.Text = "toolStripButton1";
            BTNNew.Click += new EventHandler(BTNNew_Click);
            // 
            // BTNExport
            // 
            BTNExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BTNExport.Image = Properties.Resources.Import_grey_16x;
            BTNExport.ImageTransparentColor = Color.Magenta;
            BTNExport.Name = "BTNExport";
            BTNExport.Size = new Size(29, 25);
            BTNExport.Text = "toolStripButton4";
            // 
            // BTNPrint
            // 
            BTNPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            BTNPrint.Image = Properties.Resources.Print_16x;
            BTNPrint.ImageTransparentColor = Color.Magenta;
            BTNPrint.Name = "BTNPrint";
            BTNPrint.Size = new Size(29, 25);
            BTNPrint.Text = "toolStripButton5";
            // 
            // toolStripComboBox1
            // 
            toolStripComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBox1.Items.AddRange(new object[] { "Cash Accounts", "Expenses" });
            toolStripComboBox1.Name = "toolStripComboBox1";
            toolStripComboBox1.Size = new Size(138, 28);
            toolStripComboBox1.SelectedIndexChanged += new EventHandler(ToolStripComboBox1_SelectedIndexChanged);
            // 
            // DGVAccounts
            // 
            DGVAccounts.AllowUserToAddRows = false;
            DGVAccounts.AllowUserToDeleteRows = false;
            DGVAccounts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DGVAccounts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGVAccounts.Columns.AddRange(new DataGridViewColumn[] { AccountTypeColumn, IDColumn, AccountNameColumn, NumberColumn, DescriptionColumn, BalanceColumn });
            DGVAccounts.Dock = DockStyle.Fill;
            DGVAccounts.Location = new Point(5, 4);
            DGVAccounts.Margin = new Padding(5, 4, 5, 4);
            DGVAccounts.Name = "DGVAccounts";
            DGVAccounts.ReadOnly = true;
            DGVAccounts.RowHeadersVisible = false;
            DGVAccounts.RowHeadersWidth = 51;
            DGVAccounts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            DGVAccounts.Size = new Size(891, 525);
            DGVAccounts.TabIndex = 0;
            DGVAccounts.CellDoubleClick += new DataGridViewCellEventHandler(DGVAccounts_CellDoubleClick);
            // 
            // AccountTypeColumn
            // 
            AccountTypeColumn.DataPropertyName = "AccountType";
            AccountTypeColumn.HeaderText = "Account Type";
            AccountTypeColumn.MinimumWidth = 6;
            AccountTypeColumn.Name = "AccountTypeColumn";
            AccountTypeColumn.ReadOnly = true;
            // 
            // IDColumn
            // 
            IDColumn.DataPropertyName = "ID";
            IDColumn.HeaderText = "ID";
            IDColumn.MinimumWidth = 6;
            IDColumn.Name = "IDColumn";
            IDColumn.ReadOnly = true;
            // 
            // AccountNameColumn
            // 
            AccountNameColumn.DataPropertyName = "Name";
            AccountNameColumn.HeaderText = "Account Name";
            AccountNameColumn.MinimumWidth = 6;
            AccountNameColumn.Name = "AccountNameColumn";
            AccountNameColumn.ReadOnly = true;
            // 
            // NumberColumn
            // 
            NumberColumn.DataPropertyName = "AccountNumber";
            NumberColumn.HeaderText = "Account Number";
            NumberColumn.MinimumWidth = 6;
            NumberColumn.Name = "NumberColumn";
            NumberColumn.ReadOnly = true;
            // 
            // DescriptionColumn
            // 
            DescriptionColumn.DataPropertyName = "Description";
            DescriptionColumn.HeaderText = "Description";
            DescriptionColumn.MinimumWidth = 6;
            DescriptionColumn.Name = "DescriptionColumn";
            DescriptionColumn.ReadOnly = true;
            // 
            // BalanceColumn
            // 
            BalanceColumn.DataPropertyName = "CurrentBalance";
            dataGridViewCellStyle1.Format = "N2";
            BalanceColumn.DefaultCellStyle = dataGridViewCellStyle1;
            BalanceColumn.HeaderText = "Balance";
            BalanceColumn.MinimumWidth = 6;
            BalanceColumn.Name = "BalanceColumn";
            BalanceColumn.ReadOnly = true;
            // 
            // TableLayoutPanel2
            // 
            TableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TableLayoutPanel2.ColumnCount = 1;
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            TableLayoutPanel2.Controls.Add(DGVAccounts, 0, 0);
            TableLayoutPanel2.Location = new Point(15, 97);
            TableLayoutPanel2.Margin = new Padding(5, 4, 5, 4);
            TableLayoutPanel2.Name = "TableLayoutPanel2";
            TableLayoutPanel2.RowCount = 1;
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 32.6087f));
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            TableLayoutPanel2.Size = new Size(901, 533);
            TableLayoutPanel2.TabIndex = 3;
            // 
            // AccountingPage
            // 
            AutoScaleDimensions = new SizeF(8f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.RoyalBlue;
            Controls.Add(toolStrip1);
            Controls.Add(TableLayoutPanel2);
            Margin = new Padding(3, 4, 3, 4);
            Name = "AccountingPage";
            Size = new Size(933, 652);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ((ISupportInitialize)DGVAccounts).EndInit();
            TableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
