using System.Runtime.Serialization;

namespace Calnorel.Egaiska.Client.ServiceUtm
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocumentStatusVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum DocumentStatusVm
    {
        [EnumMember]
        New = 0,

        [EnumMember]
        Accepted = 1,

        [EnumMember]
        Rejected = 2,

        [EnumMember]
        Error = 3,

        [EnumMember]
        Diff = 4,

        [EnumMember]
        DiffAccepted = 5,

        [EnumMember]
        DiffRejected = 6,

        [EnumMember]
        MarkedAsNew = 7,

        [EnumMember]
        MarkedAsAccepted = 8,

        [EnumMember]
        MarkedAsRejected = 9
    }
}
