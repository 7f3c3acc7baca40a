namespace Fensatix.DTO.Base;

/// <summary>
/// The business's own details, printed on receipts and reports.
/// </summary>
public class CompanyInfoDTO
{
    public string CompanyAffiliation { get; set; } = string.Empty;
    public string CompanyName { get; set; } = string.Empty;
    public string CompanyAddress { get; set; } = string.Empty;
    public string CompanyPhone { get; set; } = string.Empty;
    public string ReceiptFooter { get; set; } = string.Empty;
    public string CompanyLogo { get; set; } = string.Empty;
}
