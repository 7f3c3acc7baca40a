namespace MelveRo.Controls
{
    partial class InventoryTransactionView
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
            this.TypeLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.NumberCaptionLabel = new System.Windows.Forms.Label();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.DateCaptionLabel = new System.Windows.Forms.Label();
            this.DateLabel = new System.Windows.Forms.Label();
            this.UserCaptionLabel = new System.Windows.Forms.Label();
            this.UserLabel = new System.Windows.Forms.Label();
            this.LocationCaptionLabel = new System.Windows.Forms.Label();
            this.LocationLabel = new System.Windows.Forms.Label();
            this.PartyCaptionLabel = new System.Windows.Forms.Label();
            this.PartyLabel = new System.Windows.Forms.Label();
            this.ItemsDGV = new System.Windows.Forms.DataGridView();
            this.NoteCaptionLabel = new System.Windows.Forms.Label();
            this.NoteTextBox = new System.Windows.Forms.TextBox();
            this.DiscountCaptionLabel = new System.Windows.Forms.Label();
            this.DiscountLabel = new System.Windows.Forms.Label();
            this.OtherChargesCaptionLabel = new System.Windows.Forms.Label();
            this.OtherChargesLabel = new System.Windows.Forms.Label();
            this.PaidCaptionLabel = new System.Windows.Forms.Label();
            this.PaidLabel = new System.Windows.Forms.Label();
            this.TotalCaptionLabel = new System.Windows.Forms.Label();
            this.TotalLabel = new System.Windows.Forms.Label();
            this.BTNClose = new System.Windows.Forms.Button();
            this.ItemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpiryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QuantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // TypeLabel
            // 
            this.TypeLabel.AutoSize = true;
            this.TypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.TypeLabel.ForeColor = System.Drawing.Color.White;
            this.TypeLabel.Location = new System.Drawing.Point(20, 15);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(120, 26);
            this.TypeLabel.TabIndex = 0;
            this.TypeLabel.Text = "Transaction";
            // 
            // StatusLabel
            // 
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.StatusLabel.ForeColor = System.Drawing.Color.White;
            this.StatusLabel.Location = new System.Drawing.Point(20, 50);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(50, 20);
            this.StatusLabel.TabIndex = 1;
            this.StatusLabel.Text = "Status";
            // 
            // NumberCaptionLabel
            // 
            this.NumberCaptionLabel.AutoSize = true;
            this.NumberCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.NumberCaptionLabel.Location = new System.Drawing.Point(20, 85);
            this.NumberCaptionLabel.Name = "NumberCaptionLabel";
            this.NumberCaptionLabel.Size = new System.Drawing.Size(60, 15);
            this.NumberCaptionLabel.TabIndex = 2;
            this.NumberCaptionLabel.Text = "No.";
            // 
            // NumberLabel
            // 
            this.NumberLabel.AutoSize = true;
            this.NumberLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.NumberLabel.ForeColor = System.Drawing.Color.White;
            this.NumberLabel.Location = new System.Drawing.Point(110, 85);
            this.NumberLabel.Name = "NumberLabel";
            this.NumberLabel.Size = new System.Drawing.Size(12, 15);
            this.NumberLabel.TabIndex = 3;
            this.NumberLabel.Text = "-";
            // 
            // DateCaptionLabel
            // 
            this.DateCaptionLabel.AutoSize = true;
            this.DateCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.DateCaptionLabel.Location = new System.Drawing.Point(20, 111);
            this.DateCaptionLabel.Name = "DateCaptionLabel";
            this.DateCaptionLabel.Size = new System.Drawing.Size(60, 15);
            this.DateCaptionLabel.TabIndex = 4;
            this.DateCaptionLabel.Text = "Date";
            // 
            // DateLabel
            // 
            this.DateLabel.AutoSize = true;
            this.DateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.DateLabel.ForeColor = System.Drawing.Color.White;
            this.DateLabel.Location = new System.Drawing.Point(110, 111);
            this.DateLabel.Name = "DateLabel";
            this.DateLabel.Size = new System.Drawing.Size(12, 15);
            this.DateLabel.TabIndex = 5;
            this.DateLabel.Text = "-";
            // 
            // UserCaptionLabel
            // 
            this.UserCaptionLabel.AutoSize = true;
            this.UserCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.UserCaptionLabel.Location = new System.Drawing.Point(20, 137);
            this.UserCaptionLabel.Name = "UserCaptionLabel";
            this.UserCaptionLabel.Size = new System.Drawing.Size(60, 15);
            this.UserCaptionLabel.TabIndex = 6;
            this.UserCaptionLabel.Text = "User";
            // 
            // UserLabel
            // 
            this.UserLabel.AutoSize = true;
            this.UserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.UserLabel.ForeColor = System.Drawing.Color.White;
            this.UserLabel.Location = new System.Drawing.Point(110, 137);
            this.UserLabel.Name = "UserLabel";
            this.UserLabel.Size = new System.Drawing.Size(12, 15);
            this.UserLabel.TabIndex = 7;
            this.UserLabel.Text = "-";
            // 
            // LocationCaptionLabel
            // 
            this.LocationCaptionLabel.AutoSize = true;
            this.LocationCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.LocationCaptionLabel.Location = new System.Drawing.Point(20, 163);
            this.LocationCaptionLabel.Name = "LocationCaptionLabel";
            this.LocationCaptionLabel.Size = new System.Drawing.Size(60, 15);
            this.LocationCaptionLabel.TabIndex = 8;
            this.LocationCaptionLabel.Text = "Location";
            // 
            // LocationLabel
            // 
            this.LocationLabel.AutoSize = true;
            this.LocationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.LocationLabel.ForeColor = System.Drawing.Color.White;
            this.LocationLabel.Location = new System.Drawing.Point(110, 163);
            this.LocationLabel.Name = "LocationLabel";
            this.LocationLabel.Size = new System.Drawing.Size(12, 15);
            this.LocationLabel.TabIndex = 9;
            this.LocationLabel.Text = "-";
            // 
            // PartyCaptionLabel
            // 
            this.PartyCaptionLabel.AutoSize = true;
            this.PartyCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.PartyCaptionLabel.Location = new System.Drawing.Point(330, 85);
            this.PartyCaptionLabel.Name = "PartyCaptionLabel";
            this.PartyCaptionLabel.Size = new System.Drawing.Size(34, 15);
            this.PartyCaptionLabel.TabIndex = 10;
            this.PartyCaptionLabel.Text = "Party";
            // 
            // PartyLabel
            // 
            this.PartyLabel.AutoSize = true;
            this.PartyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.PartyLabel.ForeColor = System.Drawing.Color.White;
            this.PartyLabel.Location = new System.Drawing.Point(400, 85);
            this.PartyLabel.Name = "PartyLabel";
            this.PartyLabel.Size = new System.Drawing.Size(12, 15);
            this.PartyLabel.TabIndex = 11;
            this.PartyLabel.Text = "-";
            // 
            // ItemsDGV
            // 
            this.ItemsDGV.AllowUserToAddRows = false;
            this.ItemsDGV.AllowUserToDeleteRows = false;
            this.ItemsDGV.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ItemsDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ItemsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ItemsDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ItemColumn, this.UnitColumn, this.ExpiryColumn, this.QuantityColumn, this.PriceColumn, this.TotalColumn });
            this.ItemsDGV.Location = new System.Drawing.Point(20, 195);
            this.ItemsDGV.Name = "ItemsDGV";
            this.ItemsDGV.ReadOnly = true;
            this.ItemsDGV.RowHeadersVisible = false;
            this.ItemsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ItemsDGV.Size = new System.Drawing.Size(600, 220);
            this.ItemsDGV.TabIndex = 12;
            // 
            // NoteCaptionLabel
            // 
            this.NoteCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.NoteCaptionLabel.AutoSize = true;
            this.NoteCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.NoteCaptionLabel.Location = new System.Drawing.Point(20, 425);
            this.NoteCaptionLabel.Name = "NoteCaptionLabel";
            this.NoteCaptionLabel.Size = new System.Drawing.Size(34, 15);
            this.NoteCaptionLabel.TabIndex = 13;
            this.NoteCaptionLabel.Text = "Note";
            // 
            // NoteTextBox
            // 
            this.NoteTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.NoteTextBox.Location = new System.Drawing.Point(20, 443);
            this.NoteTextBox.Multiline = true;
            this.NoteTextBox.Name = "NoteTextBox";
            this.NoteTextBox.ReadOnly = true;
            this.NoteTextBox.Size = new System.Drawing.Size(300, 60);
            this.NoteTextBox.TabIndex = 14;
            // 
            // DiscountCaptionLabel
            // 
            this.DiscountCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.DiscountCaptionLabel.AutoSize = true;
            this.DiscountCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.DiscountCaptionLabel.Location = new System.Drawing.Point(400, 425);
            this.DiscountCaptionLabel.Name = "DiscountCaptionLabel";
            this.DiscountCaptionLabel.Size = new System.Drawing.Size(80, 15);
            this.DiscountCaptionLabel.TabIndex = 15;
            this.DiscountCaptionLabel.Text = "Discount";
            // 
            // DiscountLabel
            // 
            this.DiscountLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.DiscountLabel.AutoSize = true;
            this.DiscountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.DiscountLabel.ForeColor = System.Drawing.Color.White;
            this.DiscountLabel.Location = new System.Drawing.Point(520, 425);
            this.DiscountLabel.Name = "DiscountLabel";
            this.DiscountLabel.Size = new System.Drawing.Size(31, 15);
            this.DiscountLabel.TabIndex = 16;
            this.DiscountLabel.Text = "0.00";
            // 
            // OtherChargesCaptionLabel
            // 
            this.OtherChargesCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.OtherChargesCaptionLabel.AutoSize = true;
            this.OtherChargesCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.OtherChargesCaptionLabel.Location = new System.Drawing.Point(400, 447);
            this.OtherChargesCaptionLabel.Name = "OtherChargesCaptionLabel";
            this.OtherChargesCaptionLabel.Size = new System.Drawing.Size(80, 15);
            this.OtherChargesCaptionLabel.TabIndex = 17;
            this.OtherChargesCaptionLabel.Text = "Other Charges";
            // 
            // OtherChargesLabel
            // 
            this.OtherChargesLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.OtherChargesLabel.AutoSize = true;
            this.OtherChargesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.OtherChargesLabel.ForeColor = System.Drawing.Color.White;
            this.OtherChargesLabel.Location = new System.Drawing.Point(520, 447);
            this.OtherChargesLabel.Name = "OtherChargesLabel";
            this.OtherChargesLabel.Size = new System.Drawing.Size(31, 15);
            this.OtherChargesLabel.TabIndex = 18;
            this.OtherChargesLabel.Text = "0.00";
            // 
            // PaidCaptionLabel
            // 
            this.PaidCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.PaidCaptionLabel.AutoSize = true;
            this.PaidCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.PaidCaptionLabel.Location = new System.Drawing.Point(400, 469);
            this.PaidCaptionLabel.Name = "PaidCaptionLabel";
            this.PaidCaptionLabel.Size = new System.Drawing.Size(80, 15);
            this.PaidCaptionLabel.TabIndex = 19;
            this.PaidCaptionLabel.Text = "Paid";
            // 
            // PaidLabel
            // 
            this.PaidLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.PaidLabel.AutoSize = true;
            this.PaidLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.PaidLabel.ForeColor = System.Drawing.Color.White;
            this.PaidLabel.Location = new System.Drawing.Point(520, 469);
            this.PaidLabel.Name = "PaidLabel";
            this.PaidLabel.Size = new System.Drawing.Size(31, 15);
            this.PaidLabel.TabIndex = 20;
            this.PaidLabel.Text = "0.00";
            // 
            // TotalCaptionLabel
            // 
            this.TotalCaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.TotalCaptionLabel.AutoSize = true;
            this.TotalCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.TotalCaptionLabel.Location = new System.Drawing.Point(400, 495);
            this.TotalCaptionLabel.Name = "TotalCaptionLabel";
            this.TotalCaptionLabel.Size = new System.Drawing.Size(32, 15);
            this.TotalCaptionLabel.TabIndex = 21;
            this.TotalCaptionLabel.Text = "Total";
            // 
            // TotalLabel
            // 
            this.TotalLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.TotalLabel.AutoSize = true;
            this.TotalLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.TotalLabel.ForeColor = System.Drawing.Color.White;
            this.TotalLabel.Location = new System.Drawing.Point(520, 491);
            this.TotalLabel.Name = "TotalLabel";
            this.TotalLabel.Size = new System.Drawing.Size(62, 26);
            this.TotalLabel.TabIndex = 22;
            this.TotalLabel.Text = "0.00";
            // 
            // BTNClose
            // 
            this.BTNClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTNClose.Location = new System.Drawing.Point(524, 520);
            this.BTNClose.Name = "BTNClose";
            this.BTNClose.Size = new System.Drawing.Size(96, 27);
            this.BTNClose.TabIndex = 23;
            this.BTNClose.Text = "Close";
            this.BTNClose.UseVisualStyleBackColor = true;
            this.BTNClose.Click += new System.EventHandler(this.BTNClose_Click);
            // 
            // ItemColumn
            // 
            this.ItemColumn.FillWeight = 250F;
            this.ItemColumn.HeaderText = "Item";
            this.ItemColumn.Name = "ItemColumn";
            this.ItemColumn.ReadOnly = true;
            // 
            // UnitColumn
            // 
            this.UnitColumn.HeaderText = "Unit";
            this.UnitColumn.Name = "UnitColumn";
            this.UnitColumn.ReadOnly = true;
            // 
            // ExpiryColumn
            // 
            this.ExpiryColumn.HeaderText = "Expiry";
            this.ExpiryColumn.Name = "ExpiryColumn";
            this.ExpiryColumn.ReadOnly = true;
            // 
            // QuantityColumn
            // 
            this.QuantityColumn.HeaderText = "Quantity";
            this.QuantityColumn.Name = "QuantityColumn";
            this.QuantityColumn.ReadOnly = true;
            // 
            // PriceColumn
            // 
            this.PriceColumn.HeaderText = "Price";
            this.PriceColumn.Name = "PriceColumn";
            this.PriceColumn.ReadOnly = true;
            // 
            // TotalColumn
            // 
            this.TotalColumn.HeaderText = "Total";
            this.TotalColumn.Name = "TotalColumn";
            this.TotalColumn.ReadOnly = true;
            // 
            // InventoryTransactionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.Controls.Add(this.TypeLabel);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.NumberCaptionLabel);
            this.Controls.Add(this.NumberLabel);
            this.Controls.Add(this.DateCaptionLabel);
            this.Controls.Add(this.DateLabel);
            this.Controls.Add(this.UserCaptionLabel);
            this.Controls.Add(this.UserLabel);
            this.Controls.Add(this.LocationCaptionLabel);
            this.Controls.Add(this.LocationLabel);
            this.Controls.Add(this.PartyCaptionLabel);
            this.Controls.Add(this.PartyLabel);
            this.Controls.Add(this.ItemsDGV);
            this.Controls.Add(this.NoteCaptionLabel);
            this.Controls.Add(this.NoteTextBox);
            this.Controls.Add(this.DiscountCaptionLabel);
            this.Controls.Add(this.DiscountLabel);
            this.Controls.Add(this.OtherChargesCaptionLabel);
            this.Controls.Add(this.OtherChargesLabel);
            this.Controls.Add(this.PaidCaptionLabel);
            this.Controls.Add(this.PaidLabel);
            this.Controls.Add(this.TotalCaptionLabel);
            this.Controls.Add(this.TotalLabel);
            this.Controls.Add(this.BTNClose);
            this.Name = "InventoryTransactionView";
            this.Size = new System.Drawing.Size(640, 560);
            ((System.ComponentModel.ISupportInitialize)(this.ItemsDGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label TypeLabel;
        internal System.Windows.Forms.Label StatusLabel;
        internal System.Windows.Forms.Label NumberCaptionLabel;
        internal System.Windows.Forms.Label NumberLabel;
        internal System.Windows.Forms.Label DateCaptionLabel;
        internal System.Windows.Forms.Label DateLabel;
        internal System.Windows.Forms.Label UserCaptionLabel;
        internal System.Windows.Forms.Label UserLabel;
        internal System.Windows.Forms.Label LocationCaptionLabel;
        internal System.Windows.Forms.Label LocationLabel;
        internal System.Windows.Forms.Label PartyCaptionLabel;
        internal System.Windows.Forms.Label PartyLabel;
        internal System.Windows.Forms.DataGridView ItemsDGV;
        internal System.Windows.Forms.Label NoteCaptionLabel;
        internal System.Windows.Forms.TextBox NoteTextBox;
        internal System.Windows.Forms.Label DiscountCaptionLabel;
        internal System.Windows.Forms.Label DiscountLabel;
        internal System.Windows.Forms.Label OtherChargesCaptionLabel;
        internal System.Windows.Forms.Label OtherChargesLabel;
        internal System.Windows.Forms.Label PaidCaptionLabel;
        internal System.Windows.Forms.Label PaidLabel;
        internal System.Windows.Forms.Label TotalCaptionLabel;
        internal System.Windows.Forms.Label TotalLabel;
        internal System.Windows.Forms.Button BTNClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpiryColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalColumn;
    }
}
