/*
 * Detached shelf locations that nest through a parent ID and an optional parent object, both set
 * independently by the constructor. Equality, the operators and hashing depend on ID alone. Both
 * copy methods perform the same memberwise clone.
 */
using System;
using Fensatix.Core.DTO.Base;

namespace Fensatix.DTO.InventoryManagement
{
    public class ShelfLocationDTO : NamedBusinessObject, IEquatable<ShelfLocationDTO>
    {
        public int ParentShelfId { get; set; }
        public ShelfLocationDTO? ParentShelf { get; set; }

        public ShelfLocationDTO()
        {
        }
        public ShelfLocationDTO (string shelfName, int user, int _parentShelfID = 0, ShelfLocationDTO? _parentShelf = null)
        {
            Name = shelfName;
            AssociatedUser = user;
            // The ID and the object are not checked against each other, so they can point at
            // different shelves.
            ParentShelfId = _parentShelfID;
            ParentShelf = _parentShelf;
        }
        public bool Equals(ShelfLocationDTO? other)
        {
            if (other is null)
            {
                return false;
            }
            return ID == other.ID;
        }
        public override bool Equals(object? obj)
        {
            var objAsShelfDTO = obj as ShelfLocationDTO;
            return objAsShelfDTO != null && ID == objAsShelfDTO.ID;
        }
        /// <summary>
        /// The static object.Equals handles nulls before calling the override above.
        /// </summary>
        public static bool operator ==(ShelfLocationDTO? left, ShelfLocationDTO? right)
        {
            return Equals(left, right);
        }
        public static bool operator !=(ShelfLocationDTO? left, ShelfLocationDTO? right)
        {
            return !Equals(left, right);
        }
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        public ShelfLocationDTO ShallowCopy()
        {
            return (ShelfLocationDTO)this.MemberwiseClone();
        }
        /// <summary>
        /// The copy shares the same ParentShelf object as the original, exactly as ShallowCopy
        /// does.
        /// </summary>
        public ShelfLocationDTO DeepCopy()
        {
            return (ShelfLocationDTO)this.MemberwiseClone();
        }
    }
}
