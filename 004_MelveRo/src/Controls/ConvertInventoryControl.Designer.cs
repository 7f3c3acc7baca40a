using System.Drawing;
using System.Windows.Forms;
using MelveRo.Properties;

namespace MelveRo.Controls
{
    partial class ConvertInventoryControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        DataGridViewTextBoxColumn NameColumn;
        DataGridViewTextBoxColumn QuantityOnHandColumn;
        DataGridViewTextBoxColumn GroupColumn;
        DataGridViewTextBoxColumn ComponentsColumn;
        DataGridViewTextBoxColumn MarketerColumn;
        DataGridViewTextBoxColumn ManufacturerColumn;
        DataGridViewTextBoxColumn DefaultMarkupColumn;
        DataGridViewTextBoxColumn TagColumn;
        DataGridViewTextBoxColumn ValueColumn;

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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            TableLayoutPanel2 = new TableLayoutPanel();
            SearchTextBox = new TextBox();
            itmdgv = new DataGridView();
            NameColumn = new DataGridViewTextBoxColumn();
            QuantityOnHandColumn = new DataGridViewTextBoxColumn();
            GroupColumn = new DataGridViewTextBoxColumn();
            ComponentsColumn = new DataGridViewTextBoxColumn();
            MarketerColumn = new DataGridViewTextBoxColumn();
            ManufacturerColumn = new DataGridViewTextBoxColumn();
            DefaultMarkupColumn = new DataGridViewTextBoxColumn();
            TagColumn = new DataGridViewTextBoxColumn();
            ValueColumn = new DataGridViewTextBoxColumn();
            button1 = new Button();
            SourceItemLabel = new Label();
            QuantityCustomNumericUpDown1 = new CustomNumericUpDown();
            TargetItemLabel = new Label();
            label8 = new Label();
            label9 = new Label();
            RatioCustomNumericUpDown2 = new CustomNumericUpDown();
            button2 = new Button();
            TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)itmdgv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)QuantityCustomNumericUpDown1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RatioCustomNumericUpDown2).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(91, 17);
            label1.Name = "label1";
            label1.Size = new Size(91, 20);
            label1.TabIndex = 0;
            label1.Text = "Source Item:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(31, 59);
            label2.Name = "label2";
            label2.Size = new Size(151, 20);
            label2.TabIndex = 1;
            label2.Text = "Source Item Quantity:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(91, 95);
            label3.Name = "label3";
            label3.Size = new Size(87, 20);
            label3.TabIndex = 2;
            label3.Text = "Target Item:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(131, 137);
            label4.Name = "label4";
            label4.Size = new Size(47, 20);
            label4.TabIndex = 3;
            label4.Text = "Ratio:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(31, 211);
            label5.Name = "label5";
            label5.Size = new Size(128, 20);
            label5.TabIndex = 4;
            label5.Text = "Select Target Item";
            // 
            // TableLayoutPanel2
            // 
            TableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TableLayoutPanel2.ColumnCount = 2;
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TableLayoutPanel2.Controls.Add(SearchTextBox, 1, 0);
            TableLayoutPanel2.Controls.Add(itmdgv, 0, 1);
            TableLayoutPanel2.Controls.Add(button1, 0, 0);
            TableLayoutPanel2.Location = new Point(31, 235);
            TableLayoutPanel2.Margin = new Padding(5, 4, 5, 4);
            TableLayoutPanel2.Name = "TableLayoutPanel2";
            TableLayoutPanel2.RowCount = 2;
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 9.180327F));
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 90.81967F));
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            TableLayoutPanel2.Size = new Size(934, 383);
            TableLayoutPanel2.TabIndex = 64;
            // 
            // SearchTextBox
            // 
            SearchTextBox.Dock = DockStyle.Fill;
            SearchTextBox.Font = new Font("Segoe UI", 9.75F);
            SearchTextBox.ForeColor = SystemColors.ScrollBar;
            SearchTextBox.Location = new Point(105, 4);
            SearchTextBox.Margin = new Padding(5, 4, 5, 4);
            SearchTextBox.Name = "SearchTextBox";
            SearchTextBox.Size = new Size(824, 29);
            SearchTextBox.TabIndex = 2;
            // 
            // itmdgv
            // 
            itmdgv.AllowUserToAddRows = false;
            itmdgv.AllowUserToDeleteRows = false;
            itmdgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            itmdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            itmdgv.BackgroundColor = Color.CornflowerBlue;
            itmdgv.BorderStyle = BorderStyle.None;
            itmdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            itmdgv.Columns.AddRange(new DataGridViewColumn[] { NameColumn, QuantityOnHandColumn, GroupColumn, ComponentsColumn, MarketerColumn, ManufacturerColumn, DefaultMarkupColumn, TagColumn, ValueColumn });
            TableLayoutPanel2.SetColumnSpan(itmdgv, 2);
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            itmdgv.DefaultCellStyle = dataGridViewCellStyle1;
            itmdgv.Dock = DockStyle.Fill;
            itmdgv.Location = new Point(5, 39);
            itmdgv.Margin = new Padding(5, 4, 5, 4);
            itmdgv.Name = "itmdgv";
            itmdgv.ReadOnly = true;
            itmdgv.RowHeadersVisible = false;
            itmdgv.RowHeadersWidth = 51;
            itmdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            itmdgv.Size = new Size(924, 340);
            itmdgv.TabIndex = 3;
            itmdgv.SelectionChanged += Itmdgv_SelectionChanged;
            // 
            // NameColumn
            // 
            NameColumn.DataPropertyName = "Name";
            NameColumn.FillWeight = 200F;
            NameColumn.HeaderText = "Name";
            NameColumn.MinimumWidth = 6;
            NameColumn.Name = "NameColumn";
            NameColumn.ReadOnly = true;
            // 
            // QuantityOnHandColumn
            // 
            QuantityOnHandColumn.DataPropertyName = "QuantityOnHand";
            QuantityOnHandColumn.HeaderText = "Quantity at Hand";
            QuantityOnHandColumn.MinimumWidth = 6;
            QuantityOnHandColumn.Name = "QuantityOnHandColumn";
            QuantityOnHandColumn.ReadOnly = true;
            // 
            // GroupColumn
            // 
            GroupColumn.DataPropertyName = "BatchNo";
            GroupColumn.HeaderText = "Batch No";
            GroupColumn.MinimumWidth = 6;
            GroupColumn.Name = "GroupColumn";
            GroupColumn.ReadOnly = true;
            // 
            // ComponentsColumn
            // 
            ComponentsColumn.DataPropertyName = "ManufacturingDate";
            ComponentsColumn.HeaderText = "Manufacturing Date";
            ComponentsColumn.MinimumWidth = 6;
            ComponentsColumn.Name = "ComponentsColumn";
            ComponentsColumn.ReadOnly = true;
            // 
            // MarketerColumn
            // 
            MarketerColumn.DataPropertyName = "ExpiryDate";
            MarketerColumn.FillWeight = 200F;
            MarketerColumn.HeaderText = "Expiry Date";
            MarketerColumn.MinimumWidth = 6;
            MarketerColumn.Name = "MarketerColumn";
            MarketerColumn.ReadOnly = true;
            // 
            // ManufacturerColumn
            // 
            ManufacturerColumn.DataPropertyName = "UnitCost";
            ManufacturerColumn.HeaderText = "Cost";
            ManufacturerColumn.MinimumWidth = 6;
            ManufacturerColumn.Name = "ManufacturerColumn";
            ManufacturerColumn.ReadOnly = true;
            // 
            // DefaultMarkupColumn
            // 
            DefaultMarkupColumn.DataPropertyName = "UnitPrice";
            DefaultMarkupColumn.HeaderText = "Price";
            DefaultMarkupColumn.MinimumWidth = 6;
            DefaultMarkupColumn.Name = "DefaultMarkupColumn";
            DefaultMarkupColumn.ReadOnly = true;
            // 
            // TagColumn
            // 
            TagColumn.DataPropertyName = "MarkUp";
            TagColumn.HeaderText = "MarkUp";
            TagColumn.MinimumWidth = 6;
            TagColumn.Name = "TagColumn";
            TagColumn.ReadOnly = true;
            // 
            // ValueColumn
            // 
            ValueColumn.DataPropertyName = "TotalValueAtCost";
            dataGridViewCellStyle2.Format = "N2";
            ValueColumn.DefaultCellStyle = dataGridViewCellStyle2;
            ValueColumn.HeaderText = "Total Value";
            ValueColumn.MinimumWidth = 6;
            ValueColumn.Name = "ValueColumn";
            ValueColumn.ReadOnly = true;
            // 
            // button1
            // 
            button1.Image = Resources.Search_16x;
            button1.Location = new Point(3, 3);
            button1.Name = "button1";
            button1.Size = new Size(94, 29);
            button1.TabIndex = 4;
            button1.UseVisualStyleBackColor = true;
            button1.Click += Button1_Click;
            // 
            // SourceItemLabel
            // 
            SourceItemLabel.AutoSize = true;
            SourceItemLabel.Location = new Point(215, 17);
            SourceItemLabel.Name = "SourceItemLabel";
            SourceItemLabel.Size = new Size(82, 20);
            SourceItemLabel.TabIndex = 65;
            SourceItemLabel.Text = "sourceItem";
            // 
            // QuantityCustomNumericUpDown1
            // 
            QuantityCustomNumericUpDown1.Location = new Point(215, 52);
            QuantityCustomNumericUpDown1.Name = "QuantityCustomNumericUpDown1";
            QuantityCustomNumericUpDown1.Size = new Size(150, 27);
            QuantityCustomNumericUpDown1.TabIndex = 66;
            // 
            // TargetItemLabel
            // 
            TargetItemLabel.AutoSize = true;
            TargetItemLabel.Location = new Point(215, 95);
            TargetItemLabel.Name = "TargetItemLabel";
            TargetItemLabel.Size = new Size(79, 20);
            TargetItemLabel.TabIndex = 67;
            TargetItemLabel.Text = "targetItem";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(215, 137);
            label8.Name = "label8";
            label8.Size = new Size(17, 20);
            label8.TabIndex = 68;
            label8.Text = "1";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(238, 137);
            label9.Name = "label9";
            label9.Size = new Size(12, 20);
            label9.TabIndex = 69;
            label9.Text = ":";
            // 
            // RatioCustomNumericUpDown2
            // 
            RatioCustomNumericUpDown2.Location = new Point(256, 136);
            RatioCustomNumericUpDown2.Name = "RatioCustomNumericUpDown2";
            RatioCustomNumericUpDown2.Size = new Size(150, 27);
            RatioCustomNumericUpDown2.TabIndex = 70;
            // 
            // button2
            // 
            button2.Location = new Point(866, 202);
            button2.Name = "button2";
            button2.Size = new Size(94, 29);
            button2.TabIndex = 71;
            button2.Text = "Submit";
            button2.UseVisualStyleBackColor = true;
            button2.Click += SubmitButton_Click;
            // 
            // ConvertInventoryControl
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(button2);
            Controls.Add(RatioCustomNumericUpDown2);
            Controls.Add(label9);
            Controls.Add(label8);
            Controls.Add(TargetItemLabel);
            Controls.Add(QuantityCustomNumericUpDown1);
            Controls.Add(SourceItemLabel);
            Controls.Add(TableLayoutPanel2);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "ConvertInventoryControl";
            Size = new Size(991, 642);
            TableLayoutPanel2.ResumeLayout(false);
            TableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)itmdgv).EndInit();
            ((System.ComponentModel.ISupportInitialize)QuantityCustomNumericUpDown1).EndInit();
            ((System.ComponentModel.ISupportInitialize)RatioCustomNumericUpDown2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        internal TableLayoutPanel TableLayoutPanel2;
        internal TextBox SearchTextBox;
        internal DataGridView itmdgv;
        private Button button1;
        private Label SourceItemLabel;
        private CustomNumericUpDown QuantityCustomNumericUpDown1;
        private Label TargetItemLabel;
        private Label label8;
        private Label label9;
        private CustomNumericUpDown RatioCustomNumericUpDown2;
        private Button button2;
    }
}
