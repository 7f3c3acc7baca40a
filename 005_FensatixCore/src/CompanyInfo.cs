namespace Fensatix.Core
{
    /// <summary>
    /// The business's own details as printed on receipts and invoices.
    /// </summary>
    public class CompanyInfo
    {
        public string CompanyAffiliation { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyPhone { get; set; }
        public string ReceiptFooter { get; set; }

        /// <summary>
        /// The logo as the server stores it.
        /// </summary>
        public string CompanyLogo { get; set; }

        public CompanyInfo(string companyAffiliation, string companyName, string companyAddress, string companyPhone, string receiptFooter, string companyLogo)
        {
            CompanyAffiliation = companyAffiliation;
            CompanyName = companyName;
            CompanyAddress = companyAddress;
            CompanyPhone = companyPhone;
            ReceiptFooter = receiptFooter;
            CompanyLogo = companyLogo;
        }
    }
}
