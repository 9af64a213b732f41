namespace Calnorel.Egaiska.Client.Calnorel1C {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://localhost/EGAIS", ConfigurationName="Calnorel1C.EGAISkaPortType")]
    public interface EGAISkaPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:OfferAvailable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        Calnorel.Egaiska.Client.Calnorel1C.OfferAvailableResponse OfferAvailable(Calnorel.Egaiska.Client.Calnorel1C.OfferAvailableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:OfferAvailable", ReplyAction="*")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.Calnorel1C.OfferAvailableResponse> OfferAvailableAsync(Calnorel.Egaiska.Client.Calnorel1C.OfferAvailableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:HelpRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool HelpRequest(Calnorel.Egaiska.Client.Calnorel1C.HelpRequest RequestParam);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:HelpRequest", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<bool> HelpRequestAsync(Calnorel.Egaiska.Client.Calnorel1C.HelpRequest RequestParam);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:SupportSubscribe", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool SupportSubscribe(Calnorel.Egaiska.Client.Calnorel1C.SupportSubscribe SubscribeParam);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:SupportSubscribe", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        System.Threading.Tasks.Task<bool> SupportSubscribeAsync(Calnorel.Egaiska.Client.Calnorel1C.SupportSubscribe SubscribeParam);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:СashierAvailable", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        Calnorel.Egaiska.Client.Calnorel1C.СashierAvailableResponse СashierAvailable(Calnorel.Egaiska.Client.Calnorel1C.СashierAvailableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:СashierAvailable", ReplyAction="*")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.Calnorel1C.СashierAvailableResponse> СashierAvailableAsync(Calnorel.Egaiska.Client.Calnorel1C.СashierAvailableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:UserRegistered", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        Calnorel.Egaiska.Client.Calnorel1C.UserRegisteredResponse UserRegistered(Calnorel.Egaiska.Client.Calnorel1C.UserRegisteredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://localhost/EGAIS#EGAISka:UserRegistered", ReplyAction="*")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.Calnorel1C.UserRegisteredResponse> UserRegisteredAsync(Calnorel.Egaiska.Client.Calnorel1C.UserRegisteredRequest request);
    }
}
