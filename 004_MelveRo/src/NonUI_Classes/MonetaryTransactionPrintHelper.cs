/*
 * Prints a monetary transaction as a receipt-style page, either straight to a printer, through a
 * print dialog, or in a modal preview window. The constructor stores the transaction, picks the
 * counterparty's address and phone by the transaction's runtime subtype, and hooks two
 * PrintDocument events. BeginPrint resets a page counter at the start of every print or preview
 * run. PrintPage then draws from the top down, keeping a running y position. Page 1 carries the
 * header, transaction details and explanation, and every page drawn ends with the total, a footer
 * from settings and a Code 128 barcode.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Spire.Barcode;
using Fensatix.ApiDataAccess;
using Fensatix.ApiDataAccess.Base;
using Fensatix.Core;

namespace MelveRo.NonUI_Classes;

public class MonetaryTransactionPrintHelper
{
    /// <summary>
    /// Page counter shared by both event handlers. BeginPrint sets it to 1, and PrintPage
    /// increments it after the body is drawn. Only page 1 gets the header block, and on wide paper
    /// the counter is also drawn at the page's top-left corner.
    /// </summary>
    private int mPageNumber = 1;
    public PrintDialog PrintDialog1;
    private readonly PrintDocument PrintDocument1;
    public PrintPreviewDialog PrintPreviewDialog1;

    /// <summary>
    /// These two fields are readonly, so only the constructor can fill them. They stay empty for
    /// expense payments, cash transfers and any subtype the constructor does not test.
    /// </summary>
    private readonly string partyAddress = "";
    private readonly string partyPhone = "";
    public MonetaryTransaction Transaction { get; set; }

    public MonetaryTransactionPrintHelper(MonetaryTransaction transaction)
    {
        Transaction = transaction;
        // BeginPrint is hooked alongside PrintPage, so every run starts at page 1, including a
        // print after a preview on the same helper.
        PrintDocument1 = new PrintDocument();
        PrintDocument1.BeginPrint += PrintDocument1_BeginPrint;
        PrintDocument1.PrintPage += PrintDocument1_PrintPage;
        // Receipts and customer payments take the customer's contact details, and supplier
        // payments take the supplier's. The casts match the type just tested.
        if (Transaction is Receipt)
        {
            var receipt = (Receipt)Transaction;
            partyAddress = receipt.Customer.Address;
            partyPhone = receipt.Customer.Phone;
        }
        else if (Transaction is CustomerPayment)
        {
            var payment = (CustomerPayment)Transaction;
            partyAddress = payment.Customer.Address;
            partyPhone = payment.Customer.Phone;
        }
        else if (Transaction is SupplierPayment)
        {
            var payment = (SupplierPayment)Transaction;
            partyAddress = payment.Supplier.Address;
            partyPhone = payment.Supplier.Phone;
        }
        else if (Transaction is ExpensePayment || Transaction is CashTransfer)
        {
            partyAddress = "";
            partyPhone = "";
        }
    }


    /// <summary>
    /// Every line drawn moves topBound down by that text's measured height. Centred lines use x =
    /// (paper width − text width) / 2; for example, a paper width of 300 and a text width of 100
    /// give x = 100.
    /// </summary>
    private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
    {
        var boldArialFont = new Font("arial", 8F);
        var boldMicrosoftYaHeiFont = new Font("Microsoft YaHei", 12F, FontStyle.Bold);
        var boldMicrosoftSnsSerifFont = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold);
        var boldMicrosoftSansSerifFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        var boldRockwellExtraBoldFont = new Font("Rockwell Extra Bold", 16F, FontStyle.Bold);
        var boldImpactFont = new Font("Impact", 24F, FontStyle.Bold);
        Margins margins;
        // PaperSize.Width is in hundredths of an inch, so a value under 400 means paper narrower
        // than 4 inches. Such narrow paper gets fixed 10/30 margins and no page number.
        var pageWidth = PrintDocument1.DefaultPageSettings.PaperSize.Width;
        int topBound;
        if (pageWidth < 400)
        {
            margins = new Margins { Left = 10, Top = 30, Bottom = 30, Right = 10 };
        }
        else
        {
            margins = PrintDocument1.DefaultPageSettings.Margins;
            using (var boldArialFont2 = new Font("arial", 8F))
            {
                e.Graphics?.DrawString(mPageNumber.ToString(), boldArialFont2, Brushes.Black, 0, 0);
            }
        }

        // The running y position starts at the top margin of whichever margins were chosen above.
        topBound = margins.Top;
        if (mPageNumber == 1)
        {
            // The creation time uses the "G" format, a short date plus a long time in the current
            // culture. The user name is looked up in AllById using the transaction's
            // AssociatedUser value.
            var leftSideItems = new[]
            {
                Transaction.ID.ToString(),
                Transaction.Created.ToString("G"),
                ApplicationUserApiRepository.AllById[Transaction.AssociatedUser].Name
            };
            var rightSideItems = new[] { Transaction.Party.Name, partyAddress, partyPhone };
            //Heading

            if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyName))
            {
                // Each header line is drawn and advances topBound only when its text is not blank,
                // so missing settings leave no gap.
                e.Graphics?.DrawString(
                    FensatixSettings.Default.CompanyName,
                    boldArialFont,
                    Brushes.Black,
                    (PrintDocument1.DefaultPageSettings.PaperSize.Width -
                     TextRenderer.MeasureText(FensatixSettings.Default.CompanyName, boldArialFont).Width) / 2,
                    topBound);
                topBound += TextRenderer.MeasureText(FensatixSettings.Default.CompanyName, boldArialFont).Height;
            }

            //Warehouse Name
            if (!string.IsNullOrWhiteSpace(ActivitySession.CurrentSession.Location.Name))
            {
                e.Graphics?.DrawString(
                    ActivitySession.CurrentSession.Location.Name,
                    boldMicrosoftYaHeiFont,
                    Brushes.Black,
                    (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer
                        .MeasureText(ActivitySession.CurrentSession.Location.Name, boldMicrosoftYaHeiFont).Width) /
                    2,
                    topBound);
                topBound += TextRenderer.MeasureText(ActivitySession.CurrentSession.Location.Name,
                    boldMicrosoftYaHeiFont).Height;
            }

            if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyAddress))
            {
                e.Graphics?.DrawString(
                    FensatixSettings.Default.CompanyAddress,
                    boldMicrosoftSnsSerifFont,
                    Brushes.Black,
                    (PrintDocument1.DefaultPageSettings.PaperSize.Width -
                     TextRenderer.MeasureText(FensatixSettings.Default.CompanyAddress, boldMicrosoftSnsSerifFont).Width) /
                    2,
                    topBound);
                topBound += TextRenderer.MeasureText(FensatixSettings.Default.CompanyAddress, boldMicrosoftSnsSerifFont)
                    .Height;
            }

            if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.CompanyPhone))
            {
                e.Graphics?.DrawString(
                    FensatixSettings.Default.CompanyPhone,
                    boldMicrosoftSnsSerifFont,
                    Brushes.Black,
                    (PrintDocument1.DefaultPageSettings.PaperSize.Width - TextRenderer
                        .MeasureText(FensatixSettings.Default.CompanyPhone, boldMicrosoftSnsSerifFont).Width) / 2,
                    topBound);
                topBound += TextRenderer.MeasureText(FensatixSettings.Default.CompanyPhone, boldMicrosoftSnsSerifFont)
                    .Height;
            }

            //Type Name
            if (!string.IsNullOrWhiteSpace(Transaction.TypeName))
            {
                e.Graphics?.DrawString(
                    Transaction.TypeName,
                    boldMicrosoftSansSerifFont,
                    Brushes.Black,
                    (PrintDocument1.DefaultPageSettings.PaperSize.Width -
                     TextRenderer.MeasureText(Transaction.TypeName, boldMicrosoftSansSerifFont).Width) / 2,
                    topBound);
                topBound += TextRenderer.MeasureText(Transaction.TypeName, boldMicrosoftSansSerifFont).Height;
            }

            if (!string.IsNullOrWhiteSpace(Transaction.TransactionStatus))
            {
                e.Graphics?.DrawString(
                    Transaction.TransactionStatus,
                    boldRockwellExtraBoldFont,
                    Brushes.Black,
                    (PrintDocument1.DefaultPageSettings.PaperSize.Width -
                     TextRenderer.MeasureText(Transaction.TransactionStatus, boldRockwellExtraBoldFont).Width) / 2,
                    topBound);
                topBound += TextRenderer.MeasureText(Transaction.TransactionStatus, boldRockwellExtraBoldFont).Height;
            }

            // Fixed 10-unit gaps separate the header, the two detail lists and the explanation.
            topBound += 10;


            // Left Side
            foreach (var t in leftSideItems)
            {
                e.Graphics?.DrawString(t, boldArialFont, Brushes.Black, 20 + margins.Left, topBound);
                topBound += TextRenderer.MeasureText(t, boldArialFont).Height;
            }

            topBound += 10;


            // right Side
            for (var rightSideItemCount = 0; rightSideItemCount < rightSideItems.Length; rightSideItemCount++)
            {
                // Despite the left/right naming, both lists are drawn at the same x, 20 past the
                // left margin, so they stack vertically.
                e.Graphics?.DrawString(rightSideItems[rightSideItemCount], boldArialFont, Brushes.Black,
                    20 + margins.Left,
                    topBound);
                topBound += TextRenderer
                    .MeasureText(rightSideItems[rightSideItemCount], boldArialFont).Height;
            }

            topBound += 10;


            // middle
            e.Graphics?.DrawString(Transaction.Explanation, boldArialFont, Brushes.Black, margins.Left + 20,
                topBound);
            topBound += TextRenderer.MeasureText(Transaction.Explanation, boldArialFont).Height;
            topBound += 10;
        }
        else
        {
            // Any later page skips the header and starts its footer at the top margin.
            topBound = margins.Top;
        }

        // The counter is advanced before the footer is drawn, so it already holds the next page's
        // number for the following PrintPage call.
        mPageNumber += 1;

        // Footer
        if (!string.IsNullOrWhiteSpace(Transaction.TotalAmount.ToString()))
        {
            // The amount is hidden only when its text equals 0 formatted as "N2" in the current
            // culture, for example "0.00" under en-US. Any other text, including a bare "0", is
            // printed centred in the large font.
            if (Transaction.TotalAmount.ToString() != 0.ToString("N2"))
            {
                e.Graphics?.DrawString(Transaction.TotalAmount.ToString(), boldImpactFont, Brushes.Black,
                    (PrintDocument1.DefaultPageSettings.PaperSize.Width -
                     TextRenderer.MeasureText(Transaction.TotalAmount.ToString(), boldImpactFont).Width) /
                    2,
                    topBound);
                topBound += TextRenderer.MeasureText(Transaction.TotalAmount.ToString(), boldImpactFont)
                    .Height;
            }
        }

        // The footer text comes from settings and is skipped when blank.
        if (!string.IsNullOrWhiteSpace(FensatixSettings.Default.ReceiptFooter))
        {
            e.Graphics?.DrawString(
                FensatixSettings.Default.ReceiptFooter,
                boldArialFont,
                Brushes.Black,
                (PrintDocument1.DefaultPageSettings.PaperSize.Width -
                 TextRenderer.MeasureText(FensatixSettings.Default.ReceiptFooter, boldArialFont).Width) / 2,
                topBound);
            topBound +=
                TextRenderer.MeasureText(FensatixSettings.Default.ReceiptFooter, boldArialFont).Height;
        }

        var barcodeSettings1 = new BarcodeSettings();

        // The barcode payload is "FENSATIX-" + installation + "-" + type prefix + "-" + ID. For
        // example, installation 7, prefix RC and ID 42 give "FENSATIX-7-RC-42".
        barcodeSettings1.Data = "FENSATIX-" + FensatixSettings.Default.InstallationID + "-" +
                                Transaction.TypeInfo.Prefix + "-" + Transaction.ID;

        // Code 128 in Auto mode lets the library switch code sets within the payload, since the
        // payload mixes letters, digits and hyphens.
        barcodeSettings1.Type = BarCodeType.Code128;
        barcodeSettings1.Code128SetMode = Code128SetMode.Auto;
        var barCodeGenerator = new BarCodeGenerator(barcodeSettings1);
        // The barcode is scaled into a fixed 200×40 box. For example, a paper width of 300 gives x
        // = (300 − 200) / 2 = 50, centring the box just below the last line drawn.
        var i = (PrintDocument1.DefaultPageSettings.PaperSize.Width - 200) / 2;
        e.Graphics?.DrawImage(
            barCodeGenerator.GenerateImage(), i, topBound, 200, 40);
    }

    private void
        PrintDocument1_BeginPrint(object sender, PrintEventArgs e)
    {
        // Resetting here keeps page numbering from running on across repeated prints or previews
        // with the same PrintDocument.
        mPageNumber = 1;
    }

    public bool Print(short copss = 0)
    {
        // A positive copy count prints straight to the default printer without a dialog. Zero or
        // negative opens the print dialog, and nothing prints unless it returns OK. The result
        // tells whether anything was printed.
        if (copss > 0)
        {
            // Copies is stored on the document's PrinterSettings, so it stays set for later calls
            // on the same helper.
            PrintDocument1.PrinterSettings.Copies = copss;
            PrintDocument1.Print();
            return true;
        }

        // A new dialog is created on each call and kept in the public field. Because its Document
        // is PrintDocument1, the printer, copies and page range chosen in it are applied to that
        // document before printing. UseEXDialog requests the newer Windows-style dialog.
        PrintDialog1 = new PrintDialog();
        PrintDialog1.AllowSomePages = true;
        PrintDialog1.Document = PrintDocument1;
        PrintDialog1.UseEXDialog = true;
        if (PrintDialog1.ShowDialog() != DialogResult.OK) return false;
        PrintDocument1.Print();
        return true;
    }

    public void Preview()
    {
        //Display the Preview window
        PrintPreviewDialog1 = new PrintPreviewDialog();
        PrintPreviewDialog1.AutoScrollMargin = new Size(0, 0);
        PrintPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
        PrintPreviewDialog1.ClientSize = new Size(400, 300);
        // The preview renders pages by raising the same BeginPrint and PrintPage events as real
        // printing, so it shows exactly what Print would output.
        PrintPreviewDialog1.Document = PrintDocument1;
        PrintPreviewDialog1.Enabled = true;
        PrintPreviewDialog1.Name = "PrintPreviewDialog1";
        PrintPreviewDialog1.Visible = false;
        PrintPreviewDialog1.Visible = false;
        PrintPreviewDialog1.PrintPreviewControl.StartPage = 0;
        // StartPage 0 shows the first page, and Zoom 1 shows it at 100 percent. ShowDialog blocks
        // until the preview window is closed.
        PrintPreviewDialog1.PrintPreviewControl.Zoom = 1;
        PrintPreviewDialog1.ShowDialog();
    }
}
