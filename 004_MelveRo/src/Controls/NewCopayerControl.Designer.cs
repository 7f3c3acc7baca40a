namespace MelveRo.Controls
{
    partial class NewCopayerControl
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
            this.labelName = new System.Windows.Forms.Label();
            this.TBXName = new System.Windows.Forms.TextBox();
            this.labelContact = new System.Windows.Forms.Label();
            this.TBXContact = new System.Windows.Forms.TextBox();
            this.labelPhone = new System.Windows.Forms.Label();
            this.TBXPhone = new System.Windows.Forms.TextBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.TBXEmail = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.TBXAddress = new System.Windows.Forms.TextBox();
            this.labelOpeningBalance = new System.Windows.Forms.Label();
            this.NUDOpeningBalance = new System.Windows.Forms.NumericUpDown();
            this.CHKIsinactive = new System.Windows.Forms.CheckBox();
            this.BTNSave = new System.Windows.Forms.Button();
            this.BTNClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUDOpeningBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(30, 20);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(39, 15);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name";
            // 
            // TBXName
            // 
            this.TBXName.Location = new System.Drawing.Point(30, 40);
            this.TBXName.Name = "TBXName";
            this.TBXName.Size = new System.Drawing.Size(250, 23);
            this.TBXName.TabIndex = 1;
            // 
            // labelContact
            // 
            this.labelContact.AutoSize = true;
            this.labelContact.Location = new System.Drawing.Point(30, 78);
            this.labelContact.Name = "labelContact";
            this.labelContact.Size = new System.Drawing.Size(88, 15);
            this.labelContact.TabIndex = 2;
            this.labelContact.Text = "Contact Person";
            // 
            // TBXContact
            // 
            this.TBXContact.Location = new System.Drawing.Point(30, 98);
            this.TBXContact.Name = "TBXContact";
            this.TBXContact.Size = new System.Drawing.Size(250, 23);
            this.TBXContact.TabIndex = 3;
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.Location = new System.Drawing.Point(30, 136);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(41, 15);
            this.labelPhone.TabIndex = 4;
            this.labelPhone.Text = "Phone";
            // 
            // TBXPhone
            // 
            this.TBXPhone.Location = new System.Drawing.Point(30, 156);
            this.TBXPhone.Name = "TBXPhone";
            this.TBXPhone.Size = new System.Drawing.Size(250, 23);
            this.TBXPhone.TabIndex = 5;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(30, 194);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(36, 15);
            this.labelEmail.TabIndex = 6;
            this.labelEmail.Text = "Email";
            // 
            // TBXEmail
            // 
            this.TBXEmail.Location = new System.Drawing.Point(30, 214);
            this.TBXEmail.Name = "TBXEmail";
            this.TBXEmail.Size = new System.Drawing.Size(250, 23);
            this.TBXEmail.TabIndex = 7;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(30, 252);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(49, 15);
            this.labelAddress.TabIndex = 8;
            this.labelAddress.Text = "Address";
            // 
            // TBXAddress
            // 
            this.TBXAddress.Location = new System.Drawing.Point(30, 272);
            this.TBXAddress.Multiline = true;
            this.TBXAddress.Name = "TBXAddress";
            this.TBXAddress.Size = new System.Drawing.Size(250, 50);
            this.TBXAddress.TabIndex = 9;
            // 
            // labelOpeningBalance
            // 
            this.labelOpeningBalance.AutoSize = true;
            this.labelOpeningBalance.Location = new System.Drawing.Point(30, 337);
            this.labelOpeningBalance.Name = "labelOpeningBalance";
            this.labelOpeningBalance.Size = new System.Drawing.Size(95, 15);
            this.labelOpeningBalance.TabIndex = 10;
            this.labelOpeningBalance.Text = "Opening Balance";
            // 
            // NUDOpeningBalance
            // 
            this.NUDOpeningBalance.DecimalPlaces = 2;
            this.NUDOpeningBalance.Location = new System.Drawing.Point(30, 357);
            this.NUDOpeningBalance.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.NUDOpeningBalance.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.NUDOpeningBalance.Name = "NUDOpeningBalance";
            this.NUDOpeningBalance.Size = new System.Drawing.Size(137, 23);
            this.NUDOpeningBalance.TabIndex = 11;
            // 
            // CHKIsinactive
            // 
            this.CHKIsinactive.AutoSize = true;
            this.CHKIsinactive.Location = new System.Drawing.Point(30, 397);
            this.CHKIsinactive.Name = "CHKIsinactive";
            this.CHKIsinactive.Size = new System.Drawing.Size(68, 19);
            this.CHKIsinactive.TabIndex = 12;
            this.CHKIsinactive.Text = "Inactive";
            this.CHKIsinactive.UseVisualStyleBackColor = true;
            // 
            // BTNSave
            // 
            this.BTNSave.Location = new System.Drawing.Point(30, 437);
            this.BTNSave.Name = "BTNSave";
            this.BTNSave.Size = new System.Drawing.Size(80, 31);
            this.BTNSave.TabIndex = 13;
            this.BTNSave.Text = "Save";
            this.BTNSave.UseVisualStyleBackColor = true;
            this.BTNSave.Click += new System.EventHandler(this.BTNSave_Click);
            // 
            // BTNClose
            // 
            this.BTNClose.Location = new System.Drawing.Point(120, 437);
            this.BTNClose.Name = "BTNClose";
            this.BTNClose.Size = new System.Drawing.Size(80, 31);
            this.BTNClose.TabIndex = 14;
            this.BTNClose.Text = "Close";
            this.BTNClose.UseVisualStyleBackColor = true;
            this.BTNClose.Click += new System.EventHandler(this.BTNClose_Click);
            // 
            // NewCopayerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.TBXName);
            this.Controls.Add(this.labelContact);
            this.Controls.Add(this.TBXContact);
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.TBXPhone);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.TBXEmail);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.TBXAddress);
            this.Controls.Add(this.labelOpeningBalance);
            this.Controls.Add(this.NUDOpeningBalance);
            this.Controls.Add(this.CHKIsinactive);
            this.Controls.Add(this.BTNSave);
            this.Controls.Add(this.BTNClose);
            this.Name = "NewCopayerControl";
            this.Size = new System.Drawing.Size(320, 487);
            ((System.ComponentModel.ISupportInitialize)(this.NUDOpeningBalance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label labelName;
        internal System.Windows.Forms.TextBox TBXName;
        internal System.Windows.Forms.Label labelContact;
        internal System.Windows.Forms.TextBox TBXContact;
        internal System.Windows.Forms.Label labelPhone;
        internal System.Windows.Forms.TextBox TBXPhone;
        internal System.Windows.Forms.Label labelEmail;
        internal System.Windows.Forms.TextBox TBXEmail;
        internal System.Windows.Forms.Label labelAddress;
        internal System.Windows.Forms.TextBox TBXAddress;
        internal System.Windows.Forms.Label labelOpeningBalance;
        internal System.Windows.Forms.NumericUpDown NUDOpeningBalance;
        internal System.Windows.Forms.CheckBox CHKIsinactive;
        internal System.Windows.Forms.Button BTNSave;
        internal System.Windows.Forms.Button BTNClose;
    }
}
