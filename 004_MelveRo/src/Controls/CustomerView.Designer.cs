namespace MelveRo.Controls
{
    partial class CustomerView
    {
        //UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            CustomerBalanceLabel = new System.Windows.Forms.Label();
            SelectedItemLabel = new System.Windows.Forms.Label();
            ItemsComboBox = new System.Windows.Forms.ComboBox();
            SuspendLayout();
            // 
            // CustomerBalanceLabel
            // 
            CustomerBalanceLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            CustomerBalanceLabel.AutoSize = true;
            CustomerBalanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            CustomerBalanceLabel.ForeColor = System.Drawing.Color.DarkRed;
            CustomerBalanceLabel.Location = new System.Drawing.Point(524, 7);
            CustomerBalanceLabel.Name = "CustomerBalanceLabel";
            CustomerBalanceLabel.Size = new System.Drawing.Size(66, 17);
            CustomerBalanceLabel.TabIndex = 17;
            CustomerBalanceLabel.Text = "Balance";
            CustomerBalanceLabel.Visible = false;
            // 
            // SelectedItemLabel
            // 
            SelectedItemLabel.AutoSize = true;
            SelectedItemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            SelectedItemLabel.Location = new System.Drawing.Point(5, 4);
            SelectedItemLabel.Name = "SelectedItemLabel";
            SelectedItemLabel.Size = new System.Drawing.Size(172, 26);
            SelectedItemLabel.TabIndex = 16;
            SelectedItemLabel.Text = "Customer Name";
            // 
            // ItemsComboBox
            // 
            ItemsComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            ItemsComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            ItemsComboBox.FormattingEnabled = true;
            ItemsComboBox.Location = new System.Drawing.Point(5, 40);
            ItemsComboBox.Name = "ItemsComboBox";
            ItemsComboBox.Size = new System.Drawing.Size(500, 21);
            ItemsComboBox.TabIndex = 20;
            ItemsComboBox.SelectedIndexChanged += new System.EventHandler(ItemsComboBox_SelectedIndexChanged);
            // 
            // CustomerView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(CustomerBalanceLabel);
            Controls.Add(SelectedItemLabel);
            Controls.Add(ItemsComboBox);
            Name = "CustomerView";
            Size = new System.Drawing.Size(607, 69);
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.Label CustomerBalanceLabel;

        internal System.Windows.Forms.Label SelectedItemLabel;

        internal System.Windows.Forms.ComboBox ItemsComboBox;
    }
}
