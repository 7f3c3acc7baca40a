using Fensatix.Core.DTO.Base;

namespace Fensatix.Core.DTO.Clinic
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A clinic with its session days and a daily cap on attendance.
    /// </summary>
    public interface IClinic: IBusinessObject
    {
        /// <summary>
        /// The names of days on which the clinic holds its sessions.
        /// </summary>
        List<DayOfWeek> ClinicDays { get; set; }

        /// <summary>
        /// The maximum number of patients who can attend to the facility. 
        /// Attendees &lt; Maximum value
        /// </summary>
        int MaximumNumberOfPatientsPerClinicDay { get; set; }
    }
}
