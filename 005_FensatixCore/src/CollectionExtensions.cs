namespace Fensatix.Core
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Puts newItem in the place of the first item equal to oldItem, so a bound list keeps its
        /// order. Nothing changes when oldItem is not in the list.
        /// </summary>
        public static void Replace<T>(this IList<T> list, T oldItem, T newItem)
        {
            var index = list.IndexOf(oldItem);
            if (index >= 0)
            {
                list[index] = newItem;
            }
        }
    }
}
