namespace MelveRo.Controls
{
    partial class NewAccountControl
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
            this.label1 = new System.Windows.Forms.Label();
            this.TBXName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TBXAccountNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TBXDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CBXAccountType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.NUDOpeningBalance = new System.Windows.Forms.NumericUpDown();
            this.CHKIsinactive = new System.Windows.Forms.CheckBox();
            this.BTNSave = new System.Windows.Forms.Button();
            this.BTNClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUDOpeningBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // TBXName
            // 
            this.TBXName.Location = new System.Drawing.Point(30, 40);
            this.TBXName.Name = "TBXName";
            this.TBXName.Size = new System.Drawing.Size(250, 23);
            this.TBXName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Account Number";
            // 
            // TBXAccountNumber
            // 
            this.TBXAccountNumber.Location = new System.Drawing.Point(30, 95);
            this.TBXAccountNumber.Name = "TBXAccountNumber";
            this.TBXAccountNumber.Size = new System.Drawing.Size(250, 23);
            this.TBXAccountNumber.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Description";
            // 
            // TBXDescription
            // 
            this.TBXDescription.Location = new System.Drawing.Point(30, 150);
            this.TBXDescription.Multiline = true;
            this.TBXDescription.Name = "TBXDescription";
            this.TBXDescription.Size = new System.Drawing.Size(250, 60);
            this.TBXDescription.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 220);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Account Type";
            // 
            // CBXAccountType
            // 
            this.CBXAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBXAccountType.FormattingEnabled = true;
            this.CBXAccountType.Location = new System.Drawing.Point(30, 240);
            this.CBXAccountType.Name = "CBXAccountType";
            this.CBXAccountType.Size = new System.Drawing.Size(250, 23);
            this.CBXAccountType.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 275);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "Opening Balance";
            // 
            // NUDOpeningBalance
            // 
            this.NUDOpeningBalance.DecimalPlaces = 2;
            this.NUDOpeningBalance.Location = new System.Drawing.Point(30, 295);
            this.NUDOpeningBalance.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.NUDOpeningBalance.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.NUDOpeningBalance.Name = "NUDOpeningBalance";
            this.NUDOpeningBalance.Size = new System.Drawing.Size(137, 23);
            this.NUDOpeningBalance.TabIndex = 9;
            // 
            // CHKIsinactive
            // 
            this.CHKIsinactive.AutoSize = true;
            this.CHKIsinactive.Location = new System.Drawing.Point(30, 335);
            this.CHKIsinactive.Name = "CHKIsinactive";
            this.CHKIsinactive.Size = new System.Drawing.Size(68, 19);
            this.CHKIsinactive.TabIndex = 10;
            this.CHKIsinactive.Text = "Inactive";
            this.CHKIsinactive.UseVisualStyleBackColor = true;
            // 
            // BTNSave
            // 
            this.BTNSave.Location = new System.Drawing.Point(30, 375);
            this.BTNSave.Name = "BTNSave";
            this.BTNSave.Size = new System.Drawing.Size(80, 31);
            this.BTNSave.TabIndex = 11;
            this.BTNSave.Text = "Save";
            this.BTNSave.UseVisualStyleBackColor = true;
            this.BTNSave.Click += new System.EventHandler(this.BTNSave_Click);
            // 
            // BTNClose
            // 
            this.BTNClose.Location = new System.Drawing.Point(120, 375);
            this.BTNClose.Name = "BTNClose";
            this.BTNClose.Size = new System.Drawing.Size(80, 31);
            this.BTNClose.TabIndex = 12;
            this.BTNClose.Text = "Close";
            this.BTNClose.UseVisualStyleBackColor = true;
            this.BTNClose.Click += new System.EventHandler(this.BTNClose_Click);
            // 
            // NewAccountControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TBXName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TBXAccountNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TBXDescription);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CBXAccountType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.NUDOpeningBalance);
            this.Controls.Add(this.CHKIsinactive);
            this.Controls.Add(this.BTNSave);
            this.Controls.Add(this.BTNClose);
            this.Name = "NewAccountControl";
            this.Size = new System.Drawing.Size(320, 425);
            ((System.ComponentModel.ISupportInitialize)(this.NUDOpeningBalance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox TBXName;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.TextBox TBXAccountNumber;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox TBXDescription;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ComboBox CBXAccountType;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.NumericUpDown NUDOpeningBalance;
        internal System.Windows.Forms.CheckBox CHKIsinactive;
        internal System.Windows.Forms.Button BTNSave;
        internal System.Windows.Forms.Button BTNClose;
    }
}
