/*
 * Carries a boolean acceptance flag and an error string as one result.
 */
namespace Calnorel.Egaiska.ServiceUtm.Services
{
    internal class ProcessTicketResult
    {
        public bool IsAccepted { get; set; }
        public string Error { get; set; }
    }
}
