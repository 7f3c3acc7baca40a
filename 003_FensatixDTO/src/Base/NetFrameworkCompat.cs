namespace Fensatix.DTO
{
    /// <summary>
    /// Members of newer .NET that this library calls and .NET Framework 4.8 lacks.
    /// </summary>
    internal static class NetFrameworkCompat
    {
        extension(string text)
        {
            public bool Contains(char value, StringComparison comparisonType) =>
                text.IndexOf(value.ToString(), comparisonType) >= 0;
        }
    }
}
