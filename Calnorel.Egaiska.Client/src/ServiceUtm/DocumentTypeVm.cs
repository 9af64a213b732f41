using System.Runtime.Serialization;

namespace Calnorel.Egaiska.Client.ServiceUtm
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DocumentTypeVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum DocumentTypeVm
    {
        [EnumMember]
        TransferToShop = 0,

        [EnumMember]
        ActWriteOffShopV2 = 1,

        [EnumMember]
        ActWriteOffV2 = 2,

        [EnumMember]
        ActWriteOffV3 = 3,

        [EnumMember]
        TransferFromShop = 4
    }
}
