/*
 * Stores a business location's contact details and flags, and keeps the assigned administrator
 * object in step with the plain ID and name fields, so readers of the interface get the same
 * administrator.
 */
using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// A place of business run by an administrator. Setting the Administrator also sets
    /// AdministratorId and AdministratorName, which IBusinessLocation carries.
    /// </summary>
    public class BusinessLocation : NamedBusinessObject, IBusinessLocation
    {
        /// <summary>
        /// The constructor fills this through the Administrator setter.
        /// </summary>
        private ApplicationUser administrator = null!;

        public ApplicationUser Administrator
        {
            get => administrator;
            set
            {
                administrator = value;
                // A null administrator resets the ID to 0 and the name to empty.
                AdministratorId = value?.ID ?? 0;
                AdministratorName = value?.Name ?? "";
            }
        }

        public int AdministratorId { get; set; }
        public string AdministratorName { get; set; } = "";
        public bool Active { get; set; }
        public bool Saved { get; set; }
        public int LocationID { get; set; }
        public bool IsStore { get; set; }
        public bool ContainsInventory { get; set; }
        public string Email { get; set; } = "";
        public string Country { get; set; } = "";
        public string City { get; set; } = "";
        public string Address { get; set; } = "";
        public string Phone { get; set; } = "";

        public BusinessLocation(string locationName, ApplicationUser administrator, int createdBy, int locationID)
        {
            Name = locationName;
            // Goes through the property rather than the field, so the ID and name mirrors are
            // filled from the start.
            Administrator = administrator;
            AssociatedUser = createdBy;
            LocationID = locationID;
        }
    }
}
