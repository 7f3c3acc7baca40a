using Fensatix.Core.DTO.Base;

namespace Fensatix.Core
{
    /// <summary>
    /// A party known only by its name, such as the free-text source of a store receipt.
    /// </summary>
    internal sealed class NamedParty : INamedBusinessObject
    {
        public NamedParty(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
