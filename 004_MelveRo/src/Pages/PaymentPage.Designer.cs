using System.Drawing;
using System.Windows.Forms;

namespace MelveRo.Pages
{
    partial class PaymentPage
    {
        private System.ComponentModel.IContainer components;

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
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle queueAlternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle queueColumnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle queueDefaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle queueRowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle historyAlternatingRowsStyle = new DataGridViewCellStyle();
            TransferToolStripButton = new ToolStripButton();
            PaymentToolStripButton = new ToolStripButton();
            ToolStrip1 = new ToolStrip();
            ToolStripButton1 = new ToolStripButton();
            toolStripLabel1 = new ToolStripLabel();
            SummaryBasisToolStripComboBox = new ToolStripComboBox();
            BankTransferLabel = new LinkLabel();
            CashTransferLabel = new LinkLabel();
            Label18 = new Label();
            QueueDGV = new DataGridView();
            QTypeColumn = new DataGridViewTextBoxColumn();
            QIDColumn = new DataGridViewTextBoxColumn();
            QPartyColumn = new DataGridViewTextBoxColumn();
            QAmountColumn = new DataGridViewTextBoxColumn();
            QueueMenuStrip = new ContextMenuStrip(components);
            PaymentMenuItem1 = new ToolStripMenuItem();
            ViewMenuItem = new ToolStripMenuItem();
            ReprintMenuItem1 = new ToolStripMenuItem();
            MarkPaidMenuItem1 = new ToolStripMenuItem();
            MarkAllPaidMenuItem1 = new ToolStripMenuItem();
            Panel1 = new Panel();
            BankExpensesLabel = new LinkLabel();
            BankPaymentsLabel = new LinkLabel();
            BankReceiptsLabel = new LinkLabel();
            BankBalanceLabel = new LinkLabel();
            CashBalanceLabel = new LinkLabel();
            CashExpensesLabel = new LinkLabel();
            Label10 = new Label();
            CreditsLabel = new LinkLabel();
            Label8 = new Label();
            CashPaymentsLabel = new LinkLabel();
            Label6 = new Label();
            CashReceiptsLabel = new LinkLabel();
            Label4 = new Label();
            Label3 = new Label();
            Label2 = new Label();
            TextBox1 = new TextBox();
            TableLayoutPanel2 = new TableLayoutPanel();
            Button3 = new Button();
            ToolTip1 = new ToolTip(components);
            TableLayoutPanel1 = new TableLayoutPanel();
            HistoryDGV = new DataGridView();
            HTypeColumn = new DataGridViewTextBoxColumn();
            HIDColumn = new DataGridViewTextBoxColumn();
            HPartyColumn = new DataGridViewTextBoxColumn();
            HAmountColumn = new DataGridViewTextBoxColumn();
            HistoryMenuStrip = new ContextMenuStrip(components);
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            DiscountsLabel = new LinkLabel();
            label1 = new Label();
            ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)QueueDGV).BeginInit();
            QueueMenuStrip.SuspendLayout();
            Panel1.SuspendLayout();
            TableLayoutPanel2.SuspendLayout();
            TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)HistoryDGV).BeginInit();
            HistoryMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // TransferToolStripButton
            // 
            TransferToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            TransferToolStripButton.Image = MelveRo.Properties.Resources.GoToWorkItem_16x;
            TransferToolStripButton.ImageTransparentColor = Color.Magenta;
            TransferToolStripButton.Name = "TransferToolStripButton";
            TransferToolStripButton.Padding = new Padding(10, 0, 10, 0);
            TransferToolStripButton.Size = new Size(40, 20);
            TransferToolStripButton.Text = "ToolStripButton2";
            TransferToolStripButton.ToolTipText = "Transfer";
            TransferToolStripButton.Click += TransferToolStripButton_Click;
            // 
            // PaymentToolStripButton
            // 
            PaymentToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            PaymentToolStripButton.Image = MelveRo.Properties.Resources.MoneyEditor_16x;
            PaymentToolStripButton.ImageTransparentColor = Color.Magenta;
            PaymentToolStripButton.Name = "PaymentToolStripButton";
            PaymentToolStripButton.Padding = new Padding(10, 0, 10, 0);
            PaymentToolStripButton.Size = new Size(40, 20);
            PaymentToolStripButton.Text = "ToolStripButton1";
            PaymentToolStripButton.ToolTipText = "Payment";
            PaymentToolStripButton.Click += PaymentToolStripButton_Click;
            // 
            // ToolStrip1
            // 
            ToolStrip1.Items.AddRange(new ToolStripItem[] { PaymentToolStripButton, TransferToolStripButton, ToolStripButton1, toolStripLabel1, SummaryBasisToolStripComboBox });
            ToolStrip1.Location = new Point(0, 0);
            ToolStrip1.Name = "ToolStrip1";
            ToolStrip1.Padding = new Padding(0, 26, 1, 0);
            ToolStrip1.Size = new Size(816, 49);
            ToolStrip1.TabIndex = 13;
            ToolStrip1.Text = "ToolStrip1";
            // 
            // ToolStripButton1
            // 
            ToolStripButton1.Image = MelveRo.Properties.Resources.Print_16x;
            ToolStripButton1.ImageTransparentColor = Color.Magenta;
            ToolStripButton1.Name = "ToolStripButton1";
            ToolStripButton1.Size = new Size(97, 20);
            ToolStripButton1.Text = "Print Options";
            ToolStripButton1.Click += ToolStripButton1_Click;
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new Size(90, 20);
            toolStripLabel1.Text = "Summary Basis:";
            // 
            // SummaryBasisToolStripComboBox
            // 
            SummaryBasisToolStripComboBox.Items.AddRange(new object[] { "Session", "Day" });
            SummaryBasisToolStripComboBox.Name = "SummaryBasisToolStripComboBox";
            SummaryBasisToolStripComboBox.Size = new Size(121, 23);
            // 
            // BankTransferLabel
            // 
            BankTransferLabel.AutoSize = true;
            BankTransferLabel.Font = new Font("Impact", 9F, FontStyle.Regular, GraphicsUnit.Point);
            BankTransferLabel.ForeColor = Color.MediumOrchid;
            BankTransferLabel.Location = new Point(118, 242);
            BankTransferLabel.Margin = new Padding(4, 0, 4, 0);
            BankTransferLabel.Name = "BankTransferLabel";
            BankTransferLabel.Size = new Size(49, 16);
            BankTransferLabel.TabIndex = 17;
            BankTransferLabel.TabStop = true;
            BankTransferLabel.Text = "loading...";
            // 
            // CashTransferLabel
            // 
            CashTransferLabel.AutoSize = true;
            CashTransferLabel.Font = new Font("Impact", 18F, FontStyle.Bold, GraphicsUnit.Point);
            CashTransferLabel.Location = new Point(18, 256);
            CashTransferLabel.Margin = new Padding(4, 0, 4, 0);
            CashTransferLabel.Name = "CashTransferLabel";
            CashTransferLabel.Size = new Size(108, 29);
            CashTransferLabel.TabIndex = 16;
            CashTransferLabel.TabStop = true;
            CashTransferLabel.Text = "loading...";
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.Location = new Point(18, 241);
            Label18.Margin = new Padding(4, 0, 4, 0);
            Label18.Name = "Label18";
            Label18.Size = new Size(53, 15);
            Label18.TabIndex = 15;
            Label18.Text = "Transfers";
            // 
            // QueueDGV
            // 
            QueueDGV.AllowUserToAddRows = false;
            QueueDGV.AllowUserToDeleteRows = false;
            queueAlternatingRowsStyle.BackColor = Color.LightSteelBlue;
            QueueDGV.AlternatingRowsDefaultCellStyle = queueAlternatingRowsStyle;
            QueueDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            QueueDGV.BackgroundColor = Color.LightSteelBlue;
            QueueDGV.BorderStyle = BorderStyle.None;
            queueColumnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            queueColumnHeadersStyle.BackColor = SystemColors.Control;
            queueColumnHeadersStyle.Font = new Font("Microsoft Sans Serif", 9.25F, FontStyle.Regular, GraphicsUnit.Point);
            queueColumnHeadersStyle.ForeColor = SystemColors.WindowText;
            queueColumnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            queueColumnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            queueColumnHeadersStyle.WrapMode = DataGridViewTriState.True;
            QueueDGV.ColumnHeadersDefaultCellStyle = queueColumnHeadersStyle;
            QueueDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            QueueDGV.Columns.AddRange(new DataGridViewColumn[] { QTypeColumn, QIDColumn, QPartyColumn, QAmountColumn });
            QueueDGV.ContextMenuStrip = QueueMenuStrip;
            queueDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            queueDefaultCellStyle.BackColor = SystemColors.Window;
            queueDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            queueDefaultCellStyle.ForeColor = SystemColors.ControlText;
            queueDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            queueDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            queueDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            QueueDGV.DefaultCellStyle = queueDefaultCellStyle;
            QueueDGV.Dock = DockStyle.Fill;
            QueueDGV.Location = new Point(209, 56);
            QueueDGV.Name = "QueueDGV";
            QueueDGV.ReadOnly = true;
            queueRowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            queueRowHeadersStyle.BackColor = SystemColors.Control;
            queueRowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            queueRowHeadersStyle.ForeColor = SystemColors.WindowText;
            queueRowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            queueRowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            queueRowHeadersStyle.WrapMode = DataGridViewTriState.True;
            QueueDGV.RowHeadersDefaultCellStyle = queueRowHeadersStyle;
            QueueDGV.RowHeadersVisible = false;
            QueueDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            QueueDGV.Size = new Size(196, 528);
            QueueDGV.TabIndex = 2;
            QueueDGV.CellFormatting += QueueDGV_CellFormatting;
            // 
            // QTypeColumn
            // 
            QTypeColumn.DataPropertyName = "TypeName";
            QTypeColumn.HeaderText = "Type";
            QTypeColumn.Name = "QTypeColumn";
            QTypeColumn.ReadOnly = true;
            // 
            // QIDColumn
            // 
            QIDColumn.DataPropertyName = "ID";
            QIDColumn.HeaderText = "ID";
            QIDColumn.Name = "QIDColumn";
            QIDColumn.ReadOnly = true;
            // 
            // QPartyColumn
            // 
            QPartyColumn.DataPropertyName = "Party";
            QPartyColumn.FillWeight = 150F;
            QPartyColumn.HeaderText = "Party";
            QPartyColumn.Name = "QPartyColumn";
            QPartyColumn.ReadOnly = true;
            // 
            // QAmountColumn
            // 
            QAmountColumn.DataPropertyName = "Balance";
            QAmountColumn.HeaderText = "Amount";
            QAmountColumn.Name = "QAmountColumn";
            QAmountColumn.ReadOnly = true;
            // 
            // QueueMenuStrip
            // 
            QueueMenuStrip.Items.AddRange(new ToolStripItem[] { PaymentMenuItem1, ViewMenuItem, ReprintMenuItem1, MarkPaidMenuItem1, MarkAllPaidMenuItem1 });
            QueueMenuStrip.Name = "ContextMenuStrip1";
            QueueMenuStrip.RenderMode = ToolStripRenderMode.System;
            QueueMenuStrip.Size = new Size(161, 114);
            // 
            // PaymentMenuItem1
            // 
            PaymentMenuItem1.Name = "PaymentMenuItem1";
            PaymentMenuItem1.Size = new Size(160, 22);
            PaymentMenuItem1.Text = "Payment";
            PaymentMenuItem1.Click += PaymentMenuItem1_Click;
            // 
            // ViewMenuItem
            // 
            ViewMenuItem.Name = "ViewMenuItem";
            ViewMenuItem.Size = new Size(160, 22);
            ViewMenuItem.Text = "View";
            ViewMenuItem.Click += ViewMenuItem_Click;
            // 
            // ReprintMenuItem1
            // 
            ReprintMenuItem1.Name = "ReprintMenuItem1";
            ReprintMenuItem1.Size = new Size(160, 22);
            ReprintMenuItem1.Text = "Reprint";
            // 
            // MarkPaidMenuItem1
            // 
            MarkPaidMenuItem1.Name = "MarkPaidMenuItem1";
            MarkPaidMenuItem1.Size = new Size(160, 22);
            MarkPaidMenuItem1.Text = "Mark as Paid";
            MarkPaidMenuItem1.Click += MarkPaidMenuItem1_Click;
            // 
            // MarkAllPaidMenuItem1
            // 
            MarkAllPaidMenuItem1.Name = "MarkAllPaidMenuItem1";
            MarkAllPaidMenuItem1.Size = new Size(160, 22);
            MarkAllPaidMenuItem1.Text = "Mark All As Paid";
            MarkAllPaidMenuItem1.Click += MarkAllPaidMenuItem1_Click;
            // 
            // Panel1
            // 
            Panel1.BackColor = Color.LightSteelBlue;
            TableLayoutPanel2.SetColumnSpan(Panel1, 2);
            Panel1.Controls.Add(DiscountsLabel);
            Panel1.Controls.Add(label1);
            Panel1.Controls.Add(BankTransferLabel);
            Panel1.Controls.Add(CashTransferLabel);
            Panel1.Controls.Add(Label18);
            Panel1.Controls.Add(BankExpensesLabel);
            Panel1.Controls.Add(BankPaymentsLabel);
            Panel1.Controls.Add(BankReceiptsLabel);
            Panel1.Controls.Add(BankBalanceLabel);
            Panel1.Controls.Add(CashBalanceLabel);
            Panel1.Controls.Add(CashExpensesLabel);
            Panel1.Controls.Add(Label10);
            Panel1.Controls.Add(CreditsLabel);
            Panel1.Controls.Add(Label8);
            Panel1.Controls.Add(CashPaymentsLabel);
            Panel1.Controls.Add(Label6);
            Panel1.Controls.Add(CashReceiptsLabel);
            Panel1.Controls.Add(Label4);
            Panel1.Controls.Add(Label3);
            Panel1.Controls.Add(Label2);
            Panel1.Dock = DockStyle.Fill;
            Panel1.Location = new Point(12, 41);
            Panel1.Margin = new Padding(12);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(170, 475);
            Panel1.TabIndex = 43;
            // 
            // BankExpensesLabel
            // 
            BankExpensesLabel.AutoSize = true;
            BankExpensesLabel.Font = new Font("Impact", 9F, FontStyle.Regular, GraphicsUnit.Point);
            BankExpensesLabel.ForeColor = Color.MediumOrchid;
            BankExpensesLabel.Location = new Point(118, 348);
            BankExpensesLabel.Margin = new Padding(4, 0, 4, 0);
            BankExpensesLabel.Name = "BankExpensesLabel";
            BankExpensesLabel.Size = new Size(49, 16);
            BankExpensesLabel.TabIndex = 14;
            BankExpensesLabel.TabStop = true;
            BankExpensesLabel.Text = "loading...";
            // 
            // BankPaymentsLabel
            // 
            BankPaymentsLabel.AutoSize = true;
            BankPaymentsLabel.Font = new Font("Impact", 9F, FontStyle.Regular, GraphicsUnit.Point);
            BankPaymentsLabel.ForeColor = Color.MediumOrchid;
            BankPaymentsLabel.Location = new Point(118, 183);
            BankPaymentsLabel.Margin = new Padding(4, 0, 4, 0);
            BankPaymentsLabel.Name = "BankPaymentsLabel";
            BankPaymentsLabel.Size = new Size(49, 16);
            BankPaymentsLabel.TabIndex = 13;
            BankPaymentsLabel.TabStop = true;
            BankPaymentsLabel.Text = "loading...";
            // 
            // BankReceiptsLabel
            // 
            BankReceiptsLabel.AutoSize = true;
            BankReceiptsLabel.Font = new Font("Impact", 9F, FontStyle.Regular, GraphicsUnit.Point);
            BankReceiptsLabel.ForeColor = Color.MediumOrchid;
            BankReceiptsLabel.Location = new Point(118, 127);
            BankReceiptsLabel.Margin = new Padding(4, 0, 4, 0);
            BankReceiptsLabel.Name = "BankReceiptsLabel";
            BankReceiptsLabel.Size = new Size(49, 16);
            BankReceiptsLabel.TabIndex = 12;
            BankReceiptsLabel.TabStop = true;
            BankReceiptsLabel.Text = "loading...";
            // 
            // BankBalanceLabel
            // 
            BankBalanceLabel.AutoSize = true;
            BankBalanceLabel.Font = new Font("Impact", 9F, FontStyle.Regular, GraphicsUnit.Point);
            BankBalanceLabel.ForeColor = Color.MediumOrchid;
            BankBalanceLabel.Location = new Point(118, 55);
            BankBalanceLabel.Margin = new Padding(4, 0, 4, 0);
            BankBalanceLabel.Name = "BankBalanceLabel";
            BankBalanceLabel.Size = new Size(49, 16);
            BankBalanceLabel.TabIndex = 11;
            BankBalanceLabel.TabStop = true;
            BankBalanceLabel.Text = "loading...";
            // 
            // CashBalanceLabel
            // 
            CashBalanceLabel.AutoSize = true;
            CashBalanceLabel.Font = new Font("Impact", 24F, FontStyle.Bold, GraphicsUnit.Point);
            CashBalanceLabel.Location = new Point(19, 65);
            CashBalanceLabel.Margin = new Padding(4, 0, 4, 0);
            CashBalanceLabel.Name = "CashBalanceLabel";
            CashBalanceLabel.Size = new Size(144, 39);
            CashBalanceLabel.TabIndex = 10;
            CashBalanceLabel.TabStop = true;
            CashBalanceLabel.Text = "loading...";
            // 
            // CashExpensesLabel
            // 
            CashExpensesLabel.AutoSize = true;
            CashExpensesLabel.Font = new Font("Impact", 18F, FontStyle.Bold, GraphicsUnit.Point);
            CashExpensesLabel.ForeColor = Color.Red;
            CashExpensesLabel.Location = new Point(21, 369);
            CashExpensesLabel.Margin = new Padding(4, 0, 4, 0);
            CashExpensesLabel.Name = "CashExpensesLabel";
            CashExpensesLabel.Size = new Size(108, 29);
            CashExpensesLabel.TabIndex = 9;
            CashExpensesLabel.TabStop = true;
            CashExpensesLabel.Text = "loading...";
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Location = new Point(21, 350);
            Label10.Margin = new Padding(4, 0, 4, 0);
            Label10.Name = "Label10";
            Label10.Size = new Size(55, 15);
            Label10.TabIndex = 8;
            Label10.Text = "Expenses";
            // 
            // CreditsLabel
            // 
            CreditsLabel.AutoSize = true;
            CreditsLabel.Font = new Font("Impact", 18F, FontStyle.Bold, GraphicsUnit.Point);
            CreditsLabel.Location = new Point(19, 309);
            CreditsLabel.Margin = new Padding(4, 0, 4, 0);
            CreditsLabel.Name = "CreditsLabel";
            CreditsLabel.Size = new Size(108, 29);
            CreditsLabel.TabIndex = 7;
            CreditsLabel.TabStop = true;
            CreditsLabel.Text = "loading...";
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new Point(24, 294);
            Label8.Margin = new Padding(4, 0, 4, 0);
            Label8.Name = "Label8";
            Label8.Size = new Size(44, 15);
            Label8.TabIndex = 6;
            Label8.Text = "Credits";
            // 
            // CashPaymentsLabel
            // 
            CashPaymentsLabel.AutoSize = true;
            CashPaymentsLabel.Font = new Font("Impact", 18F, FontStyle.Bold, GraphicsUnit.Point);
            CashPaymentsLabel.Location = new Point(15, 200);
            CashPaymentsLabel.Margin = new Padding(4, 0, 4, 0);
            CashPaymentsLabel.Name = "CashPaymentsLabel";
            CashPaymentsLabel.Size = new Size(108, 29);
            CashPaymentsLabel.TabIndex = 5;
            CashPaymentsLabel.TabStop = true;
            CashPaymentsLabel.Text = "loading...";
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new Point(15, 185);
            Label6.Margin = new Padding(4, 0, 4, 0);
            Label6.Name = "Label6";
            Label6.Size = new Size(59, 15);
            Label6.TabIndex = 4;
            Label6.Text = "Payments";
            // 
            // CashReceiptsLabel
            // 
            CashReceiptsLabel.AutoSize = true;
            CashReceiptsLabel.Font = new Font("Impact", 18F, FontStyle.Bold, GraphicsUnit.Point);
            CashReceiptsLabel.Location = new Point(15, 144);
            CashReceiptsLabel.Margin = new Padding(4, 0, 4, 0);
            CashReceiptsLabel.Name = "CashReceiptsLabel";
            CashReceiptsLabel.Size = new Size(108, 29);
            CashReceiptsLabel.TabIndex = 3;
            CashReceiptsLabel.TabStop = true;
            CashReceiptsLabel.Text = "loading...";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new Point(15, 129);
            Label4.Margin = new Padding(4, 0, 4, 0);
            Label4.Name = "Label4";
            Label4.Size = new Size(51, 15);
            Label4.TabIndex = 2;
            Label4.Text = "Receipts";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(15, 50);
            Label3.Margin = new Padding(4, 0, 4, 0);
            Label3.Name = "Label3";
            Label3.Size = new Size(53, 15);
            Label3.TabIndex = 1;
            Label3.Text = "Balances";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(15, 13);
            Label2.Margin = new Padding(4, 0, 4, 0);
            Label2.Name = "Label2";
            Label2.Size = new Size(38, 15);
            Label2.TabIndex = 0;
            Label2.Text = "Today";
            // 
            // TextBox1
            // 
            TextBox1.Dock = DockStyle.Fill;
            TextBox1.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point);
            TextBox1.Location = new Point(4, 3);
            TextBox1.Margin = new Padding(4, 3, 4, 3);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new Size(128, 23);
            TextBox1.TabIndex = 2;
            // 
            // TableLayoutPanel2
            // 
            TableLayoutPanel2.ColumnCount = 2;
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 58F));
            TableLayoutPanel2.Controls.Add(Button3, 1, 0);
            TableLayoutPanel2.Controls.Add(TextBox1, 0, 0);
            TableLayoutPanel2.Controls.Add(Panel1, 0, 1);
            TableLayoutPanel2.Dock = DockStyle.Fill;
            TableLayoutPanel2.Location = new Point(412, 56);
            TableLayoutPanel2.Margin = new Padding(4, 3, 4, 3);
            TableLayoutPanel2.Name = "TableLayoutPanel2";
            TableLayoutPanel2.RowCount = 2;
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            TableLayoutPanel2.Size = new Size(194, 528);
            TableLayoutPanel2.TabIndex = 3;
            // 
            // Button3
            // 
            Button3.Dock = DockStyle.Fill;
            Button3.Image = MelveRo.Properties.Resources.Add_16x;
            Button3.Location = new Point(136, 0);
            Button3.Margin = new Padding(0);
            Button3.Name = "Button3";
            Button3.Size = new Size(58, 29);
            Button3.TabIndex = 1;
            Button3.UseVisualStyleBackColor = true;
            Button3.Click += Button3_Click;
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.BackColor = Color.FromArgb(0, 64, 64);
            TableLayoutPanel1.ColumnCount = 4;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            TableLayoutPanel1.Controls.Add(TableLayoutPanel2, 2, 0);
            TableLayoutPanel1.Controls.Add(QueueDGV, 1, 0);
            TableLayoutPanel1.Controls.Add(HistoryDGV, 0, 0);
            TableLayoutPanel1.Dock = DockStyle.Fill;
            TableLayoutPanel1.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            TableLayoutPanel1.Location = new Point(0, 0);
            TableLayoutPanel1.Margin = new Padding(4, 3, 4, 3);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.Padding = new Padding(4, 53, 4, 3);
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            TableLayoutPanel1.Size = new Size(816, 590);
            TableLayoutPanel1.TabIndex = 12;
            // 
            // HistoryDGV
            // 
            HistoryDGV.AllowUserToAddRows = false;
            HistoryDGV.AllowUserToDeleteRows = false;
            historyAlternatingRowsStyle.BackColor = Color.LightSteelBlue;
            HistoryDGV.AlternatingRowsDefaultCellStyle = historyAlternatingRowsStyle;
            HistoryDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            HistoryDGV.BackgroundColor = Color.LightSteelBlue;
            HistoryDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            HistoryDGV.Columns.AddRange(new DataGridViewColumn[] { HTypeColumn, HIDColumn, HPartyColumn, HAmountColumn });
            HistoryDGV.ContextMenuStrip = HistoryMenuStrip;
            HistoryDGV.Dock = DockStyle.Fill;
            HistoryDGV.Location = new Point(7, 56);
            HistoryDGV.MultiSelect = false;
            HistoryDGV.Name = "HistoryDGV";
            HistoryDGV.ReadOnly = true;
            HistoryDGV.RowHeadersVisible = false;
            HistoryDGV.RowTemplate.Height = 25;
            HistoryDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            HistoryDGV.Size = new Size(196, 528);
            HistoryDGV.TabIndex = 44;
            HistoryDGV.CellFormatting += HistoryDGV_CellFormatting;
            HistoryDGV.DataError += HistoryDGV_DataError;
            // 
            // HTypeColumn
            // 
            HTypeColumn.DataPropertyName = "TypeName";
            HTypeColumn.HeaderText = "Type";
            HTypeColumn.Name = "HTypeColumn";
            HTypeColumn.ReadOnly = true;
            // 
            // HIDColumn
            // 
            HIDColumn.DataPropertyName = "ID";
            HIDColumn.HeaderText = "ID";
            HIDColumn.Name = "HIDColumn";
            HIDColumn.ReadOnly = true;
            // 
            // HPartyColumn
            // 
            HPartyColumn.DataPropertyName = "Party";
            HPartyColumn.FillWeight = 150F;
            HPartyColumn.HeaderText = "Party";
            HPartyColumn.Name = "HPartyColumn";
            HPartyColumn.ReadOnly = true;
            // 
            // HAmountColumn
            // 
            HAmountColumn.DataPropertyName = "TotalAmount";
            HAmountColumn.HeaderText = "Amount";
            HAmountColumn.Name = "HAmountColumn";
            HAmountColumn.ReadOnly = true;
            // 
            // HistoryMenuStrip
            // 
            HistoryMenuStrip.Items.AddRange(new ToolStripItem[] { toolStripMenuItem2, toolStripMenuItem3 });
            HistoryMenuStrip.Name = "ContextMenuStrip1";
            HistoryMenuStrip.RenderMode = ToolStripRenderMode.System;
            HistoryMenuStrip.Size = new Size(113, 48);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(112, 22);
            toolStripMenuItem2.Text = "View";
            toolStripMenuItem2.Click += ToolStripMenuItem2_Click;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(112, 22);
            toolStripMenuItem3.Text = "Reprint";
            toolStripMenuItem3.Click += toolStripMenuItem3_Click;
            // 
            // DiscountsLabel
            // 
            DiscountsLabel.AutoSize = true;
            DiscountsLabel.Font = new Font("Impact", 18F, FontStyle.Bold, GraphicsUnit.Point);
            DiscountsLabel.ForeColor = Color.Red;
            DiscountsLabel.Location = new Point(24, 426);
            DiscountsLabel.Margin = new Padding(4, 0, 4, 0);
            DiscountsLabel.Name = "DiscountsLabel";
            DiscountsLabel.Size = new Size(108, 29);
            DiscountsLabel.TabIndex = 19;
            DiscountsLabel.TabStop = true;
            DiscountsLabel.Text = "loading...";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(24, 407);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(59, 15);
            label1.TabIndex = 18;
            label1.Text = "Discounts";
            // 
            // PaymentPage
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(TableLayoutPanel1);
            Controls.Add(ToolStrip1);
            Name = "PaymentPage";
            Size = new Size(816, 590);
            Load += PaymentPage_Load;
            ToolStrip1.ResumeLayout(false);
            ToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)QueueDGV).EndInit();
            QueueMenuStrip.ResumeLayout(false);
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            TableLayoutPanel2.ResumeLayout(false);
            TableLayoutPanel2.PerformLayout();
            TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)HistoryDGV).EndInit();
            HistoryMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        internal ToolStripButton TransferToolStripButton;
        internal ToolStripButton PaymentToolStripButton;
        internal ToolStrip ToolStrip1;
        internal ToolStripButton ToolStripButton1;
        internal LinkLabel BankTransferLabel;
        internal LinkLabel CashTransferLabel;
        internal Label Label18;
        internal DataGridView QueueDGV;
        internal TableLayoutPanel TableLayoutPanel1;
        internal TableLayoutPanel TableLayoutPanel2;
        internal Button Button3;
        internal TextBox TextBox1;
        internal Panel Panel1;
        internal LinkLabel BankExpensesLabel;
        internal LinkLabel BankPaymentsLabel;
        internal LinkLabel BankReceiptsLabel;
        internal LinkLabel BankBalanceLabel;
        internal LinkLabel CashBalanceLabel;
        internal LinkLabel CashExpensesLabel;
        internal Label Label10;
        internal LinkLabel CreditsLabel;
        internal Label Label8;
        internal LinkLabel CashPaymentsLabel;
        internal Label Label6;
        internal LinkLabel CashReceiptsLabel;
        internal Label Label4;
        internal Label Label3;
        internal Label Label2;
        internal ToolStripMenuItem MarkAllPaidMenuItem1;
        internal ToolTip ToolTip1;
        internal ContextMenuStrip QueueMenuStrip;
        internal ToolStripMenuItem PaymentMenuItem1;
        internal ToolStripMenuItem ViewMenuItem;
        internal ToolStripMenuItem ReprintMenuItem1;
        internal ToolStripMenuItem MarkPaidMenuItem1;
        private DataGridView HistoryDGV;
        private DataGridViewTextBoxColumn HTypeColumn;
        private DataGridViewTextBoxColumn HIDColumn;
        private DataGridViewTextBoxColumn HPartyColumn;
        private DataGridViewTextBoxColumn HAmountColumn;
        private DataGridViewTextBoxColumn QTypeColumn;
        private DataGridViewTextBoxColumn QIDColumn;
        private DataGridViewTextBoxColumn QPartyColumn;
        private DataGridViewTextBoxColumn QAmountColumn;
        internal ContextMenuStrip HistoryMenuStrip;
        internal ToolStripMenuItem toolStripMenuItem2;
        internal ToolStripMenuItem toolStripMenuItem3;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox SummaryBasisToolStripComboBox;
        internal LinkLabel DiscountsLabel;
        internal Label label1;
    }
}
