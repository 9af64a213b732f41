using System.Runtime.Serialization;

namespace Calnorel.Egaiska.Client.ServiceUtm
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InvoiceConfirmStatus", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum InvoiceConfirmStatus
    {
        [EnumMember]
        NotConfirmed = 0,

        [EnumMember]
        Confirmed = 1,

        [EnumMember]
        Cancelled = 2,

        [EnumMember]
        RepealRequested = 3,

        [EnumMember]
        MarkedAsNew = 4,

        [EnumMember]
        MarkedAsAccepted = 5,

        [EnumMember]
        MarkedAsRejected = 6
    }
}
