namespace MelveRo.Controls
{
    partial class CartControl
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
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            QuantityPanel = new System.Windows.Forms.FlowLayoutPanel();
            QuantityLabel = new System.Windows.Forms.Label();
            QuantityNumericUpDown = new CustomNumericUpDown();
            ItemsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            Panel1 = new System.Windows.Forms.FlowLayoutPanel();
            txtNote = new System.Windows.Forms.TextBox();
            ButtonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            SubmitButton = new System.Windows.Forms.Button();
            SaveButton = new System.Windows.Forms.Button();
            ClearButton = new System.Windows.Forms.Button();
            ItemsCountButton = new System.Windows.Forms.Button();
            TableLayoutPanel1.SuspendLayout();
            QuantityPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)QuantityNumericUpDown).BeginInit();
            ButtonsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            TableLayoutPanel1.Controls.Add(QuantityPanel, 1, 0);
            TableLayoutPanel1.Controls.Add(ItemsFlowLayoutPanel, 0, 1);
            TableLayoutPanel1.Controls.Add(Panel1, 1, 1);
            TableLayoutPanel1.Controls.Add(txtNote, 0, 2);
            TableLayoutPanel1.Controls.Add(ButtonsPanel, 1, 2);
            TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 3;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            TableLayoutPanel1.Size = new System.Drawing.Size(1000, 600);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // QuantityPanel
            // 
            QuantityPanel.Controls.Add(QuantityLabel);
            QuantityPanel.Controls.Add(QuantityNumericUpDown);
            QuantityPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            QuantityPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            QuantityPanel.Name = "QuantityPanel";
            QuantityPanel.TabIndex = 1;
            // 
            // QuantityLabel
            // 
            QuantityLabel.AutoSize = true;
            QuantityLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            QuantityLabel.Name = "QuantityLabel";
            QuantityLabel.TabIndex = 0;
            QuantityLabel.Text = "Quantity to add";
            // 
            // QuantityNumericUpDown
            // 
            QuantityNumericUpDown.DecimalPlaces = 0;
            QuantityNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            QuantityNumericUpDown.Name = "QuantityNumericUpDown";
            QuantityNumericUpDown.Size = new System.Drawing.Size(90, 20);
            QuantityNumericUpDown.TabIndex = 1;
            QuantityNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // ItemsFlowLayoutPanel
            // 
            ItemsFlowLayoutPanel.AutoScroll = true;
            ItemsFlowLayoutPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            ItemsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            ItemsFlowLayoutPanel.Name = "ItemsFlowLayoutPanel";
            ItemsFlowLayoutPanel.TabIndex = 2;
            // 
            // Panel1
            // 
            Panel1.AutoScroll = true;
            Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            Panel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            Panel1.Name = "Panel1";
            Panel1.TabIndex = 3;
            Panel1.WrapContents = false;
            // 
            // txtNote
            // 
            txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            txtNote.Multiline = true;
            txtNote.Name = "txtNote";
            txtNote.PlaceholderText = "Note";
            txtNote.TabIndex = 4;
            // 
            // ButtonsPanel
            // 
            ButtonsPanel.Controls.Add(SubmitButton);
            ButtonsPanel.Controls.Add(SaveButton);
            ButtonsPanel.Controls.Add(ClearButton);
            ButtonsPanel.Controls.Add(ItemsCountButton);
            ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            ButtonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            ButtonsPanel.Name = "ButtonsPanel";
            ButtonsPanel.TabIndex = 5;
            // 
            // SubmitButton
            // 
            SubmitButton.BackColor = System.Drawing.Color.DarkGreen;
            SubmitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            SubmitButton.ForeColor = System.Drawing.Color.White;
            SubmitButton.Name = "SubmitButton";
            SubmitButton.Size = new System.Drawing.Size(160, 40);
            SubmitButton.TabIndex = 0;
            SubmitButton.Text = "0.00";
            SubmitButton.UseVisualStyleBackColor = false;
            // 
            // SaveButton
            // 
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new System.Drawing.Size(80, 40);
            SaveButton.TabIndex = 1;
            SaveButton.Text = "Save";
            SaveButton.UseVisualStyleBackColor = true;
            // 
            // ClearButton
            // 
            ClearButton.Name = "ClearButton";
            ClearButton.Size = new System.Drawing.Size(80, 40);
            ClearButton.TabIndex = 2;
            ClearButton.Text = "Clear";
            ClearButton.UseVisualStyleBackColor = true;
            // 
            // ItemsCountButton
            // 
            ItemsCountButton.Enabled = false;
            ItemsCountButton.Name = "ItemsCountButton";
            ItemsCountButton.Size = new System.Drawing.Size(50, 40);
            ItemsCountButton.TabIndex = 3;
            ItemsCountButton.Text = "0";
            ItemsCountButton.UseVisualStyleBackColor = true;
            // 
            // CartControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(TableLayoutPanel1);
            Name = "CartControl";
            Size = new System.Drawing.Size(1000, 600);
            TableLayoutPanel1.ResumeLayout(false);
            TableLayoutPanel1.PerformLayout();
            QuantityPanel.ResumeLayout(false);
            QuantityPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)QuantityNumericUpDown).EndInit();
            ButtonsPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel QuantityPanel;
        private System.Windows.Forms.Label QuantityLabel;
        internal CustomNumericUpDown QuantityNumericUpDown;
        internal System.Windows.Forms.FlowLayoutPanel ItemsFlowLayoutPanel;
        protected System.Windows.Forms.FlowLayoutPanel Panel1;
        protected System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.FlowLayoutPanel ButtonsPanel;
        protected System.Windows.Forms.Button SubmitButton;
        protected System.Windows.Forms.Button SaveButton;
        protected System.Windows.Forms.Button ClearButton;
        protected System.Windows.Forms.Button ItemsCountButton;
    }
}
