namespace MelveRo.Controls
{
    partial class AddItemsCoveredControl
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
            this.CopayerNameLabel = new System.Windows.Forms.Label();
            this.ItemsDGV = new System.Windows.Forms.DataGridView();
            this.BTNSave = new System.Windows.Forms.Button();
            this.BTNCancel = new System.Windows.Forms.Button();
            this.CoveredColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PercentageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // CopayerNameLabel
            // 
            this.CopayerNameLabel.AutoSize = true;
            this.CopayerNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.CopayerNameLabel.Location = new System.Drawing.Point(20, 15);
            this.CopayerNameLabel.Name = "CopayerNameLabel";
            this.CopayerNameLabel.Size = new System.Drawing.Size(70, 20);
            this.CopayerNameLabel.TabIndex = 0;
            this.CopayerNameLabel.Text = "Copayer";
            // 
            // ItemsDGV
            // 
            this.ItemsDGV.AllowUserToAddRows = false;
            this.ItemsDGV.AllowUserToDeleteRows = false;
            this.ItemsDGV.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ItemsDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ItemsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ItemsDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.CoveredColumn, this.NameColumn, this.TypeColumn, this.PercentageColumn });
            this.ItemsDGV.Location = new System.Drawing.Point(20, 50);
            this.ItemsDGV.Name = "ItemsDGV";
            this.ItemsDGV.RowHeadersVisible = false;
            this.ItemsDGV.Size = new System.Drawing.Size(460, 350);
            this.ItemsDGV.TabIndex = 1;
            // 
            // BTNSave
            // 
            this.BTNSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTNSave.Location = new System.Drawing.Point(284, 415);
            this.BTNSave.Name = "BTNSave";
            this.BTNSave.Size = new System.Drawing.Size(96, 27);
            this.BTNSave.TabIndex = 2;
            this.BTNSave.Text = "Save";
            this.BTNSave.UseVisualStyleBackColor = true;
            this.BTNSave.Click += new System.EventHandler(this.BTNSave_Click);
            // 
            // BTNCancel
            // 
            this.BTNCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BTNCancel.Location = new System.Drawing.Point(384, 415);
            this.BTNCancel.Name = "BTNCancel";
            this.BTNCancel.Size = new System.Drawing.Size(96, 27);
            this.BTNCancel.TabIndex = 3;
            this.BTNCancel.Text = "Cancel";
            this.BTNCancel.UseVisualStyleBackColor = true;
            this.BTNCancel.Click += new System.EventHandler(this.BTNCancel_Click);
            // 
            // CoveredColumn
            // 
            this.CoveredColumn.FillWeight = 40F;
            this.CoveredColumn.HeaderText = "Covered";
            this.CoveredColumn.Name = "CoveredColumn";
            // 
            // NameColumn
            // 
            this.NameColumn.FillWeight = 200F;
            this.NameColumn.HeaderText = "Item";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            // 
            // TypeColumn
            // 
            this.TypeColumn.FillWeight = 60F;
            this.TypeColumn.HeaderText = "Type";
            this.TypeColumn.Name = "TypeColumn";
            this.TypeColumn.ReadOnly = true;
            // 
            // PercentageColumn
            // 
            this.PercentageColumn.FillWeight = 60F;
            this.PercentageColumn.HeaderText = "% Covered";
            this.PercentageColumn.Name = "PercentageColumn";
            // 
            // AddItemsCoveredControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CopayerNameLabel);
            this.Controls.Add(this.ItemsDGV);
            this.Controls.Add(this.BTNSave);
            this.Controls.Add(this.BTNCancel);
            this.Name = "AddItemsCoveredControl";
            this.Size = new System.Drawing.Size(500, 455);
            this.Load += new System.EventHandler(this.AddItemsCoveredControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ItemsDGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label CopayerNameLabel;
        internal System.Windows.Forms.DataGridView ItemsDGV;
        internal System.Windows.Forms.Button BTNSave;
        internal System.Windows.Forms.Button BTNCancel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CoveredColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PercentageColumn;
    }
}
