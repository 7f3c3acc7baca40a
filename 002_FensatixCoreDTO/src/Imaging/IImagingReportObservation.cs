using Fensatix.Core.DTO.InventoryManagement;

namespace Fensatix.Core.DTO.Imaging;

/// <summary>
/// A named measurement in an imaging report template, with the token the user fills in.
/// </summary>
public interface IImagingReportObservation
{
    /// <summary>
    /// Name of the test parameter. This might be diameter of the heart or radius of the lung
    /// </summary>
    string ParameterName { get; set; }

    /// <summary>
    /// The imaging token associated with the value. This is what the user would click or tab through
    /// to supply the value field. This is very crucial.
    /// </summary>
    string Token { get; set; }
}
