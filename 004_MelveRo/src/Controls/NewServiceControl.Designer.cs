namespace MelveRo.Controls
{
    partial class NewServiceControl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            BTNClose = new Button();
            BTNSave = new Button();
            label8 = new Label();
            label1 = new Label();
            CHKIsinactive = new CheckBox();
            NUDPrice = new NumericUpDown();
            TBXName = new TextBox();
            TBXUnitOfSale = new TextBox();
            label2 = new Label();
            label7 = new Label();
            label6 = new Label();
            TBXBarcode = new TextBox();
            CBXGroup = new ComboBox();
            label5 = new Label();
            TBXComponents = new TextBox();
            label4 = new Label();
            NUDCost = new NumericUpDown();
            label3 = new Label();
            DTPExpiryDate = new DateTimePicker();
            groupBox1 = new GroupBox();
            VatableCheckBox = new CheckBox();
            label9 = new Label();
            VatrateNumericUpDown = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)NUDPrice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NUDCost).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)VatrateNumericUpDown).BeginInit();
            SuspendLayout();
            // 
            // BTNClose
            // 
            BTNClose.ForeColor = Color.Black;
            BTNClose.Location = new Point(149, 747);
            BTNClose.Margin = new Padding(3, 4, 3, 4);
            BTNClose.Name = "BTNClose";
            BTNClose.Size = new Size(80, 31);
            BTNClose.TabIndex = 37;
            BTNClose.Text = "Close";
            BTNClose.UseVisualStyleBackColor = true;
            BTNClose.Click += BTNClose_Click;
            // 
            // BTNSave
            // 
            BTNSave.ForeColor = Color.Black;
            BTNSave.Location = new Point(62, 747);
            BTNSave.Margin = new Padding(3, 4, 3, 4);
            BTNSave.Name = "BTNSave";
            BTNSave.Size = new Size(80, 31);
            BTNSave.TabIndex = 36;
            BTNSave.Text = "Save";
            BTNSave.UseVisualStyleBackColor = true;
            BTNSave.Click += BTNSave_Click;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(64, 360);
            label8.Name = "label8";
            label8.Size = new Size(41, 20);
            label8.TabIndex = 35;
            label8.Text = "Price";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(64, 37);
            label1.Name = "label1";
            label1.Size = new Size(49, 20);
            label1.TabIndex = 34;
            label1.Text = "Name";
            // 
            // CHKIsinactive
            // 
            CHKIsinactive.AutoSize = true;
            CHKIsinactive.Location = new Point(64, 625);
            CHKIsinactive.Margin = new Padding(3, 4, 3, 4);
            CHKIsinactive.Name = "CHKIsinactive";
            CHKIsinactive.Size = new Size(82, 24);
            CHKIsinactive.TabIndex = 33;
            CHKIsinactive.Text = "Inactive";
            CHKIsinactive.UseVisualStyleBackColor = true;
            // 
            // NUDPrice
            // 
            NUDPrice.Location = new Point(64, 384);
            NUDPrice.Margin = new Padding(3, 4, 3, 4);
            NUDPrice.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            NUDPrice.Name = "NUDPrice";
            NUDPrice.Size = new Size(137, 27);
            NUDPrice.TabIndex = 32;
            // 
            // TBXName
            // 
            TBXName.Location = new Point(64, 61);
            TBXName.Margin = new Padding(3, 4, 3, 4);
            TBXName.Name = "TBXName";
            TBXName.Size = new Size(209, 27);
            TBXName.TabIndex = 31;
            // 
            // TBXUnitOfSale
            // 
            TBXUnitOfSale.Location = new Point(64, 253);
            TBXUnitOfSale.Margin = new Padding(3, 4, 3, 4);
            TBXUnitOfSale.Name = "TBXUnitOfSale";
            TBXUnitOfSale.Size = new Size(209, 27);
            TBXUnitOfSale.TabIndex = 31;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(64, 229);
            label2.Name = "label2";
            label2.Size = new Size(88, 20);
            label2.TabIndex = 34;
            label2.Text = "Unit Of Sale";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(64, 561);
            label7.Name = "label7";
            label7.Size = new Size(50, 20);
            label7.TabIndex = 41;
            label7.Text = "Group";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(64, 489);
            label6.Name = "label6";
            label6.Size = new Size(64, 20);
            label6.TabIndex = 40;
            label6.Text = "Barcode";
            // 
            // TBXBarcode
            // 
            TBXBarcode.Location = new Point(64, 513);
            TBXBarcode.Margin = new Padding(3, 4, 3, 4);
            TBXBarcode.Name = "TBXBarcode";
            TBXBarcode.Size = new Size(230, 27);
            TBXBarcode.TabIndex = 38;
            // 
            // CBXGroup
            // 
            CBXGroup.FormattingEnabled = true;
            CBXGroup.Location = new Point(64, 587);
            CBXGroup.Margin = new Padding(3, 4, 3, 4);
            CBXGroup.Name = "CBXGroup";
            CBXGroup.Size = new Size(230, 28);
            CBXGroup.TabIndex = 39;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(64, 108);
            label5.Name = "label5";
            label5.Size = new Size(85, 20);
            label5.TabIndex = 43;
            label5.Text = "Description";
            // 
            // TBXComponents
            // 
            TBXComponents.Location = new Point(64, 132);
            TBXComponents.Margin = new Padding(3, 4, 3, 4);
            TBXComponents.Multiline = true;
            TBXComponents.Name = "TBXComponents";
            TBXComponents.Size = new Size(209, 87);
            TBXComponents.TabIndex = 42;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Segoe UI", 9F);
            label4.Location = new Point(64, 300);
            label4.Name = "label4";
            label4.Size = new Size(69, 20);
            label4.TabIndex = 45;
            label4.Text = "Unit Cost";
            // 
            // NUDCost
            // 
            NUDCost.BackColor = SystemColors.Window;
            NUDCost.Font = new Font("Segoe UI", 9F);
            NUDCost.ForeColor = Color.Black;
            NUDCost.Location = new Point(64, 324);
            NUDCost.Margin = new Padding(3, 4, 3, 4);
            NUDCost.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            NUDCost.Name = "NUDCost";
            NUDCost.Size = new Size(137, 27);
            NUDCost.TabIndex = 44;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Segoe UI", 9F);
            label3.Location = new Point(63, 431);
            label3.Name = "label3";
            label3.Size = new Size(85, 20);
            label3.TabIndex = 47;
            label3.Text = "Expiry Date";
            // 
            // DTPExpiryDate
            // 
            DTPExpiryDate.CalendarFont = new Font("Segoe UI", 7F);
            DTPExpiryDate.CustomFormat = "MM/yyyy";
            DTPExpiryDate.Font = new Font("Segoe UI", 9F);
            DTPExpiryDate.Format = DateTimePickerFormat.Custom;
            DTPExpiryDate.Location = new Point(63, 455);
            DTPExpiryDate.Margin = new Padding(3, 4, 3, 4);
            DTPExpiryDate.Name = "DTPExpiryDate";
            DTPExpiryDate.Size = new Size(138, 27);
            DTPExpiryDate.TabIndex = 46;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(VatableCheckBox);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(VatrateNumericUpDown);
            groupBox1.Location = new Point(62, 667);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(250, 55);
            groupBox1.TabIndex = 48;
            groupBox1.TabStop = false;
            groupBox1.Text = "VAT";
            // 
            // VatableCheckBox
            // 
            VatableCheckBox.AutoSize = true;
            VatableCheckBox.Location = new Point(6, 22);
            VatableCheckBox.Margin = new Padding(3, 4, 3, 4);
            VatableCheckBox.Name = "VatableCheckBox";
            VatableCheckBox.Size = new Size(70, 24);
            VatableCheckBox.TabIndex = 29;
            VatableCheckBox.Text = "Apply";
            VatableCheckBox.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(109, 26);
            label9.Name = "label9";
            label9.Size = new Size(39, 20);
            label9.TabIndex = 31;
            label9.Text = "Rate";
            // 
            // VatrateNumericUpDown
            // 
            VatrateNumericUpDown.DecimalPlaces = 4;
            VatrateNumericUpDown.Location = new Point(154, 21);
            VatrateNumericUpDown.Margin = new Padding(3, 4, 3, 4);
            VatrateNumericUpDown.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            VatrateNumericUpDown.Name = "VatrateNumericUpDown";
            VatrateNumericUpDown.Size = new Size(90, 27);
            VatrateNumericUpDown.TabIndex = 30;
            VatrateNumericUpDown.Value = new decimal(new int[] { 75, 0, 0, 196608 });
            // 
            // NewServiceControl
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Controls.Add(label3);
            Controls.Add(DTPExpiryDate);
            Controls.Add(label4);
            Controls.Add(NUDCost);
            Controls.Add(label5);
            Controls.Add(TBXComponents);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(TBXBarcode);
            Controls.Add(CBXGroup);
            Controls.Add(BTNClose);
            Controls.Add(BTNSave);
            Controls.Add(label8);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(CHKIsinactive);
            Controls.Add(NUDPrice);
            Controls.Add(TBXUnitOfSale);
            Controls.Add(TBXName);
            Margin = new Padding(3, 4, 3, 4);
            Name = "NewServiceControl";
            Size = new Size(389, 798);
            ((System.ComponentModel.ISupportInitialize)NUDPrice).EndInit();
            ((System.ComponentModel.ISupportInitialize)NUDCost).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)VatrateNumericUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private Button BTNClose;
        private Button BTNSave;
        private Label label8;
        private Label label1;
        private CheckBox CHKIsinactive;
        private NumericUpDown NUDPrice;
        private TextBox TBXName;
        private TextBox TBXUnitOfSale;
        private Label label2;
        private Label label7;
        private Label label6;
        private TextBox TBXBarcode;
        private ComboBox CBXGroup;
        private Label label5;
        private TextBox TBXComponents;
        private Label label4;
        private NumericUpDown NUDCost;
        private Label label3;
        private DateTimePicker DTPExpiryDate;
        private GroupBox groupBox1;
        private CheckBox VatableCheckBox;
        private Label label9;
        private NumericUpDown VatrateNumericUpDown;
    }
}
