namespace MelveRo.Controls
{
    partial class StcControl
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
            TopPanel = new System.Windows.Forms.FlowLayoutPanel();
            StockDateLabel = new System.Windows.Forms.Label();
            StockDatePicker = new System.Windows.Forms.DateTimePicker();
            SaveButton = new System.Windows.Forms.Button();
            TotalsLabel = new System.Windows.Forms.Label();
            ItemsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            LinesFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            TableLayoutPanel1.SuspendLayout();
            TopPanel.SuspendLayout();
            SuspendLayout();
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 2;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            TableLayoutPanel1.Controls.Add(TopPanel, 0, 0);
            TableLayoutPanel1.Controls.Add(ItemsFlowLayoutPanel, 0, 1);
            TableLayoutPanel1.Controls.Add(LinesFlowLayoutPanel, 1, 1);
            TableLayoutPanel1.SetColumnSpan(TopPanel, 2);
            TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            TableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 2;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            TableLayoutPanel1.Size = new System.Drawing.Size(1000, 600);
            TableLayoutPanel1.TabIndex = 0;
            // 
            // TopPanel
            // 
            TopPanel.Controls.Add(StockDateLabel);
            TopPanel.Controls.Add(StockDatePicker);
            TopPanel.Controls.Add(SaveButton);
            TopPanel.Controls.Add(TotalsLabel);
            TopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            TopPanel.Name = "TopPanel";
            TopPanel.TabIndex = 0;
            // 
            // StockDateLabel
            // 
            StockDateLabel.AutoSize = true;
            StockDateLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            StockDateLabel.Name = "StockDateLabel";
            StockDateLabel.TabIndex = 0;
            StockDateLabel.Text = "Stock Date";
            // 
            // StockDatePicker
            // 
            StockDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            StockDatePicker.Name = "StockDatePicker";
            StockDatePicker.Size = new System.Drawing.Size(120, 20);
            StockDatePicker.TabIndex = 1;
            // 
            // SaveButton
            // 
            SaveButton.Image = MelveRo.Properties.Resources.Save_16x;
            SaveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            SaveButton.Name = "SaveButton";
            SaveButton.Size = new System.Drawing.Size(80, 26);
            SaveButton.TabIndex = 2;
            SaveButton.Text = "Save";
            SaveButton.UseVisualStyleBackColor = true;
            SaveButton.Click += new System.EventHandler(SaveButton_Click);
            // 
            // TotalsLabel
            // 
            TotalsLabel.AutoSize = true;
            TotalsLabel.Margin = new System.Windows.Forms.Padding(20, 8, 3, 0);
            TotalsLabel.Name = "TotalsLabel";
            TotalsLabel.TabIndex = 3;
            // 
            // ItemsFlowLayoutPanel
            // 
            ItemsFlowLayoutPanel.AutoScroll = true;
            ItemsFlowLayoutPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            ItemsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            ItemsFlowLayoutPanel.Name = "ItemsFlowLayoutPanel";
            ItemsFlowLayoutPanel.TabIndex = 1;
            // 
            // LinesFlowLayoutPanel
            // 
            LinesFlowLayoutPanel.AutoScroll = true;
            LinesFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            LinesFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            LinesFlowLayoutPanel.Name = "LinesFlowLayoutPanel";
            LinesFlowLayoutPanel.TabIndex = 2;
            LinesFlowLayoutPanel.WrapContents = false;
            LinesFlowLayoutPanel.ControlRemoved += new System.Windows.Forms.ControlEventHandler(LinesFlowLayoutPanel_ControlRemoved);
            // 
            // StcControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(TableLayoutPanel1);
            Name = "StcControl";
            Size = new System.Drawing.Size(1000, 600);
            TableLayoutPanel1.ResumeLayout(false);
            TopPanel.ResumeLayout(false);
            TopPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel TopPanel;
        private System.Windows.Forms.Label StockDateLabel;
        internal System.Windows.Forms.DateTimePicker StockDatePicker;
        internal System.Windows.Forms.Button SaveButton;
        internal System.Windows.Forms.Label TotalsLabel;
        internal System.Windows.Forms.FlowLayoutPanel ItemsFlowLayoutPanel;
        internal System.Windows.Forms.FlowLayoutPanel LinesFlowLayoutPanel;
    }
}
