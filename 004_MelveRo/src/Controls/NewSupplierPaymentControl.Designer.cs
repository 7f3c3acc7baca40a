namespace MelveRo.Controls
{
    partial class NewSupplierPaymentControl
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
            components = new System.ComponentModel.Container();
            Label4 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            BTNSave = new System.Windows.Forms.Button();
            ChangeLabel = new System.Windows.Forms.Label();
            TotalTextBox = new System.Windows.Forms.TextBox();
            SaleIDComboBox = new System.Windows.Forms.ComboBox();
            AccountComboBox = new System.Windows.Forms.ComboBox();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            BTNCancel = new System.Windows.Forms.Button();
            AmountTextBox = new System.Windows.Forms.TextBox();
            SuppliersComboBox = new System.Windows.Forms.ComboBox();
            ExplanationTextBox = new System.Windows.Forms.TextBox();
            CreditCheckBox = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.ForeColor = System.Drawing.Color.White;
            Label4.Location = new System.Drawing.Point(35, 62);
            Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(32, 15);
            Label4.TabIndex = 71;
            Label4.Text = "Total";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.ForeColor = System.Drawing.Color.White;
            Label3.Location = new System.Drawing.Point(32, 313);
            Label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(45, 15);
            Label3.TabIndex = 70;
            Label3.Text = "Invoice";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.ForeColor = System.Drawing.Color.White;
            Label2.Location = new System.Drawing.Point(32, 369);
            Label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(52, 15);
            Label2.TabIndex = 69;
            Label2.Text = "Account";
            // 
            // BTNSave
            // 
            BTNSave.Location = new System.Drawing.Point(158, 457);
            BTNSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            BTNSave.Name = "BTNSave";
            BTNSave.Size = new System.Drawing.Size(96, 27);
            BTNSave.TabIndex = 68;
            BTNSave.Text = "Submit";
            ToolTip1.SetToolTip(BTNSave, "Submit Without Printing");
            BTNSave.UseVisualStyleBackColor = true;
            BTNSave.Click += BTNSave_Click;
            // 
            // ChangeLabel
            // 
            ChangeLabel.AutoSize = true;
            ChangeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            ChangeLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            ChangeLabel.Location = new System.Drawing.Point(32, 183);
            ChangeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            ChangeLabel.Name = "ChangeLabel";
            ChangeLabel.Size = new System.Drawing.Size(62, 29);
            ChangeLabel.TabIndex = 67;
            ChangeLabel.Text = "0.00";
            // 
            // TotalTextBox
            // 
            TotalTextBox.Enabled = false;
            TotalTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            TotalTextBox.Location = new System.Drawing.Point(35, 80);
            TotalTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TotalTextBox.Name = "TotalTextBox";
            TotalTextBox.Size = new System.Drawing.Size(221, 38);
            TotalTextBox.TabIndex = 65;
            // 
            // SaleIDComboBox
            // 
            SaleIDComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            SaleIDComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            SaleIDComboBox.Enabled = false;
            SaleIDComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            SaleIDComboBox.FormattingEnabled = true;
            SaleIDComboBox.Location = new System.Drawing.Point(32, 329);
            SaleIDComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SaleIDComboBox.Name = "SaleIDComboBox";
            SaleIDComboBox.Size = new System.Drawing.Size(221, 28);
            SaleIDComboBox.TabIndex = 64;
            // 
            // AccountComboBox
            // 
            AccountComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            AccountComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            AccountComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            AccountComboBox.FormattingEnabled = true;
            AccountComboBox.Location = new System.Drawing.Point(32, 388);
            AccountComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            AccountComboBox.Name = "AccountComboBox";
            AccountComboBox.Size = new System.Drawing.Size(221, 28);
            AccountComboBox.TabIndex = 63;
            // 
            // BTNCancel
            // 
            BTNCancel.Location = new System.Drawing.Point(32, 457);
            BTNCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            BTNCancel.Name = "BTNCancel";
            BTNCancel.Size = new System.Drawing.Size(108, 27);
            BTNCancel.TabIndex = 72;
            BTNCancel.Text = "Cancel";
            ToolTip1.SetToolTip(BTNCancel, "Cancel");
            BTNCancel.UseVisualStyleBackColor = true;
            BTNCancel.Click += BTNCancel_Click;
            // 
            // AmountTextBox
            // 
            AmountTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            AmountTextBox.Location = new System.Drawing.Point(35, 142);
            AmountTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            AmountTextBox.Name = "AmountTextBox";
            AmountTextBox.PlaceholderText = "Amount";
            AmountTextBox.Size = new System.Drawing.Size(221, 38);
            AmountTextBox.TabIndex = 66;
            ToolTip1.SetToolTip(AmountTextBox, "Use this Box to Calculate Change");
            // 
            // SuppliersComboBox
            // 
            SuppliersComboBox.Enabled = false;
            SuppliersComboBox.FormattingEnabled = true;
            SuppliersComboBox.Location = new System.Drawing.Point(35, 20);
            SuppliersComboBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SuppliersComboBox.Name = "SuppliersComboBox";
            SuppliersComboBox.Size = new System.Drawing.Size(221, 23);
            SuppliersComboBox.TabIndex = 73;
            // 
            // ExplanationTextBox
            // 
            ExplanationTextBox.Location = new System.Drawing.Point(32, 245);
            ExplanationTextBox.Multiline = true;
            ExplanationTextBox.Name = "ExplanationTextBox";
            ExplanationTextBox.PlaceholderText = "Explanation";
            ExplanationTextBox.Size = new System.Drawing.Size(224, 54);
            ExplanationTextBox.TabIndex = 74;
            // 
            // CreditCheckBox
            // 
            CreditCheckBox.AutoSize = true;
            CreditCheckBox.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            CreditCheckBox.Location = new System.Drawing.Point(32, 422);
            CreditCheckBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CreditCheckBox.Name = "CreditCheckBox";
            CreditCheckBox.Size = new System.Drawing.Size(58, 19);
            CreditCheckBox.TabIndex = 75;
            CreditCheckBox.Text = "Credit";
            CreditCheckBox.UseVisualStyleBackColor = true;
            // 
            // NewSupplierPaymentControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(32, 64, 32);
            Controls.Add(CreditCheckBox);
            Controls.Add(ExplanationTextBox);
            Controls.Add(Label4);
            Controls.Add(Label3);
            Controls.Add(Label2);
            Controls.Add(BTNSave);
            Controls.Add(ChangeLabel);
            Controls.Add(TotalTextBox);
            Controls.Add(SaleIDComboBox);
            Controls.Add(AccountComboBox);
            Controls.Add(SuppliersComboBox);
            Controls.Add(BTNCancel);
            Controls.Add(AmountTextBox);
            Name = "NewSupplierPaymentControl";
            Size = new System.Drawing.Size(289, 505);
            Load += NewSupplierPaymentControl_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Button BTNSave;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.Label ChangeLabel;
        internal System.Windows.Forms.TextBox TotalTextBox;
        internal System.Windows.Forms.ComboBox SaleIDComboBox;
        internal System.Windows.Forms.ComboBox AccountComboBox;
        internal System.Windows.Forms.Button BTNCancel;
        internal System.Windows.Forms.TextBox AmountTextBox;
        internal System.Windows.Forms.ComboBox SuppliersComboBox;
        private System.Windows.Forms.TextBox ExplanationTextBox;
        internal System.Windows.Forms.CheckBox CreditCheckBox;
    }
}
