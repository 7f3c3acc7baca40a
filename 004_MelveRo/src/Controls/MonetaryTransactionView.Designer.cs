namespace MelveRo.Controls
{
    partial class MonetaryTransactionView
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
            this.AccountCaptionLabel = new System.Windows.Forms.Label();
            this.AccountLabel = new System.Windows.Forms.Label();
            this.ReferenceCaptionLabel = new System.Windows.Forms.Label();
            this.ReferenceLabel = new System.Windows.Forms.Label();
            this.ExplanationCaptionLabel = new System.Windows.Forms.Label();
            this.ExplanationTextBox = new System.Windows.Forms.TextBox();
            this.AmountCaptionLabel = new System.Windows.Forms.Label();
            this.AmountLabel = new System.Windows.Forms.Label();
            this.BTNClose = new System.Windows.Forms.Button();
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
            this.PartyCaptionLabel.Location = new System.Drawing.Point(20, 189);
            this.PartyCaptionLabel.Name = "PartyCaptionLabel";
            this.PartyCaptionLabel.Size = new System.Drawing.Size(60, 15);
            this.PartyCaptionLabel.TabIndex = 10;
            this.PartyCaptionLabel.Text = "Party";
            // 
            // PartyLabel
            // 
            this.PartyLabel.AutoSize = true;
            this.PartyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.PartyLabel.ForeColor = System.Drawing.Color.White;
            this.PartyLabel.Location = new System.Drawing.Point(110, 189);
            this.PartyLabel.Name = "PartyLabel";
            this.PartyLabel.Size = new System.Drawing.Size(12, 15);
            this.PartyLabel.TabIndex = 11;
            this.PartyLabel.Text = "-";
            // 
            // AccountCaptionLabel
            // 
            this.AccountCaptionLabel.AutoSize = true;
            this.AccountCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.AccountCaptionLabel.Location = new System.Drawing.Point(20, 215);
            this.AccountCaptionLabel.Name = "AccountCaptionLabel";
            this.AccountCaptionLabel.Size = new System.Drawing.Size(60, 15);
            this.AccountCaptionLabel.TabIndex = 12;
            this.AccountCaptionLabel.Text = "Account";
            // 
            // AccountLabel
            // 
            this.AccountLabel.AutoSize = true;
            this.AccountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.AccountLabel.ForeColor = System.Drawing.Color.White;
            this.AccountLabel.Location = new System.Drawing.Point(110, 215);
            this.AccountLabel.Name = "AccountLabel";
            this.AccountLabel.Size = new System.Drawing.Size(12, 15);
            this.AccountLabel.TabIndex = 13;
            this.AccountLabel.Text = "-";
            // 
            // ReferenceCaptionLabel
            // 
            this.ReferenceCaptionLabel.AutoSize = true;
            this.ReferenceCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.ReferenceCaptionLabel.Location = new System.Drawing.Point(20, 241);
            this.ReferenceCaptionLabel.Name = "ReferenceCaptionLabel";
            this.ReferenceCaptionLabel.Size = new System.Drawing.Size(60, 15);
            this.ReferenceCaptionLabel.TabIndex = 14;
            this.ReferenceCaptionLabel.Text = "Reference";
            // 
            // ReferenceLabel
            // 
            this.ReferenceLabel.AutoSize = true;
            this.ReferenceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.ReferenceLabel.ForeColor = System.Drawing.Color.White;
            this.ReferenceLabel.Location = new System.Drawing.Point(110, 241);
            this.ReferenceLabel.Name = "ReferenceLabel";
            this.ReferenceLabel.Size = new System.Drawing.Size(12, 15);
            this.ReferenceLabel.TabIndex = 15;
            this.ReferenceLabel.Text = "-";
            // 
            // ExplanationCaptionLabel
            // 
            this.ExplanationCaptionLabel.AutoSize = true;
            this.ExplanationCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.ExplanationCaptionLabel.Location = new System.Drawing.Point(20, 271);
            this.ExplanationCaptionLabel.Name = "ExplanationCaptionLabel";
            this.ExplanationCaptionLabel.Size = new System.Drawing.Size(70, 15);
            this.ExplanationCaptionLabel.TabIndex = 16;
            this.ExplanationCaptionLabel.Text = "Explanation";
            // 
            // ExplanationTextBox
            // 
            this.ExplanationTextBox.Location = new System.Drawing.Point(20, 291);
            this.ExplanationTextBox.Multiline = true;
            this.ExplanationTextBox.Name = "ExplanationTextBox";
            this.ExplanationTextBox.ReadOnly = true;
            this.ExplanationTextBox.Size = new System.Drawing.Size(380, 50);
            this.ExplanationTextBox.TabIndex = 17;
            // 
            // AmountCaptionLabel
            // 
            this.AmountCaptionLabel.AutoSize = true;
            this.AmountCaptionLabel.ForeColor = System.Drawing.Color.White;
            this.AmountCaptionLabel.Location = new System.Drawing.Point(20, 355);
            this.AmountCaptionLabel.Name = "AmountCaptionLabel";
            this.AmountCaptionLabel.Size = new System.Drawing.Size(51, 15);
            this.AmountCaptionLabel.TabIndex = 18;
            this.AmountCaptionLabel.Text = "Amount";
            // 
            // AmountLabel
            // 
            this.AmountLabel.AutoSize = true;
            this.AmountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.AmountLabel.ForeColor = System.Drawing.Color.White;
            this.AmountLabel.Location = new System.Drawing.Point(20, 373);
            this.AmountLabel.Name = "AmountLabel";
            this.AmountLabel.Size = new System.Drawing.Size(75, 31);
            this.AmountLabel.TabIndex = 19;
            this.AmountLabel.Text = "0.00";
            // 
            // BTNClose
            // 
            this.BTNClose.Location = new System.Drawing.Point(304, 417);
            this.BTNClose.Name = "BTNClose";
            this.BTNClose.Size = new System.Drawing.Size(96, 27);
            this.BTNClose.TabIndex = 20;
            this.BTNClose.Text = "Close";
            this.BTNClose.UseVisualStyleBackColor = true;
            this.BTNClose.Click += new System.EventHandler(this.BTNClose_Click);
            // 
            // MonetaryTransactionView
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
            this.Controls.Add(this.AccountCaptionLabel);
            this.Controls.Add(this.AccountLabel);
            this.Controls.Add(this.ReferenceCaptionLabel);
            this.Controls.Add(this.ReferenceLabel);
            this.Controls.Add(this.ExplanationCaptionLabel);
            this.Controls.Add(this.ExplanationTextBox);
            this.Controls.Add(this.AmountCaptionLabel);
            this.Controls.Add(this.AmountLabel);
            this.Controls.Add(this.BTNClose);
            this.Name = "MonetaryTransactionView";
            this.Size = new System.Drawing.Size(420, 462);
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
        internal System.Windows.Forms.Label AccountCaptionLabel;
        internal System.Windows.Forms.Label AccountLabel;
        internal System.Windows.Forms.Label ReferenceCaptionLabel;
        internal System.Windows.Forms.Label ReferenceLabel;
        internal System.Windows.Forms.Label ExplanationCaptionLabel;
        internal System.Windows.Forms.TextBox ExplanationTextBox;
        internal System.Windows.Forms.Label AmountCaptionLabel;
        internal System.Windows.Forms.Label AmountLabel;
        internal System.Windows.Forms.Button BTNClose;
    }
}
