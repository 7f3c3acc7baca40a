/*
 * Holds one business location's contact details, its administrator and its store and inventory
 * flags, and gives the location identity-based equality. Equality and hashing use only the
 * inherited ID, so LocationID plays no part: two objects with the same ID are equal even when
 * every other field differs. Copy returns a shallow member-by-member duplicate that still compares
 * equal to its source.
 */
using System;

namespace Fensatix.Core.DTO.Base
{
    public class BusinessLocation : NamedBusinessObject, IBusinessLocation, IEquatable<BusinessLocation>
    {
        public int LocationID { get; set; }
        public bool IsStore { get; set; }
        public bool ContainsInventory { get; set; }
        public string Email { get; set; }
        public string Country { get; set; }
        public string City { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }

        public int AdministratorId { get; set; }


        public string AdministratorName { get; set; } = "";

        public BusinessLocation()
        {
        }

        public BusinessLocation(string locationName, int administratorId, string administratorName, int _createdBy, int locationID)
        {
            // Contact fields start as empty strings rather than null, Created takes the local
            // clock time, and the creator's id goes into AssociatedUser.
            Name = locationName;
            AdministratorId = administratorId;
            AdministratorName = administratorName;
            Email = "";
            Phone = "";
            Address = "";
            City = "";
            Country = "";
            Created = DateTime.Now;
            AssociatedUser = _createdBy;
            LocationID = locationID;
        }

        public bool Equals(BusinessLocation? other)
        {
            if (other is not null)
                return ID.Equals(other.ID);
            return false;
        }

        public override bool Equals(object? obj)
        {
            if (obj is BusinessLocation other)
                return Equals(other);
            return false;
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }

        public static bool operator ==(BusinessLocation left, BusinessLocation right)
        {
            // The static object.Equals call returns true for two nulls and false when only one is
            // null, and otherwise goes through Equals(object) to the ID comparison.
            return Equals(left,right);
        }

        public static bool operator !=(BusinessLocation left, BusinessLocation right)
        {
            return !Equals(left,right);
        }

        public BusinessLocation Copy()
        {
            return (BusinessLocation)MemberwiseClone();
        }
    }
}
