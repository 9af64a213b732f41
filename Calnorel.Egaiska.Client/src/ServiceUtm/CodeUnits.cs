using System.Runtime.Serialization;

namespace Calnorel.Egaiska.Client.ServiceUtm
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CodeUnits", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum CodeUnits
    {
        [EnumMember]
        шт = 796,
        [EnumMember]
        кг = 166,
        [EnumMember]
        гр = 163,
        [EnumMember]
        т = 168,
        [EnumMember]
        л = 112,
        [EnumMember]
        дл = 118,
    }
}
