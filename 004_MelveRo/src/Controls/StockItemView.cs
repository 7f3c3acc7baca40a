/*
 * A WinForms control that shows and edits one stock item. It binds labels to the item's inventory
 * data and totals, and binds the spinner to its quantity; the date picker and the two text boxes
 * are copied in once at load and written back on change. Setting StockItem moves the
 * PropertyChanged subscription to the new item, and each notification refreshes both totals. Load
 * expects StockItem and its InventoryItem to be set, which the constructor does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelveRo.Controls
{
    public class StockItemView : System.Windows.Forms.UserControl
    {
        // Required by the Windows Form Designer
        private IContainer components;
        internal TextBox TextBox2;
        internal TextBox TextBox1;
        internal DateTimePicker DateTimePicker1;
        internal Label Label7;
        internal Label Label5;
        internal Button Button1;
        internal Label Label2;
        internal Label Label3;
        internal NumericUpDown NumericUpDown5;
        internal Label Label1;
        internal Label Label4;

        private Fensatix.Core.StockTaking.StockItem _StockItem;
        /// <summary>
        /// The setter unsubscribes from the previous item before replacing it, so a swapped-out
        /// item stops refreshing this control; null is accepted and leaves no subscription.
        /// </summary>
        public virtual Fensatix.Core.StockTaking.StockItem StockItem
        {
            get
            {
                return _StockItem;
            }
            set
            {
                if (_StockItem is not null)
                {
                    _StockItem.PropertyChanged -= CatItem_PropertyChanged;
                }

                _StockItem = value;
                if (_StockItem is not null)
                    _StockItem.PropertyChanged += CatItem_PropertyChanged;
            }
        }

        public StockItemView(Fensatix.Core.StockTaking.StockItem itm)
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent, so the controls and handlers already exist by
            // the time Load reads StockItem.
            StockItem = itm;
        }

        private void CartItemView_Load(object sender, EventArgs e)
        {
            Label1.DataBindings.Add(new Binding("Text", StockItem.InventoryItem, "Name"));
            Label4.DataBindings.Add(new Binding("Text", StockItem.InventoryItem, "Description"));
            Label5.DataBindings.Add(new Binding("Text", StockItem.InventoryItem, "ID"));
            Label7.DataBindings.Add(new Binding("Text", StockItem.InventoryItem, "Shelf"));
            // Unlike the labels, this binding also writes spinner edits back to Quantity, up to
            // the designer's maximum of 1,000,000,000.
            NumericUpDown5.DataBindings.Add("Value", StockItem, "Quantity");
            Label3.DataBindings.Add(new Binding("Text", StockItem, "TotalCost"));
            Label2.DataBindings.Add(new Binding("Text", StockItem, "TotalPrice"));
            DateTimePicker1.Value = StockItem.InventoryItem.ExpiryDate;
            // Setting Text raises TextChanged, so the handler parses the value straight back into
            // UnitCost; the boxes are disabled, so only code sets them.
            TextBox1.Text = StockItem.InventoryItem.UnitCost.ToString();
            TextBox2.Text = StockItem.InventoryItem.UnitPrice.ToString();
            DateTimePicker1.Value = StockItem.InventoryItem.ExpiryDate;
        }

        /// <summary>
        /// Both totals are reformatted on any property change, whichever property was named.
        /// </summary>
        private void CatItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Label3.Text = Microsoft.VisualBasic.Strings.FormatNumber(StockItem.TotalCost);
            Label2.Text = Microsoft.VisualBasic.Strings.FormatNumber(StockItem.TotalPrice);
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            this.Parent.Controls.Remove(this);
        }

        private void DateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            StockItem.InventoryItem.ExpiryDate = DateTimePicker1.Value;
        }


        private void TextBox1_TextChanged(object sender, EventArgs e)
        {
            // Non-numeric text shows a message and leaves UnitCost unchanged; "12.5" becomes 12.5m
            // via Convert.ToDecimal.
            if (!Microsoft.VisualBasic.Information.IsNumeric(TextBox1.Text))
            {
                MessageBox.Show("Invalid Entry", "Contoso Says:");
                return;
            }

            StockItem.InventoryItem.UnitCost = Convert.ToDecimal(TextBox1.Text);
        }

        private void TextBox2_TextChanged(object sender, EventArgs e)
        {
            if (!Microsoft.VisualBasic.Information.IsNumeric(TextBox2.Text))
            {
                MessageBox.Show("Invalid Entry", "Contoso Says:");
                return;
            }

            StockItem.InventoryItem.UnitPrice = Convert.ToDecimal(TextBox2.Text);
        }

        /// <summary>
        /// Releases the designer's component container before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls; the spinner is wrapped in BeginInit/EndInit so
        /// its properties apply together.
        /// </summary>
        private void InitializeComponent()
        {
            TextBox2 = new TextBox();
            TextBox1 = new TextBox();
            DateTimePicker1 = new DateTimePicker();
            Label7 = new Label();
            Label5 = new Label();
            Button1 = new Button();
            Label2 = new Label();
            Label3 = new Label();
            NumericUpDown5 = new NumericUpDown();
            Label1 = new Label();
            Label4 = new Label();
            ((System.ComponentModel.ISupportInitialize)NumericUpDown5).BeginInit();
            SuspendLayout();
            // 
            // TextBox2
            // 
            TextBox2.BackColor = System.Drawing.SystemColors.Control;
            TextBox2.BorderStyle = BorderStyle.None;
            TextBox2.Enabled = false;
            TextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            TextBox2.Location = new System.Drawing.Point(172, 92);
            TextBox2.Margin = new Padding(4, 3, 4, 3);
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new System.Drawing.Size(50, 13);
            TextBox2.TabIndex = 38;
            TextBox2.TextChanged += TextBox2_TextChanged;
            // 
            // TextBox1
            // 
            TextBox1.BackColor = System.Drawing.SystemColors.Control;
            TextBox1.BorderStyle = BorderStyle.None;
            TextBox1.Enabled = false;
            TextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            TextBox1.Location = new System.Drawing.Point(48, 92);
            TextBox1.Margin = new Padding(4, 3, 4, 3);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(50, 13);
            TextBox1.TabIndex = 37;
            TextBox1.TextChanged += TextBox1_TextChanged;
            // 
            // DateTimePicker1
            // 
            DateTimePicker1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            DateTimePicker1.CustomFormat = "MMM, yy";
            DateTimePicker1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            DateTimePicker1.Format = DateTimePickerFormat.Custom;
            DateTimePicker1.Location = new System.Drawing.Point(525, 92);
            DateTimePicker1.Margin = new Padding(4, 3, 4, 3);
            DateTimePicker1.Name = "DateTimePicker1";
            DateTimePicker1.Size = new System.Drawing.Size(100, 18);
            DateTimePicker1.TabIndex = 36;
            DateTimePicker1.ValueChanged += DateTimePicker1_ValueChanged;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new System.Drawing.Point(4, 58);
            Label7.Margin = new Padding(4, 0, 4, 0);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(18, 15);
            Label7.TabIndex = 35;
            Label7.Text = "ID";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(4, 31);
            Label5.Margin = new Padding(4, 0, 4, 0);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(18, 15);
            Label5.TabIndex = 34;
            Label5.Text = "ID";
            // 
            // Button1
            // 
            Button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Button1.Location = new System.Drawing.Point(633, 90);
            Button1.Margin = new Padding(4, 3, 4, 3);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(35, 27);
            Button1.TabIndex = 32;
            Button1.UseVisualStyleBackColor = true;
            Button1.Click += Button1_Click;
            // 
            // Label2
            // 
            Label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Label2.Font = new System.Drawing.Font("Franklin Gothic Heavy", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            Label2.ForeColor = System.Drawing.Color.DarkRed;
            Label2.Location = new System.Drawing.Point(545, 56);
            Label2.Margin = new Padding(4, 0, 4, 0);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(121, 31);
            Label2.TabIndex = 30;
            Label2.Text = "0.00";
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label3
            // 
            Label3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Label3.Font = new System.Drawing.Font("Franklin Gothic Heavy", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            Label3.ForeColor = System.Drawing.Color.DarkRed;
            Label3.Location = new System.Drawing.Point(545, 15);
            Label3.Margin = new Padding(4, 0, 4, 0);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(121, 31);
            Label3.TabIndex = 31;
            Label3.Text = "0.00";
            Label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NumericUpDown5
            // 
            NumericUpDown5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            NumericUpDown5.BackColor = System.Drawing.SystemColors.Control;
            NumericUpDown5.BorderStyle = BorderStyle.FixedSingle;
            NumericUpDown5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            NumericUpDown5.Location = new System.Drawing.Point(468, 15);
            NumericUpDown5.Margin = new Padding(4, 3, 4, 3);
            NumericUpDown5.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            NumericUpDown5.Name = "NumericUpDown1";
            NumericUpDown5.Size = new System.Drawing.Size(70, 20);
            NumericUpDown5.TabIndex = 29;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("Franklin Gothic Heavy", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            Label1.Location = new System.Drawing.Point(43, 31);
            Label1.Margin = new Padding(4, 0, 4, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(118, 21);
            Label1.TabIndex = 28;
            Label1.Text = "Unnamed Item";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(4, 9);
            Label4.Margin = new Padding(4, 0, 4, 0);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(86, 15);
            Label4.TabIndex = 33;
            Label4.Text = "No Description";
            // 
            // StockItemView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(TextBox2);
            Controls.Add(TextBox1);
            Controls.Add(DateTimePicker1);
            Controls.Add(Label7);
            Controls.Add(Label5);
            Controls.Add(Button1);
            Controls.Add(Label2);
            Controls.Add(Label3);
            Controls.Add(NumericUpDown5);
            Controls.Add(Label1);
            Controls.Add(Label4);
            Name = "StockItemView";
            Size = new System.Drawing.Size(673, 127);
            Load += CartItemView_Load;
            ((System.ComponentModel.ISupportInitialize)NumericUpDown5).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
