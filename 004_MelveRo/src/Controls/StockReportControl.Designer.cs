using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace MelveRo.Controls;

[DesignerGenerated]
public partial class StockReportControl : UserControl
{
    //UserControl overrides dispose to clean up the component list.
    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockReportControl));
        BasicInfoPanel = new System.Windows.Forms.Panel();
        TotalPriceLabel = new System.Windows.Forms.Label();
        Label11 = new System.Windows.Forms.Label();
        TotalCostLabel = new System.Windows.Forms.Label();
        Label9 = new System.Windows.Forms.Label();
        DocDateLabel = new System.Windows.Forms.Label();
        Label5 = new System.Windows.Forms.Label();
        StockDateLabel = new System.Windows.Forms.Label();
        Label3 = new System.Windows.Forms.Label();
        IDNoLabel = new System.Windows.Forms.Label();
        Label1 = new System.Windows.Forms.Label();
        ItemsDataGridView = new System.Windows.Forms.DataGridView();
        TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        Button3 = new System.Windows.Forms.Button();
        Button1 = new System.Windows.Forms.Button();
        PrintDocument1 = new System.Drawing.Printing.PrintDocument();
        PrintPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
        PrintDialog1 = new System.Windows.Forms.PrintDialog();
        BasicInfoPanel.SuspendLayout();
        ItemsDataGridView.BeginInit();
        TableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        //
        //BasicInfoPanel
        //
        BasicInfoPanel.Controls.Add(TotalPriceLabel);
        BasicInfoPanel.Controls.Add(Label11);
        BasicInfoPanel.Controls.Add(TotalCostLabel);
        BasicInfoPanel.Controls.Add(Label9);
        BasicInfoPanel.Controls.Add(DocDateLabel);
        BasicInfoPanel.Controls.Add(Label5);
        BasicInfoPanel.Controls.Add(StockDateLabel);
        BasicInfoPanel.Controls.Add(Label3);
        BasicInfoPanel.Controls.Add(IDNoLabel);
        BasicInfoPanel.Controls.Add(Label1);
        BasicInfoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        BasicInfoPanel.Location = new Point(3, 3);
        BasicInfoPanel.Name = "BasicInfoPanel";
        BasicInfoPanel.Size = new Size(144, 424);
        BasicInfoPanel.TabIndex = 2;
        //
        //TotalPriceLabel
        //
        TotalPriceLabel.AutoSize = true;
        TotalPriceLabel.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        TotalPriceLabel.Location = new Point(6, 270);
        TotalPriceLabel.Name = "TotalPriceLabel";
        TotalPriceLabel.Size = new Size(50, 15);
        TotalPriceLabel.TabIndex = 11;
        TotalPriceLabel.Text = "Label12";
        //
        //Label11
        //
        Label11.AutoSize = true;
        Label11.Location = new Point(6, 246);
        Label11.Name = "Label11";
        Label11.Size = new Size(138, 15);
        Label11.TabIndex = 10;
        Label11.Text = "Net Discrepancy by Price";
        //
        //TotalCostLabel
        //
        TotalCostLabel.AutoSize = true;
        TotalCostLabel.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        TotalCostLabel.Location = new Point(3, 214);
        TotalCostLabel.Name = "TotalCostLabel";
        TotalCostLabel.Size = new Size(50, 15);
        TotalCostLabel.TabIndex = 9;
        TotalCostLabel.Text = "Label10";
        //
        //Label9
        //
        Label9.AutoSize = true;
        Label9.Location = new Point(3, 190);
        Label9.Name = "Label9";
        Label9.Size = new Size(136, 15);
        Label9.TabIndex = 8;
        Label9.Text = "Net Discrepancy by Cost";
        //
        //DocDateLabel
        //
        DocDateLabel.AutoSize = true;
        DocDateLabel.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        DocDateLabel.Location = new Point(3, 159);
        DocDateLabel.Name = "DocDateLabel";
        DocDateLabel.Size = new Size(43, 15);
        DocDateLabel.TabIndex = 5;
        DocDateLabel.Text = "Label6";
        //
        //Label5
        //
        Label5.AutoSize = true;
        Label5.Location = new Point(3, 135);
        Label5.Name = "Label5";
        Label5.Size = new Size(69, 15);
        Label5.TabIndex = 4;
        Label5.Text = "Report Date";
        //
        //StockDateLabel
        //
        StockDateLabel.AutoSize = true;
        StockDateLabel.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        StockDateLabel.Location = new Point(3, 106);
        StockDateLabel.Name = "StockDateLabel";
        StockDateLabel.Size = new Size(43, 15);
        StockDateLabel.TabIndex = 3;
        StockDateLabel.Text = "Label4";
        //
        //Label3
        //
        Label3.AutoSize = true;
        Label3.Location = new Point(3, 82);
        Label3.Name = "Label3";
        Label3.Size = new Size(100, 15);
        Label3.TabIndex = 2;
        Label3.Text = "Stock Taking Date";
        //
        //IDNoLabel
        //
        IDNoLabel.AutoSize = true;
        IDNoLabel.Font = new System.Drawing.Font("Segoe UI", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        IDNoLabel.Location = new Point(3, 55);
        IDNoLabel.Name = "IDNoLabel";
        IDNoLabel.Size = new Size(43, 15);
        IDNoLabel.TabIndex = 1;
        IDNoLabel.Text = "Label2";
        //
        //Label1
        //
        Label1.AutoSize = true;
        Label1.Location = new Point(3, 31);
        Label1.Name = "Label1";
        Label1.Size = new Size(65, 15);
        Label1.TabIndex = 0;
        Label1.Text = "ID Number";
        //
        //ItemsDataGridView
        //
        ItemsDataGridView.AllowUserToAddRows = false;
        ItemsDataGridView.AllowUserToDeleteRows = false;
        ItemsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
        ItemsDataGridView.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
        ItemsDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        ItemsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        TableLayoutPanel1.SetColumnSpan(ItemsDataGridView, 2);
        ItemsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
        ItemsDataGridView.Location = new Point(153, 3);
        ItemsDataGridView.Name = "ItemsDataGridView";
        ItemsDataGridView.ReadOnly = true;
        ItemsDataGridView.RowHeadersVisible = false;
        ItemsDataGridView.Size = new Size(344, 424);
        ItemsDataGridView.TabIndex = 1;
        //
        //TableLayoutPanel1
        //
        TableLayoutPanel1.ColumnCount = 3;
        TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.0f));
        TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40.0f));
        TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.0f));
        TableLayoutPanel1.Controls.Add(Button3, 0, 1);
        TableLayoutPanel1.Controls.Add(ItemsDataGridView, 1, 0);
        TableLayoutPanel1.Controls.Add(BasicInfoPanel, 0, 0);
        TableLayoutPanel1.Controls.Add(Button1, 1, 1);
        TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        TableLayoutPanel1.Location = new Point(0, 0);
        TableLayoutPanel1.Name = "TableLayoutPanel1";
        TableLayoutPanel1.RowCount = 2;
        TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100.0f));
        TableLayoutPanel1.Size = new Size(500, 530);
        TableLayoutPanel1.TabIndex = 1;
        //
        //Button3
        //
        TableLayoutPanel1.SetColumnSpan(Button3, 2);
        Button3.Dock = System.Windows.Forms.DockStyle.Fill;
        Button3.Location = new Point(3, 433);
        Button3.Name = "Button3";
        Button3.Size = new Size(344, 94);
        Button3.TabIndex = 5;
        Button3.Text = "Save";
        Button3.UseVisualStyleBackColor = true;
        Button3.Click += new System.EventHandler(Button3_Click);
        //
        //Button1
        //
        Button1.Dock = System.Windows.Forms.DockStyle.Fill;
        Button1.Location = new Point(353, 433);
        Button1.Name = "Button1";
        Button1.Size = new Size(144, 94);
        Button1.TabIndex = 3;
        Button1.Text = "Print";
        Button1.UseVisualStyleBackColor = true;
        Button1.Click += new System.EventHandler(Button1_Click);
        //
        //PrintDocument1
        //
        PrintDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(PrintDocument1_BeginPrint);
        PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDocument1_PrintPage);
        //
        //PrintPreviewDialog1
        //
        PrintPreviewDialog1.AutoScrollMargin = new Size(0, 0);
        PrintPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
        PrintPreviewDialog1.ClientSize = new Size(400, 300);
        PrintPreviewDialog1.Document = PrintDocument1;
        PrintPreviewDialog1.Enabled = true;
        PrintPreviewDialog1.Icon = (System.Drawing.Icon)resources.GetObject("PrintPreviewDialog1.Icon");
        PrintPreviewDialog1.Name = "PrintPreviewDialog1";
        PrintPreviewDialog1.Visible = false;
        //
        //PrintDialog1
        //
        PrintDialog1.Document = PrintDocument1;
        PrintDialog1.UseEXDialog = true;
        //
        //StockReportControl
        //
        AutoScaleDimensions = new SizeF(7.0f, 15.0f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(TableLayoutPanel1);
        Name = "StockReportControl";
        Size = new Size(500, 530);
        Load += new System.EventHandler(StockReportControl_Load);
        BasicInfoPanel.ResumeLayout(false);
        BasicInfoPanel.PerformLayout();
        ItemsDataGridView.EndInit();
        TableLayoutPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }

    internal System.Windows.Forms.Panel BasicInfoPanel;
    internal System.Windows.Forms.Label TotalPriceLabel;
    internal System.Windows.Forms.Label Label11;
    internal System.Windows.Forms.Label TotalCostLabel;
    internal System.Windows.Forms.Label Label9;
    internal System.Windows.Forms.Label DocDateLabel;
    internal System.Windows.Forms.Label Label5;
    internal System.Windows.Forms.Label StockDateLabel;
    internal System.Windows.Forms.Label Label3;
    internal System.Windows.Forms.Label IDNoLabel;
    internal System.Windows.Forms.Label Label1;
    internal System.Windows.Forms.DataGridView ItemsDataGridView;
    internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
    internal System.Windows.Forms.Button Button1;
    internal System.Windows.Forms.Button Button3;
    internal System.Drawing.Printing.PrintDocument PrintDocument1;
    internal System.Windows.Forms.PrintPreviewDialog PrintPreviewDialog1;
    internal System.Windows.Forms.PrintDialog PrintDialog1;
}
