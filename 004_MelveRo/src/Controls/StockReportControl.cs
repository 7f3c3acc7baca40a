/*
 * Shows one stock discrepancy report in the control and lets the user save it through the API or
 * print it. The constructor binds the grid to Items and fills the summary labels from the report,
 * and the Load handler then copies each report item into Items as a bindable row. Printing goes
 * through PrintDocument1. BeginPrint resets the paging fields. Each PrintPage call draws one page:
 * the company heading and report details only on page one, a column header row, and as many
 * 20-high item rows as fit, resuming from serialno on later pages, then the net totals once the
 * rows run out. The margins and the column set depend on whether the paper width is 283.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Transactions.Inventory;
using Fensatix.Core.StockTaking;

namespace MelveRo.Controls;

public partial class StockReportControl
{
    /// <summary>
    /// The rows bound to the grid; the print handler also reads them by index. The list starts
    /// empty and is filled in Load.
    /// </summary>
    public BindingList<BindableStockReportItem> Items = new BindingList<BindableStockReportItem>();
    public StockDiscrepancyReport StockReportDocument;
    private int mRow;
    /// <summary>
    /// Print state shared across PrintPage calls: true when the next page must begin with a column
    /// header row. It is set at the start of a print job and again whenever a page breaks.
    /// </summary>
    private bool newpage = true;
    /// <summary>
    /// The number of the page being drawn. Only page 1 gets the company heading, and the number is
    /// printed at the top left on non-283 widths. It goes up once per PrintPage call.
    /// </summary>
    private int mPageNumber = 1;
    /// <summary>
    /// The 1-based number of the next row to print, which also gives the Items index where the next
    /// page resumes. A page that stops after row 25 leaves it at 26, so the next page starts at
    /// Items[25].
    /// </summary>
    private int serialno = 1;

    public StockReportControl(StockDiscrepancyReport stockReportDoc)
    {
        InitializeComponent();
        StockReportDocument = stockReportDoc;
        // The grid is bound before Load adds rows, so it shows each row as the BindingList reports
        // the addition.
        ItemsDataGridView.DataSource = Items;
        IDNoLabel.Text = stockReportDoc.ID.ToString();
        StockDateLabel.Text = stockReportDoc.StockDate.ToLongDateString();
        DocDateLabel.Text = stockReportDoc.ReportDate.ToLongDateString();
        // Both totals use Strings.FormatNumber with its default settings, the same format the
        // printed totals use.
        TotalCostLabel.Text = Strings.FormatNumber(stockReportDoc.NetDifferenceCost);
        TotalPriceLabel.Text = Strings.FormatNumber(stockReportDoc.NetDifferenceSale);
    }

    /// <summary>
    /// Wraps each report item in a bindable row. This is the only code shown that fills Items,
    /// which both the grid and the printout read.
    /// </summary>
    private void StockReportControl_Load(object sender, EventArgs e)
    {
        foreach (IDiscrepancyReportItem i in StockReportDocument.ReportItems)
            Items.Add(new BindableStockReportItem(i));
    }

    private async void Button3_Click(object sender, EventArgs e)
    {
        // Returns with no message when the ID is above zero, so only a report with an ID of zero
        // or less is sent to the API.
        if (StockReportDocument.ID > 0)
            return;
        var repo = new StockDiscrepancyReportApiRepository(ApiClientProvider.HttpClient);
        // There is no try block here, so a failed save throws out of this async void handler and
        // the message is not shown.
        await repo.SaveAsync(StockReportDocument);
        MessageBox.Show("Saved!", "Contoso Says:");
    }

    /// <summary>
    /// Draws one printed page per call; the framework calls it again while e.HasMorePages is set to
    /// true.
    /// </summary>
    private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
    {
        Margins margins = new Margins();
        var pageWidth = PrintDocument1.DefaultPageSettings.PaperSize.Width;
        // A width of exactly 283 gets fixed narrow margins and no page number. Any other width
        // uses the page's own margins and prints the page number. The column checks below test >
        // 283, so a width under 283 keeps the page margins but still gets the narrow column set.
        if (pageWidth == 283)
        {
            margins = new Margins
            {
                Left = 10,
                Top = 30,
                Bottom = 30,
                Right = 10
            };
        }
        else
        {
            margins = PrintDocument1.DefaultPageSettings.Margins;
            // The number is drawn before mPageNumber is incremented further down, so the first
            // page shows 1.
            using (Font pagenumberfont = new Font("arial", 8f))
                e.Graphics.DrawString(mPageNumber.ToString(), pagenumberfont, Brushes.Black, 0, 0);
        }

        // The body text uses the grid's font, so printed cells match the on-screen grid.
        var bodyfont = ItemsDataGridView.Font;
        var titlefont = new Font("Microsoft YaHei", 12, FontStyle.Bold);
        var companyfont = new Font("Microsoft YaHei", 8, FontStyle.Bold);
        // cw is the width between the chosen margins. With a 283 width and 10 + 10 margins it is
        // 263, which leaves a 73-wide name column on the narrow layout.
        var cw = pageWidth - margins.Left - margins.Right;
        // LineLimit draws only whole lines that fit the 20-high cell, and EllipsisCharacter trims
        // longer text with an ellipsis.
        var fmt = new StringFormat(StringFormatFlags.LineLimit | StringFormatFlags.NoClip)
        {
            LineAlignment = StringAlignment.Center,
            Trimming = StringTrimming.EllipsisCharacter
        };
        var y = margins.Top;
        var itemwidth = 0;

        // mPageNumber is 1 only on the first call after BeginPrint, so the company heading and
        // report details appear on the first page alone.
        if (mPageNumber == 1)
        {
            var info = new string[] {"ID No.: "+StockReportDocument.ID.ToString(),
                "DATE ENTERED: "+StockReportDocument.ReportDate.ToLongDateString(), "STOCK TAKING DATE: "+StockReportDocument.StockDate.ToLongDateString(),
                "SUPERVISOR: "+StockReportDocument.StockSupervisor
            };
            // Each heading line is centred as (paper width - measured text width) / 2; 300-wide
            // text on 850-wide paper starts at 275. That width comes from the printer's default
            // page settings, not the PrintDocument1.DefaultPageSettings read above.
            e.Graphics.DrawString(FensatixSettings.Default.CompanyAffiliation, companyfont, Brushes.Black, (float)((PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyAffiliation, companyfont).Width) / (double)2), y);
            // y moves down by the measured height of the same string and font just drawn, so the
            // lines stack without overlap.
            y += TextRenderer.MeasureText(FensatixSettings.Default.CompanyAffiliation, companyfont).Height;
            e.Graphics.DrawString(FensatixSettings.Default.CompanyName, titlefont, Brushes.Black, (float)((PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyName, titlefont).Width) / (double)2), y);
            y += TextRenderer.MeasureText(FensatixSettings.Default.CompanyName, titlefont).Height;
            e.Graphics.DrawString(FensatixSettings.Default.CompanyAddress, companyfont, Brushes.Black, (float)((PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyAddress, companyfont).Width) / (double)2), y);
            y += TextRenderer.MeasureText(FensatixSettings.Default.CompanyAddress, companyfont).Height;
            e.Graphics.DrawString(FensatixSettings.Default.CompanyPhone, companyfont, Brushes.Black, (float)((PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyPhone, companyfont).Width) / (double)2), y);
            y += TextRenderer.MeasureText(FensatixSettings.Default.CompanyPhone, companyfont).Height;
            e.Graphics.DrawString("STOCK DISCREPANCY REPORT", titlefont, Brushes.Black, (float)((PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText("STOCK DISCREPANCY REPORT", titlefont).Width) / (double)2), y);
            y += TextRenderer.MeasureText("STOCK DISCREPANCY REPORT", titlefont).Height;
            y += 10;
            for (int i = 0, loopTo = info.Count() - 1; i <= loopTo; i++)
            {
                // The detail lines are indented 20 past the left margin, one per line.
                e.Graphics.DrawString(info[i], bodyfont, Brushes.Black, 20 + margins.Left, y);
                y += TextRenderer.MeasureText(info[i], bodyfont).Height;
            }
            y += 10;
        }
        else
        {
            // Later pages start at the top margin with no heading.
            y = margins.Top;
        }
        // Incremented here, before any page break, so the next call takes the later-page branch.
        mPageNumber++;
        // With no items the table is skipped and the totals follow the heading directly.
        if (Items.Count > 0)
        {
            // The header row is drawn on the first page and on each page that follows a break.
            if (newpage)
            {
                var x = margins.Left + 10;
                // Walks the seven columns: every candidate rectangle is built at the current x,
                // but only the one for i is drawn, and x then moves by its width. On the wide
                // layout the widths 40, cw-370, 70, 60, 60, 60 and 80 add up to cw.
                for (int i = 0; i <= 6; i++)
                {
                    fmt.Alignment = StringAlignment.Near;
                    var fullheader = new Rectangle(x, y, 40, 20);
                    var fullheader2 = new Rectangle(x, y, pageWidth > 283 ? cw - 370 : cw - 190, 20);
                    var fullheader3 = new Rectangle(x, y, 70, 20);
                    var fullheader4 = new Rectangle(x, y, 60, 20);
                    var fullheader5 = new Rectangle(x, y, pageWidth > 283 ? 60 : 40, 20);
                    var fullheader6 = new Rectangle(x, y, 60, 20);
                    var fullheader7 = new Rectangle(x, y, 80, 20);
                    switch (i)
                    {
                        case 0:
                            {
                                // continue skips this column without moving x. The narrow layout
                                // keeps only Item Name, Actual, Discrepancy and Value@Price:
                                // (cw-190)+60+40+80 = cw-10, so 73+60+40+80 = 253 when cw is 263.
                                if (pageWidth <= 283)
                                    continue;
                                x += fullheader.Width;
                                e.Graphics.FillRectangle(Brushes.LightGray, fullheader);
                                e.Graphics.DrawRectangle(Pens.Black, fullheader);
                                e.Graphics.DrawString("S/No", bodyfont, Brushes.Black, fullheader, fmt);
                                break;
                            }

                        case 1:
                            {
                                x += fullheader2.Width;
                                e.Graphics.FillRectangle(Brushes.LightGray, fullheader2);
                                e.Graphics.DrawRectangle(Pens.Black, fullheader2);
                                e.Graphics.DrawString("Item Name", bodyfont, Brushes.Black, fullheader2, fmt);
                                break;
                            }

                        case 2:
                            {
                                if (pageWidth <= 283)
                                    continue;
                                x += fullheader3.Width;
                                e.Graphics.FillRectangle(Brushes.LightGray, fullheader3);
                                e.Graphics.DrawRectangle(Pens.Black, fullheader3);
                                e.Graphics.DrawString("Expected", bodyfont, Brushes.Black, fullheader3, fmt);
                                break;
                            }

                        case 3:
                            {
                                x += fullheader4.Width;
                                e.Graphics.FillRectangle(Brushes.LightGray, fullheader4);
                                e.Graphics.DrawRectangle(Pens.Black, fullheader4);
                                e.Graphics.DrawString("Actual", bodyfont, Brushes.Black, fullheader4, fmt);
                                break;
                            }

                        case 4:
                            {
                                x += fullheader5.Width;
                                e.Graphics.FillRectangle(Brushes.LightGray, fullheader5);
                                e.Graphics.DrawRectangle(Pens.Black, fullheader5);
                                e.Graphics.DrawString("Discrepancy", bodyfont, Brushes.Black, fullheader5, fmt);
                                break;
                            }

                        case 5:
                            {
                                if (pageWidth <= 283)
                                    continue;
                                x += fullheader6.Width;
                                e.Graphics.FillRectangle(Brushes.LightGray, fullheader6);
                                e.Graphics.DrawRectangle(Pens.Black, fullheader6);
                                e.Graphics.DrawString("Value@Cost", bodyfont, Brushes.Black, fullheader6, fmt);
                                break;
                            }

                        case 6:
                            {
                                x += fullheader7.Width;
                                e.Graphics.FillRectangle(Brushes.LightGray, fullheader7);
                                e.Graphics.DrawRectangle(Pens.Black, fullheader7);
                                e.Graphics.DrawString("Value@Price", bodyfont, Brushes.Black, fullheader7, fmt);
                                break;
                            }
                    }
                }

                // The header row is 20 high, matching the cell rectangles.
                y += 20;
            }

            // Cleared so the header is drawn once per page; only a page break sets it back to
            // true.
            newpage = false;
            // Starts at index serialno - 1. That is 0 on the first page and, after a break, the
            // first row not yet printed.
            for (int n = serialno - 1, loopTo1 = Items.Count - 1; n <= loopTo1; n++)
            {
                var x = margins.Left + 10;
                itemwidth = 0;
                // Repeats the header's column walk, using if instead of continue to skip the
                // narrow-layout columns, so each cell lands under its header.
                for (int i = 0; i <= 6; i++)
                {
                    var fullheader = new Rectangle(x, y, 40, 20);
                    var fullheader2 = new Rectangle(x, y, pageWidth > 283 ? cw - 370 : cw - 190, 20);
                    var fullheader3 = new Rectangle(x, y, 70, 20);
                    var fullheader4 = new Rectangle(x, y, 60, 20);
                    var fullheader5 = new Rectangle(x, y, pageWidth > 283 ? 60 : 40, 20);
                    var fullheader6 = new Rectangle(x, y, 60, 20);
                    var fullheader7 = new Rectangle(x, y, 80, 20);
                    switch (i)
                    {
                        case 0:
                            {
                                if (pageWidth > 283)
                                {
                                    x += fullheader.Width;
                                    e.Graphics.DrawRectangle(Pens.Black, fullheader);
                                    // serialno goes up once per row alongside n, so the printed
                                    // serial is always n + 1.
                                    e.Graphics.DrawString(serialno.ToString(), bodyfont, Brushes.Black, fullheader, fmt);
                                }

                                break;
                            }

                        case 1:
                            {
                                x += fullheader2.Width;
                                e.Graphics.DrawRectangle(Pens.Black, fullheader2);
                                e.Graphics.DrawString(Items[n].Name, bodyfont, Brushes.Black, fullheader2, fmt);
                                break;
                            }

                        case 2:
                            {
                                if (pageWidth > 283)
                                {
                                    x += fullheader3.Width;
                                    e.Graphics.DrawRectangle(Pens.Black, fullheader3);
                                    e.Graphics.DrawString(Items[n].Expected.ToString(), bodyfont, Brushes.Black, fullheader3, fmt);
                                }

                                break;
                            }

                        case 3:
                            {
                                x += fullheader4.Width;
                                e.Graphics.DrawRectangle(Pens.Black, fullheader4);
                                e.Graphics.DrawString(Items[n].Actual.ToString(), bodyfont, Brushes.Black, fullheader4, fmt);
                                break;
                            }

                        case 4:
                            {
                                x += fullheader5.Width;
                                e.Graphics.DrawRectangle(Pens.Black, fullheader5);
                                e.Graphics.DrawString(Items[n].Discrepancy.ToString(), bodyfont, Brushes.Black, fullheader5, fmt);
                                break;
                            }

                        case 5:
                            {
                                if (pageWidth > 283)
                                {
                                    x += fullheader6.Width;
                                    e.Graphics.DrawRectangle(Pens.Black, fullheader6);
                                    e.Graphics.DrawString(Items[n].ValueAtCost.ToString(), bodyfont, Brushes.Black, fullheader6, fmt);
                                }

                                break;
                            }

                        case 6:
                            {
                                x += fullheader7.Width;
                                e.Graphics.DrawRectangle(Pens.Black, fullheader7);
                                // Only Value@Price goes through FormatNumber; the other numeric
                                // cells use plain ToString.
                                e.Graphics.DrawString(Strings.FormatNumber(Items[n].ValueAtPrice), bodyfont, Brushes.Black, fullheader7, fmt);
                                break;
                            }
                    }

                    // Set on every pass, so each row advances y by 20 and the break test uses the
                    // same height.
                    itemwidth = 20;
                }

                serialno += 1;
                fmt.Alignment = StringAlignment.Near;
                y += itemwidth;
                // Ends the page when another 20-high row would pass e.MarginBounds.Bottom; with a
                // bottom of 1000 and y at 990, 1010 > 1000. MarginBounds comes from the page
                // settings, not from the narrow margins chosen above.
                if (y + itemwidth > e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    newpage = true;
                    // Returning skips the totals, so they are drawn only on the call where the row
                    // loop runs out.
                    return;
                }
            }
        }

        // Show totals
        e.Graphics.DrawString("NET DIFFERENCE IN COST: " + Strings.FormatNumber(StockReportDocument.NetDifferenceCost), titlefont, Brushes.Black, (float)((PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText("NET DIFFERENCE IN COST: " + Strings.FormatNumber(StockReportDocument.NetDifferenceCost), titlefont).Width) / (double)2), y);
        y += TextRenderer.MeasureText("NET DIFFERENCE IN COST: " + Strings.FormatNumber(StockReportDocument.NetDifferenceCost), titlefont).Height;
        // Both totals come from the report's stored net differences, not from sums of the printed
        // rows, and are centred with the same formula as the heading.
        e.Graphics.DrawString("NET DIFFERENCE IN PRICE: " + Strings.FormatNumber(StockReportDocument.NetDifferenceSale), titlefont, Brushes.Black, (float)((PrintDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText("NET DIFFERENCE IN PRICE: " + Strings.FormatNumber(StockReportDocument.NetDifferenceSale), titlefont).Width) / (double)2), y);
        y += TextRenderer.MeasureText("NET DIFFERENCE IN PRICE: " + Strings.FormatNumber(StockReportDocument.NetDifferenceSale), titlefont).Height;
    }

    /// <summary>
    /// Runs at the start of each print job and resets the paging state, so a second print starts
    /// again at page 1, row 1 and a header row. It also returns the preview control to its first
    /// page at 100% zoom.
    /// </summary>
    private void PrintDocument1_BeginPrint(object sender, PrintEventArgs e)
    {
        mRow = 0;
        newpage = true;
        mPageNumber = 1;
        serialno = 1;
        PrintPreviewDialog1.PrintPreviewControl.StartPage = 0;
        PrintPreviewDialog1.PrintPreviewControl.Zoom = 1.0d;
    }

    /// <summary>
    /// Prints only when the dialog returns OK. PrintDialog1 shares PrintDocument1, so the printer
    /// chosen in the dialog applies to the job.
    /// </summary>
    private void Button1_Click(object sender, EventArgs e)
    {
        if (PrintDialog1.ShowDialog() == DialogResult.OK)
            PrintDocument1.Print();
    }
}
