using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace MelveRo.Pages
{
    [DesignerGenerated]
    public partial class StockTakingPage : NonUI_Classes.IFensatixPage
    {

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.ToolStrip1 = new ToolStrip();
            this.ToolStripComboBox1 = new ToolStripComboBox();
            this.NewStockDocToolStripButton = new ToolStripButton();
            this.TableLayoutPanel1 = new TableLayoutPanel();
            this.DataGridView6 = new DataGridView();
            this.ContextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ViewMenuItem = new ToolStripMenuItem();
            this.ReprintMenuItem1 = new ToolStripMenuItem();
            this.EditMenuItem = new ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new ToolStripMenuItem();
            this.AddItemsMenuItem = new ToolStripMenuItem();
            this.progressBar1 = new ProgressBar();
            this.ToolStrip1.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.DataGridView6).BeginInit();
            this.ContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.Items.AddRange(new ToolStripItem[] { this.ToolStripComboBox1, this.NewStockDocToolStripButton });
            this.ToolStrip1.Location = new Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Padding = new Padding(0, 30, 1, 0);
            this.ToolStrip1.Size = new Size(862, 53);
            this.ToolStrip1.TabIndex = 12;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // ToolStripComboBox1
            // 
            this.ToolStripComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ToolStripComboBox1.Items.AddRange(new object[] { "Stock Take Documents", "Discrepancy Reports" });
            this.ToolStripComboBox1.Name = "ToolStripComboBox1";
            this.ToolStripComboBox1.Size = new Size(200, 23);
            this.ToolStripComboBox1.SelectedIndexChanged += new EventHandler(this.ToolStripComboBox1_SelectedIndexChanged);
            // 
            // NewStockDocToolStripButton
            // 
            this.NewStockDocToolStripButton.Image = MelveRo.Properties.Resources.Add_16x;
            this.NewStockDocToolStripButton.ImageTransparentColor = Color.Magenta;
            this.NewStockDocToolStripButton.Name = "NewStockDocToolStripButton";
            this.NewStockDocToolStripButton.Size = new Size(51, 20);
            this.NewStockDocToolStripButton.Text = "New";
            this.NewStockDocToolStripButton.ToolTipText = "New Customer";
            this.NewStockDocToolStripButton.Click += new EventHandler(this.NewStockDocToolStripButton_Click);
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.BackColor = Color.LightSeaGreen;
            this.TableLayoutPanel1.ColumnCount = 2;
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.TableLayoutPanel1.Controls.Add(this.DataGridView6, 0, 0);
            this.TableLayoutPanel1.Dock = DockStyle.Fill;
            this.TableLayoutPanel1.Location = new Point(0, 53);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.TableLayoutPanel1.Size = new Size(862, 495);
            this.TableLayoutPanel1.TabIndex = 13;
            // 
            // DataGridView6
            // 
            this.DataGridView6.AllowUserToAddRows = false;
            this.DataGridView6.AllowUserToDeleteRows = false;
            this.DataGridView6.AllowUserToResizeColumns = false;
            this.DataGridView6.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(192, 192, 255);
            this.DataGridView6.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            this.DataGridView6.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridView6.BackgroundColor = Color.LightSeaGreen;
            this.DataGridView6.BorderStyle = BorderStyle.None;
            this.DataGridView6.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView6.ContextMenuStrip = this.ContextMenuStrip1;
            this.DataGridView6.Dock = DockStyle.Fill;
            this.DataGridView6.Location = new Point(4, 3);
            this.DataGridView6.Margin = new Padding(4, 3, 4, 3);
            this.DataGridView6.Name = "DataGridView6";
            this.DataGridView6.RowHeadersVisible = false;
            this.DataGridView6.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView6.Size = new Size(423, 489);
            this.DataGridView6.TabIndex = 4;
            // 
            // ContextMenuStrip1
            // 
            this.ContextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.ViewMenuItem, this.ReprintMenuItem1, this.EditMenuItem, this.DeleteToolStripMenuItem, this.AddItemsMenuItem });
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new Size(129, 114);
            this.ContextMenuStrip1.Opening += new CancelEventHandler(this.ContextMenuStrip1_Opening);
            // 
            // ViewMenuItem
            // 
            this.ViewMenuItem.Image = MelveRo.Properties.Resources.View_16x;
            this.ViewMenuItem.Name = "ViewMenuItem";
            this.ViewMenuItem.Size = new Size(128, 22);
            this.ViewMenuItem.Text = "View";
            this.ViewMenuItem.Click += new EventHandler(this.ViewMenuItem_Click);
            // 
            // ReprintMenuItem1
            // 
            this.ReprintMenuItem1.Image = MelveRo.Properties.Resources.Print_16x;
            this.ReprintMenuItem1.Name = "ReprintMenuItem1";
            this.ReprintMenuItem1.Size = new Size(128, 22);
            this.ReprintMenuItem1.Text = "Print";
            // 
            // EditMenuItem
            // 
            this.EditMenuItem.Image = MelveRo.Properties.Resources.Edit_16x;
            this.EditMenuItem.Name = "EditMenuItem";
            this.EditMenuItem.Size = new Size(128, 22);
            this.EditMenuItem.Text = "Edit";
            this.EditMenuItem.Click += new EventHandler(this.EditMenuItem_Click);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Image = MelveRo.Properties.Resources.Cancel_16x;
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new Size(128, 22);
            this.DeleteToolStripMenuItem.Text = "Delete";
            this.DeleteToolStripMenuItem.Click += new EventHandler(this.DeleteStockDocMenuItem_Click);
            // 
            // AddItemsMenuItem
            // 
            this.AddItemsMenuItem.Image = MelveRo.Properties.Resources.Add_16x;
            this.AddItemsMenuItem.Name = "AddItemsMenuItem";
            this.AddItemsMenuItem.Size = new Size(128, 22);
            this.AddItemsMenuItem.Text = "Add Items";
            this.AddItemsMenuItem.Click += new EventHandler(this.AddItemsMenuItem_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = DockStyle.Top;
            this.progressBar1.Location = new Point(0, 53);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(862, 5);
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 98;
            // 
            // StockTakingPage
            // 
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.ToolStrip1);
            this.Name = "StockTakingPage";
            this.Size = new Size(862, 548);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.TableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.DataGridView6).EndInit();
            this.ContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public BindingList<Fensatix.Core.StockTaking.StockTakeDocument> Items = new();
        public BindingList<Fensatix.Core.StockTaking.StockDiscrepancyReport> Reports = new();

        internal ToolStrip ToolStrip1;
        internal ToolStripButton NewStockDocToolStripButton;
        internal TableLayoutPanel TableLayoutPanel1;
        internal DataGridView DataGridView6;
        internal ContextMenuStrip ContextMenuStrip1;
        internal ToolStripMenuItem ViewMenuItem;
        internal ToolStripMenuItem ReprintMenuItem1;
        internal ToolStripMenuItem EditMenuItem;
        internal ToolStripMenuItem AddItemsMenuItem;
        internal ToolStripMenuItem DeleteToolStripMenuItem;
        internal ToolStripComboBox ToolStripComboBox1;
        private Controls.StcControl NewStockControl;
        private ProgressBar progressBar1;
    }
}
