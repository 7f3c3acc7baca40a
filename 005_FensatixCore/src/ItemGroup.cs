using System.ComponentModel;
using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// A group that products and services are filed under; groups may nest under a parent group.
    /// Name and ParentGroup raise PropertyChanged for the windows bound to them.
    /// </summary>
    public class ItemGroup : NamedBusinessObject, INotifyPropertyChanged
    {
        private ItemGroup? parentGroup;

        public event PropertyChangedEventHandler? PropertyChanged;

        public override string Name
        {
            get => base.Name;
            set
            {
                if (base.Name == value)
                    return;
                base.Name = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        /// <summary>
        /// The parent's ID as given when the group was made; 0 for a top-level group. It can be
        /// known while ParentGroup itself is not loaded.
        /// </summary>
        public int ParentGroupID { get; }

        public ItemGroup? ParentGroup
        {
            get => parentGroup;
            set
            {
                if (Equals(parentGroup, value))
                    return;
                parentGroup = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ParentGroup)));
            }
        }

        public ItemGroup(string groupName, int createdBy, int parentGroupID = 0, ItemGroup? parentGroup = null)
        {
            Name = groupName;
            AssociatedUser = createdBy;
            ParentGroupID = parentGroup?.ID ?? parentGroupID;
            this.parentGroup = parentGroup;
        }
    }
}
