namespace MelveRo.Controls
{
    partial class DeployNewInventoryControl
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
            this.ProductLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CBXLocation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TBXBatchNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DTPExpiryDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.NUDQuantity = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.NUDCost = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.NUDPrice = new System.Windows.Forms.NumericUpDown();
            this.BTNSave = new System.Windows.Forms.Button();
            this.BTNRemove = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUDQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // ProductLabel
            // 
            this.ProductLabel.AutoSize = true;
            this.ProductLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.ProductLabel.Location = new System.Drawing.Point(5, 5);
            this.ProductLabel.Name = "ProductLabel";
            this.ProductLabel.Size = new System.Drawing.Size(55, 15);
            this.ProductLabel.TabIndex = 0;
            this.ProductLabel.Text = "Product";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Location";
            // 
            // CBXLocation
            // 
            this.CBXLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBXLocation.FormattingEnabled = true;
            this.CBXLocation.Location = new System.Drawing.Point(5, 46);
            this.CBXLocation.Name = "CBXLocation";
            this.CBXLocation.Size = new System.Drawing.Size(125, 23);
            this.CBXLocation.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(135, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "Batch No.";
            // 
            // TBXBatchNo
            // 
            this.TBXBatchNo.Location = new System.Drawing.Point(135, 46);
            this.TBXBatchNo.Name = "TBXBatchNo";
            this.TBXBatchNo.Size = new System.Drawing.Size(70, 23);
            this.TBXBatchNo.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Expiry";
            // 
            // DTPExpiryDate
            // 
            this.DTPExpiryDate.CustomFormat = "MM/yyyy";
            this.DTPExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DTPExpiryDate.Location = new System.Drawing.Point(210, 46);
            this.DTPExpiryDate.Name = "DTPExpiryDate";
            this.DTPExpiryDate.Size = new System.Drawing.Size(80, 23);
            this.DTPExpiryDate.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "Quantity";
            // 
            // NUDQuantity
            // 
            this.NUDQuantity.DecimalPlaces = 0;
            this.NUDQuantity.Location = new System.Drawing.Point(5, 94);
            this.NUDQuantity.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.NUDQuantity.Name = "NUDQuantity";
            this.NUDQuantity.Size = new System.Drawing.Size(80, 23);
            this.NUDQuantity.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(90, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "Unit Cost";
            // 
            // NUDCost
            // 
            this.NUDCost.DecimalPlaces = 2;
            this.NUDCost.Location = new System.Drawing.Point(90, 94);
            this.NUDCost.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.NUDCost.Name = "NUDCost";
            this.NUDCost.Size = new System.Drawing.Size(90, 23);
            this.NUDCost.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(185, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "Unit Price";
            // 
            // NUDPrice
            // 
            this.NUDPrice.DecimalPlaces = 2;
            this.NUDPrice.Location = new System.Drawing.Point(185, 94);
            this.NUDPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.NUDPrice.Name = "NUDPrice";
            this.NUDPrice.Size = new System.Drawing.Size(90, 23);
            this.NUDPrice.TabIndex = 12;
            // 
            // BTNSave
            // 
            this.BTNSave.Location = new System.Drawing.Point(5, 126);
            this.BTNSave.Name = "BTNSave";
            this.BTNSave.Size = new System.Drawing.Size(70, 25);
            this.BTNSave.TabIndex = 13;
            this.BTNSave.Text = "Save";
            this.BTNSave.UseVisualStyleBackColor = true;
            this.BTNSave.Click += new System.EventHandler(this.BTNSave_Click);
            // 
            // BTNRemove
            // 
            this.BTNRemove.Location = new System.Drawing.Point(80, 126);
            this.BTNRemove.Name = "BTNRemove";
            this.BTNRemove.Size = new System.Drawing.Size(70, 25);
            this.BTNRemove.TabIndex = 14;
            this.BTNRemove.Text = "Remove";
            this.BTNRemove.UseVisualStyleBackColor = true;
            this.BTNRemove.Click += new System.EventHandler(this.BTNRemove_Click);
            // 
            // DeployNewInventoryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ProductLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CBXLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TBXBatchNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DTPExpiryDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.NUDQuantity);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.NUDCost);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.NUDPrice);
            this.Controls.Add(this.BTNSave);
            this.Controls.Add(this.BTNRemove);
            this.Name = "DeployNewInventoryControl";
            this.Size = new System.Drawing.Size(300, 160);
            ((System.ComponentModel.ISupportInitialize)(this.NUDQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label ProductLabel;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox CBXLocation;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox TBXBatchNo;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.DateTimePicker DTPExpiryDate;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.NumericUpDown NUDQuantity;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.NumericUpDown NUDCost;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.NumericUpDown NUDPrice;
        internal System.Windows.Forms.Button BTNSave;
        internal System.Windows.Forms.Button BTNRemove;
    }
}
