using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Calnorel.Egaiska.Client.Calnorel1C
{
    [GeneratedCode("System.Xml", "4.0.0.0")]
    [XmlType(Namespace = "http://localhost/EGAIS")]
    public class HelpRequest
    {
    }

    [GeneratedCode("System.Xml", "4.0.0.0")]
    [XmlType(Namespace = "http://localhost/EGAIS")]
    public class SupportSubscribe
    {
    }

    /// <summary>
    /// The answer of СashierAvailable: whether the subscription holds and, when known, its end.
    /// </summary>
    [GeneratedCode("System.Xml", "4.0.0.0")]
    [XmlType(Namespace = "http://localhost/EGAIS")]
    public class CashierAvailability
    {
        public bool IsAvailable { get; set; }
        public DateTime? ContractFin { get; set; }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "СashierAvailable", WrapperNamespace = "http://localhost/EGAIS", IsWrapped = true)]
    public class СashierAvailableRequest
    {
        [MessageBodyMember(Namespace = "http://localhost/EGAIS", Order = 0)] public string Inn;
        [MessageBodyMember(Namespace = "http://localhost/EGAIS", Order = 1)] public string Kpp;
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "СashierAvailableResponse", WrapperNamespace = "http://localhost/EGAIS", IsWrapped = true)]
    public class СashierAvailableResponse
    {
        [MessageBodyMember(Namespace = "http://localhost/EGAIS", Order = 0)] public CashierAvailability @return;
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "OfferAvailable", WrapperNamespace = "http://localhost/EGAIS", IsWrapped = true)]
    public class OfferAvailableRequest
    {
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "OfferAvailableResponse", WrapperNamespace = "http://localhost/EGAIS", IsWrapped = true)]
    public class OfferAvailableResponse
    {
        [MessageBodyMember(Namespace = "http://localhost/EGAIS", Order = 0)] public bool @return;
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "UserRegistered", WrapperNamespace = "http://localhost/EGAIS", IsWrapped = true)]
    public class UserRegisteredRequest
    {
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "UserRegisteredResponse", WrapperNamespace = "http://localhost/EGAIS", IsWrapped = true)]
    public class UserRegisteredResponse
    {
        [MessageBodyMember(Namespace = "http://localhost/EGAIS", Order = 0)] public bool @return;
    }

    /// <summary>
    /// Client of the 1C web service "EGAISka". The Async forms run the plain operation on the thread
    /// pool: Mono's WCF cannot call Task-returning operations.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class EGAISkaPortTypeClient : ClientBase<EGAISkaPortType>, EGAISkaPortType
    {
        public EGAISkaPortTypeClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public CashierAvailability СashierAvailable(string Inn, string Kpp) =>
            ((EGAISkaPortType)this).СashierAvailable(new СashierAvailableRequest { Inn = Inn, Kpp = Kpp }).@return;

        СashierAvailableResponse EGAISkaPortType.СashierAvailable(СashierAvailableRequest request) => Channel.СashierAvailable(request);
        Task<СashierAvailableResponse> EGAISkaPortType.СashierAvailableAsync(СashierAvailableRequest request) => Task.Run(() => Channel.СashierAvailable(request));
        OfferAvailableResponse EGAISkaPortType.OfferAvailable(OfferAvailableRequest request) => Channel.OfferAvailable(request);
        Task<OfferAvailableResponse> EGAISkaPortType.OfferAvailableAsync(OfferAvailableRequest request) => Task.Run(() => Channel.OfferAvailable(request));
        UserRegisteredResponse EGAISkaPortType.UserRegistered(UserRegisteredRequest request) => Channel.UserRegistered(request);
        Task<UserRegisteredResponse> EGAISkaPortType.UserRegisteredAsync(UserRegisteredRequest request) => Task.Run(() => Channel.UserRegistered(request));
        bool EGAISkaPortType.HelpRequest(HelpRequest RequestParam) => Channel.HelpRequest(RequestParam);
        Task<bool> EGAISkaPortType.HelpRequestAsync(HelpRequest RequestParam) => Task.Run(() => Channel.HelpRequest(RequestParam));
        bool EGAISkaPortType.SupportSubscribe(SupportSubscribe SubscribeParam) => Channel.SupportSubscribe(SubscribeParam);
        Task<bool> EGAISkaPortType.SupportSubscribeAsync(SupportSubscribe SubscribeParam) => Task.Run(() => Channel.SupportSubscribe(SubscribeParam));
    }
}
