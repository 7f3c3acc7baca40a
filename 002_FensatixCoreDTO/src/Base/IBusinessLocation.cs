/*
 * Contract for a business site, such as a store or a place holding inventory, combining identity,
 * name, inactivation, contact details and its administrator.
 */
namespace Fensatix.Core.DTO.Base
{
    public interface IBusinessLocation : IBusinessObject, INamedBusinessObject, IInactivate
    {
        int LocationID { get; set; }
        bool IsStore { get; set; }
        bool ContainsInventory { get; set; }
        string Email { get; set; }
        string Country { get; set; }
        string City { get; set; }
        string Address { get; set; }
        string Phone { get; set; }
        int AdministratorId { get; set; }
        string AdministratorName { get; set; }
    }    
}
