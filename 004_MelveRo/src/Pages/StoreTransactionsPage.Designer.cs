namespace MelveRo.Pages
{
    partial class StoreTransactionsPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.DataGridView SIVDataGridView;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel2;
        internal System.Windows.Forms.DataGridView SRVDataGridView;
        internal System.Windows.Forms.ContextMenuStrip SRVMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem ViewMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ReprintMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem EditMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
        internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        private System.Windows.Forms.BindingSource billingPageBindingSource;
        
        public SivControl SIVControl { get; set; }
        public SrvControl SRVControl { get; set; }
        public RequisitionControl RequisitionControl { get; set; }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoreTransactionsPage));
            SIVDataGridView = new System.Windows.Forms.DataGridView();
            HxTypeInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            HxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            HistoryPartyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            HxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SIVMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            TableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            RequisitionDataGridView = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            RequisitionMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            SRVDataGridView = new System.Windows.Forms.DataGridView();
            QTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            QueuePartyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SRVMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ReprintMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            EditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            billingPageBindingSource = new System.Windows.Forms.BindingSource(components);
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            label3 = new System.Windows.Forms.Label();
            TxTypeComboBox = new System.Windows.Forms.ToolStripComboBox();
            ToolStrip1 = new System.Windows.Forms.ToolStrip();
            PrintOptionsToolStripButton = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)SIVDataGridView).BeginInit();
            SIVMenuStrip.SuspendLayout();
            TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RequisitionDataGridView).BeginInit();
            RequisitionMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)SRVDataGridView).BeginInit();
            SRVMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)billingPageBindingSource).BeginInit();
            TableLayoutPanel1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ToolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // SIVDataGridView
            // 
            SIVDataGridView.AllowUserToAddRows = false;
            SIVDataGridView.AllowUserToDeleteRows = false;
            SIVDataGridView.AllowUserToResizeColumns = false;
            SIVDataGridView.AllowUserToResizeRows = false;
            DataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            SIVDataGridView.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle4;
            SIVDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            SIVDataGridView.BackgroundColor = System.Drawing.Color.CornflowerBlue;
            SIVDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SIVDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            SIVDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { HxTypeInfo, HxID, HistoryPartyColumn, HxAmount });
            SIVDataGridView.ContextMenuStrip = SIVMenuStrip;
            SIVDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            SIVDataGridView.Location = new System.Drawing.Point(4, 33);
            SIVDataGridView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SIVDataGridView.Name = "SIVDataGridView";
            SIVDataGridView.ReadOnly = true;
            SIVDataGridView.RowHeadersVisible = false;
            SIVDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            SIVDataGridView.Size = new System.Drawing.Size(163, 390);
            SIVDataGridView.TabIndex = 3;
            SIVDataGridView.CellFormatting += SIVDataGridView_CellFormatting;
            // 
            // HxTypeInfo
            // 
            HxTypeInfo.DataPropertyName = "TypeName";
            HxTypeInfo.HeaderText = "Type";
            HxTypeInfo.Name = "HxTypeInfo";
            HxTypeInfo.ReadOnly = true;
            // 
            // HxID
            // 
            HxID.DataPropertyName = "ID";
            HxID.HeaderText = "ID";
            HxID.Name = "HxID";
            HxID.ReadOnly = true;
            // 
            // HistoryPartyColumn
            // 
            HistoryPartyColumn.DataPropertyName = "Destination";
            HistoryPartyColumn.FillWeight = 200F;
            HistoryPartyColumn.HeaderText = "Destination";
            HistoryPartyColumn.Name = "HistoryPartyColumn";
            HistoryPartyColumn.ReadOnly = true;
            // 
            // HxAmount
            // 
            HxAmount.DataPropertyName = "TotalAmount";
            HxAmount.HeaderText = "Amount";
            HxAmount.Name = "HxAmount";
            HxAmount.ReadOnly = true;
            // 
            // SIVMenuStrip
            // 
            SIVMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem6, toolStripMenuItem7, toolStripMenuItem8, toolStripMenuItem9 });
            SIVMenuStrip.Name = "ContextMenuStrip1";
            SIVMenuStrip.Size = new System.Drawing.Size(113, 92);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(112, 22);
            toolStripMenuItem6.Text = "View";
            toolStripMenuItem6.Click += SIVViewMenuItem_Click;
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new System.Drawing.Size(112, 22);
            toolStripMenuItem7.Text = "Reprint";
            toolStripMenuItem7.Click += SIVReprintMenuItem_Click;
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(112, 22);
            toolStripMenuItem8.Text = "Edit";
            toolStripMenuItem8.Click += SIVEditMenuItem_Click;
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(112, 22);
            toolStripMenuItem9.Text = "Delete";
            toolStripMenuItem9.Click += SIVDeleteMenuItem_Click;
            // 
            // TableLayoutPanel2
            // 
            TableLayoutPanel2.ColumnCount = 1;
            TableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanel2.Controls.Add(RequisitionDataGridView, 0, 3);
            TableLayoutPanel2.Controls.Add(SRVDataGridView, 0, 1);
            TableLayoutPanel2.Controls.Add(label1, 0, 0);
            TableLayoutPanel2.Controls.Add(label2, 0, 2);
            TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel2.Location = new System.Drawing.Point(460, 6);
            TableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TableLayoutPanel2.Name = "TableLayoutPanel2";
            TableLayoutPanel2.RowCount = 4;
            TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            TableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            TableLayoutPanel2.Size = new System.Drawing.Size(170, 426);
            TableLayoutPanel2.TabIndex = 0;
            // 
            // RequisitionDataGridView
            // 
            RequisitionDataGridView.AllowUserToAddRows = false;
            RequisitionDataGridView.AllowUserToDeleteRows = false;
            RequisitionDataGridView.AllowUserToResizeColumns = false;
            RequisitionDataGridView.AllowUserToResizeRows = false;
            DataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            RequisitionDataGridView.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle5;
            RequisitionDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            RequisitionDataGridView.BackgroundColor = System.Drawing.Color.CornflowerBlue;
            RequisitionDataGridView.BorderStyle =  System.Windows.Forms.BorderStyle.Fixed3D;
            RequisitionDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            RequisitionDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4 });
            RequisitionDataGridView.ContextMenuStrip = RequisitionMenuStrip;
            DataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            DataGridViewCellStyle6.ForeColor = System.Drawing.Color.Red;
            DataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            RequisitionDataGridView.DefaultCellStyle = DataGridViewCellStyle6;
            RequisitionDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            RequisitionDataGridView.Location = new System.Drawing.Point(4, 319);
            RequisitionDataGridView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            RequisitionDataGridView.Name = "RequisitionDataGridView";
            RequisitionDataGridView.ReadOnly = true;
            RequisitionDataGridView.RowHeadersVisible = false;
            RequisitionDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            RequisitionDataGridView.Size = new System.Drawing.Size(162, 104);
            RequisitionDataGridView.TabIndex = 4;
            RequisitionDataGridView.CellFormatting += RequisitionDataGridView_CellFormatting;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "TypeName";
            dataGridViewTextBoxColumn1.HeaderText = "Type";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "ID";
            dataGridViewTextBoxColumn2.HeaderText = "ID";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "Destination";
            dataGridViewTextBoxColumn3.FillWeight = 200F;
            dataGridViewTextBoxColumn3.HeaderText = "Destination";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.DataPropertyName = "TotalAmount";
            dataGridViewTextBoxColumn4.HeaderText = "Amount";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // RequisitionMenuStrip
            // 
            RequisitionMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4 });
            RequisitionMenuStrip.Name = "ContextMenuStrip1";
            RequisitionMenuStrip.Size = new System.Drawing.Size(113, 92);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            toolStripMenuItem1.Text = "View";
            toolStripMenuItem1.Click += RequisitionViewMenuItem_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(112, 22);
            toolStripMenuItem2.Text = "Reprint";
            toolStripMenuItem2.Click += RequisitionReprintMenuItem_Click;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(112, 22);
            toolStripMenuItem3.Text = "Edit";
            toolStripMenuItem3.Click += RequisitionEditMenuItem_Click;
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(112, 22);
            toolStripMenuItem4.Text = "Delete";
            toolStripMenuItem4.Click += RequisitionDeleteMenuItem_Click;
            // 
            // SRVDataGridView
            // 
            SRVDataGridView.AllowUserToAddRows = false;
            SRVDataGridView.AllowUserToDeleteRows = false;
            SRVDataGridView.AllowUserToResizeColumns = false;
            SRVDataGridView.AllowUserToResizeRows = false;
            SRVDataGridView.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle4;
            SRVDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            SRVDataGridView.BackgroundColor = System.Drawing.Color.CornflowerBlue;
            SRVDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            SRVDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            SRVDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { QTypeName, ID, QueuePartyColumn, Amount });
            SRVDataGridView.ContextMenuStrip = SRVMenuStrip;
            DataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            DataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            SRVDataGridView.DefaultCellStyle = DataGridViewCellStyle7;
            SRVDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            SRVDataGridView.Location = new System.Drawing.Point(4, 33);
            SRVDataGridView.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SRVDataGridView.Name = "SRVDataGridView";
            SRVDataGridView.ReadOnly = true;
            SRVDataGridView.RowHeadersVisible = false;
            SRVDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            SRVDataGridView.Size = new System.Drawing.Size(162, 250);
            SRVDataGridView.TabIndex = 3;
            // 
            // QTypeName
            // 
            QTypeName.DataPropertyName = "TypeName";
            QTypeName.HeaderText = "Type";
            QTypeName.Name = "QTypeName";
            QTypeName.ReadOnly = true;
            // 
            // ID
            // 
            ID.DataPropertyName = "ID";
            ID.HeaderText = "ID";
            ID.Name = "ID";
            ID.ReadOnly = true;
            // 
            // QueuePartyColumn
            // 
            QueuePartyColumn.DataPropertyName = "Source";
            QueuePartyColumn.FillWeight = 200F;
            QueuePartyColumn.HeaderText = "Source";
            QueuePartyColumn.Name = "QueuePartyColumn";
            QueuePartyColumn.ReadOnly = true;
            // 
            // Amount
            // 
            Amount.DataPropertyName = "TotalAmount";
            Amount.HeaderText = "Amount";
            Amount.Name = "Amount";
            Amount.ReadOnly = true;
            // 
            // SRVMenuStrip
            // 
            SRVMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ViewMenuItem, ReprintMenuItem1, EditMenuItem, DeleteMenuItem });
            SRVMenuStrip.Name = "ContextMenuStrip1";
            SRVMenuStrip.Size = new System.Drawing.Size(113, 92);
            // 
            // ViewMenuItem
            // 
            ViewMenuItem.Name = "ViewMenuItem";
            ViewMenuItem.Size = new System.Drawing.Size(112, 22);
            ViewMenuItem.Text = "View";
            ViewMenuItem.Click += SRVViewMenuItem_Click;
            // 
            // ReprintMenuItem1
            // 
            ReprintMenuItem1.Name = "ReprintMenuItem1";
            ReprintMenuItem1.Size = new System.Drawing.Size(112, 22);
            ReprintMenuItem1.Text = "Reprint";
            ReprintMenuItem1.Click += SRVReprintMenuItem_Click;
            // 
            // EditMenuItem
            // 
            EditMenuItem.Name = "EditMenuItem";
            EditMenuItem.Size = new System.Drawing.Size(112, 22);
            EditMenuItem.Text = "Edit";
            EditMenuItem.Click += SRVEditMenuItem_Click;
            // 
            // DeleteMenuItem
            // 
            DeleteMenuItem.Name = "DeleteMenuItem";
            DeleteMenuItem.Size = new System.Drawing.Size(112, 22);
            DeleteMenuItem.Text = "Delete";
            DeleteMenuItem.Click += SRVDeleteMenuItem_Click;
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(120, 13);
            label1.TabIndex = 5;
            label1.Text = "Store Receipt Vouchers";
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 303);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(99, 13);
            label2.TabIndex = 6;
            label2.Text = "Inventory Requests";
            // 
            // billingPageBindingSource
            // 
            billingPageBindingSource.DataSource = typeof(BillingPage);
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            TableLayoutPanel1.ColumnCount = 3;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56F));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            TableLayoutPanel1.Controls.Add(tableLayoutPanel3, 2, 0);
            TableLayoutPanel1.Controls.Add(TableLayoutPanel2, 1, 0);
            TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            TableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            TableLayoutPanel1.Location = new System.Drawing.Point(0, 51);
            TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            TableLayoutPanel1.Size = new System.Drawing.Size(816, 438);
            TableLayoutPanel1.TabIndex = 15;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(label3, 0, 0);
            tableLayoutPanel3.Controls.Add(SIVDataGridView, 0, 1);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(638, 6);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            tableLayoutPanel3.Size = new System.Drawing.Size(171, 426);
            tableLayoutPanel3.TabIndex = 7;
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 17);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(108, 13);
            label3.TabIndex = 5;
            label3.Text = "Store Issue Vouchers";
            // 
            // TxTypeComboBox
            // 
            TxTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            TxTypeComboBox.Name = "TxTypeComboBox";
            TxTypeComboBox.Size = new System.Drawing.Size(140, 23);
            TxTypeComboBox.ToolTipText = "Transaction Type";
            TxTypeComboBox.SelectedIndexChanged += TxTypeComboBox_SelectedIndexChanged;
            // 
            // ToolStrip1
            // 
            ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { TxTypeComboBox, PrintOptionsToolStripButton });
            ToolStrip1.Location = new System.Drawing.Point(0, 0);
            ToolStrip1.Name = "ToolStrip1";
            ToolStrip1.Padding = new System.Windows.Forms.Padding(0, 28, 1, 0);
            ToolStrip1.Size = new System.Drawing.Size(816, 51);
            ToolStrip1.TabIndex = 16;
            ToolStrip1.Text = "ToolStrip1";
            // 
            // PrintOptionsToolStripButton
            // 
            PrintOptionsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            PrintOptionsToolStripButton.Image = (System.Drawing.Image)resources.GetObject("PrintOptionsToolStripButton.Image");
            PrintOptionsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            PrintOptionsToolStripButton.Name = "PrintOptionsToolStripButton";
            PrintOptionsToolStripButton.Size = new System.Drawing.Size(81, 20);
            PrintOptionsToolStripButton.Text = "Print Options";
            // 
            // StoreTransactionsPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(TableLayoutPanel1);
            Controls.Add(ToolStrip1);
            Name = "StoreTransactionsPage";
            Size = new System.Drawing.Size(816, 489);
            ((System.ComponentModel.ISupportInitialize)SIVDataGridView).EndInit();
            SIVMenuStrip.ResumeLayout(false);
            TableLayoutPanel2.ResumeLayout(false);
            TableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)RequisitionDataGridView).EndInit();
            RequisitionMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)SRVDataGridView).EndInit();
            SRVMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)billingPageBindingSource).EndInit();
            TableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ToolStrip1.ResumeLayout(false);
            ToolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        private System.Windows.Forms.DataGridViewTextBoxColumn HxTypeInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn HxID;
        private System.Windows.Forms.DataGridViewTextBoxColumn HistoryPartyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HxAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn QTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn QueuePartyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        public System.Windows.Forms.ToolStripComboBox TxTypeComboBox;

        #endregion
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.ToolStripButton PrintOptionsToolStripButton;
        internal System.Windows.Forms.DataGridView RequisitionDataGridView;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ContextMenuStrip RequisitionMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        internal System.Windows.Forms.ContextMenuStrip SIVMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
    }
}
