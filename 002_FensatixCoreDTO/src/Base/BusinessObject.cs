/*
 * Base for business records that carry an integer ID, a creation time and an associated user, with
 * equality and hashing decided by ID within a single runtime type.
 */
using System;

namespace Fensatix.Core.DTO.Base
{
    public abstract class BusinessObject : IBusinessObject, IEquatable<BusinessObject>
    {
        public int ID { get; set; }
        public DateTime Created { get; set; } = DateTime.Now;
        public int AssociatedUser { get; set; }

        public string AssociatedUserName { get; set; } = "";

        public override bool Equals(object? obj)
        {
            if (obj is BusinessObject other)
                return Equals(other);
            return false;
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public override string ToString()
        {
            return $"{GetType()}: {ID}";
        }

        public bool Equals(BusinessObject? other)
        {
            if (other is not null) 
            {
                // The runtime types must match exactly, so a BusinessLocation with ID 5 and an
                // instance of another subtype with ID 5 compare false.
                if (other.GetType() == GetType())
                    return ID.Equals(other.ID);
            }
            return false;
        }

        public static bool operator ==(BusinessObject left, BusinessObject right)
        {
            // Casting to object makes this a reference comparison instead of a recursive call into
            // this operator, and it also covers both sides being null.
            if ((object)left == (object)right)
                return true;
            if (left is null || right is null)
                return false;
            return left.Equals(right);
        }

        public static bool operator !=(BusinessObject left, BusinessObject right)
        {
            return !(left == right);
        }

    }
}
