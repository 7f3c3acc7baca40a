using System.ComponentModel;

namespace Fensatix.Core
{
    /// <summary>
    /// A list whose rows a grid describes by its element type. Under Mono a grid otherwise
    /// takes the columns from the first row's own type, whose overridden members do not fit a row
    /// of a sibling type (a receipt below a sale), and painting the grid fails.
    /// </summary>
    public class TypedBindingList<T> : BindingList<T>, ITypedList
    {
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[]? listAccessors) =>
            TypeDescriptor.GetProperties(typeof(T));

        public string GetListName(PropertyDescriptor[]? listAccessors) => typeof(T).Name;
    }
}
