namespace Fensatix.Core.DTO.Imaging;

/// <summary>
/// A file attached to an imaging request, such as a scan or a referral letter.
/// </summary>
public class ImagingAttachment
{
}
