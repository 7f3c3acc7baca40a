using Fensatix.Core.DTO.Pharmacy;
using Fensatix.DTO.InventoryManagement;

namespace Fensatix.DTO.Pharmacy;

/// <summary>
/// A drug product: a product made of one or more active ingredients. Ingredients are sent to the
/// server as IDs and come back in full.
/// </summary>
public class DrugProductDTO : ProductDTO, IDrugProduct
{
    public List<int> ActiveIngredientIds { get; set; } = [];
    public List<DrugDto> ActiveIngredients { get; set; } = [];
    public List<string> Classes { get; set; } = [];
    public bool IsBranded { get; set; }
    public string Manufacturer { get; set; } = string.Empty;
    public string MAHolder { get; set; } = string.Empty;
    public string CountryManufactured { get; set; } = string.Empty;
    public string DosageForm { get; set; } = string.Empty;
}
