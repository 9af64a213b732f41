/*
 * Declares a WCF SOAP contract for a user, e-mail and key registration service, together with a
 * client that forwards each call unchanged to its channel. Messages are serialized with
 * XmlSerializer. ReplyAction "*" makes each operation accept a reply whatever its action header.
 * The client is built from an endpoint configuration name, so the address and binding come from
 * the application configuration, where the contract is referred to by its ConfigurationName.
 */
using System;
using System.ServiceModel;

namespace Calnorel.Egaiska.ServiceUtm.CalnorelUserRegistration
{
    /// <summary>
    /// Contract of the maker's user and key registration server (SOAP web service "EGAISka", endpoint
    /// "EGAISkaSoap"), in the form of the client's contract of the same server (Calnorel1C).
    /// </summary>
    [ServiceContract(Namespace = "http://localhost/EGAIS", ConfigurationName = "CalnorelUserRegistration.EGAISkaPortType")]
    [XmlSerializerFormat]
    public interface EGAISkaPortType
    {
        /// <summary>
        /// Each Action string must match the server's SOAP action exactly; if one differs, the
        /// server cannot route that operation.
        /// </summary>
        [OperationContract(Action = "http://localhost/EGAIS#EGAISka:VerificationEmail", ReplyAction = "*")]
        short VerificationEmail(string email);

        [OperationContract(Action = "http://localhost/EGAIS#EGAISka:ConfirmationEmail", ReplyAction = "*")]
        bool ConfirmationEmail(string email, string code);

        [OperationContract(Action = "http://localhost/EGAIS#EGAISka:UserRegistration", ReplyAction = "*")]
        string UserRegistration(string email, string userName, string phone);

        [OperationContract(Action = "http://localhost/EGAIS#EGAISka:NewsList", ReplyAction = "*")]
        string NewsList(int start, int count);

        [OperationContract(Action = "http://localhost/EGAIS#EGAISka:DeleteEmail", ReplyAction = "*")]
        short DeleteEmail(string email);

        [OperationContract(Action = "http://localhost/EGAIS#EGAISka:KeyRegistration", ReplyAction = "*")]
        void KeyRegistration(string email, string companyName, string inn, string fsrarId, string address,
            string name, string position, DateTime gostValidTo);
    }

    /// <summary>
    /// Every method passes straight through to Channel with no retry or handling, so faults and
    /// communication exceptions reach the caller.
    /// </summary>
    public class EGAISkaPortTypeClient : ClientBase<EGAISkaPortType>, EGAISkaPortType
    {
        public EGAISkaPortTypeClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public short VerificationEmail(string email) => Channel.VerificationEmail(email);

        public bool ConfirmationEmail(string email, string code) => Channel.ConfirmationEmail(email, code);

        public string UserRegistration(string email, string userName, string phone) => Channel.UserRegistration(email, userName, phone);

        public string NewsList(int start, int count) => Channel.NewsList(start, count);

        public short DeleteEmail(string email) => Channel.DeleteEmail(email);

        /// <summary>
        /// gostValidTo travels as an XML dateTime through the XmlSerializer format.
        /// </summary>
        public void KeyRegistration(string email, string companyName, string inn, string fsrarId, string address,
            string name, string position, DateTime gostValidTo)
            => Channel.KeyRegistration(email, companyName, inn, fsrarId, address, name, position, gostValidTo);
    }
}
