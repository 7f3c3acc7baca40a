/*
 * Prints an inventory transaction (sale, purchase, return, transfer or purchase order) as a
 * receipt or invoice through a PrintDocument, by direct printing with a copy count, a print
 * dialog, or a preview dialog. The constructor wires BeginPrint and PrintPage. It also takes party
 * address, phone and amount paid from the concrete transaction type, and loads payment and service
 * lines from a local text file when that file exists. PrintPage is raised once per page and
 * resumes where the previous page stopped, using three shared fields: the page counter, the flag
 * that asks for a column header, and the serial number that also serves as the index of the next
 * cart item. BeginPrint resets those fields, so each print or preview pass starts again from the
 * first page. The layout chooses between a narrow three-column table and a wide seven-column table
 * by paper width, and ends with totals, an optional footer text and a Code128 barcode.
 */
using System.Drawing.Printing;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;

namespace MelveRo.NonUI_Classes
{
    /// <summary>
    /// Holds per-job paging state in fields, so one instance renders one transaction, and one pass
    /// at a time.
    /// </summary>
    public class InventoryTransactionPrintHelper
    {
        /// <summary>
        /// True when the next page must begin with the column header row. It is set at print start
        /// and whenever the item loop breaks to a new page, and cleared once a page has started its
        /// table.
        /// </summary>
        private bool newpage = true;
        /// <summary>
        /// 1-based number of the page being rendered. Only page 1 gets the company and party header
        /// block, and the counter is incremented once per PrintPage call.
        /// </summary>
        private int mPageNumber = 1;
        /// <summary>
        /// Serial shown in the first column; minus one, it is also the index of the next cart item
        /// to draw. For example, after rows 1 to 30 fit on page one it holds 31, and page two
        /// starts at CartItems[30].
        /// </summary>
        private int serialno = 1;
        /// <summary>
        /// Semicolon-separated lines for the PAYMENT INFO and SERVICES sections of
        /// PrintDrDorratiaDesign. Both stay empty when the file is absent, so those sections then
        /// print only their headings.
        /// </summary>
        private string[] paymentInfo = [];
        private string[] services = [];
        public PrintDialog PrintDialog1;
        public PrintDocument? PrintDocument1;
        public PrintPreviewDialog? PrintPreviewDialog1;
        public InventoryTransaction Transaction { get; set; }
        private bool doNotPrintStatus;
        /// <summary>
        /// Left null for any transaction type not matched in the constructor.
        /// </summary>
        private readonly string partyAddress, partyPhone;
        /// <summary>
        /// Stays zero for transfers and purchase orders, which carry no amount paid here.
        /// </summary>
        private readonly decimal amountPaid;

        public InventoryTransactionPrintHelper(InventoryTransaction transaction, bool doNotPrintStatus = false)
        {
            Transaction = transaction;
            this.doNotPrintStatus = doNotPrintStatus;
            // Both handlers must be attached before Print or Preview. BeginPrint runs once per
            // pass and PrintPage runs once per page.
            PrintDocument1 = new PrintDocument();
            PrintDocument1.BeginPrint += new PrintEventHandler(PrintDocument1_BeginPrint);
            PrintDocument1.PrintPage += new PrintPageEventHandler(PrintDocument1_PrintPage);

            // The path is relative to the current working directory. Only indexes 5 and 6 (the
            // sixth and seventh lines) are read, so an existing file needs at least seven lines or
            // the array indexing throws.
            if (File.Exists("invoiceNumber.txt"))
            {
                var newfile = File.ReadLines("invoiceNumber.txt").ToArray();
                paymentInfo = newfile[5].Split(';');
                services = newfile[6].Split(';');
            }

            // Picks the counterparty by runtime type: the customer for sales and customer returns,
            // the supplier for purchases, supplier returns and purchase orders, and the
            // destination location for transfers. Only the first four types supply an amount paid.
            if (Transaction is Sale sale)
            {
                partyAddress = sale.Customer.Address;
                partyPhone = sale.Customer.Phone;
                amountPaid = sale.AmountPaid;
            }
            else if (Transaction is Purchase purchase)
            {
                partyAddress = purchase.Supplier.Address;
                partyPhone = purchase.Supplier.Phone;
                amountPaid = purchase.AmountPaid;
            }
            else if (Transaction is ReturnsIn returnsIn)
            {
                partyAddress = returnsIn.Customer.Address;
                partyPhone = returnsIn.Customer.Phone;
                amountPaid = returnsIn.AmountPaid;
            }
            else if (Transaction is ReturnsOut returnsOut)
            {
                partyAddress = returnsOut.Supplier.Address;
                partyPhone = returnsOut.Supplier.Phone;
                amountPaid = returnsOut.AmountPaid;
            }
            else if (Transaction is InventoryTransfer inventoryTransfer)
            {
                partyAddress = inventoryTransfer.ToLocation.Address;
                partyPhone = inventoryTransfer.ToLocation.Phone;
            }
            else if (Transaction is PurchaseOrder purchaseOrder)
            {
                partyAddress = purchaseOrder.Supplier.Address;
                partyPhone = purchaseOrder.Supplier.Phone;
            }
        }

        /// <summary>
        /// Lays out one page of the standard receipt. Page one gets the shop and transaction
        /// header, and a page that follows a row break gets the column header. Rows are drawn from
        /// serialno onward until the next row would pass the bottom margin. Totals, footer and
        /// barcode are drawn only after the last row and only when they fit; otherwise another page
        /// is requested to hold them.
        /// </summary>
        private void PrintDocument1_PrintPage(object? sender, PrintPageEventArgs e)
        {
            // With no graphics surface the page is left blank. HasMorePages then stays false,
            // which ends the job.
            if (e.Graphics is null) return;

            Font objFont = new Font("arial", 8);
            Font objFont2 = new Font("Microsoft YaHei", 12, FontStyle.Bold);
            Font objFont3 = new Font("Microsoft Sans Serif", 9, FontStyle.Bold);
            Font objFont4 = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            Font objFont5 = new Font("Rockwell Extra Bold", 16, FontStyle.Bold);

            // Paper width and margins are in hundredths of an inch. Below 400 the page gets fixed
            // narrow margins and no page number; otherwise it keeps the document margins and
            // prints the page number in the corner.
            int paperWidth = PrintDocument1.DefaultPageSettings.PaperSize.Width;
            Margins m = PrintDocument1.DefaultPageSettings.Margins;
            if (paperWidth < 400)
            {
                m = new Margins()
                { Left = 10, Top = 30, Bottom = 30, Right = 10 };
            }
            else
            {
                m = PrintDocument1.DefaultPageSettings.Margins;
                using var objFont1 = new Font("arial", 8);
                e.Graphics.DrawString(this.mPageNumber.ToString(), objFont1, Brushes.Black, 0, 0);
            }
            // For 850-wide paper with margins of 100 on each side this is 650. For 300-wide paper
            // with the narrow 10/10 margins it is 280.
            int usablewidth = paperWidth - m.Left - m.Right;
            // Shared by the header and row cells: left aligned, vertically centred, not clipped.
            StringFormat mystringformat = new StringFormat
            { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Near, Trimming = StringTrimming.None, FormatFlags = StringFormatFlags.NoClip };
            int y = m.Top;

            StringFormat centerFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Near,
                Trimming = StringTrimming.None,
                FormatFlags = StringFormatFlags.NoClip
            };

            // Measures the text wrapped to the usable width and draws it centred in a rectangle of
            // that measured height. It then advances the captured y by that height, so consecutive
            // calls stack without overlapping.
            void DrawCenterTextAndIncreaseY(string text, Font font)
            {
                RectangleF rect = new RectangleF(m.Left, y, usablewidth, 0); // 0 height will be set dynamically
                SizeF textSize = e.Graphics.MeasureString(text, font, (int)rect.Width, centerFormat);
                rect.Height = textSize.Height;
                e.Graphics.DrawString(text, font, Brushes.Black, rect, centerFormat);
                y += Convert.ToInt32(textSize.Height);
            }

            // Only the first page carries the header block.
            if (mPageNumber == 1)
            {
                // Holds the transaction ID, the creation time in the general date/time pattern,
                // and the associated user's name looked up by ID in
                // ApplicationUserApiRepository.AllById.
                string[] docno = [Transaction.ID.ToString(),
                    Transaction.Created.ToString("G"),
                    ApplicationUserApiRepository.AllById[Transaction.AssociatedUser].Name];
                var partyInfo = new[] { $"{Transaction.Party.Name}", partyAddress, partyPhone };

                // Unless the current location is named head office (compared case-insensitively),
                // the affiliation and the location name are printed above the company name.
                if (!string.Equals(ActivitySession.CurrentSession.Location.Name, "head office", StringComparison.OrdinalIgnoreCase)) // for locations
                {
                    DrawCenterTextAndIncreaseY(
                        FensatixSettings.Default.CompanyAffiliation,
                        objFont);
                    DrawCenterTextAndIncreaseY(
                            ActivitySession.CurrentSession.Location.Name,
                            objFont);
                }

                // Each company line is printed only when its setting has visible text, so a blank
                // setting takes no vertical space.
                if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyName))
                {
                    DrawCenterTextAndIncreaseY(FensatixSettings.Default.CompanyName, objFont2);
                }
                if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyAddress))
                {
                    DrawCenterTextAndIncreaseY(FensatixSettings.Default.CompanyAddress, objFont3);
                }
                if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyPhone))
                {
                    DrawCenterTextAndIncreaseY(FensatixSettings.Default.CompanyPhone, objFont3);
                }

                if (!string.IsNullOrWhiteSpace(Transaction.TypeName))
                {
                    DrawCenterTextAndIncreaseY(Transaction.TypeName, objFont4);
                }

                // The status is printed whenever it has text, in the largest font.
                if (!string.IsNullOrWhiteSpace(Transaction.TransactionStatus))
                {
                    DrawCenterTextAndIncreaseY(Transaction.TransactionStatus, objFont5);
                }

                // Fixed 10-unit gaps separate the title block, the document lines, the party lines
                // and the note.
                y += 10;

                // Lines are indented 20 from the left margin, and each advances y by its own
                // measured height.
                foreach (var text in docno)
                {
                    SizeF stringSize = e.Graphics.MeasureString(text, objFont);
                    e.Graphics.DrawString(text, objFont, Brushes.Black, m.Left + 20, y);
                    y += Convert.ToInt32(stringSize.Height);
                }

                y += 10;

                // Draw party name, address, and phone
                foreach (string info in partyInfo)
                {
                    SizeF stringSize = e.Graphics.MeasureString(info, objFont);
                    e.Graphics.DrawString(info, objFont, Brushes.Black, m.Left + 20, y);
                    y += Convert.ToInt32(stringSize.Height);
                }

                y += 10;

                // Draw transaction note
                SizeF noteSize = e.Graphics.MeasureString(Transaction.Note, objFont);
                e.Graphics.DrawString(Transaction.Note, objFont, Brushes.Black, m.Left + 20, y);
                y += Convert.ToInt32(noteSize.Height);

                y += 10;
            }
            else
            {
                // Continuation pages start their table at the top margin.
                y = m.Top;
            }

            // Incremented before the table, so the next PrintPage call sees a number above 1 and
            // skips the header block.
            mPageNumber++;

            float xPos;
            // The header row is drawn on the first page and after every row-triggered break. A
            // page holding only the footer gets none, because newpage is still false then.
            if (newpage)
            {
                xPos = m.Left + 10;

                // Walks seven cells in order. On paper 400 wide or narrower, cases 0, 2, 3 and 5
                // continue without drawing or moving xPos, which leaves Item Name, Qty and Total.
                // The rectangles are rebuilt at the current xPos on each pass, and each drawn case
                // advances xPos by its own width.
                for (int i = 0; i <= 6; i++)
                {
                    mystringformat.Alignment = StringAlignment.Near;
                    Rectangle sno = new Rectangle((int)xPos, y, 40, 20);
                    // Item name takes the remaining width. On wide paper the other six columns
                    // total 370, so all seven sum to usablewidth; for example, 650 usable gives a
                    // 280 name column. On narrow paper name, qty and total sum to usablewidth
                    // minus 20.
                    Rectangle itemName = new Rectangle((int)xPos, y, paperWidth > 400 ? usablewidth - 370 : usablewidth - 140, 20);
                    Rectangle itemUos = new Rectangle((int)xPos, y, 70, 20);
                    Rectangle itemExp = new Rectangle((int)xPos, y, 60, 20);
                    Rectangle qty = new Rectangle((int)xPos, y, (paperWidth > 400 ? 60 : 40), 20);
                    Rectangle unitprice = new Rectangle((int)xPos, y, 60, 20);
                    Rectangle totalCost = new Rectangle((int)xPos, y, 80, 20);
                    switch (i)
                    {
                        case 0:
                            if (paperWidth <= 400) continue;
                            xPos += sno.Width;
                            e.Graphics.FillRectangle(Brushes.LightGray, sno);
                            e.Graphics.DrawRectangle(Pens.Black, sno);
                            e.Graphics.DrawString("S/No", objFont, Brushes.Black, sno, mystringformat);
                            break;
                        case 1:
                            xPos += itemName.Width;
                            e.Graphics.FillRectangle(Brushes.LightGray, itemName);
                            e.Graphics.DrawRectangle(Pens.Black, itemName);
                            e.Graphics.DrawString("Item Name", objFont, Brushes.Black, itemName, mystringformat);
                            break;
                        case 2:
                            if (paperWidth <= 400) continue;
                            xPos += itemUos.Width;
                            e.Graphics.FillRectangle(Brushes.LightGray, itemUos);
                            e.Graphics.DrawRectangle(Pens.Black, itemUos);
                            e.Graphics.DrawString("Unit of sale", objFont, Brushes.Black, itemUos, mystringformat);
                            break;
                        case 3:
                            // The Expiry header is drawn on wide paper, matching the seven cells
                            // the wide-paper row loop draws, including expiry.
                            if (paperWidth <= 400) continue;
                            xPos += itemExp.Width;
                            e.Graphics.FillRectangle(Brushes.LightGray, itemExp);
                            e.Graphics.DrawRectangle(Pens.Black, itemExp);
                            e.Graphics.DrawString("Expiry", objFont, Brushes.Black, itemExp, mystringformat);
                            break;
                        case 4:
                            xPos += qty.Width;
                            e.Graphics.FillRectangle(Brushes.LightGray, qty);
                            e.Graphics.DrawRectangle(Pens.Black, qty);

                            if (paperWidth > 400)
                            {
                                e.Graphics.DrawString("Quantity", objFont, Brushes.Black, qty, mystringformat);
                            }
                            else
                            {
                                e.Graphics.DrawString("Qty", objFont, Brushes.Black, qty, mystringformat);
                            }
                            break;
                        case 5:
                            if (paperWidth <= 400) continue;
                            xPos += unitprice.Width;
                            e.Graphics.FillRectangle(Brushes.LightGray, unitprice);
                            e.Graphics.DrawRectangle(Pens.Black, unitprice);
                            e.Graphics.DrawString("Unit Price", objFont, Brushes.Black, unitprice, mystringformat);
                            break;
                        case 6:
                            xPos += totalCost.Width;
                            e.Graphics.FillRectangle(Brushes.LightGray, totalCost);
                            e.Graphics.DrawRectangle(Pens.Black, totalCost);
                            e.Graphics.DrawString("Total", objFont, Brushes.Black, totalCost, mystringformat);
                            break;
                    }

                }

                // Header cells are a fixed 20 high.
                y += 20;
            }

            // Cleared here, so a page resumed only for the footer gets no header row.
            newpage = false;

            // Row widths repeat the header widths: seven columns on wide paper, three on narrow.
            // Paper exactly 400 wide keeps the document margins but uses the narrow columns,
            // because the margin test is below 400 and the column test is above 400.
            int[] columnWidths = [];
            if (paperWidth > 400)
            {
                columnWidths = [40, usablewidth - 370, 70, 60, 60, 60, 80];
            }
            else
            {
                columnWidths = [usablewidth - 140, 40, 80];
            }


            // Resumes at the first undrawn item. An empty cart goes straight to the totals.
            for (int j = serialno - 1; j <= Transaction.CartItems.Count - 1; j++)
            {
                xPos = m.Left + 10;
                // Each row is at least 20 high and grows to fit its tallest wrapped cell.
                float cellHeight = 20;

                // Measure the height of the largest cell in the row
                if (paperWidth > 400)
                {
                    // This first pass only measures, wrapping each cell's text to its column
                    // width, so every cell in the row can be drawn at the same height with aligned
                    // borders. A name that wraps to two lines makes the whole row two lines high.
                    for (int i = 0; i < 7; i++) // 7 columns
                    {
                        // Purchases show unit cost and total cost; every other type shows unit
                        // price and line total. Expiry prints as month/year, and money as
                        // two-decimal numbers.
                        string cellText = i switch
                        {
                            0 => serialno.ToString(),
                            1 => Transaction.CartItems[j].Item.Name,
                            2 => Transaction.CartItems[j].Item.UnitOfSale,
                            3 => Transaction.CartItems[j].Item.ExpiryDate.ToString("MM/yyyy"),
                            4 => Transaction.CartItems[j].Quantity.ToString(),
                            5 => (Transaction is Purchase ? Transaction.CartItems[j].UnitCost : Transaction.CartItems[j].UnitPrice).ToString("N2"),
                            6 => (Transaction is Purchase ? Transaction.CartItems[j].TotalCost : Transaction.CartItems[j].LineTotal).ToString("N2"),
                            _ => ""
                        };
                        SizeF textSize = e.Graphics.MeasureString(cellText, objFont, columnWidths[i], mystringformat);
                        cellHeight = Math.Max(cellHeight, textSize.Height);
                    }
                }
                else
                {
                    for (int i = 0; i <= 2; i++) // 3 columns
                    {
                        // Narrow rows show only the name, the quantity and the line amount.
                        string cellText = i switch
                        {
                            0 => Transaction.CartItems[j].Item.Name,
                            1 => Transaction.CartItems[j].Quantity.ToString(),
                            2 => (Transaction is Purchase ? Transaction.CartItems[j].TotalCost : Transaction.CartItems[j].LineTotal).ToString("N2"),
                            _ => ""
                        };
                        SizeF textSize = e.Graphics.MeasureString(cellText, objFont, columnWidths[i], mystringformat);
                        cellHeight = Math.Max(cellHeight, textSize.Height);
                    }
                }

                if (paperWidth > 400)
                {
                    // Draw cells
                    for (int i = 0; i < 7; i++)
                    {
                        string cellText = i switch
                        {
                            0 => serialno.ToString(),
                            1 => Transaction.CartItems[j].Item.Name,
                            2 => Transaction.CartItems[j].Item.UnitOfSale,
                            3 => Transaction.CartItems[j].Item.ExpiryDate.ToString("MM/yyyy"),
                            4 => Transaction.CartItems[j].Quantity.ToString(),
                            5 => (Transaction is Purchase ? Transaction.CartItems[j].UnitCost : Transaction.CartItems[j].UnitPrice).ToString("N2"),
                            6 => (Transaction is Purchase ? Transaction.CartItems[j].TotalCost : Transaction.CartItems[j].LineTotal).ToString("N2"),
                            _ => ""
                        };
                        // The second pass draws each bordered cell at the shared row height and
                        // moves right by that column's width.
                        var rect = new Rectangle((int)xPos, y, columnWidths[i], (int)cellHeight);
                        e.Graphics.DrawRectangle(Pens.Black, rect);
                        e.Graphics.DrawString(cellText, objFont, Brushes.Black, rect, mystringformat);
                        xPos += columnWidths[i];
                    }
                }
                else
                {
                    // Draw cells
                    for (int i = 0; i <= 2; i++)
                    {
                        string cellText = i switch
                        {
                            0 => Transaction.CartItems[j].Item.Name,
                            1 => Transaction.CartItems[j].Quantity.ToString(),
                            2 => (Transaction is Purchase ? Transaction.CartItems[j].TotalCost : Transaction.CartItems[j].LineTotal).ToString("N2"),
                            _ => ""
                        };
                        var rect = new Rectangle((int)xPos, y, columnWidths[i], (int)cellHeight);
                        e.Graphics.DrawRectangle(Pens.Black, rect);
                        e.Graphics.DrawString(cellText, objFont, Brushes.Black, rect, mystringformat);
                        xPos += columnWidths[i];
                    }
                }

                // Advanced once per drawn row, so the printed serial and the resume index stay in
                // step across pages.
                serialno++;
                y += (int)cellHeight;

                // Check for page break
                if (y + cellHeight > e.MarginBounds.Bottom)
                {
                    // The check runs after the row is drawn and uses this row's height as the
                    // estimate for the next one, against e.MarginBounds.Bottom. Returning here
                    // leaves the totals for a later page, and newpage makes that page start with a
                    // header.
                    e.HasMorePages = true;
                    newpage = true;
                    return;
                }
            }

            // Default footer lines for every type except sales. The amount-paid line reads zero
            // for transfers and purchase orders.
            var sign = new string[] {
                $"Subtotal: {Transaction.TotalAmount:N2}",
                $"Amount Paid: {amountPaid:N2}"
            };

            // For sales the list is replaced with subtotal, VAT, VAT-inclusive total and amount
            // paid.
            if (Transaction is Sale sale)
            {
                sign = [
                    $"Subtotal: {Transaction.TotalAmount:N2}",
                    $"VAT: {sale.Vat:N2}",
                    $"Grand Total: {sale.VatInclusiveTotal:N2}",
                    $"Amount Paid: {amountPaid:N2}",
                    ];
                // ads balance line
                if (FensatixSettings.Default.ShowCustomerBalanceOnReceipt
                    && sale.Customer.CurrentBalance > 0
                    && sale.Customer.Name.ToLower() != "walk in customer")
                {
                    // A balance line is added only when the setting is on, the customer's balance
                    // is above zero, and the lower-cased name is not walk in customer. Customer
                    // returns follow the same rule below.
                    sign = [.. sign, $"Balance: {sale.Customer.CurrentBalance:N2}"];
                }
            }
            else if (Transaction is ReturnsIn returnsIn
                && FensatixSettings.Default.ShowCustomerBalanceOnReceipt
               && returnsIn.Customer.CurrentBalance > 0
               && returnsIn.Customer.Name.ToLower() != "walk in customer")
            {
                sign = [.. sign, $"Balance: {returnsIn.Customer.CurrentBalance:N2}"];
            }

            // Estimates the full footer height before drawing any of it. It adds the total lines
            // in the large font, the optional footer text, 50 for the barcode image and its gap,
            // and the closing line wrapped to the usable width.
            int footerHeight = 0;
            foreach (var s in sign)
                footerHeight += Convert.ToInt32(e.Graphics.MeasureString(s, objFont4).Height);
            if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.ReceiptFooter))
                footerHeight += Convert.ToInt32(e.Graphics.MeasureString(FensatixSettings.Default.ReceiptFooter, objFont).Height);
            footerHeight += 50 + Convert.ToInt32(e.Graphics.MeasureString("fensatix.example", objFont, usablewidth, centerFormat).Height);
            // If the footer does not fit below the last row, it moves whole to a new page; there
            // the item loop has nothing left, so only the footer is drawn. The y > m.Top test
            // stops this from repeating when even an empty page is too short, and the footer is
            // then drawn anyway.
            if (y + footerHeight > e.MarginBounds.Bottom && y > m.Top)
            {
                e.HasMorePages = true;
                return;
            }

            for (int sa = 0; sa < sign.Length; sa++)
            {
                if (!string.IsNullOrWhiteSpace(sign[sa]) && sign[sa] != 0.ToString("N2"))
                {
                    // Each line is centred on the full paper width rather than the usable width,
                    // and y advances by its measured height.
                    e.Graphics.DrawString(sign[sa], objFont4, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width -
                    e.Graphics.MeasureString(sign[sa], objFont4).Width) / 2,
                    y);
                    y += Convert.ToInt32(e.Graphics.MeasureString(sign[sa], objFont4).Height);
                }
            }

            if (!string.IsNullOrWhiteSpace(FensatixSettings.Default
                    .ReceiptFooter))
            {
                // The optional receipt footer is centred the same way, in the small font.
                e.Graphics.DrawString(FensatixSettings.Default
                        .ReceiptFooter, objFont, Brushes.Black, (PrintDocument1.DefaultPageSettings.PaperSize.Width -
                        e.Graphics.MeasureString(FensatixSettings.Default
                            .ReceiptFooter, objFont).Width) / 2,
                        y);
                y += Convert.ToInt32(e.Graphics.MeasureString(FensatixSettings.Default
                            .ReceiptFooter, objFont).Height);
            }

            //add barcode
            Spire.Barcode.BarcodeSettings settings = new Spire.Barcode.BarcodeSettings();
            // Code128 with automatic code-set selection encodes the installation ID, the
            // transaction type prefix and the transaction ID, joined by hyphens after a fixed
            // FENSATIX tag.
            settings.Type = Spire.Barcode.BarCodeType.Code128;
            settings.Data = $"FENSATIX-{FensatixSettings.Default.InstallationID}-{Transaction.TypeInfo.Prefix}-{Transaction.ID}";
            settings.Code128SetMode = Spire.Barcode.Code128SetMode.Auto;
            Spire.Barcode.BarCodeGenerator generator = new Spire.Barcode.BarCodeGenerator(settings);
            // The 200 by 40 image is centred on the paper width. y then moves down 50, leaving a
            // 10-unit gap before the closing text line.
            int xCenter = (PrintDocument1.DefaultPageSettings.PaperSize.Width - 200) / 2;
            e.Graphics.DrawImage(generator.GenerateImage(), xCenter, y, 200, 40);
            y += 50;
            DrawCenterTextAndIncreaseY("fensatix.example", objFont);
        }

        /// <summary>
        /// Alternative invoice layout with coloured bars, side-by-side BILL TO and INVOICE DETAILS
        /// blocks, a five-column table, and payment and service sections from the local file. It
        /// shares the paging fields and the BeginPrint reset with the standard layout, and follows
        /// the same resume-by-serialno rule.
        /// </summary>
        private void PrintDrDorratiaDesign(object? sender, PrintPageEventArgs e)
        {
            if (e.Graphics is null) return;
            Graphics g = e.Graphics;
            Font objFont = new Font("calibri", 8);
            Font objFont3 = new Font("calibri", 8, FontStyle.Bold);
            Font objFont4 = new Font("Showcard Gothic", 10, FontStyle.Regular);
            Font objFont5 = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            Font objFont6 = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            Font objFont7 = new Font("Rockwell Extra Bold", 16, FontStyle.Bold);
            // Fixed 30-unit margins on all sides, independent of the page settings. The page
            // number is drawn at the corner on every page.
            Margins m = new Margins(30, 30, 30, 30);

            int paperWidth = PrintDocument1.DefaultPageSettings.PaperSize.Width;
            using var objFont1 = new Font("arial", 8);
            g.DrawString(mPageNumber.ToString(), objFont1, Brushes.Black, 0, 0);

            int usablewidth = paperWidth - m.Left - m.Right;

            // Starts centred with ellipsis trimming. The header loop switches Alignment to Near
            // before any cell text is drawn, and it is set to Near again after each row.
            StringFormat mystringformat = new StringFormat
            { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoClip };
            int y = m.Top;

            // Light blue is used for the top and bottom bars and for the header cells, whose
            // captions are white.
            SolidBrush color = new SolidBrush(Color.FromArgb(120, 198, 220));
            Pen pen = new Pen(color);
            Rectangle sno;
            Rectangle itemName, unitprice, qty, totalCost;
            float xPos;

            if (mPageNumber == 1)
            {
                // A 10-high bar spans the usable width, followed by a 65-high grey band behind the
                // company name, address and phone.
                g.FillRectangle(color, new Rectangle(m.Left, m.Top, usablewidth, 10));
                y += 10;

                g.FillRectangle(Brushes.LightGray, new Rectangle(m.Left, y, usablewidth, 65));

                // Due date is filled only when the transaction is a Sale; null-conditional access
                // leaves it blank otherwise. Address and phone are likewise blank for a party that
                // is not a Client.
                var docno = new string[] { $"Invoice Number: {Transaction.ID}", $"Invoice Date: {Transaction.Created.ToString("G")}",
                    $"Due Date: {(Transaction as Sale)?.DueDate}" };

                var partyInfo = new[] { $"Name: {Transaction.Party.Name}", $"Address: { (Transaction.Party as Client)?.Address}", $"Phone: { (Transaction.Party as Client)?.Phone}" };

                if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyName))
                {
                    g.DrawString(FensatixSettings.Default.CompanyName, objFont4, Brushes.SteelBlue, m.Left + 3, y);
                    y += Convert.ToInt32(g.MeasureString(FensatixSettings.Default.CompanyName, objFont4).Height);
                }
                if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyAddress))
                {

                    // Address and phone are right-aligned so that they end at x = usablewidth,
                    // measured from the page's left edge.
                    g.DrawString(FensatixSettings.Default.CompanyAddress, objFont5, Brushes.Black, usablewidth - g.MeasureString(FensatixSettings.Default.CompanyAddress, objFont5).Width, y);
                    y += Convert.ToInt32(g.MeasureString(FensatixSettings.Default.CompanyAddress, objFont5).Height);
                }
                if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyPhone))
                {

                    g.DrawString(FensatixSettings.Default.CompanyPhone, objFont5, Brushes.Black, usablewidth - g.MeasureString(FensatixSettings.Default.CompanyPhone, objFont5).Width, y);
                    y += Convert.ToInt32(g.MeasureString(FensatixSettings.Default.CompanyPhone, objFont5).Height);
                }
                
                y += 20;
                // Saved so the INVOICE DETAILS column starts level with BILL TO. After both
                // columns, y continues from the bottom of the details column.
                int yCopy = y;

                g.DrawString("BILL TO", objFont3, Brushes.Black, 20 + m.Left, y);
                g.DrawLine(new Pen(Brushes.Black), new Point(20 + m.Left, y + Convert.ToInt32(g.MeasureString("BILL TO", objFont3).Height)), new Point(220 + m.Left, y + Convert.ToInt32(g.MeasureString("BILL TO", objFont3).Height)));
                y += Convert.ToInt32(g.MeasureString("BILL TO", objFont3).Height);

                foreach (var item in partyInfo)
                {
                    g.DrawString(item, objFont, Brushes.Black, 20 + m.Left, y);
                    y += Convert.ToInt32(g.MeasureString(item, objFont).Height);
                }

                y = yCopy;

                g.DrawString("INVOICE DETAILS", objFont3, Brushes.Black, (usablewidth / 2) + 50, y);
                g.DrawLine(new Pen(Brushes.Black), new Point((usablewidth / 2) + 50, y + Convert.ToInt32(g.MeasureString("INVOICE DETAILS", objFont3).Height)), new Point((usablewidth / 2) + 200, y + Convert.ToInt32(g.MeasureString("INVOICE DETAILS", objFont3).Height)));
                y += Convert.ToInt32(g.MeasureString("INVOICE DETAILS", objFont3).Height);

                foreach (var item in docno)
                {
                    g.DrawString(item, objFont, Brushes.Black, (usablewidth / 2) + 50, y);
                    y += Convert.ToInt32(g.MeasureString(item, objFont).Height);
                }

                y += 20;
            }
            else
            {
                y = m.Top;
            }

            mPageNumber++;

            if (newpage)
            {
                xPos = m.Left;

                // Five header cells with widths 40, usablewidth - 230, 70, 60 and 60, which sum to
                // usablewidth. For example, 850-wide paper gives a usablewidth of 790 and a
                // 560-wide description column.
                for (int i = 0; i <= 4; i++)
                {
                    mystringformat.Alignment = StringAlignment.Near;
                    sno = new Rectangle((int)xPos, y, 40, 20);
                    itemName = new Rectangle((int)xPos, y, usablewidth - 230, 20);
                    unitprice = new Rectangle((int)xPos, y, 70, 20);
                    qty = new Rectangle((int)xPos, y, 60, 20);
                    totalCost = new Rectangle((int)xPos, y, 60, 20);

                    switch (i)
                    {
                        case 0:
                            xPos += sno.Width;
                            g.FillRectangle(color, sno);
                            g.DrawRectangle(pen, sno);
                            g.DrawString("S/No", objFont, Brushes.White, sno, mystringformat);
                            break;
                        case 1:
                            xPos += itemName.Width;
                            g.FillRectangle(color, itemName);
                            g.DrawRectangle(pen, itemName);
                            g.DrawString("Description", objFont, Brushes.White, itemName, mystringformat);
                            break;
                        case 2:
                            xPos += unitprice.Width;
                            g.FillRectangle(color, unitprice);
                            g.DrawRectangle(pen, unitprice);
                            g.DrawString("Rate", objFont, Brushes.White, unitprice, mystringformat);
                            break;
                        case 3:
                            xPos += qty.Width;
                            g.FillRectangle(color, qty);
                            g.DrawRectangle(pen, qty);
                            g.DrawString("Quantity", objFont, Brushes.White, qty, mystringformat);
                            break;
                        case 4:
                            xPos += totalCost.Width;
                            g.FillRectangle(color, totalCost);
                            g.DrawRectangle(pen, totalCost);
                            g.DrawString("Total", objFont, Brushes.White, totalCost, mystringformat);
                            break;
                    }
                }

                y += 20;
            }

            newpage = false;

            // Starts at index serialno - 1 and stops for a new page when the next 20-high row
            // would pass the bottom margin.
            for (int j = serialno - 1; j <= Transaction.CartItems.Count - 1; j++)
            {
                xPos = m.Left;
                float itemHeight = 0;

                for (int i = 0; i <= 4; i++)
                {
                    sno = new Rectangle((int)xPos, y, 40, 20);
                    itemName = new Rectangle((int)xPos, y, usablewidth - 230, 20);
                    unitprice = new Rectangle((int)xPos, y, 70, 20);
                    qty = new Rectangle((int)xPos, y, 60, 20);
                    totalCost = new Rectangle((int)xPos, y, 60, 20);

                    switch (i)
                    {
                        case 0:
                            xPos += sno.Width;
                            g.DrawRectangle(Pens.Black, sno);
                            g.DrawString(serialno.ToString(), objFont, Brushes.Black, sno, mystringformat);
                            break;
                        case 1:
                            xPos += itemName.Width;
                            g.DrawRectangle(Pens.Black, itemName);
                            g.DrawString(Transaction.CartItems[j].Item.Name, objFont, Brushes.Black, itemName, mystringformat);
                            break;
                        case 2:
                            xPos += unitprice.Width;
                            g.DrawRectangle(Pens.Black, unitprice);
                            // Rate and total always use unit price and line total, whatever the
                            // transaction type.
                            g.DrawString(Transaction.CartItems[j].UnitPrice.ToString("N2"), objFont, Brushes.Black, unitprice, mystringformat);
                            break;
                        case 3:
                            xPos += qty.Width;
                            g.DrawRectangle(Pens.Black, qty);
                            g.DrawString(Transaction.CartItems[j].Quantity.ToString(), objFont, Brushes.Black, qty, mystringformat);
                            break;
                        case 4:
                            xPos += totalCost.Width;
                            g.DrawRectangle(Pens.Black, totalCost);
                            g.DrawString(Transaction.CartItems[j].LineTotal.ToString("N2"), objFont, Brushes.Black, totalCost, mystringformat);
                            break;
                    }
                    // Rows are a fixed 20 high and do not grow with their text.
                    itemHeight = 20;
                }

                serialno++;
                mystringformat.Alignment = StringAlignment.Near;
                y +=(int) itemHeight;

                if (y + itemHeight > e.MarginBounds.Bottom)
                {
                    e.HasMorePages = true;
                    newpage = true;
                    return;
                }
            }

            y += 10;
            // y2 keeps the table's end, so the right-aligned totals and the left PAYMENT INFO
            // column start at the same height.
            int y2 = y;

            // Subtotal and Total both show TotalAmount, with Discount between them.
            var sign = new[] { $"Subtotal: {Transaction.TotalAmount:N2}", $"Discount: {Transaction.Discount:N2}", $"Total: {Transaction.TotalAmount:N2}" };

            for (int sa = 0; sa < sign.Length; sa++)
            {
                if (!string.IsNullOrWhiteSpace(sign[sa]) && sign[sa] != 0.ToString("N2"))
                {
                    g.DrawString(sign[sa], objFont6, Brushes.Black, usablewidth - g.MeasureString(sign[sa], objFont6).Width, y);
                    y += Convert.ToInt32(g.MeasureString(sign[sa], objFont6).Height);
                }
            }

            y = y2;
            g.DrawString("PAYMENT INFO", objFont6, Brushes.Black, m.Left + 3, y);
            y += Convert.ToInt32(g.MeasureString("PAYMENT INFO", objFont6).Height);

            // Each non-blank entry from the file's sixth line is printed under PAYMENT INFO.
            // SERVICES follows 10 below, with entries from the seventh line.
            for (int pa = 0; pa < paymentInfo.Length; pa++)
            {
                if (!string.IsNullOrWhiteSpace(paymentInfo[pa]) && paymentInfo[pa] != 0.ToString("N2"))
                {
                    g.DrawString(paymentInfo[pa], objFont, Brushes.Black, m.Left + 3, y);
                    y += Convert.ToInt32(g.MeasureString(paymentInfo[pa], objFont).Height);
                }
            }

            y += 10;
            g.DrawString("SERVICES", objFont6, Brushes.Black, m.Left + 3, y);
            y += Convert.ToInt32(g.MeasureString("SERVICES", objFont6).Height);

            for (int se = 0; se < services.Length; se++)
            {
                if (!string.IsNullOrWhiteSpace(services[se]) && services[se] != 0.ToString("N2"))
                {
                    g.DrawString(services[se], objFont, Brushes.Black, m.Left + 3, y);
                    y += Convert.ToInt32(g.MeasureString(services[se], objFont).Height);
                }
            }

            // The closing bar is placed below the services list, which ends the left column.
            g.FillRectangle(color, new Rectangle(m.Left, y, usablewidth, 10));
        }

        /// <summary>
        /// Runs at the start of every print or preview pass. Without this reset, a second pass
        /// would start past the last item with the header suppressed.
        /// </summary>
        private void PrintDocument1_BeginPrint(object? sender, PrintEventArgs e)
        {
            newpage = true;
            mPageNumber = 1;
            serialno = 1;
        }

        /// <summary>
        /// A positive copss prints straight to the document's current printer with that many copies
        /// and shows no dialog. Zero or a negative value shows the print dialog first.
        /// </summary>
        public void Print(short copss = 0)
        {
            if (copss > 0)
            {
                this.PrintDocument1.PrinterSettings.Copies = copss;
                this.PrintDocument1.Print();
                return;
            }
            PrintDialog1 = new PrintDialog
            {
                AllowSomePages = true,
                Document = this.PrintDocument1,
                UseEXDialog = true
            };

            // Prints only when the user confirms, then disposes the document. The direct-copies
            // path leaves the document undisposed, and a cancelled dialog prints nothing.
            if (PrintDialog1.ShowDialog() == DialogResult.OK)
            {
                this.PrintDocument1.Print();
                this.PrintDocument1.Dispose();
            }
        }

        /// <summary>
        /// Shows a modal preview of the document. The preview renders its pages through the same
        /// BeginPrint and PrintPage handlers, so the state reset applies to it as well.
        /// </summary>
        public void Preview()
        {
            PrintPreviewDialog1 = new PrintPreviewDialog
            {
                AutoScrollMargin = new Size(0, 0),
                AutoScrollMinSize = new Size(0, 0),
                ClientSize = new Size(400, 300),
                Document = this.PrintDocument1,
                Enabled = true,
                Name = "PrintPreviewDialog1"
            };

            PrintPreviewDialog1.Visible = false;
            // Opens on the first page at 100 percent zoom.
            PrintPreviewDialog1.PrintPreviewControl.StartPage = 0;
            PrintPreviewDialog1.PrintPreviewControl.Zoom = 1;
            PrintPreviewDialog1.ShowDialog();
        }
    }
}
