using System;
using System.ServiceModel;

namespace Calnorel.Egaiska.ServiceUtm.CalnorelUserRegistration
{
    /// <summary>
    /// Contract of the maker's user and key registration server (SOAP, endpoint "EGAISkaSoap").
    /// </summary>
    [ServiceContract(Namespace = "http://calnorel.ru/EGAISka", ConfigurationName = "CalnorelUserRegistration.EGAISkaPortType")]
    public interface EGAISkaPortType
    {
        [OperationContract]
        short VerificationEmail(string email);

        [OperationContract]
        bool ConfirmationEmail(string email, string code);

        [OperationContract]
        string UserRegistration(string email, string userName, string phone);

        [OperationContract]
        string NewsList(int start, int count);

        [OperationContract]
        short DeleteEmail(string email);

        [OperationContract]
        void KeyRegistration(string email, string companyName, string inn, string fsrarId, string address,
            string name, string position, DateTime gostValidTo);
    }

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

        public void KeyRegistration(string email, string companyName, string inn, string fsrarId, string address,
            string name, string position, DateTime gostValidTo)
            => Channel.KeyRegistration(email, companyName, inn, fsrarId, address, name, position, gostValidTo);
    }
}
