using System.Runtime.Serialization;

namespace Calnorel.Egaiska.Client.ServiceUtm
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InventoryStatusVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum InventoryStatusVm
    {
        [EnumMember]
        Ready = 0,

        [EnumMember]
        WaitingForRests = 1,

        [EnumMember]
        ConfirmPreparedDocs = 2,

        [EnumMember]
        WaitingForChargeOnAndTransfer = 3,

        [EnumMember]
        WaitingForWriteOff = 4,

        [EnumMember]
        WaitingForFinalRests = 5
    }
}
