/*
 * Represents a copayer account with contact details, balances and a list of copayment entries, and
 * finds which entry, if any, covers a given saleable item. Covers matches on runtime type and ID:
 * an inventory record is looked up by its ProductId among product entries, a product by its own
 * ID, and a service by its ID among service entries.
 */
using Fensatix.Core.DTO.Base;
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.Core.DTO.Transactions;
using Fensatix.DTO.InventoryManagement;

namespace Fensatix.DTO.Transactions;

public class CopayerDTO : NamedBusinessObject, IInactivate
{
    public List<CopaymentDto> ItemsCovered { get; set; } = []; 
    public decimal CurrentBalance  { get; set; }
    public string Email { get; set; }
    public string Contact { get; set; }
    public string Address { get; set; }
    public string Phone { get; set; }

    public decimal OpeningBalance  { get; set; }
    public CopayerDTO() { }

    public CopayerDTO(string fullName,decimal currentBalance, int createdBy)
    {
        Name = fullName;
        AssociatedUser = createdBy;
        CurrentBalance = currentBalance;
    }
    /// <summary>
    /// Returns an already completed task; if several entries share the same type and ID the first
    /// one wins, and an unmatched item or any other item type gives null.
    /// </summary>
    public Task<CopaymentDto> Covers(ISaleable item)
    {
        // Tested before ProductDTO so that an inventory record maps to the product it stocks; the
        // exact GetType comparison means entries holding a subclass of ProductDTO do not match.
        if (item is InventoryDTO inventory)
            return Task.FromResult(ItemsCovered.Where(x => x.Item.GetType() == typeof(ProductDTO) &&
                                                        x.Item.ID == inventory.ProductId).FirstOrDefault());


        if (item is ProductDTO product)
            return Task.FromResult(ItemsCovered.Where(x => x.Item.GetType() == typeof(ProductDTO) &&
                                                    x.Item.ID == product.ID).FirstOrDefault());

        if (item is ServiceDTO service)
            return Task.FromResult(ItemsCovered.Where(x => x.Item.GetType() == typeof(ServiceDTO) &&
                                                    x.Item.ID == service.ID).FirstOrDefault());
        return Task.FromResult<CopaymentDto>(null);
    }

    public CopayerDTO ShallowCopy()
    {
        return (CopayerDTO)MemberwiseClone();
    }
}
