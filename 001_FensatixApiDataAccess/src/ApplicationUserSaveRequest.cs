/*
 * Request body that pairs a user record with a passcode and an optional list of location IDs, for
 * saving.
 */
using System.Collections.Generic;
using Fensatix.DTO.Base;

namespace Fensatix.ApiDataAccess
{
    public class ApplicationUserSaveRequest
    {
        #region Public Api Methods

        public ApplicationUserDTO ApplicationUser { get; set; }
        public string Passcode { get; set; }
        public IEnumerable<int>? LocationIds { get; set; }

        #endregion
    }
}
