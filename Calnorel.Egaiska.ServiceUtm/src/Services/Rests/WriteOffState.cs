/*
 * Holds a write-off's status, success flag and error text, as returned by GetState.
 */
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests {
    public class WriteOffState {
        public WriteOffStatus Status { get; set; }

        public bool IsSuccess { get; set; }

        public string Error { get; set; }
    }
}
