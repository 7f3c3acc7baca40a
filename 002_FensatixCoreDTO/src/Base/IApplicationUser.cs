using System.Collections.Generic;

namespace Fensatix.Core.DTO.Base
{
    /// <summary>
    /// A person who signs in to the application and works at one or more business locations.
    /// </summary>
    public interface IApplicationUser : IBusinessObject
    {
        /// <summary>
        /// The IDs of the business locations this user may work at.
        /// </summary>
        List<int> LocationIDs { get; }
    }
}
