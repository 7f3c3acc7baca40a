namespace MelveRo.Pages
{
    partial class BillingPage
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
            ToolStrip1 = new System.Windows.Forms.ToolStrip();
            PayOnSubmitToolStripButton = new System.Windows.Forms.ToolStripButton();
            ToolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // ToolStrip1
            // 
            ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { PayOnSubmitToolStripButton });
            ToolStrip1.Location = new System.Drawing.Point(0, 0);
            ToolStrip1.Name = "ToolStrip1";
            ToolStrip1.Size = new System.Drawing.Size(1000, 25);
            ToolStrip1.TabIndex = 0;
            // 
            // PayOnSubmitToolStripButton
            // 
            PayOnSubmitToolStripButton.CheckOnClick = true;
            PayOnSubmitToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            PayOnSubmitToolStripButton.Image = MelveRo.Properties.Resources.MoneyEditor_16x;
            PayOnSubmitToolStripButton.Name = "PayOnSubmitToolStripButton";
            PayOnSubmitToolStripButton.Size = new System.Drawing.Size(100, 22);
            PayOnSubmitToolStripButton.Text = "Pay on Submit";
            PayOnSubmitToolStripButton.CheckedChanged += new System.EventHandler(PayOnSubmitToolStripButton_CheckedChanged);
            // 
            // BillingPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ToolStrip1);
            Name = "BillingPage";
            Size = new System.Drawing.Size(1000, 625);
            ToolStrip1.ResumeLayout(false);
            ToolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.ToolStrip ToolStrip1;
        internal System.Windows.Forms.ToolStripButton PayOnSubmitToolStripButton;
    }
}
