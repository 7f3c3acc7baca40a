/*
 * Base contract for business objects: an ID, a creation time, and the associated user's id and
 * name.
 */
using System;

namespace Fensatix.Core.DTO.Base
{
    public interface IBusinessObject
    {
        int ID { get; set; }
        DateTime Created { get; set; }
        int AssociatedUser { get; }
        string AssociatedUserName { get; }
    }

}
