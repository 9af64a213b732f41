using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// State of catering write-off
    /// </summary>
    public class CateringWriteOffStateVm
    {
        /// <summary>
        /// Current status
        /// </summary>
        public WriteOffStatusVm Status { get; set; }

        /// <summary>
        /// If catering write-off finished than success or not
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// If catering write-off finished than date and time
        /// </summary>
        public DateTime? FinishedOn { get; set; }

        /// <summary>
        /// If catering write-off finished with error than error description
        /// </summary>
        public string Error { get; set; }
    }
}
