using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensatix.ApiDataAccess.Transactions;
using Fensatix.Core;

namespace MelveRo.Controls
{
    public partial class SupplierView : System.Windows.Forms.UserControl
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
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			SupplierBalanceLabel = new System.Windows.Forms.Label();
			SelectedItemLabel = new System.Windows.Forms.Label();
			ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
			ViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			ReprintMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			ItemsComboBox = new System.Windows.Forms.ComboBox();
			ContextMenuStrip1.SuspendLayout();
			SuspendLayout();
			// 
			// SupplierBalanceLabel
			// 
			SupplierBalanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			SupplierBalanceLabel.AutoSize = true;
			SupplierBalanceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			SupplierBalanceLabel.ForeColor = System.Drawing.SystemColors.Control;
			SupplierBalanceLabel.Location = new System.Drawing.Point(524, 7);
			SupplierBalanceLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			SupplierBalanceLabel.Name = "SupplierBalanceLabel";
			SupplierBalanceLabel.Size = new System.Drawing.Size(66, 17);
			SupplierBalanceLabel.TabIndex = 17;
			SupplierBalanceLabel.Text = "Balance";
			SupplierBalanceLabel.TextChanged += new System.EventHandler(SupplierBalanceLabel_TextChanged);
			// 
			// SelectedItemLabel
			// 
			SelectedItemLabel.AutoSize = true;
			SelectedItemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
			SelectedItemLabel.ForeColor = System.Drawing.SystemColors.Control;
			SelectedItemLabel.Location = new System.Drawing.Point(5, 4);
			SelectedItemLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			SelectedItemLabel.Name = "SelectedItemLabel";
			SelectedItemLabel.Size = new System.Drawing.Size(172, 26);
			SelectedItemLabel.TabIndex = 16;
			SelectedItemLabel.Text = "Customer Name";
			// 
			// ContextMenuStrip1
			// 
			ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ViewMenuItem, ReprintMenuItem1 });
			ContextMenuStrip1.Name = "ContextMenuStrip1";
			ContextMenuStrip1.Size = new System.Drawing.Size(113, 48);
			// 
			// ViewMenuItem
			// 
			ViewMenuItem.Name = "ViewMenuItem";
			ViewMenuItem.Size = new System.Drawing.Size(112, 22);
			ViewMenuItem.Text = "View";
			// 
			// ReprintMenuItem1
			// 
			ReprintMenuItem1.Name = "ReprintMenuItem1";
			ReprintMenuItem1.Size = new System.Drawing.Size(112, 22);
			ReprintMenuItem1.Text = "Reprint";
			// 
			// ItemsComboBox
			// 
			ItemsComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			ItemsComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			ItemsComboBox.FormattingEnabled = true;
			ItemsComboBox.Location = new System.Drawing.Point(5, 40);
			ItemsComboBox.Name = "ItemsComboBox";
			ItemsComboBox.Size = new System.Drawing.Size(525, 23);
			ItemsComboBox.TabIndex = 20;
			ItemsComboBox.SelectedIndexChanged += new System.EventHandler(ComboBox1_SelectedIndexChanged);
			// 
			// SupplierView
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(SupplierBalanceLabel);
			Controls.Add(SelectedItemLabel);
			Controls.Add(ItemsComboBox);
			Name = "SupplierView";
			Size = new System.Drawing.Size(607, 69);
			ContextMenuStrip1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

        internal Label SupplierBalanceLabel;

        internal Label SelectedItemLabel;

        internal ContextMenuStrip ContextMenuStrip1;

        internal ToolStripMenuItem ViewMenuItem;

        internal ToolStripMenuItem ReprintMenuItem1;

        internal ComboBox ItemsComboBox;
    }
}
