using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// State of inventory process
    /// </summary>
    public class InventoryStateVm
    {
        /// <summary>
        /// Current status
        /// </summary>
        public InventoryStatusVm Status { get; set; }

        /// <summary>
        /// If inventory process finished than success or not
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// If inventory process finished than date and time
        /// </summary>
        public DateTime? FinishedOn { get; set; }

        /// <summary>
        /// If inventory process finished with error than error description
        /// </summary>
        public string Error { get; set; }
    }
}
