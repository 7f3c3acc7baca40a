using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core.StockTaking;

namespace MelveRo.Controls;

[DesignerGenerated()]
public class StockViewControl : UserControl
{
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
                components.Dispose();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    private int mRow;
    private bool newpage = true;
    private int mPageNumber = 1;
    private int serialno = 1;
    public StockTakeDocument StockDocument;
    public BindingList<BindableStockItem> Items = new BindingList<BindableStockItem>();
    public BindingList<BindableParticipant> Participants = new BindingList<BindableParticipant>();
    public StockViewControl(StockTakeDocument stockTakeDoc)
    {
        InitializeComponent();

        StockDocument = stockTakeDoc;

        ParticipantsDataGridView.DataSource = Participants;
        ItemsDataGridView.DataSource = Items;

        IDNoLabel.Text = stockTakeDoc.ID.ToString();
        StockDateLabel.Text = stockTakeDoc.StockDate.ToLongDateString();
        DocDateLabel.Text = stockTakeDoc.DocumentDate.ToLongDateString();
        CreatedByLabel.Text = stockTakeDoc.CreatedBy.Name;
        TotalCostLabel.Text = stockTakeDoc.TotalValueAtCost.ToString();
        TotalPriceLabel.Text = stockTakeDoc.TotalValueAtSale.ToString();
    }

    private void StockViewControl_Load(object sender, EventArgs e)
    {
        foreach (StockItem item in StockDocument.Items)
        {
            Items.Add(new BindableStockItem(item));
        }

        foreach (var participant in StockDocument.Participants)
        {
            Participants.Add(new BindableParticipant(participant));
        }
    }

    private async void ResetQuantitiesButton_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Sure?", "Galrirex Says:", MessageBoxButtons.OKCancel) == DialogResult.OK)
        {
            var response = await new StockTakeDocumentApiRepository(ApiClientProvider.HttpClient).ResetInventoryBalances();

            if (response.Status)
            {
                MessageBox.Show("Success!", "Galrirex Says:");
            }
            else
            {
                MessageBox.Show("failed, try again!", "Galrirex Says:");

            }
        }
    }

    private async void UpdateInventoryBalancesButton_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Sure?", "Galrirex Says:", MessageBoxButtons.OKCancel) == DialogResult.OK)
        {

            var response = await new StockTakeDocumentApiRepository(ApiClientProvider.HttpClient).UpdateInventoryWithStockBalances(StockDocument);

            if (response.Status)
            {
                MessageBox.Show("Success!", "Galrirex Says:");
            }
            else
            {
                MessageBox.Show("failed, try again!", "Galrirex Says:");

            }
        }
    }

    private async void NewReportButton_Click(object sender, EventArgs e)
    {
        var report = await new StockDiscrepancyReportApiRepository(ApiClientProvider.HttpClient).GenerateNewReportAsync(StockDocument);

        var reportControll = new StockReportControl(report)
        {
            Dock = DockStyle.Fill
        };

        Form frm = new()
        {
            Size = new System.Drawing.Size(reportControll.Width + 40, reportControll.Height + 40),
            StartPosition = FormStartPosition.CenterScreen,
            ShowIcon = false,
            Text = "Stock Discrepancy Report",
            BackColor = System.Drawing.Color.LightSkyBlue
        };

        frm.Controls.Add(reportControll);
        frm.Show();
    }

    private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
    {
        var margins = new Margins();
        var pageWidth = PrintDocument1.DefaultPageSettings.PaperSize.Width;
        if (pageWidth == 283) // if printing to a thermal printer
        {
            // Adjust margins for thermal printers
            margins = new Margins(left: 10, right: 10, top: 30, bottom: 30);
        }
        else // add a page number at the begining not for thermal printers
        {
            margins = PrintDocument1.DefaultPageSettings.Margins;
            using (Font font = new Font("arial", 8))
            {
                e.Graphics?.DrawString(mPageNumber.ToString(), font, Brushes.Black, 0, 0);
            }
        }

        var tfont = ItemsDataGridView.Font;
        var nameFont = new Font("Microsoft YaHei", 12, FontStyle.Bold);
        var addressFont = new Font("Microsoft YaHei", 8, FontStyle.Bold);

        var pageReceiptWidth = pageWidth - margins.Left - margins.Right;

        var format = new StringFormat(StringFormatFlags.NoClip)
        {
            LineAlignment = StringAlignment.Center,
            Trimming = StringTrimming.EllipsisCharacter
        };

        var topMargin = margins.Top;
        int x;
        Rectangle rect, rect2, rect3, rect4, rect5, rect6, rect7;

        if (mPageNumber == 1)
        {

            var stockDetails = new[]
            {
                "ID No.: " + StockDocument.ID,
                "DATE ENTERED: " + StockDocument.DocumentDate.ToLongDateString(),
                "STOCK TAKING DATE: " + StockDocument.StockDate.ToLongDateString(),
                "SUPERVISOR: " + StockDocument.CreatedBy.Name
            };

            e.Graphics?.DrawString(
                FensatixSettings.Default.CompanyAffiliation,
                addressFont,
                Brushes.Black,
                (PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyAffiliation, addressFont).Width) / 2,
                topMargin);

            topMargin += TextRenderer.MeasureText(FensatixSettings.Default.CompanyAffiliation, addressFont).Height;

            e.Graphics?.DrawString(
                FensatixSettings.Default.CompanyName,
                nameFont,
                Brushes.Black,
                (PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyName, nameFont).Width) / 2,
                topMargin);

            topMargin += TextRenderer.MeasureText(FensatixSettings.Default.CompanyName, nameFont).Height;

            e.Graphics?.DrawString(
                FensatixSettings.Default.CompanyAddress,
                addressFont,
                Brushes.Black,
                (PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyAddress, addressFont).Width) / 2,
                topMargin);

            topMargin += TextRenderer.MeasureText(FensatixSettings.Default.CompanyAddress, addressFont).Height;

            e.Graphics?.DrawString(
                FensatixSettings.Default.CompanyPhone,
                addressFont,
                Brushes.Black,
                (PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyPhone, addressFont).Width) / 2,
                topMargin);

            topMargin += TextRenderer.MeasureText(FensatixSettings.Default.CompanyPhone, addressFont).Height;

            e.Graphics?.DrawString(
                "STOCK TAKING",
                nameFont,
                Brushes.Black,
                (PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText("STOCK TAKING", nameFont).Width) / 2,
                topMargin);

            topMargin += TextRenderer.MeasureText("STOCK TAKING", nameFont).Height;

            topMargin += 10;

            for (int i = 0, loopTo = stockDetails.Count() - 1; i <= loopTo; i++)
            {
                e.Graphics?.DrawString(stockDetails[i], tfont, Brushes.Black, 20 + margins.Left, topMargin);
                topMargin += TextRenderer.MeasureText(stockDetails[i], tfont).Height;
            }

            topMargin += 10;
        }
        else
        {
            topMargin = margins.Top;
        }

        mPageNumber += 1;

        if (StockDocument.Items.Count > 0)
        {
            if (newpage)
            {
                x = margins.Left + 10;
                for (int j = 0; j <= 6; j++)
                {
                    format.Alignment = StringAlignment.Near;
                    rect = new Rectangle(x, topMargin, 40, 20);
                    rect2 = new Rectangle(x, topMargin, pageWidth > 283 ? pageReceiptWidth - 370 : pageReceiptWidth - 140, 20);
                    rect3 = new Rectangle(x, topMargin, 70, 20);
                    rect4 = new Rectangle(x, topMargin, 60, 20);
                    rect5 = new Rectangle(x, topMargin, pageWidth > 283 ? 60 : 40, 20);
                    rect6 = new Rectangle(x, topMargin, 60, 20);
                    rect7 = new Rectangle(x, topMargin, 80, 20);
                    switch (j)
                    {
                        case 0:
                            {
                                if (pageWidth > 283)
                                {
                                    x += rect.Width;
                                    e.Graphics?.FillRectangle(Brushes.LightGray, rect);
                                    e.Graphics?.DrawRectangle(Pens.Black, rect);
                                    e.Graphics?.DrawString("S/No", tfont, Brushes.Black, rect, format);
                                }

                                break;
                            }

                        case 1:
                            {
                                x += rect2.Width;
                                e.Graphics?.FillRectangle(Brushes.LightGray, rect2);
                                e.Graphics?.DrawRectangle(Pens.Black, rect2);
                                e.Graphics?.DrawString("Item Name", tfont, Brushes.Black, rect2, format);
                                break;
                            }

                        case 2:
                            {
                                if (pageWidth > 283)
                                {
                                    x += rect3.Width;
                                    e.Graphics?.FillRectangle(Brushes.LightGray, rect3);
                                    e.Graphics?.DrawRectangle(Pens.Black, rect3);
                                    e.Graphics?.DrawString("Unit of sale", tfont, Brushes.Black, rect3, format);
                                }

                                break;
                            }

                        case 3:
                            {
                                if (!FensatixSettings.Default.SellExpiredItem &
                                    pageWidth > 283)
                                {
                                    x += rect4.Width;
                                    e.Graphics?.FillRectangle(Brushes.LightGray, rect4);
                                    e.Graphics?.DrawRectangle(Pens.Black, rect4);
                                    e.Graphics?.DrawString("Expiry", tfont, Brushes.Black, rect4, format);
                                }

                                break;
                            }

                        case 4:
                            {
                                x += rect5.Width;
                                e.Graphics?.FillRectangle(Brushes.LightGray, rect5);
                                e.Graphics?.DrawRectangle(Pens.Black, rect5);
                                e.Graphics?.DrawString("Quantity", tfont, Brushes.Black, rect5, format);
                                break;
                            }

                        case 5:
                            {
                                if (pageWidth > 283)
                                {
                                    x += rect6.Width;
                                    e.Graphics?.FillRectangle(Brushes.LightGray, rect6);
                                    e.Graphics?.DrawRectangle(Pens.Black, rect6);
                                    e.Graphics?.DrawString("Unit Price", tfont, Brushes.Black, rect6, format);
                                }

                                break;
                            }

                        case 6:
                            {
                                x += rect7.Width;
                                e.Graphics?.FillRectangle(Brushes.LightGray, rect7);
                                e.Graphics?.DrawRectangle(Pens.Black, rect7);
                                e.Graphics?.DrawString("Total", tfont, Brushes.Black, rect7, format);
                                break;
                            }
                    }
                }
                topMargin += 20;
                newpage = false;
            }
            var loopTo1 = StockDocument.Items.Count - 1;
            for (int i = serialno - 1; i <= loopTo1; i++)
            {
                x = margins.Left + 10;
                int rowHt = 0;
                for (int j = 0; j <= 6; j++)
                {
                    rect = new Rectangle(x, topMargin, 40, 20);
                    rect2 = new Rectangle(x, topMargin, pageWidth > 283 ? pageReceiptWidth -370 : pageReceiptWidth - 140, 20);
                    rect3 = new Rectangle(x, topMargin, 70, 20);
                    rect4 = new Rectangle(x, topMargin, 60, 20);
                    rect5 = new Rectangle(x, topMargin, pageWidth > 283 ? 60 : 40, 20); // small margin in printing thermal
                    rect6 = new Rectangle(x, topMargin, 60, 20);
                    rect7 = new Rectangle(x, topMargin, 80, 20);
                    switch (j)
                    {
                        case 0:
                            {
                                if (pageWidth > 283)
                                {
                                    x += rect.Width;
                                    e.Graphics?.DrawRectangle(Pens.Black, rect);
                                    e.Graphics?.DrawString(serialno.ToString(), tfont, Brushes.Black, rect, format);
                                }

                                break;
                            }

                        case 1:
                            {
                                x += rect2.Width;
                                e.Graphics?.DrawRectangle(Pens.Black, rect2);
                                e.Graphics?.DrawString(
                                    StockDocument.Items[i].InventoryItem.Name,
                                    tfont,
                                    Brushes.Black,
                                    rect2,
                                    format);
                                break;
                            }

                        case 2:
                            {
                                if (pageWidth > 283)
                                {
                                    x += rect3.Width;
                                    e.Graphics?.DrawRectangle(Pens.Black, rect3);
                                    e.Graphics?.DrawString(
                                        StockDocument.Items[i].InventoryItem.UnitOfSale,
                                        tfont, Brushes.Black, rect3, format);
                                }

                                break;
                            }

                        case 3:
                            {
                                if (!FensatixSettings.Default.SellExpiredItem &
                                    pageWidth > 283)
                                {
                                    x += rect4.Width;
                                    e.Graphics?.DrawRectangle(Pens.Black, rect4);
                                    e.Graphics?.DrawString(
                                        StockDocument.Items[i].ExpiryDate.ToString("MMM, yy"),
                                        tfont,
                                        Brushes.Black,
                                        rect4,
                                        format);
                                }
                                break;
                            }

                        case 4:
                            {
                                x += rect5.Width;
                                e.Graphics?.DrawRectangle(Pens.Black, rect5);
                                e.Graphics?.DrawString(
                                    StockDocument.Items[i].Quantity.ToString(),
                                    tfont,
                                    Brushes.Black,
                                    rect5,
                                    format);
                                break;
                            }

                        case 5:
                            {
                                if (pageWidth > 283)
                                {
                                    x += rect6.Width;
                                    e.Graphics?.DrawRectangle(Pens.Black, rect6);
                                    e.Graphics?.DrawString(
                                        StockDocument.Items[i].SellingPrice.ToString(),
                                        tfont,
                                        Brushes.Black,
                                        rect6,
                                        format);
                                }

                                break;
                            }

                        case 6:
                            {
                                x += rect7.Width;
                                e.Graphics?.DrawRectangle(Pens.Black, rect7);
                                e.Graphics?.DrawString(
                                    Strings.FormatNumber(StockDocument.Items[i].TotalPrice),
                                    tfont,
                                    Brushes.Black,
                                    rect7,
                                    format);
                                break;
                            }
                    }

                    rowHt = 20;
                }
                serialno += 1;
                format.Alignment = StringAlignment.Near;
                topMargin = (int)Math.Round((float)(topMargin + rowHt));
                if ((topMargin + rowHt) > e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    newpage = true;
                    return;
                }
            }
        }
        e.Graphics?.DrawString(
            "TOTAL AMOUNT: " + StockDocument.TotalValueAtSale.ToString(),
            addressFont,
            Brushes.Black,
            (PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText("TOTAL AMOUNT: " + StockDocument.TotalValueAtSale.ToString(), addressFont).Width) / 2,
            topMargin);
        topMargin += TextRenderer.MeasureText("TOTAL AMOUNT: " + StockDocument.TotalValueAtSale.ToString(), addressFont).Height;

    }

    private void PrintDocument1_BeginPrint(object sender, PrintEventArgs e)
    {
        mRow = 0;
        newpage = true;
        mPageNumber = 1;
        serialno = 1;
        PrintPreviewDialog1.PrintPreviewControl.StartPage = 0;
        PrintPreviewDialog1.PrintPreviewControl.Zoom = 1.0;
    }

    private void PrintButton_Click(object sender, EventArgs e)
    {
        if (PrintDialog1.ShowDialog() == DialogResult.OK)
            PrintDocument1.Print();
    }

    private void DeleteButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show("Not implemented yet!", "Galrirex says:");
    }

    private void EditButton_Click(object sender, EventArgs e)
    {
        MessageBox.Show("Not implemented yet!", "Galrirex says:");
    }

    private IContainer components;

    internal TableLayoutPanel TableLayoutPanel1;
    internal TableLayoutPanel CommandsPanel;
    internal DataGridView ItemsDataGridView;
    internal Panel BasicInfoPanel;
    internal DataGridView ParticipantsDataGridView;
    internal Label TotalPriceLabel;
    internal Label Label11;
    internal Label TotalCostLabel;
    internal Label Label9;
    internal Label CreatedByLabel;
    internal Label Label7;
    internal Label DocDateLabel;
    internal Label Label5;
    internal Label StockDateLabel;
    internal Label Label3;
    internal Label IDNoLabel;
    internal Label Label1;
    internal Button NewReportButton;
    internal Button UpdateQuantitiesButton;
    internal Button EditButton;
    internal Button ResetQuantitiesButton;
    internal Button DeleteButton;
    internal PrintDialog PrintDialog1;
    internal PrintDocument PrintDocument1;
    internal PrintPreviewDialog PrintPreviewDialog1;
    internal Button PrintButton;

    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(StockViewControl));
        TableLayoutPanel1 = new TableLayoutPanel();
        CommandsPanel = new TableLayoutPanel();
        PrintButton = new Button();
        DeleteButton = new Button();
        NewReportButton = new Button();
        UpdateQuantitiesButton = new Button();
        EditButton = new Button();
        ResetQuantitiesButton = new Button();
        ItemsDataGridView = new DataGridView();
        BasicInfoPanel = new Panel();
        TotalPriceLabel = new Label();
        Label11 = new Label();
        TotalCostLabel = new Label();
        Label9 = new Label();
        CreatedByLabel = new Label();
        Label7 = new Label();
        DocDateLabel = new Label();
        Label5 = new Label();
        StockDateLabel = new Label();
        Label3 = new Label();
        IDNoLabel = new Label();
        Label1 = new Label();
        ParticipantsDataGridView = new DataGridView();
        PrintDialog1 = new PrintDialog();
        PrintDocument1 = new PrintDocument();
        PrintPreviewDialog1 = new PrintPreviewDialog();
        TableLayoutPanel1.SuspendLayout();
        CommandsPanel.SuspendLayout();
        ((ISupportInitialize)ItemsDataGridView).BeginInit();
        BasicInfoPanel.SuspendLayout();
        ((ISupportInitialize)ParticipantsDataGridView).BeginInit();
        SuspendLayout();
        // 
        // TableLayoutPanel1
        // 
        TableLayoutPanel1.ColumnCount = 3;
        TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
        TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
        TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        TableLayoutPanel1.Controls.Add(CommandsPanel, 0, 1);
        TableLayoutPanel1.Controls.Add(ItemsDataGridView, 2, 0);
        TableLayoutPanel1.Controls.Add(BasicInfoPanel, 0, 0);
        TableLayoutPanel1.Controls.Add(ParticipantsDataGridView, 1, 0);
        TableLayoutPanel1.Dock = DockStyle.Fill;
        TableLayoutPanel1.Location = new Point(0, 0);
        TableLayoutPanel1.Name = "TableLayoutPanel1";
        TableLayoutPanel1.RowCount = 2;
        TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 100F));
        TableLayoutPanel1.Size = new Size(500, 530);
        TableLayoutPanel1.TabIndex = 0;
        // 
        // CommandsPanel
        // 
        CommandsPanel.ColumnCount = 4;
        TableLayoutPanel1.SetColumnSpan(CommandsPanel, 3);
        CommandsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        CommandsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        CommandsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        CommandsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
        CommandsPanel.Controls.Add(PrintButton, 2, 1);
        CommandsPanel.Controls.Add(DeleteButton, 1, 1);
        CommandsPanel.Controls.Add(NewReportButton, 3, 0);
        CommandsPanel.Controls.Add(UpdateQuantitiesButton, 0, 2);
        CommandsPanel.Controls.Add(EditButton, 0, 1);
        CommandsPanel.Controls.Add(ResetQuantitiesButton, 0, 0);
        CommandsPanel.Dock = DockStyle.Fill;
        CommandsPanel.Location = new Point(3, 433);
        CommandsPanel.Name = "CommandsPanel";
        CommandsPanel.RowCount = 2;
        CommandsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
        CommandsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
        CommandsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.333332F));
        CommandsPanel.Size = new Size(494, 94);
        CommandsPanel.TabIndex = 0;
        // 
        // PrintButton
        // 
        PrintButton.Dock = DockStyle.Fill;
        PrintButton.Location = new Point(249, 34);
        PrintButton.Name = "PrintButton";
        PrintButton.Size = new Size(117, 25);
        PrintButton.TabIndex = 5;
        PrintButton.Text = "Print this";
        PrintButton.UseVisualStyleBackColor = true;
        PrintButton.Click += new EventHandler(PrintButton_Click);
        // 
        // DeleteButton
        // 
        DeleteButton.Dock = DockStyle.Fill;
        DeleteButton.Location = new Point(126, 34);
        DeleteButton.Name = "DeleteButton";
        DeleteButton.Size = new Size(117, 25);
        DeleteButton.TabIndex = 4;
        DeleteButton.Text = "Delete this";
        DeleteButton.UseVisualStyleBackColor = true;
        DeleteButton.Click += new EventHandler(DeleteButton_Click);
        // 
        // NewReportButton
        // 
        NewReportButton.Dock = DockStyle.Fill;
        NewReportButton.Location = new Point(372, 3);
        NewReportButton.Name = "NewReportButton";
        CommandsPanel.SetRowSpan(NewReportButton, 3);
        NewReportButton.Size = new Size(119, 88);
        NewReportButton.TabIndex = 3;
        NewReportButton.Text = "New Report";
        NewReportButton.UseVisualStyleBackColor = true;
        NewReportButton.Click += new EventHandler(NewReportButton_Click);
        // 
        // UpdateQuantitiesButton
        // 
        CommandsPanel.SetColumnSpan(UpdateQuantitiesButton, 3);
        UpdateQuantitiesButton.Dock = DockStyle.Fill;
        UpdateQuantitiesButton.Location = new Point(3, 65);
        UpdateQuantitiesButton.Name = "UpdateQuantitiesButton";
        UpdateQuantitiesButton.Size = new Size(363, 26);
        UpdateQuantitiesButton.TabIndex = 2;
        UpdateQuantitiesButton.Text = "Update Inventory with Stock Balances";
        UpdateQuantitiesButton.UseVisualStyleBackColor = true;
        UpdateQuantitiesButton.Click += new EventHandler(UpdateInventoryBalancesButton_Click);
        // 
        // EditButton
        // 
        EditButton.Dock = DockStyle.Fill;
        EditButton.Location = new Point(3, 34);
        EditButton.Name = "EditButton";
        EditButton.Size = new Size(117, 25);
        EditButton.TabIndex = 1;
        EditButton.Text = "Edit this";
        EditButton.UseVisualStyleBackColor = true;
        // 
        // ResetQuantitiesButton
        // 
        CommandsPanel.SetColumnSpan(ResetQuantitiesButton, 3);
        ResetQuantitiesButton.Dock = DockStyle.Fill;
        ResetQuantitiesButton.Location = new Point(3, 3);
        ResetQuantitiesButton.Name = "ResetQuantitiesButton";
        ResetQuantitiesButton.Size = new Size(363, 25);
        ResetQuantitiesButton.TabIndex = 0;
        ResetQuantitiesButton.Text = "Reset Inventory Balances (Admin)";
        ResetQuantitiesButton.UseVisualStyleBackColor = true;
        ResetQuantitiesButton.Click += new EventHandler(ResetQuantitiesButton_Click);
        // 
        // ItemsDataGridView
        // 
        ItemsDataGridView.AllowUserToAddRows = false;
        ItemsDataGridView.AllowUserToDeleteRows = false;
        ItemsDataGridView.BackgroundColor = SystemColors.ActiveCaption;
        ItemsDataGridView.BorderStyle = BorderStyle.None;
        ItemsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        ItemsDataGridView.Dock = DockStyle.Fill;
        ItemsDataGridView.Location = new Point(303, 3);
        ItemsDataGridView.Name = "ItemsDataGridView";
        ItemsDataGridView.ReadOnly = true;
        ItemsDataGridView.RowHeadersVisible = false;
        ItemsDataGridView.Size = new Size(194, 424);
        ItemsDataGridView.TabIndex = 1;
        // 
        // BasicInfoPanel
        // 
        BasicInfoPanel.Controls.Add(TotalPriceLabel);
        BasicInfoPanel.Controls.Add(Label11);
        BasicInfoPanel.Controls.Add(TotalCostLabel);
        BasicInfoPanel.Controls.Add(Label9);
        BasicInfoPanel.Controls.Add(CreatedByLabel);
        BasicInfoPanel.Controls.Add(Label7);
        BasicInfoPanel.Controls.Add(DocDateLabel);
        BasicInfoPanel.Controls.Add(Label5);
        BasicInfoPanel.Controls.Add(StockDateLabel);
        BasicInfoPanel.Controls.Add(Label3);
        BasicInfoPanel.Controls.Add(IDNoLabel);
        BasicInfoPanel.Controls.Add(Label1);
        BasicInfoPanel.Dock = DockStyle.Fill;
        BasicInfoPanel.Location = new Point(3, 3);
        BasicInfoPanel.Name = "BasicInfoPanel";
        BasicInfoPanel.Size = new Size(144, 424);
        BasicInfoPanel.TabIndex = 2;
        // 
        // TotalPriceLabel
        // 
        TotalPriceLabel.AutoSize = true;
        TotalPriceLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        TotalPriceLabel.Location = new Point(3, 324);
        TotalPriceLabel.Name = "TotalPriceLabel";
        TotalPriceLabel.Size = new Size(50, 15);
        TotalPriceLabel.TabIndex = 11;
        TotalPriceLabel.Text = "Label12";
        // 
        // Label11
        // 
        Label11.AutoSize = true;
        Label11.Location = new Point(3, 300);
        Label11.Name = "Label11";
        Label11.Size = new Size(107, 15);
        Label11.TabIndex = 10;
        Label11.Text = "Total Price of Items";
        // 
        // TotalCostLabel
        // 
        TotalCostLabel.AutoSize = true;
        TotalCostLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        TotalCostLabel.Location = new Point(0, 268);
        TotalCostLabel.Name = "TotalCostLabel";
        TotalCostLabel.Size = new Size(50, 15);
        TotalCostLabel.TabIndex = 9;
        TotalCostLabel.Text = "Label10";
        // 
        // Label9
        // 
        Label9.AutoSize = true;
        Label9.Location = new Point(0, 244);
        Label9.Name = "Label9";
        Label9.Size = new Size(105, 15);
        Label9.TabIndex = 8;
        Label9.Text = "Total Cost of Items";
        // 
        // CreatedByLabel
        // 
        CreatedByLabel.AutoSize = true;
        CreatedByLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        CreatedByLabel.Location = new Point(3, 213);
        CreatedByLabel.Name = "CreatedByLabel";
        CreatedByLabel.Size = new Size(43, 15);
        CreatedByLabel.TabIndex = 7;
        CreatedByLabel.Text = "Label8";
        // 
        // Label7
        // 
        Label7.AutoSize = true;
        Label7.Location = new Point(3, 189);
        Label7.Name = "Label7";
        Label7.Size = new Size(66, 15);
        Label7.TabIndex = 6;
        Label7.Text = "Initiated By";
        // 
        // DocDateLabel
        // 
        DocDateLabel.AutoSize = true;
        DocDateLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        DocDateLabel.Location = new Point(3, 159);
        DocDateLabel.Name = "DocDateLabel";
        DocDateLabel.Size = new Size(43, 15);
        DocDateLabel.TabIndex = 5;
        DocDateLabel.Text = "Label6";
        // 
        // Label5
        // 
        Label5.AutoSize = true;
        Label5.Location = new Point(3, 135);
        Label5.Name = "Label5";
        Label5.Size = new Size(74, 15);
        Label5.TabIndex = 4;
        Label5.Text = "Date Entered";
        // 
        // StockDateLabel
        // 
        StockDateLabel.AutoSize = true;
        StockDateLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        StockDateLabel.Location = new Point(3, 106);
        StockDateLabel.Name = "StockDateLabel";
        StockDateLabel.Size = new Size(43, 15);
        StockDateLabel.TabIndex = 3;
        StockDateLabel.Text = "Label4";
        // 
        // Label3
        // 
        Label3.AutoSize = true;
        Label3.Location = new Point(3, 82);
        Label3.Name = "Label3";
        Label3.Size = new Size(100, 15);
        Label3.TabIndex = 2;
        Label3.Text = "Stock Taking Date";
        // 
        // IDNoLabel
        // 
        IDNoLabel.AutoSize = true;
        IDNoLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        IDNoLabel.Location = new Point(3, 55);
        IDNoLabel.Name = "IDNoLabel";
        IDNoLabel.Size = new Size(43, 15);
        IDNoLabel.TabIndex = 1;
        IDNoLabel.Text = "Label2";
        // 
        // Label1
        // 
        Label1.AutoSize = true;
        Label1.Location = new Point(3, 31);
        Label1.Name = "Label1";
        Label1.Size = new Size(65, 15);
        Label1.TabIndex = 0;
        Label1.Text = "ID Number";
        // 
        // ParticipantsDataGridView
        // 
        ParticipantsDataGridView.AllowUserToAddRows = false;
        ParticipantsDataGridView.AllowUserToDeleteRows = false;
        ParticipantsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        ParticipantsDataGridView.BackgroundColor = SystemColors.ActiveCaption;
        ParticipantsDataGridView.BorderStyle = BorderStyle.None;
        ParticipantsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        ParticipantsDataGridView.Dock = DockStyle.Fill;
        ParticipantsDataGridView.Location = new Point(153, 3);
        ParticipantsDataGridView.Name = "ParticipantsDataGridView";
        ParticipantsDataGridView.ReadOnly = true;
        ParticipantsDataGridView.RowHeadersVisible = false;
        ParticipantsDataGridView.Size = new Size(144, 424);
        ParticipantsDataGridView.TabIndex = 3;
        // 
        // PrintDialog1
        // 
        PrintDialog1.Document = PrintDocument1;
        PrintDialog1.UseEXDialog = true;
        // 
        // PrintDocument1
        // 
        PrintDocument1.BeginPrint += new PrintEventHandler(PrintDocument1_BeginPrint);
        PrintDocument1.PrintPage += new PrintPageEventHandler(PrintDocument1_PrintPage);
        // 
        // PrintPreviewDialog1
        // 
        PrintPreviewDialog1.AutoScrollMargin = new Size(0, 0);
        PrintPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
        PrintPreviewDialog1.ClientSize = new Size(400, 300);
        PrintPreviewDialog1.Document = PrintDocument1;
        PrintPreviewDialog1.Enabled = true;
        PrintPreviewDialog1.Icon = (Icon)resources.GetObject("PrintPreviewDialog1.Icon");
        PrintPreviewDialog1.Name = "PrintPreviewDialog1";
        PrintPreviewDialog1.Visible = false;
        // 
        // StockViewControl
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(TableLayoutPanel1);
        Name = "StockViewControl";
        Size = new Size(500, 530);
        Load += new EventHandler(StockViewControl_Load);
        TableLayoutPanel1.ResumeLayout(false);
        CommandsPanel.ResumeLayout(false);
        ((ISupportInitialize)ItemsDataGridView).EndInit();
        BasicInfoPanel.ResumeLayout(false);
        BasicInfoPanel.PerformLayout();
        ((ISupportInitialize)ParticipantsDataGridView).EndInit();
        ResumeLayout(false);
    }
}
