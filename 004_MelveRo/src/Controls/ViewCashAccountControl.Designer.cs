namespace MelveRo.Controls
{
    partial class ViewCashAccountControl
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
            this.NameLabel = new System.Windows.Forms.Label();
            this.AccountNumberCaptionLabel = new System.Windows.Forms.Label();
            this.AccountNumberLabel = new System.Windows.Forms.Label();
            this.AccountTypeCaptionLabel = new System.Windows.Forms.Label();
            this.AccountTypeLabel = new System.Windows.Forms.Label();
            this.OpeningBalanceCaptionLabel = new System.Windows.Forms.Label();
            this.OpeningBalanceLabel = new System.Windows.Forms.Label();
            this.CurrentBalanceCaptionLabel = new System.Windows.Forms.Label();
            this.CurrentBalanceLabel = new System.Windows.Forms.Label();
            this.FromLabel = new System.Windows.Forms.Label();
            this.FromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.ToLabel = new System.Windows.Forms.Label();
            this.ToDatePicker = new System.Windows.Forms.DateTimePicker();
            this.BTNRefresh = new System.Windows.Forms.Button();
            this.HistoryDGV = new System.Windows.Forms.DataGridView();
            this.HistoryProgressBar = new System.Windows.Forms.ProgressBar();
            this.BTNPrevious = new System.Windows.Forms.Button();
            this.PageLabel = new System.Windows.Forms.Label();
            this.BTNNext = new System.Windows.Forms.Button();
            this.BTNClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.HistoryDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.NameLabel.Location = new System.Drawing.Point(20, 15);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(80, 26);
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Account";
            // 
            // AccountNumberCaptionLabel
            // 
            this.AccountNumberCaptionLabel.AutoSize = true;
            this.AccountNumberCaptionLabel.Location = new System.Drawing.Point(20, 55);
            this.AccountNumberCaptionLabel.Name = "AccountNumberCaptionLabel";
            this.AccountNumberCaptionLabel.Size = new System.Drawing.Size(95, 15);
            this.AccountNumberCaptionLabel.TabIndex = 1;
            this.AccountNumberCaptionLabel.Text = "Account Number";
            // 
            // AccountNumberLabel
            // 
            this.AccountNumberLabel.AutoSize = true;
            this.AccountNumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.AccountNumberLabel.Location = new System.Drawing.Point(150, 55);
            this.AccountNumberLabel.Name = "AccountNumberLabel";
            this.AccountNumberLabel.Size = new System.Drawing.Size(12, 15);
            this.AccountNumberLabel.TabIndex = 2;
            this.AccountNumberLabel.Text = "-";
            // 
            // AccountTypeCaptionLabel
            // 
            this.AccountTypeCaptionLabel.AutoSize = true;
            this.AccountTypeCaptionLabel.Location = new System.Drawing.Point(20, 78);
            this.AccountTypeCaptionLabel.Name = "AccountTypeCaptionLabel";
            this.AccountTypeCaptionLabel.Size = new System.Drawing.Size(95, 15);
            this.AccountTypeCaptionLabel.TabIndex = 3;
            this.AccountTypeCaptionLabel.Text = "Account Type";
            // 
            // AccountTypeLabel
            // 
            this.AccountTypeLabel.AutoSize = true;
            this.AccountTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.AccountTypeLabel.Location = new System.Drawing.Point(150, 78);
            this.AccountTypeLabel.Name = "AccountTypeLabel";
            this.AccountTypeLabel.Size = new System.Drawing.Size(12, 15);
            this.AccountTypeLabel.TabIndex = 4;
            this.AccountTypeLabel.Text = "-";
            // 
            // OpeningBalanceCaptionLabel
            // 
            this.OpeningBalanceCaptionLabel.AutoSize = true;
            this.OpeningBalanceCaptionLabel.Location = new System.Drawing.Point(20, 101);
            this.OpeningBalanceCaptionLabel.Name = "OpeningBalanceCaptionLabel";
            this.OpeningBalanceCaptionLabel.Size = new System.Drawing.Size(95, 15);
            this.OpeningBalanceCaptionLabel.TabIndex = 5;
            this.OpeningBalanceCaptionLabel.Text = "Opening Balance";
            // 
            // OpeningBalanceLabel
            // 
            this.OpeningBalanceLabel.AutoSize = true;
            this.OpeningBalanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.OpeningBalanceLabel.Location = new System.Drawing.Point(150, 101);
            this.OpeningBalanceLabel.Name = "OpeningBalanceLabel";
            this.OpeningBalanceLabel.Size = new System.Drawing.Size(12, 15);
            this.OpeningBalanceLabel.TabIndex = 6;
            this.OpeningBalanceLabel.Text = "-";
            // 
            // CurrentBalanceCaptionLabel
            // 
            this.CurrentBalanceCaptionLabel.AutoSize = true;
            this.CurrentBalanceCaptionLabel.Location = new System.Drawing.Point(20, 124);
            this.CurrentBalanceCaptionLabel.Name = "CurrentBalanceCaptionLabel";
            this.CurrentBalanceCaptionLabel.Size = new System.Drawing.Size(95, 15);
            this.CurrentBalanceCaptionLabel.TabIndex = 7;
            this.CurrentBalanceCaptionLabel.Text = "Current Balance";
            // 
            // CurrentBalanceLabel
            // 
            this.CurrentBalanceLabel.AutoSize = true;
            this.CurrentBalanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.CurrentBalanceLabel.Location = new System.Drawing.Point(150, 124);
            this.CurrentBalanceLabel.Name = "CurrentBalanceLabel";
            this.CurrentBalanceLabel.Size = new System.Drawing.Size(12, 15);
            this.CurrentBalanceLabel.TabIndex = 8;
            this.CurrentBalanceLabel.Text = "-";
            // 
            // FromLabel
            // 
            this.FromLabel.AutoSize = true;
            this.FromLabel.Location = new System.Drawing.Point(20, 160);
            this.FromLabel.Name = "FromLabel";
            this.FromLabel.Size = new System.Drawing.Size(35, 15);
            this.FromLabel.TabIndex = 9;
            this.FromLabel.Text = "From";
            // 
            // FromDatePicker
            // 
            this.FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDatePicker.Location = new System.Drawing.Point(60, 156);
            this.FromDatePicker.Name = "FromDatePicker";
            this.FromDatePicker.Size = new System.Drawing.Size(120, 23);
            this.FromDatePicker.TabIndex = 10;
            // 
            // ToLabel
            // 
            this.ToLabel.AutoSize = true;
            this.ToLabel.Location = new System.Drawing.Point(195, 160);
            this.ToLabel.Name = "ToLabel";
            this.ToLabel.Size = new System.Drawing.Size(19, 15);
            this.ToLabel.TabIndex = 11;
            this.ToLabel.Text = "To";
            // 
            // ToDatePicker
            // 
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDatePicker.Location = new System.Drawing.Point(220, 156);
            this.ToDatePicker.Name = "ToDatePicker";
            this.ToDatePicker.Size = new System.Drawing.Size(120, 23);
            this.ToDatePicker.TabIndex = 12;
            // 
            // BTNRefresh
            // 
            this.BTNRefresh.Location = new System.Drawing.Point(360, 155);
            this.BTNRefresh.Name = "BTNRefresh";
            this.BTNRefresh.Size = new System.Drawing.Size(80, 25);
            this.BTNRefresh.TabIndex = 13;
            this.BTNRefresh.Text = "Refresh";
            this.BTNRefresh.UseVisualStyleBackColor = true;
            this.BTNRefresh.Click += new System.EventHandler(this.BTNRefresh_Click);
            // 
            // HistoryDGV
            // 
            this.HistoryDGV.AllowUserToAddRows = false;
            this.HistoryDGV.AllowUserToDeleteRows = false;
            this.HistoryDGV.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.HistoryDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.HistoryDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.HistoryDGV.Location = new System.Drawing.Point(20, 190);
            this.HistoryDGV.Name = "HistoryDGV";
            this.HistoryDGV.ReadOnly = true;
            this.HistoryDGV.RowHeadersVisible = false;
            this.HistoryDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.HistoryDGV.Size = new System.Drawing.Size(600, 260);
            this.HistoryDGV.TabIndex = 14;
            // 
            // HistoryProgressBar
            // 
            this.HistoryProgressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.HistoryProgressBar.Location = new System.Drawing.Point(20, 460);
            this.HistoryProgressBar.Name = "HistoryProgressBar";
            this.HistoryProgressBar.Size = new System.Drawing.Size(200, 15);
            this.HistoryProgressBar.TabIndex = 15;
            // 
            // BTNPrevious
            // 
            this.BTNPrevious.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTNPrevious.Enabled = false;
            this.BTNPrevious.Location = new System.Drawing.Point(330, 455);
            this.BTNPrevious.Name = "BTNPrevious";
            this.BTNPrevious.Size = new System.Drawing.Size(40, 25);
            this.BTNPrevious.TabIndex = 16;
            this.BTNPrevious.Text = "<";
            this.BTNPrevious.UseVisualStyleBackColor = true;
            this.BTNPrevious.Click += new System.EventHandler(this.BTNPrevious_Click);
            // 
            // PageLabel
            // 
            this.PageLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.PageLabel.AutoSize = true;
            this.PageLabel.Location = new System.Drawing.Point(380, 461);
            this.PageLabel.Name = "PageLabel";
            this.PageLabel.Size = new System.Drawing.Size(42, 15);
            this.PageLabel.TabIndex = 17;
            this.PageLabel.Text = "Page 1";
            // 
            // BTNNext
            // 
            this.BTNNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTNNext.Enabled = false;
            this.BTNNext.Location = new System.Drawing.Point(440, 455);
            this.BTNNext.Name = "BTNNext";
            this.BTNNext.Size = new System.Drawing.Size(40, 25);
            this.BTNNext.TabIndex = 18;
            this.BTNNext.Text = ">";
            this.BTNNext.UseVisualStyleBackColor = true;
            this.BTNNext.Click += new System.EventHandler(this.BTNNext_Click);
            // 
            // BTNClose
            // 
            this.BTNClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTNClose.Location = new System.Drawing.Point(524, 485);
            this.BTNClose.Name = "BTNClose";
            this.BTNClose.Size = new System.Drawing.Size(96, 27);
            this.BTNClose.TabIndex = 19;
            this.BTNClose.Text = "Close";
            this.BTNClose.UseVisualStyleBackColor = true;
            this.BTNClose.Click += new System.EventHandler(this.BTNClose_Click);
            // 
            // ViewCashAccountControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.AccountNumberCaptionLabel);
            this.Controls.Add(this.AccountNumberLabel);
            this.Controls.Add(this.AccountTypeCaptionLabel);
            this.Controls.Add(this.AccountTypeLabel);
            this.Controls.Add(this.OpeningBalanceCaptionLabel);
            this.Controls.Add(this.OpeningBalanceLabel);
            this.Controls.Add(this.CurrentBalanceCaptionLabel);
            this.Controls.Add(this.CurrentBalanceLabel);
            this.Controls.Add(this.FromLabel);
            this.Controls.Add(this.FromDatePicker);
            this.Controls.Add(this.ToLabel);
            this.Controls.Add(this.ToDatePicker);
            this.Controls.Add(this.BTNRefresh);
            this.Controls.Add(this.HistoryDGV);
            this.Controls.Add(this.HistoryProgressBar);
            this.Controls.Add(this.BTNPrevious);
            this.Controls.Add(this.PageLabel);
            this.Controls.Add(this.BTNNext);
            this.Controls.Add(this.BTNClose);
            this.Name = "ViewCashAccountControl";
            this.Size = new System.Drawing.Size(640, 525);
            this.Load += new System.EventHandler(this.ViewCashAccountControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.HistoryDGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label NameLabel;
        internal System.Windows.Forms.Label AccountNumberCaptionLabel;
        internal System.Windows.Forms.Label AccountNumberLabel;
        internal System.Windows.Forms.Label AccountTypeCaptionLabel;
        internal System.Windows.Forms.Label AccountTypeLabel;
        internal System.Windows.Forms.Label OpeningBalanceCaptionLabel;
        internal System.Windows.Forms.Label OpeningBalanceLabel;
        internal System.Windows.Forms.Label CurrentBalanceCaptionLabel;
        internal System.Windows.Forms.Label CurrentBalanceLabel;
        internal System.Windows.Forms.Label FromLabel;
        internal System.Windows.Forms.DateTimePicker FromDatePicker;
        internal System.Windows.Forms.Label ToLabel;
        internal System.Windows.Forms.DateTimePicker ToDatePicker;
        internal System.Windows.Forms.Button BTNRefresh;
        internal System.Windows.Forms.DataGridView HistoryDGV;
        internal System.Windows.Forms.ProgressBar HistoryProgressBar;
        internal System.Windows.Forms.Button BTNPrevious;
        internal System.Windows.Forms.Label PageLabel;
        internal System.Windows.Forms.Button BTNNext;
        internal System.Windows.Forms.Button BTNClose;
    }
}
