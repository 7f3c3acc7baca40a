/*
 * Shows a list of copayers beside a transaction grid for whichever copayer the user picks.
 * ReloadDataAsync refreshes the copayer repository, rebinds the left grid and recomputes the
 * summary labels. The context-menu handlers load the selected copayer's recent transactions, all
 * transactions or covered items into the right grid. Loaded transaction tables are kept in the
 * transactions field, and the radio buttons and search box only filter copies of that table. Edit,
 * add and coverage actions open their controls in separate non-modal forms.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.Core;
using MelveRo.Controls;
using MelveRo.NonUI_Classes;
using MelveRo.Properties;

namespace MelveRo.Pages
{
    public class CopayersPage : IFensatixPage
    {
        /// <summary>
        /// Last table loaded by the recent or all transactions handlers; every filter reads from
        /// it. It starts as an empty table with no columns, so filtering before any load shows an
        /// empty grid.
        /// </summary>
        private DataTable transactions;
        private IContainer components;
        internal DataGridView CopayersDGV;
        private DataGridViewTextBoxColumn CopayerIDColumn;
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewTextBoxColumn PhoneColumn;
        private DataGridViewTextBoxColumn CurrentBalanceColumn;
        internal ContextMenuStrip CopayersMenuStrip;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem ViewAllToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem ViewCoverageToolStripMenuItem;
        private ToolStripMenuItem UpdateProductsCoverageToolStripMenuItem;
        internal Label label7;
        internal Label CopayerCountlabel;
        private TextBox textBox3;
        internal Label CreditorCountlabel;
        private RadioButton radioButton2;
        private ToolStripButton toolStripButton2;
        private ToolStripMenuItem allCopayersToolStripMenuItem;
        private ToolStripMenuItem selectedCopayerToolStripMenuItem;
        private ToolStripButton AddCopayerToolStripButton;
        internal Label label3;
        internal Label TotalBalancelabel;
        private TextBox textBox4;
        internal Label hederlabel;
        private RadioButton radioButton1;
        internal ToolStripMenuItem EditMenuItem;
        internal ToolStripMenuItem MarkPaidMenuItem1;
        internal ToolStripMenuItem DeleteMenuItem;
        internal Label Label5;
        internal Label Label4;
        internal Label SelectedCopayerNameLabel;
        internal Label SelectedBalanceLabel;
        internal TableLayoutPanel TableLayoutPanel1;
        internal DataGridView TransactionDGV;
        internal ContextMenuStrip TransactionsMenuStrip;
        internal ToolStripMenuItem ViewMenuItem;
        internal ToolStripMenuItem ReprintMenuItem1;
        private ToolStripMenuItem makeRecurringToolStripMenuItem;
        internal Panel Panel1;
        private GroupBox groupBox2;
        internal RadioButton AllRadioButton;
        internal RadioButton InvoiceRadioButton;
        internal RadioButton ReturnsRadioButton;
        internal RadioButton ReceiptRadioButton;
        private GroupBox groupBox1;
        internal Label label9;
        private ToolStripMenuItem UpdateProductsCoveredToolStripMenuItem;
        internal ContextMenuStrip CustomersMenuStrip;
        private ToolStripMenuItem UpdateItemsCoveredToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton AddCustomerToolStripButton;

        public CopayersPage()
        {
            InitializeComponent();

            // Set after InitializeComponent because the grid is created there. With
            // auto-generation off, only the four designer columns appear, each bound through its
            // DataPropertyName.
            CopayersDGV.AutoGenerateColumns = false;
            transactions = new DataTable();

        }

        public override async Task ReloadDataAsync()
        {

            // A call made while an earlier reload is still awaiting returns at once, so two
            // refreshes never rebind the grid together.
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                var result = await new CopayerApiRepository(ApiClientProvider.HttpClient).RefreshAsync();

                // Clearing the source first makes the grid drop its old binding before the new
                // list is attached.
                CopayersDGV.DataSource = null;
                CopayersDGV.DataSource = new BindingList<Copayer>(CopayerApiRepository.All);
                // Example: balances 10, -5 and 0 give a total of 5 shown with two decimals
                // ("5.00"), a creditor count of 1 (only balances above zero count) and a copayer
                // count of 3.
                TotalBalancelabel.Text = CopayerApiRepository.All.Sum(x => x.CurrentBalance).ToString("N2");
                CreditorCountlabel.Text = CopayerApiRepository.All.Where(x => x.CurrentBalance > 0).Count().ToString();
                CopayerCountlabel.Text = CopayerApiRepository.All.Count.ToString();
            }
            finally
            {
                // Runs even if the refresh throws, so a failed reload does not block later ones.
                IsBusy = false;
            }
        }

        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            CopayersDGV.DataSource = new BindingList<Client>(ClientApiRepository.All);
        }

        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            var customers = new List<Client>();
            customers.AddRange(ClientApiRepository.All.Where(x => x.CurrentBalance > 0));

            CopayersDGV.DataSource = new BindingList<Client>(customers);
        }

        private void AllRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            TransactionDGV.DataSource = transactions;
        }

        private void InvoiceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Type filters compare TypeName with exact, case-sensitive strings. Filter builds a
            // new table each time, so the transactions field is never changed by filtering.
            TransactionDGV.DataSource = Filter(x => (string)x["TypeName"] == "Sale");
        }

        private void ReceiptRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            TransactionDGV.DataSource = Filter(x => (string)x["TypeName"] == "Receipt");
        }

        private void ReturnsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            TransactionDGV.DataSource = Filter(x => (string)x["TypeName"] == "Returns In");
        }

        private void TextBox4_TextChanged(object sender, EventArgs e)
        {
            // Text with a colon is read as "type: id", e.g. "Sale: 42" gives prefix "sale" and id
            // 42, showing only Sale rows with ID 42. The prefix is trimmed and lower-cased, so
            // "RECEIPT:7" also matches.
            if (textBox4.Text.Contains(':'))
            {
                int index = textBox4.Text.IndexOf(':');

                var prefix = textBox4.Text.Substring(0, index).Trim().ToLower();
                var value = textBox4.Text.Substring(index + 1).Trim();

                if (int.TryParse(value, out int id))
                {
                    if (prefix == "receipt")
                    {
                        TransactionDGV.DataSource = Filter(x => (string)x["TypeName"] == "Receipt" && (int)x["ID"] == id);
                        return;
                    }
                    if (prefix == "sale")
                    {
                        TransactionDGV.DataSource = Filter(x => (string)x["TypeName"] == "Sale" && (int)x["ID"] == id);
                        return;
                    }
                    if (prefix == "returns" || prefix == "returns in")
                    {
                        TransactionDGV.DataSource = Filter(x => (string)x["TypeName"] == "Returns In" && (int)x["ID"] == id);
                        return;
                    }
                }

                // A colon with an unknown prefix or a non-numeric id leaves the grid as it was.
                return;
            }

            // Without a colon, a plain number matches that ID across every type; other text,
            // including an empty box, leaves the grid unchanged.
            if (int.TryParse(textBox4.Text, out int invoiceNo))
            {
                TransactionDGV.DataSource = Filter(x => (int)x["ID"] == invoiceNo);
                return;
            }
        }

        /// <summary>
        /// The rows of the shown transactions that match, in a table with the same columns.
        /// </summary>
        private DataTable Filter(Func<DataRow, bool> match)
        {
            // Clone copies only the columns, and ImportRow copies each matching row into the new
            // table, so the stored transactions table keeps all its rows. No match yields an empty
            // table with the same columns.
            var table = transactions.Clone();
            foreach (var row in transactions.Rows.Cast<DataRow>().Where(match))
                table.ImportRow(row);
            return table;
        }

        private void TextBox3_TextChanged(object sender, EventArgs e)
        {
            // Filters the repository's current copayers on each keystroke: Name or Phone
            // containing the text, ignoring case, or an ID whose text equals it exactly. An empty
            // box matches every copayer because every string contains the empty string.
            CopayersDGV.DataSource = null;
            var customers = new List<Copayer>();

            customers.AddRange(CopayerApiRepository.All.Where(x => x.Name.Contains(textBox3.Text, StringComparison.OrdinalIgnoreCase) || x.ID.ToString() == textBox3.Text || x.Phone.Contains(textBox3.Text, StringComparison.OrdinalIgnoreCase)));

            CopayersDGV.DataSource = new BindingList<Copayer>(customers);
        }

        private void EditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CopayersDGV.SelectedRows.Count > 0)
            {
                // Only the first selected row is used; with no selection, or a row that is not a
                // Copayer, nothing opens.
                if (CopayersDGV.SelectedRows[0].DataBoundItem is Copayer customer)
                {
                    // The control receives a shallow copy for editing and the original object
                    // through CopayerCopy.
                    var controlTobeDisplayed = new NewCopayerControl(customer.ShallowCopy())
                    {
                        CopayerCopy = customer
                    };

                    Form test = new Form();
                    test.Height = controlTobeDisplayed.Height + 32;
                    test.Width = controlTobeDisplayed.Width + 10;
                    test.Text = "Edit Copayer";
                    test.Controls.Add(controlTobeDisplayed);
                    // Show is non-modal, so this handler returns at once and the copayer grid is
                    // not rebound here.
                    test.Show();
                }
            }
        }

        private void AddCopayerToolStripButton_Click(object sender, EventArgs e)
        {
            // A null copayer is what this handler passes for adding.
            var controlTobeDisplayed = new NewCopayerControl(null);
            Form test = new Form();
            test.Height = controlTobeDisplayed.Height + 32;
            test.Width = controlTobeDisplayed.Width + 10;
            test.StartPosition = FormStartPosition.CenterScreen;
            test.Controls.Add(controlTobeDisplayed);
            test.Show();
        }

        private void UpdateProductsCoverageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CopayersDGV.SelectedRows.Count > 0)
            {
                if (CopayersDGV.SelectedRows[0].DataBoundItem is Copayer customer)
                {
                    SelectedCopayerNameLabel.Text = customer.Name;
                    // The label is updated before the form opens; the form is sized from the
                    // control, plus room for the title bar.
                    AddItemsCoveredControl productsCoveredControl = new AddItemsCoveredControl(customer);
                    productsCoveredControl.Dock = DockStyle.Fill;
                    Form frm = new Form();
                    frm.Height = productsCoveredControl.Height + 25;
                    frm.Width = productsCoveredControl.Width;
                    frm.Text = "Update Items Covered";
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.Controls.Add(productsCoveredControl);
                    frm.Show();
                }
            }
        }

        private async void ViewMenuItem_Click(object sender, EventArgs e)
        {
            if (CopayersDGV.SelectedRows.Count > 0)
            {
                if (CopayersDGV.SelectedRows[0].DataBoundItem is Copayer supplier)
                {
                    SelectedCopayerNameLabel.Text = supplier.Name;
                    var result = await 
                        new CopayerApiRepository(ApiClientProvider.HttpClient).
                        GetRecentTransactions(supplier);
                    // Storing the result in transactions makes the type filters and search box
                    // work on this copayer's rows.
                    TransactionDGV.DataSource = transactions = result;
                }
            }
        }

        private void CopayersDGV_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click runs the same handler as "View Recent Transactions", including its
            // selection checks.
            viewToolStripMenuItem.PerformClick();
        }

        private async void ViewAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CopayersDGV.SelectedRows.Count > 0)
            {
                if (CopayersDGV.SelectedRows[0].DataBoundItem is Copayer supplier)
                {
                    SelectedCopayerNameLabel.Text = supplier.Name;
                    var result = await new CopayerApiRepository(ApiClientProvider.HttpClient).GetAllTransactions(supplier);
                    // Same as the recent view, but fetches all transactions and replaces the
                    // stored table with them.
                    TransactionDGV.DataSource = transactions = result;
                }
            }
        }

        private async void ViewCoverageToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (CopayersDGV.SelectedRows.Count > 0)
            {
                if (CopayersDGV.SelectedRows[0].DataBoundItem is Copayer supplier)
                {
                    SelectedCopayerNameLabel.Text = supplier.Name;
                    var result = await new CopayerApiRepository(ApiClientProvider.HttpClient).GetItemsCovered(supplier);
                    // Covered items are shown without being stored, so choosing a type filter
                    // afterwards shows rows from the last transaction table loaded, not these
                    // items.
                    TransactionDGV.DataSource = result;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns the context menu strip, which was created with it as its
                // container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: a four-column table panel (10, 27.5, 45 and 17.5 percent) holds the
        /// filter panel, the copayer grid, and the transaction grid spanning the last two columns,
        /// with search boxes in the top row. The copayer grid's context menu offers view recent,
        /// view all, edit, view covered items and update covered items, in that order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            CopayersDGV = new DataGridView();
            CopayerIDColumn = new DataGridViewTextBoxColumn();
            NameColumn = new DataGridViewTextBoxColumn();
            PhoneColumn = new DataGridViewTextBoxColumn();
            CurrentBalanceColumn = new DataGridViewTextBoxColumn();
            CustomersMenuStrip = new ContextMenuStrip(components);
            viewToolStripMenuItem = new ToolStripMenuItem();
            ViewAllToolStripMenuItem = new ToolStripMenuItem();
            editToolStripMenuItem = new ToolStripMenuItem();
            ViewCoverageToolStripMenuItem = new ToolStripMenuItem();
            UpdateItemsCoveredToolStripMenuItem = new ToolStripMenuItem();
            label7 = new Label();
            CopayerCountlabel = new Label();
            textBox3 = new TextBox();
            CreditorCountlabel = new Label();
            label3 = new Label();
            TotalBalancelabel = new Label();
            textBox4 = new TextBox();
            hederlabel = new Label();
            Label5 = new Label();
            Label4 = new Label();
            SelectedCopayerNameLabel = new Label();
            SelectedBalanceLabel = new Label();
            TableLayoutPanel1 = new TableLayoutPanel();
            TransactionDGV = new DataGridView();
            Panel1 = new Panel();
            groupBox2 = new GroupBox();
            AllRadioButton = new RadioButton();
            InvoiceRadioButton = new RadioButton();
            ReturnsRadioButton = new RadioButton();
            ReceiptRadioButton = new RadioButton();
            label9 = new Label();
            toolStrip1 = new ToolStrip();
            toolStripButton2 = new ToolStripButton();
            AddCustomerToolStripButton = new ToolStripButton();
            ((ISupportInitialize)CopayersDGV).BeginInit();
            CustomersMenuStrip.SuspendLayout();
            TableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)TransactionDGV).BeginInit();
            Panel1.SuspendLayout();
            groupBox2.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // CopayersDGV
            // 
            CopayersDGV.AllowUserToAddRows = false;
            CopayersDGV.AllowUserToDeleteRows = false;
            CopayersDGV.AllowUserToResizeColumns = false;
            CopayersDGV.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            CopayersDGV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            CopayersDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            CopayersDGV.BackgroundColor = System.Drawing.Color.CornflowerBlue;
            CopayersDGV.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            CopayersDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            CopayersDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            CopayersDGV.Columns.AddRange(new DataGridViewColumn[] { CopayerIDColumn, NameColumn, PhoneColumn, CurrentBalanceColumn });
            CopayersDGV.ContextMenuStrip = CustomersMenuStrip;
            CopayersDGV.Dock = DockStyle.Fill;
            CopayersDGV.Location = new System.Drawing.Point(82, 28);
            CopayersDGV.Margin = new Padding(4, 3, 4, 3);
            CopayersDGV.Name = "CopayersDGV";
            CopayersDGV.ReadOnly = true;
            CopayersDGV.RowHeadersVisible = false;
            CopayersDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            CopayersDGV.Size = new System.Drawing.Size(206, 290);
            CopayersDGV.TabIndex = 23;
            CopayersDGV.CellDoubleClick += CopayersDGV_CellDoubleClick;
            // 
            // CopayerIDColumn
            // 
            CopayerIDColumn.DataPropertyName = "ID";
            CopayerIDColumn.HeaderText = "Number";
            CopayerIDColumn.Name = "CopayerIDColumn";
            CopayerIDColumn.ReadOnly = true;
            // 
            // NameColumn
            // 
            NameColumn.DataPropertyName = "Name";
            NameColumn.FillWeight = 200F;
            NameColumn.HeaderText = "Name";
            NameColumn.Name = "NameColumn";
            NameColumn.ReadOnly = true;
            // 
            // PhoneColumn
            // 
            PhoneColumn.DataPropertyName = "Phone";
            PhoneColumn.HeaderText = "Phone";
            PhoneColumn.Name = "PhoneColumn";
            PhoneColumn.ReadOnly = true;
            // 
            // CurrentBalanceColumn
            // 
            CurrentBalanceColumn.DataPropertyName = "CurrentBalance";
            CurrentBalanceColumn.HeaderText = "Balance";
            CurrentBalanceColumn.Name = "CurrentBalanceColumn";
            CurrentBalanceColumn.ReadOnly = true;
            // 
            // CustomersMenuStrip
            // 
            CustomersMenuStrip.Items.AddRange(new ToolStripItem[] { viewToolStripMenuItem, ViewAllToolStripMenuItem, editToolStripMenuItem, ViewCoverageToolStripMenuItem, UpdateItemsCoveredToolStripMenuItem });
            CustomersMenuStrip.Name = "ContextMenuStrip1";
            CustomersMenuStrip.Size = new System.Drawing.Size(207, 114);
            // 
            // viewToolStripMenuItem
            // 
            viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            viewToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            viewToolStripMenuItem.Text = "View Recent Transactions";
            viewToolStripMenuItem.Click += ViewMenuItem_Click;
            // 
            // ViewAllToolStripMenuItem
            // 
            ViewAllToolStripMenuItem.Name = "ViewAllToolStripMenuItem";
            ViewAllToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            ViewAllToolStripMenuItem.Text = "View All Transactions";
            ViewAllToolStripMenuItem.Click += ViewAllToolStripMenuItem_Click;
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            editToolStripMenuItem.Text = "Edit";
            editToolStripMenuItem.Click += EditToolStripMenuItem_Click;
            // 
            // ViewCoverageToolStripMenuItem
            // 
            ViewCoverageToolStripMenuItem.Name = "ViewCoverageToolStripMenuItem";
            ViewCoverageToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            ViewCoverageToolStripMenuItem.Text = "View Items Covered";
            ViewCoverageToolStripMenuItem.Click += ViewCoverageToolStripMenuItem_Click_1;
            // 
            // UpdateItemsCoveredToolStripMenuItem
            // 
            UpdateItemsCoveredToolStripMenuItem.Name = "UpdateItemsCoveredToolStripMenuItem";
            UpdateItemsCoveredToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            UpdateItemsCoveredToolStripMenuItem.Text = "Update Items Covered";
            UpdateItemsCoveredToolStripMenuItem.Click += UpdateProductsCoverageToolStripMenuItem_Click;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Gadugi", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label7.ForeColor = System.Drawing.Color.White;
            label7.Location = new System.Drawing.Point(21, 460);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(94, 16);
            label7.TabIndex = 93;
            label7.Text = "Total Customers";
            // 
            // CopayerCountlabel
            // 
            CopayerCountlabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CopayerCountlabel.AutoSize = true;
            CopayerCountlabel.Font = new System.Drawing.Font("Gadugi", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            CopayerCountlabel.ForeColor = System.Drawing.Color.White;
            CopayerCountlabel.Location = new System.Drawing.Point(117, 457);
            CopayerCountlabel.Margin = new Padding(4, 0, 4, 0);
            CopayerCountlabel.Name = "CopayerCountlabel";
            CopayerCountlabel.Size = new System.Drawing.Size(57, 26);
            CopayerCountlabel.TabIndex = 92;
            CopayerCountlabel.Text = "0.00";
            // 
            // textBox3
            // 
            textBox3.Dock = DockStyle.Fill;
            textBox3.Location = new System.Drawing.Point(81, 3);
            textBox3.Name = "textBox3";
            textBox3.PlaceholderText = "Search Copayers";
            textBox3.Size = new System.Drawing.Size(208, 23);
            textBox3.TabIndex = 73;
            textBox3.TextChanged += TextBox3_TextChanged;
            // 
            // CreditorCountlabel
            // 
            CreditorCountlabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CreditorCountlabel.AutoSize = true;
            CreditorCountlabel.Font = new System.Drawing.Font("Gadugi", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            CreditorCountlabel.ForeColor = System.Drawing.Color.White;
            CreditorCountlabel.Location = new System.Drawing.Point(117, 481);
            CreditorCountlabel.Margin = new Padding(4, 0, 4, 0);
            CreditorCountlabel.Name = "CreditorCountlabel";
            CreditorCountlabel.Size = new System.Drawing.Size(57, 26);
            CreditorCountlabel.TabIndex = 90;
            CreditorCountlabel.Text = "0.00";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Gadugi", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(230, 464);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(143, 16);
            label3.TabIndex = 89;
            label3.Text = "Total Customers Balances";
            // 
            // TotalBalancelabel
            // 
            TotalBalancelabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            TotalBalancelabel.AutoSize = true;
            TotalBalancelabel.Font = new System.Drawing.Font("Gadugi", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            TotalBalancelabel.ForeColor = System.Drawing.Color.White;
            TotalBalancelabel.Location = new System.Drawing.Point(381, 457);
            TotalBalancelabel.Margin = new Padding(4, 0, 4, 0);
            TotalBalancelabel.Name = "TotalBalancelabel";
            TotalBalancelabel.Size = new System.Drawing.Size(57, 26);
            TotalBalancelabel.TabIndex = 88;
            TotalBalancelabel.Text = "0.00";
            // 
            // textBox4
            // 
            textBox4.Dock = DockStyle.Fill;
            textBox4.Location = new System.Drawing.Point(646, 3);
            textBox4.Name = "textBox4";
            textBox4.PlaceholderText = "Type to Search";
            textBox4.Size = new System.Drawing.Size(131, 23);
            textBox4.TabIndex = 74;
            textBox4.Visible = false;
            textBox4.TextChanged += TextBox4_TextChanged;
            // 
            // hederlabel
            // 
            hederlabel.Font = new System.Drawing.Font("Gadugi", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            hederlabel.ForeColor = System.Drawing.Color.White;
            hederlabel.Location = new System.Drawing.Point(22, 61);
            hederlabel.Margin = new Padding(4, 0, 4, 0);
            hederlabel.Name = "hederlabel";
            hederlabel.Size = new System.Drawing.Size(180, 46);
            hederlabel.TabIndex = 81;
            hederlabel.Text = "Copayers";
            // 
            // Label5
            // 
            Label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            Label5.AutoSize = true;
            Label5.Font = new System.Drawing.Font("Gadugi", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Label5.ForeColor = System.Drawing.Color.White;
            Label5.Location = new System.Drawing.Point(218, 493);
            Label5.Margin = new Padding(4, 0, 4, 0);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(155, 16);
            Label5.TabIndex = 86;
            Label5.Text = "Selected Customer Balances";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Font = new System.Drawing.Font("Gadugi", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Label4.ForeColor = System.Drawing.Color.White;
            Label4.Location = new System.Drawing.Point(210, 71);
            Label4.Margin = new Padding(4, 0, 4, 0);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(18, 22);
            Label4.TabIndex = 85;
            Label4.Text = "-";
            // 
            // SelectedCopayerNameLabel
            // 
            SelectedCopayerNameLabel.AutoSize = true;
            SelectedCopayerNameLabel.Font = new System.Drawing.Font("Gadugi", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            SelectedCopayerNameLabel.ForeColor = System.Drawing.Color.White;
            SelectedCopayerNameLabel.Location = new System.Drawing.Point(259, 71);
            SelectedCopayerNameLabel.Margin = new Padding(4, 0, 4, 0);
            SelectedCopayerNameLabel.Name = "SelectedCopayerNameLabel";
            SelectedCopayerNameLabel.Size = new System.Drawing.Size(132, 22);
            SelectedCopayerNameLabel.TabIndex = 84;
            SelectedCopayerNameLabel.Text = "None Selected";
            // 
            // SelectedBalanceLabel
            // 
            SelectedBalanceLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            SelectedBalanceLabel.AutoSize = true;
            SelectedBalanceLabel.Font = new System.Drawing.Font("Gadugi", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            SelectedBalanceLabel.ForeColor = System.Drawing.Color.White;
            SelectedBalanceLabel.Location = new System.Drawing.Point(381, 486);
            SelectedBalanceLabel.Margin = new Padding(4, 0, 4, 0);
            SelectedBalanceLabel.Name = "SelectedBalanceLabel";
            SelectedBalanceLabel.Size = new System.Drawing.Size(57, 26);
            SelectedBalanceLabel.TabIndex = 83;
            SelectedBalanceLabel.Text = "0.00";
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TableLayoutPanel1.ColumnCount = 4;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.5F));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.5F));
            TableLayoutPanel1.Controls.Add(TransactionDGV, 2, 1);
            TableLayoutPanel1.Controls.Add(Panel1, 0, 1);
            TableLayoutPanel1.Controls.Add(CopayersDGV, 1, 1);
            TableLayoutPanel1.Controls.Add(textBox3, 1, 0);
            TableLayoutPanel1.Controls.Add(textBox4, 3, 0);
            TableLayoutPanel1.Location = new System.Drawing.Point(20, 133);
            TableLayoutPanel1.Margin = new Padding(4, 3, 4, 3);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 2;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TableLayoutPanel1.Size = new System.Drawing.Size(780, 321);
            TableLayoutPanel1.TabIndex = 82;
            // 
            // TransactionDGV
            // 
            TransactionDGV.AllowUserToAddRows = false;
            TransactionDGV.AllowUserToDeleteRows = false;
            TransactionDGV.AllowUserToResizeColumns = false;
            TransactionDGV.AllowUserToResizeRows = false;
            TransactionDGV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            TransactionDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            TransactionDGV.BackgroundColor = System.Drawing.Color.CornflowerBlue;
            TransactionDGV.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            TransactionDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            TransactionDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            TableLayoutPanel1.SetColumnSpan(TransactionDGV, 2);
            TransactionDGV.Dock = DockStyle.Fill;
            TransactionDGV.Location = new System.Drawing.Point(296, 28);
            TransactionDGV.Margin = new Padding(4, 3, 4, 3);
            TransactionDGV.Name = "TransactionDGV";
            TransactionDGV.ReadOnly = true;
            TransactionDGV.RowHeadersVisible = false;
            TransactionDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            TransactionDGV.Size = new System.Drawing.Size(480, 290);
            TransactionDGV.TabIndex = 23;
            // 
            // Panel1
            // 
            Panel1.BackColor = System.Drawing.SystemColors.Control;
            Panel1.Controls.Add(groupBox2);
            Panel1.Dock = DockStyle.Fill;
            Panel1.Location = new System.Drawing.Point(4, 28);
            Panel1.Margin = new Padding(4, 3, 4, 3);
            Panel1.Name = "Panel1";
            Panel1.Size = new System.Drawing.Size(70, 290);
            Panel1.TabIndex = 24;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.Controls.Add(AllRadioButton);
            groupBox2.Controls.Add(InvoiceRadioButton);
            groupBox2.Controls.Add(ReturnsRadioButton);
            groupBox2.Controls.Add(ReceiptRadioButton);
            groupBox2.Location = new System.Drawing.Point(2, 172);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(60, 115);
            groupBox2.TabIndex = 81;
            groupBox2.TabStop = false;
            // 
            // AllRadioButton
            // 
            AllRadioButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            AllRadioButton.AutoSize = true;
            AllRadioButton.Location = new System.Drawing.Point(7, 25);
            AllRadioButton.Margin = new Padding(4, 3, 4, 3);
            AllRadioButton.Name = "AllRadioButton";
            AllRadioButton.Size = new System.Drawing.Size(39, 19);
            AllRadioButton.TabIndex = 3;
            AllRadioButton.TabStop = true;
            AllRadioButton.Text = "All";
            AllRadioButton.UseVisualStyleBackColor = true;
            AllRadioButton.CheckedChanged += AllRadioButton_CheckedChanged;
            // 
            // InvoiceRadioButton
            // 
            InvoiceRadioButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            InvoiceRadioButton.AutoSize = true;
            InvoiceRadioButton.Location = new System.Drawing.Point(7, 52);
            InvoiceRadioButton.Margin = new Padding(4, 3, 4, 3);
            InvoiceRadioButton.Name = "InvoiceRadioButton";
            InvoiceRadioButton.Size = new System.Drawing.Size(68, 19);
            InvoiceRadioButton.TabIndex = 0;
            InvoiceRadioButton.TabStop = true;
            InvoiceRadioButton.Text = "Invoices";
            InvoiceRadioButton.UseVisualStyleBackColor = true;
            InvoiceRadioButton.CheckedChanged += InvoiceRadioButton_CheckedChanged;
            // 
            // ReturnsRadioButton
            // 
            ReturnsRadioButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ReturnsRadioButton.AutoSize = true;
            ReturnsRadioButton.Location = new System.Drawing.Point(7, 105);
            ReturnsRadioButton.Margin = new Padding(4, 3, 4, 3);
            ReturnsRadioButton.Name = "ReturnsRadioButton";
            ReturnsRadioButton.Size = new System.Drawing.Size(65, 19);
            ReturnsRadioButton.TabIndex = 2;
            ReturnsRadioButton.TabStop = true;
            ReturnsRadioButton.Text = "Returns";
            ReturnsRadioButton.UseVisualStyleBackColor = true;
            ReturnsRadioButton.CheckedChanged += ReturnsRadioButton_CheckedChanged;
            // 
            // ReceiptRadioButton
            // 
            ReceiptRadioButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ReceiptRadioButton.AutoSize = true;
            ReceiptRadioButton.Location = new System.Drawing.Point(7, 78);
            ReceiptRadioButton.Margin = new Padding(4, 3, 4, 3);
            ReceiptRadioButton.Name = "ReceiptRadioButton";
            ReceiptRadioButton.Size = new System.Drawing.Size(69, 19);
            ReceiptRadioButton.TabIndex = 1;
            ReceiptRadioButton.TabStop = true;
            ReceiptRadioButton.Text = "Receipts";
            ReceiptRadioButton.UseVisualStyleBackColor = true;
            ReceiptRadioButton.CheckedChanged += ReceiptRadioButton_CheckedChanged;
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Gadugi", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label9.ForeColor = System.Drawing.Color.White;
            label9.Location = new System.Drawing.Point(30, 489);
            label9.Margin = new Padding(4, 0, 4, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(85, 16);
            label9.TabIndex = 91;
            label9.Text = "Total Creditors";
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolStripButton2, AddCustomerToolStripButton });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Padding = new Padding(0, 26, 1, 0);
            toolStrip1.Size = new System.Drawing.Size(816, 49);
            toolStrip1.TabIndex = 94;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton2
            // 
            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton2.Image = Resources.Refresh_greyThin_16x;
            toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new System.Drawing.Size(23, 20);
            toolStripButton2.Text = "toolStripButton2";
            // 
            // AddCustomerToolStripButton
            // 
            AddCustomerToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            AddCustomerToolStripButton.Image = Resources.Add_16x;
            AddCustomerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            AddCustomerToolStripButton.Name = "AddCustomerToolStripButton";
            AddCustomerToolStripButton.Size = new System.Drawing.Size(23, 20);
            AddCustomerToolStripButton.Text = "toolStripButton1";
            AddCustomerToolStripButton.Click += AddCopayerToolStripButton_Click;
            // 
            // CopayersPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(toolStrip1);
            Controls.Add(label7);
            Controls.Add(CopayerCountlabel);
            Controls.Add(CreditorCountlabel);
            Controls.Add(label3);
            Controls.Add(TotalBalancelabel);
            Controls.Add(hederlabel);
            Controls.Add(Label5);
            Controls.Add(Label4);
            Controls.Add(SelectedCopayerNameLabel);
            Controls.Add(SelectedBalanceLabel);
            Controls.Add(TableLayoutPanel1);
            Controls.Add(label9);
            Name = "CopayersPage";
            Size = new System.Drawing.Size(816, 518);
            ((ISupportInitialize)CopayersDGV).EndInit();
            CustomersMenuStrip.ResumeLayout(false);
            TableLayoutPanel1.ResumeLayout(false);
            TableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)TransactionDGV).EndInit();
            Panel1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
