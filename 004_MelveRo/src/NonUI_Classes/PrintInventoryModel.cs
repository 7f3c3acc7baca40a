/*
 * Renders a list of inventory records as a paged report through one PrintDocument, which can be
 * sent straight to the printer, sent through a print dialog, or shown in a preview window. The
 * constructor wires two handlers: BeginPrint resets the paging counters, and PrintPage is called
 * once per page for as long as it sets HasMorePages. Page one starts with a centred letterhead.
 * Every page then draws a column header row and item rows until the bottom margin is near, and the
 * next call resumes at the first item not yet printed. After the last item it draws an optional
 * valuation summary and a Code128 barcode. Paper 400 units wide or narrower gets a reduced set of
 * columns.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Inventory;
using Spire.Barcode;
using Fensatix.Core;

namespace MelveRo.NonUI_Classes
{
    /// <summary>
    /// Prints a given report
    /// </summary>
    public class PrintInventoryModel
    {
        /// <summary>
        /// Created only by Print when no copy count is given, so it stays null until then.
        /// </summary>
        public PrintDialog PrintDialog1;
        /// <summary>
        /// Every print and preview of this report runs through this one document, so its handlers
        /// must keep the paging state below from one page to the next.
        /// </summary>
        public PrintDocument PrintDocument1;
        /// <summary>
        /// Built anew on each Preview call.
        /// </summary>
        public PrintPreviewDialog PrintPreviewDialog1;

        private string heading;
        /// <summary>
        /// True when the next PrintPage call must draw the column header row. The page-break branch
        /// sets it again, so every page gets a header.
        /// </summary>
        private bool newpage = true;
        /// <summary>
        /// The 1-based number of the page being drawn. It decides whether the letterhead is drawn,
        /// and on wide paper it is printed in the top-left corner.
        /// </summary>
        private int mPageNumber = 1;
        /// <summary>
        /// The 1-based serial number of the next item to print. It is also the resume point,
        /// because that item's list index is serialno - 1.
        /// </summary>
        private int serialno = 1;
        /// <summary>
        /// ToList copies the items into a new list, so later changes to the caller's sequence don't
        /// change the report.
        /// </summary>
        private readonly List<Inventory> itemsToPrint = new List<Inventory>();
        /// <summary>
        /// When false, the valuation lines are left out, but the barcode is still drawn.
        /// </summary>
        private readonly bool showSummary;

        #region Construction and Initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="PrintInventoryModel" /> class.
        /// </summary>
        /// <param name="items">The list of <see cref="Inventory" /> records</param>
        /// <param name="heading">The title of the report</param>
        public PrintInventoryModel(IEnumerable<Inventory> items, string heading, bool showSummary = true)
        {
            this.itemsToPrint = items.ToList();
            this.PrintDocument1 = new PrintDocument();
            this.heading = heading;
            this.showSummary = showSummary;
            // BeginPrint fires before the first page of each print or preview run. Without it, a
            // second run on the same instance would resume at the old counters.
            this.PrintDocument1.BeginPrint += PrintDocument1_BeginPrint;
            this.PrintDocument1.PrintPage += PrintDocument1_PrintPage;
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the <see cref="E:PrintPage" /> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PrintPageEventArgs" /> instance containing the event data.</param>
        private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The fonts are created on each page: font for body cells, hfont for the company name,
            // ifont for the address and phone, and nfont for the heading, the timestamp and the
            // summary.
            Font font = new Font("arial", 8);
            Font hfont = new Font("Microsoft YaHei", 12, FontStyle.Bold);
            Font ifont = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            Font nfont = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            Font hefont = new Font("Rockwell Extra Bold", 16, FontStyle.Bold);
            Margins margins;
            // PaperSize.Width is in hundredths of an inch, so 400 means four inches. Paper
            // narrower than that gets fixed 10/30 margins and no page number. The column logic
            // below tests width <= 400 instead, so paper exactly 400 wide gets default margins but
            // the narrow columns.
            int width = PrintDocument1.DefaultPageSettings.PaperSize.Width;
            if (width < 400)
            {
                margins = new Margins { Left = 10, Top = 30, Bottom = 30, Right = 10 };
            }
            else
            {
                margins = PrintDocument1.DefaultPageSettings.Margins;
                using (Font pagefont = new Font("arial", 8))
                {
                    e.Graphics?.DrawString(mPageNumber.ToString(), pagefont, Brushes.Black, 0, 0);
                }
            }

            // For example, 850 wide with 100-unit side margins leaves 650, and 300 wide with the
            // 10-unit margins leaves 280.
            int availableWidth = width - margins.Left - margins.Right;
            // NoWrap keeps each cell to one line, and EllipsisCharacter cuts overlong text with an
            // ellipsis inside the cell. LineAlignment centres the text vertically in the
            // 20-unit-high cells.
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip)
            {
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter
            };
            // tpos is the running vertical cursor. Each block adds its measured height, so the
            // next block starts beneath it.
            int tpos = margins.Top;
            if (mPageNumber == 1)
            {
                // For any location other than "head office" (matched ignoring case), the
                // affiliation and the location name are printed above the company details.
                if (!string.Equals(ActivitySession.CurrentSession.Location.Name, "head office", StringComparison.OrdinalIgnoreCase))
                {
                    // Each letterhead line is centred on the full paper width rather than the
                    // margin area, using x = (paper width - measured width) / 2. For example, on
                    // paper 850 wide a line measuring 250 starts at x = 300.
                    e.Graphics?.DrawString(FensatixSettings.Default.CompanyAffiliation, font, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyAffiliation, font).Width) / 2, tpos);
                    tpos += TextRenderer.MeasureText(FensatixSettings.Default.CompanyAffiliation, font).Height;
                    e.Graphics?.DrawString(ActivitySession.CurrentSession.Location.Name, font, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(ActivitySession.CurrentSession.Location.Name, font).Width) / 2, tpos);
                    tpos += TextRenderer.MeasureText(ActivitySession.CurrentSession.Location.Name, font).Height;
                }
                if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyName))
                {
                    e.Graphics?.DrawString(FensatixSettings.Default.CompanyName, hfont, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyName, hfont).Width) / 2, tpos);
                    tpos += TextRenderer.MeasureText(FensatixSettings.Default.CompanyName, hfont).Height;
                }
                if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyAddress))
                {
                    e.Graphics?.DrawString(FensatixSettings.Default.CompanyAddress, ifont, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyAddress, ifont).Width) / 2, tpos);
                    tpos += TextRenderer.MeasureText(FensatixSettings.Default.CompanyAddress, ifont).Height;
                }
                if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyPhone))
                {
                    e.Graphics?.DrawString(FensatixSettings.Default.CompanyPhone, ifont, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(FensatixSettings.Default.CompanyPhone, ifont).Width) / 2, tpos);
                    tpos += TextRenderer.MeasureText(FensatixSettings.Default.CompanyPhone, ifont).Height;
                }
                // The heading and the "as at" line are always drawn on page one. "g" is the
                // current culture's short date followed by its short time.
                e.Graphics?.DrawString(heading, nfont, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(heading, nfont).Width) / 2, tpos);
                tpos += TextRenderer.MeasureText(heading, nfont).Height;
                e.Graphics?.DrawString($"as at {DateTime.Now:g}", nfont, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText($"as at {DateTime.Now:g}", nfont).Width) / 2, tpos);
                tpos += TextRenderer.MeasureText($"as at {DateTime.Now:g}", nfont).Height;
                // Leaves a 10-unit gap before the table.
                tpos += 10;
            }
            else
            {
                // Later pages get no letterhead, and the table starts at the top margin.
                tpos = margins.Top;
            }
            // The counter is incremented only after this page's number has been drawn and the
            // letterhead test has run, so both used the current page's value.
            mPageNumber++;

            int tleft;
            Rectangle rect1;

            if (newpage == true)
            {
                tleft = margins.Left + 10;
                // The seven column slots run in order. A slot either draws its cell at tleft and
                // moves tleft right by the cell's width, or it is skipped with continue, leaving
                // tleft unchanged so the next column closes the gap. The skip conditions must
                // match the data loop below, or headers and values misalign.
                for (int x = 0; x <= 6; x++)
                {
                    stringFormat.Alignment = StringAlignment.Near;
                    rect1 = new Rectangle(tleft, tpos, 40, 20);
                    // The description column takes the leftover width. On wide paper the fixed
                    // columns add up to 40+70+60+60+60+80 = 370, so with availableWidth 650 the
                    // description is 280. On narrow paper only quantity (40) and price (80)
                    // remain, and 140 is subtracted.
                    Rectangle rect1b = new Rectangle(tleft, tpos, width > 400 ? availableWidth - 370 : availableWidth - 140, 20);
                    Rectangle rect3 = new Rectangle(tleft, tpos, 70, 20); //oos
                    Rectangle rect4 = new Rectangle(tleft, tpos, 60, 20); //expiry
                    // On narrow paper the quantity column shrinks from 60 to 40.
                    Rectangle rect5 = new Rectangle(tleft, tpos, width > 400 ? 60 : 40, 20); //qty
                    Rectangle rect6 = new Rectangle(tleft, tpos, 60, 20); //cost
                    Rectangle rect7 = new Rectangle(tleft, tpos, 80, 20); //Price
                    switch (x)
                    {
                        case 0:
                            if (width <= 400)
                            {
                                continue;
                            }

                            tleft += rect1.Width;
                            e.Graphics?.FillRectangle(Brushes.LightGray, rect1);
                            e.Graphics?.DrawRectangle(Pens.Black, rect1);
                            e.Graphics?.DrawString("S/No", font, Brushes.Black, rect1, stringFormat);
                            break;
                        case 1: //description
                            tleft += rect1b.Width;
                            e.Graphics?.FillRectangle(Brushes.LightGray, rect1b);
                            e.Graphics?.DrawRectangle(Pens.Black, rect1b);
                            e.Graphics?.DrawString($"Item Name", font, Brushes.Black, rect1b, stringFormat);
                            break;
                        case 2: //uom
                            if (width <= 400)
                            {
                                continue;
                            }

                            tleft += rect3.Width;
                            e.Graphics?.FillRectangle(Brushes.LightGray, rect3);
                            e.Graphics?.DrawRectangle(Pens.Black, rect3);
                            e.Graphics?.DrawString($"Unit of sale", font, Brushes.Black, rect3, stringFormat);
                            break;
                        case 3: //expiryDate
                            // The expiry column appears only when SellExpiredItem is off and the
                            // paper is wide. The same test is repeated for the data cells.
                            if (FensatixSettings.Default.SellExpiredItem || width <= 400)
                            {
                                continue;
                            }

                            tleft += rect4.Width;
                            e.Graphics?.FillRectangle(Brushes.LightGray, rect4);
                            e.Graphics?.DrawRectangle(Pens.Black, rect4);
                            e.Graphics?.DrawString("Expiry", font, Brushes.Black, rect4, stringFormat);
                            break;
                        case 4: //quantity
                            tleft += rect5.Width;
                            e.Graphics?.FillRectangle(Brushes.LightGray, rect5);
                            e.Graphics?.DrawRectangle(Pens.Black, rect5);
                            e.Graphics?.DrawString($"Quantity", font, Brushes.Black, rect5, stringFormat);
                            break;
                        case 5: //unitCost
                            if (width <= 400)
                            {
                                continue;
                            }

                            tleft += rect6.Width;
                            e.Graphics?.FillRectangle(Brushes.LightGray, rect6);
                            e.Graphics?.DrawRectangle(Pens.Black, rect6);
                            e.Graphics?.DrawString($"Cost", font, Brushes.Black, rect6, stringFormat);
                            break;
                        case 6: //unitPrice
                            tleft += rect7.Width;
                            e.Graphics?.FillRectangle(Brushes.LightGray, rect7);
                            e.Graphics?.DrawRectangle(Pens.Black, rect7);
                            e.Graphics?.DrawString("Price", font, Brushes.Black, rect7, stringFormat);
                            break;
                    }
                }
                // The header row is 20 high, the same as a data row.
                tpos += 20;
            }
            // Cleared after the header so it is drawn once per page.
            newpage = false;

            // The loop resumes where the last page stopped. For example, if the previous page
            // ended after serial 35, serialno is 36 and this page starts at itemsToPrint[35]. With
            // an empty list the body never runs, so the page holds only the header, the summary
            // and the barcode.
            for (int m = serialno - 1; m <= itemsToPrint.Count - 1; m++)
            {
                tleft = margins.Left + 10;
                int rowheight = 0;

                // The cells are laid out left to right with the same slot order and width rules as
                // the header row.
                for (int x = 0; x <= 6; x++)
                {
                    //Cell Height calculation
                    rect1 = new Rectangle(tleft, tpos, 40, 20);
                    Rectangle rect1b = new Rectangle(tleft, tpos, width > 400 ? availableWidth - 370 : availableWidth - 140, 20);
                    Rectangle rect3 = new Rectangle(tleft, tpos, 70, 20); //oos
                    Rectangle rect4 = new Rectangle(tleft, tpos, 60, 20); //expiry
                    Rectangle rect5 = new Rectangle(tleft, tpos, width > 400 ? 60 : 40, 20); //qty
                    Rectangle rect6 = new Rectangle(tleft, tpos, 60, 20); //cost
                    Rectangle rect7 = new Rectangle(tleft, tpos, 80, 20); //Price

                    switch (x)
                    {
                        case 0:
                            if (width > 400)
                            {
                                tleft += rect1.Width;
                                e.Graphics?.DrawRectangle(Pens.Black, rect1);
                                e.Graphics?.DrawString(serialno.ToString(), font, Brushes.Black, rect1, stringFormat);
                            }
                            break;
                        case 1: //description
                            tleft += rect1b.Width;
                            e.Graphics?.DrawRectangle(Pens.Black, rect1b);
                            e.Graphics?.DrawString($"{itemsToPrint[m].Name}", font, Brushes.Black, rect1b, stringFormat);
                            break;
                        case 2: //uom
                            if (width > 400)
                            {
                                tleft += rect3.Width;
                                e.Graphics?.DrawRectangle(Pens.Black, rect3);
                                e.Graphics?.DrawString($"{itemsToPrint[m].UnitOfSale}", font, Brushes.Black, rect3, stringFormat);
                            }
                            break;
                        case 3: //expiryDate
                            if (!FensatixSettings.Default.SellExpiredItem && width > 400)
                            {
                                tleft += rect4.Width;
                                e.Graphics?.DrawRectangle(Pens.Black, rect4);
                                // Formats the date as an abbreviated month, a comma and a
                                // two-digit year, following the current culture.
                                e.Graphics?.DrawString(itemsToPrint[m].ExpiryDate.ToString("MMM, yy"), font, Brushes.Black, rect4, stringFormat);
                            }
                            break;
                        case 4: //quantity
                            tleft += rect5.Width;
                            e.Graphics?.DrawRectangle(Pens.Black, rect5);
                            // QuantityOnHand uses default formatting. Cost and price use N2: two
                            // decimals with group separators, so 1234.5 becomes "1,234.50".
                            e.Graphics?.DrawString($"{itemsToPrint[m].QuantityOnHand}", font, Brushes.Black, rect5, stringFormat);
                            break;
                        case 5: //unitCost
                            if (width > 400)
                            {
                                tleft += rect6.Width;
                                e.Graphics?.DrawRectangle(Pens.Black, rect6);
                                e.Graphics?.DrawString(itemsToPrint[m].UnitCost.ToString("N2"), font, Brushes.Black, rect6, stringFormat);
                            }
                            break;
                        case 6: //unitPrice
                            tleft += rect7.Width;
                            e.Graphics?.DrawRectangle(Pens.Black, rect7);
                            e.Graphics?.DrawString(itemsToPrint[m].UnitPrice.ToString("N2"), font, Brushes.Black, rect7, stringFormat);
                            break;
                    }
                    // Every row is a fixed 20 high, whatever its text, because NoWrap keeps each
                    // cell to a single line.
                    rowheight = 20;
                }
                // Advanced after each row, so after a break it names the first unprinted item.
                serialno++;

                stringFormat.Alignment = StringAlignment.Near;

                // The break test checks whether one more 20-unit row would pass
                // e.MarginBounds.Bottom. That value comes from the page settings' margins, not
                // from the narrow-paper margins chosen above. For example, with a bottom of 1000,
                // a cursor at 985 gives 1005, which triggers the break.
                tpos += rowheight;
                // If the next item exceeds the height, print on new page
                if (tpos + rowheight > e.MarginBounds.Bottom)
                {
                    // Returning here skips the summary and the barcode, so they are drawn only
                    // after the last item. If the final item itself triggers the break, the next
                    // page has a header, no rows, then the summary and the barcode.
                    e.HasMorePages = true;
                    newpage = true;
                    return;
                }
            }

            // Leaves a 10-unit gap between the table and the summary.
            tpos += 10;
            if (showSummary)
            {
                // The figures are read from InventoryCache, not computed from itemsToPrint, so
                // they don't depend on which items were passed in.
                string[] titles = [
                    $"Value at Cost: {InventoryCache.InventoryValueAtCost:N2}",
                    $"Value at Sale: {InventoryCache.InventoryValueAtSale:N2}",
                    $"Average Markup: {InventoryCache.AverageMarkup:N2}%",
                ];

                for (int i = 0; i < titles.Length; i++)
                {
                    if (!string.IsNullOrWhiteSpace(titles[i]) && titles[i] != 0.ToString("N2"))
                    {
                        // Each summary line is centred on the paper width like the letterhead and
                        // moves tpos down by its height.
                        e.Graphics?.DrawString(titles[i], nfont, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer.MeasureText(titles[i], nfont).Width) / 2, tpos);
                        tpos += TextRenderer.MeasureText(titles[i], nfont).Height;
                    }
                }
            }

            // The barcode data joins the installation ID with the current DateTime.Ticks, so each
            // generation produces a different value. Code128SetMode.AUTO lets the encoder choose
            // the Code128 character sets.
            BarCodeGenerator barcode = new BarCodeGenerator(new BarcodeSettings
            {
                Type = BarCodeType.Code128,
                Data = $"FENSATIX-{FensatixSettings.Default.InstallationID}-PLT-{DateTime.Now.Ticks}",
                Code128SetMode = Code128SetMode.AUTO
            });
            int w = 200;
            // The 200 x 40 image is centred horizontally: on paper 850 wide, x1 = (850 - 200) / 2
            // = 325.
            int x1 = (PrintDocument1.DefaultPageSettings.PaperSize.Width - w) / 2;
            e.Graphics?.DrawImage(barcode.GenerateImage(), x1, tpos, w, 40);
        }

        /// <summary>
        /// Initializes the page variables before beginning to print
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PrintEventArgs" /> instance containing the event data.</param>
        private void PrintDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resetting all three values lets a preview followed by a print, or a second print,
            // start again at page one, item one, with a header.
            newpage = true;
            mPageNumber = 1;
            serialno = 1;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Prints the inventories
        /// </summary>
        public void Print(short copss)
        {
            // A positive count prints at once to the document's current printer with that many
            // copies. Zero or a negative count opens the print dialog instead.
            if (copss > 0)
            {
                this.PrintDocument1.PrinterSettings.Copies = copss;
                this.PrintDocument1.Print();
            }
            else
            {
                this.PrintDialog1 = new PrintDialog
                {
                    AllowSomePages = true,
                    Document = this.PrintDocument1
                };
                // Shows the newer-style Windows print dialog.
                this.PrintDialog1.UseEXDialog = true;
                if (this.PrintDialog1.ShowDialog() == DialogResult.OK)
                {
                    this.PrintDocument1.Print();
                    // The document is disposed only on this dialog path, not after a direct print
                    // or a preview.
                    this.PrintDocument1.Dispose();
                }
            }

        }

        /// <summary>
        /// Shows a preview of the report in the print preview interface
        /// </summary>
        public void Preview()
        {
            // The preview renders through the same PrintDocument, so BeginPrint and PrintPage run
            // here just as they do for a real print.
            PrintPreviewDialog1 = new PrintPreviewDialog
            {
                AutoScrollMargin = new Size(0, 0),
                AutoScrollMinSize = new Size(0, 0),
                ClientSize = new Size(400, 300),
                Document = this.PrintDocument1,
                Enabled = true,
                Name = "PrintPreviewDialog1",
                Visible = false
            };
            PrintPreviewDialog1.Visible = false;
            // StartPage 0 opens on the first page, and Zoom 1 shows it at 100%. ShowDialog blocks
            // until the window is closed.
            PrintPreviewDialog1.PrintPreviewControl.StartPage = 0;
            PrintPreviewDialog1.PrintPreviewControl.Zoom = 1;
            PrintPreviewDialog1.ShowDialog();
        }

        #endregion
    }
}
