/*
 * Pairs a user record with the IDs of the locations linked to that user.
 */
using System.Collections.Generic;
using Fensatix.DTO.Base;

namespace Fensatix.ApiDataAccess
{
    public class ApplicationUserWithLocations
    {
        #region Public Api Methods

        public ApplicationUserDTO ApplicationUser { get; set; }
        public IEnumerable<int> LocationIds { get; set; }

        #endregion
    }
}
