/*
 * Detached item groups that form a tree through a parent link and compare by ID alone. The
 * constructor stores both a parent ID and an optional parent object, and nothing keeps the two in
 * step. Equality, the operators and the hash code all use only ID, so a group can serve as a
 * dictionary key. DeepCopy clones one level up the tree.
 */
using Fensatix.Core.DTO.InventoryManagement;
using Fensatix.Core.DTO.Base;

namespace Fensatix.DTO.InventoryManagement
{
    public class ItemGroupDTO : NamedBusinessObject, ISaleableGroup
    {
        private ItemGroupDTO? parentGroup;
        public ItemGroupDTO? ParentGroup { get => parentGroup; set => parentGroup = value; }
        private int parentGroupID;

        public ItemGroupDTO()
        {
        }
        public ItemGroupDTO(string groupName, int createdBy, int _parentGroupID = 0, ItemGroupDTO? _parentGroup = null)
        {
            Name = groupName;
            AssociatedUser = createdBy;
            
            parentGroupID = _parentGroupID;
            parentGroup = _parentGroup;
        }
        /// <summary>
        /// Two groups with the same ID are equal even when their names or parents differ.
        /// </summary>
        public bool Equals(ItemGroupDTO? other)
        {
            if (other is null)
            {
                return false;
            }
            return ID == other.ID;
        }
        public override bool Equals(object? obj)
        {
            var objAsGroupDTO = obj as ItemGroupDTO;
            return objAsGroupDTO != null && ID == objAsGroupDTO.ID;
        }
        /// <summary>
        /// The static object.Equals treats two nulls as equal and one null as unequal, then calls
        /// the override below.
        /// </summary>
        public static bool operator ==(ItemGroupDTO? left, ItemGroupDTO? right)
        {
            return Equals(left, right);
        }
        public static bool operator !=(ItemGroupDTO? left, ItemGroupDTO? right)
        {
            return !Equals(left, right);
        }
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        public ItemGroupDTO ShallowCopy()
        {
            return (ItemGroupDTO)this.MemberwiseClone();
        }
        /// <summary>
        /// Only the immediate parent is copied, and shallowly, so the parent's own ParentGroup is
        /// still shared with the original tree.
        /// </summary>
        public ItemGroupDTO DeepCopy()
        {
            var copy = (ItemGroupDTO)this.MemberwiseClone();
            copy.ParentGroup = this.ParentGroup?.ShallowCopy();
            return copy;
        }
    }
}
