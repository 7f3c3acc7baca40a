namespace MelveRo.Controls
{
    partial class DeployNewProductControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            TBXName = new System.Windows.Forms.TextBox();
            NUDOrderLevel = new System.Windows.Forms.NumericUpDown();
            CHKIsinactive = new System.Windows.Forms.CheckBox();
            CBXGroup = new System.Windows.Forms.ComboBox();
            TBXBarcode = new System.Windows.Forms.TextBox();
            NUDOptimumQuantity = new System.Windows.Forms.NumericUpDown();
            NUDEmergencyOrderLevel = new System.Windows.Forms.NumericUpDown();
            NUDCurrentBalance = new System.Windows.Forms.NumericUpDown();
            NUDOpeningBalance = new System.Windows.Forms.NumericUpDown();
            NUDDefaultMarkup = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            FLPItems = new System.Windows.Forms.FlowLayoutPanel();
            label14 = new System.Windows.Forms.Label();
            BTNSave = new System.Windows.Forms.Button();
            BTNAddInventory = new System.Windows.Forms.Button();
            BTNClose = new System.Windows.Forms.Button();
            ProgressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)NUDOrderLevel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NUDOptimumQuantity).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NUDEmergencyOrderLevel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NUDCurrentBalance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NUDOpeningBalance).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NUDDefaultMarkup).BeginInit();
            SuspendLayout();
            // 
            // TBXName
            // 
            TBXName.Location = new System.Drawing.Point(26, 33);
            TBXName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            TBXName.Name = "TBXName";
            TBXName.Size = new System.Drawing.Size(230, 27);
            TBXName.TabIndex = 0;
            // 
            // NUDOrderLevel
            // 
            NUDOrderLevel.Location = new System.Drawing.Point(26, 279);
            NUDOrderLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            NUDOrderLevel.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            NUDOrderLevel.Name = "NUDOrderLevel";
            NUDOrderLevel.Size = new System.Drawing.Size(137, 27);
            NUDOrderLevel.TabIndex = 7;
            // 
            // CHKIsinactive
            // 
            CHKIsinactive.AutoSize = true;
            CHKIsinactive.Location = new System.Drawing.Point(26, 225);
            CHKIsinactive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            CHKIsinactive.Name = "CHKIsinactive";
            CHKIsinactive.Size = new System.Drawing.Size(82, 24);
            CHKIsinactive.TabIndex = 2;
            CHKIsinactive.Text = "Inactive";
            CHKIsinactive.UseVisualStyleBackColor = true;
            // 
            // CBXGroup
            // 
            CBXGroup.FormattingEnabled = true;
            CBXGroup.Location = new System.Drawing.Point(26, 184);
            CBXGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            CBXGroup.Name = "CBXGroup";
            CBXGroup.Size = new System.Drawing.Size(230, 28);
            CBXGroup.TabIndex = 6;
            CBXGroup.SelectedIndexChanged += CBXGroup_SelectedIndexChanged;
            // 
            // TBXBarcode
            // 
            TBXBarcode.Location = new System.Drawing.Point(26, 104);
            TBXBarcode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            TBXBarcode.Name = "TBXBarcode";
            TBXBarcode.Size = new System.Drawing.Size(230, 27);
            TBXBarcode.TabIndex = 5;
            // 
            // NUDOptimumQuantity
            // 
            NUDOptimumQuantity.Location = new System.Drawing.Point(26, 348);
            NUDOptimumQuantity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            NUDOptimumQuantity.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            NUDOptimumQuantity.Name = "NUDOptimumQuantity";
            NUDOptimumQuantity.Size = new System.Drawing.Size(137, 27);
            NUDOptimumQuantity.TabIndex = 8;
            // 
            // NUDEmergencyOrderLevel
            // 
            NUDEmergencyOrderLevel.Location = new System.Drawing.Point(26, 417);
            NUDEmergencyOrderLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            NUDEmergencyOrderLevel.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            NUDEmergencyOrderLevel.Name = "NUDEmergencyOrderLevel";
            NUDEmergencyOrderLevel.Size = new System.Drawing.Size(137, 27);
            NUDEmergencyOrderLevel.TabIndex = 9;
            // 
            // NUDCurrentBalance
            // 
            NUDCurrentBalance.Enabled = false;
            NUDCurrentBalance.Location = new System.Drawing.Point(26, 487);
            NUDCurrentBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            NUDCurrentBalance.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            NUDCurrentBalance.Minimum = new decimal(new int[] { 1000000000, 0, 0, int.MinValue });
            NUDCurrentBalance.Name = "NUDCurrentBalance";
            NUDCurrentBalance.Size = new System.Drawing.Size(137, 27);
            NUDCurrentBalance.TabIndex = 11;
            // 
            // NUDOpeningBalance
            // 
            NUDOpeningBalance.Enabled = false;
            NUDOpeningBalance.Location = new System.Drawing.Point(26, 556);
            NUDOpeningBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            NUDOpeningBalance.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            NUDOpeningBalance.Name = "NUDOpeningBalance";
            NUDOpeningBalance.Size = new System.Drawing.Size(137, 27);
            NUDOpeningBalance.TabIndex = 12;
            // 
            // NUDDefaultMarkup
            // 
            NUDDefaultMarkup.DecimalPlaces = 2;
            NUDDefaultMarkup.Location = new System.Drawing.Point(26, 625);
            NUDDefaultMarkup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            NUDDefaultMarkup.Name = "NUDDefaultMarkup";
            NUDDefaultMarkup.Size = new System.Drawing.Size(137, 27);
            NUDDefaultMarkup.TabIndex = 10;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(26, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(49, 20);
            label1.TabIndex = 14;
            label1.Text = "Name";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(26, 80);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(64, 20);
            label6.TabIndex = 19;
            label6.Text = "Barcode";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(26, 159);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(50, 20);
            label7.TabIndex = 20;
            label7.Text = "Group";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(26, 255);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(85, 20);
            label8.TabIndex = 21;
            label8.Text = "Order Level";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(26, 324);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(132, 20);
            label9.TabIndex = 22;
            label9.Text = "Optimum Quantity";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(26, 396);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(162, 20);
            label10.TabIndex = 23;
            label10.Text = "Emergency Order Level";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(26, 463);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(113, 20);
            label11.TabIndex = 24;
            label11.Text = "Current Balance";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(26, 532);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(122, 20);
            label12.TabIndex = 25;
            label12.Text = "Opening Balance";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(26, 601);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(85, 20);
            label13.TabIndex = 26;
            label13.Text = "Ref Markup";
            // 
            // FLPItems
            // 
            FLPItems.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            FLPItems.AutoScroll = true;
            FLPItems.BackColor = System.Drawing.Color.RoyalBlue;
            FLPItems.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            FLPItems.Location = new System.Drawing.Point(309, 48);
            FLPItems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            FLPItems.Name = "FLPItems";
            FLPItems.Size = new System.Drawing.Size(359, 633);
            FLPItems.TabIndex = 27;
            FLPItems.WrapContents = false;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(309, 9);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(110, 20);
            label14.TabIndex = 28;
            label14.Text = "Inventory Items";
            // 
            // BTNSave
            // 
            BTNSave.ForeColor = System.Drawing.Color.Black;
            BTNSave.Location = new System.Drawing.Point(24, 684);
            BTNSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            BTNSave.Name = "BTNSave";
            BTNSave.Size = new System.Drawing.Size(80, 31);
            BTNSave.TabIndex = 11;
            BTNSave.Text = "Save";
            BTNSave.UseVisualStyleBackColor = true;
            BTNSave.Click += BTNSave_Click;
            // 
            // BTNAddInventory
            // 
            BTNAddInventory.Image = Properties.Resources.Add_16x;
            BTNAddInventory.Location = new System.Drawing.Point(417, 9);
            BTNAddInventory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            BTNAddInventory.Name = "BTNAddInventory";
            BTNAddInventory.Size = new System.Drawing.Size(34, 31);
            BTNAddInventory.TabIndex = 13;
            BTNAddInventory.UseVisualStyleBackColor = true;
            BTNAddInventory.Click += BTNAddInventory_Click;
            // 
            // BTNClose
            // 
            BTNClose.ForeColor = System.Drawing.Color.Black;
            BTNClose.Location = new System.Drawing.Point(111, 683);
            BTNClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            BTNClose.Name = "BTNClose";
            BTNClose.Size = new System.Drawing.Size(80, 31);
            BTNClose.TabIndex = 12;
            BTNClose.Text = "Close";
            BTNClose.UseVisualStyleBackColor = true;
            BTNClose.Click += BTNClose_Click;
            // 
            // ProgressBar1
            // 
            ProgressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            ProgressBar1.Location = new System.Drawing.Point(0, 0);
            ProgressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ProgressBar1.Name = "progressBar1";
            ProgressBar1.Size = new System.Drawing.Size(699, 7);
            ProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            ProgressBar1.TabIndex = 100;
            // 
            // DeployNewProductControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.RoyalBlue;
            Controls.Add(ProgressBar1);
            Controls.Add(BTNAddInventory);
            Controls.Add(BTNClose);
            Controls.Add(BTNSave);
            Controls.Add(label14);
            Controls.Add(FLPItems);
            Controls.Add(label13);
            Controls.Add(label12);
            Controls.Add(label11);
            Controls.Add(label10);
            Controls.Add(label9);
            Controls.Add(label8);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(label1);
            Controls.Add(NUDDefaultMarkup);
            Controls.Add(NUDOpeningBalance);
            Controls.Add(NUDCurrentBalance);
            Controls.Add(NUDEmergencyOrderLevel);
            Controls.Add(NUDOptimumQuantity);
            Controls.Add(TBXBarcode);
            Controls.Add(CBXGroup);
            Controls.Add(CHKIsinactive);
            Controls.Add(NUDOrderLevel);
            Controls.Add(TBXName);
            ForeColor = System.Drawing.Color.White;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "DeployNewProductControl";
            Size = new System.Drawing.Size(699, 736);
            ((System.ComponentModel.ISupportInitialize)NUDOrderLevel).EndInit();
            ((System.ComponentModel.ISupportInitialize)NUDOptimumQuantity).EndInit();
            ((System.ComponentModel.ISupportInitialize)NUDEmergencyOrderLevel).EndInit();
            ((System.ComponentModel.ISupportInitialize)NUDCurrentBalance).EndInit();
            ((System.ComponentModel.ISupportInitialize)NUDOpeningBalance).EndInit();
            ((System.ComponentModel.ISupportInitialize)NUDDefaultMarkup).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox TBXName;
        private System.Windows.Forms.NumericUpDown NUDOrderLevel;
        private System.Windows.Forms.CheckBox CHKIsinactive;
        private System.Windows.Forms.ComboBox CBXGroup;
        private System.Windows.Forms.TextBox TBXBarcode;
        private System.Windows.Forms.NumericUpDown NUDOptimumQuantity;
        private System.Windows.Forms.NumericUpDown NUDEmergencyOrderLevel;
        private System.Windows.Forms.NumericUpDown NUDCurrentBalance;
        private System.Windows.Forms.NumericUpDown NUDOpeningBalance;
        private System.Windows.Forms.NumericUpDown NUDDefaultMarkup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.FlowLayoutPanel FLPItems;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button BTNSave;
        private System.Windows.Forms.Button BTNAddInventory;
        private System.Windows.Forms.Button BTNClose;
        private System.Windows.Forms.ProgressBar ProgressBar1;
    }
}
