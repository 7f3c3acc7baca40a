namespace Fensatix.Core.DTO.Base
{
    /// <summary>
    /// This models an object with an identifiable name.
    /// </summary>
    public interface INamedBusinessObject
    {
        /// <summary>
        /// The name of the represented object
        /// </summary>
        public string Name { get; }
    }

}
