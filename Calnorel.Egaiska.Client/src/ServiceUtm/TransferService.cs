using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Calnorel.Egaiska.Client.ServiceUtm
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TranType", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum TranType : int
    {
        [EnumMember]
        Plain = 410,

        [EnumMember]
        Ship = 411,

        [EnumMember]
        Train = 412,

        [EnumMember]
        Car = 413,

        [EnumMember]
        Other = 419,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TypeBonusCard", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum TypeBonusCard : int
    {
        [EnumMember]
        Discount = 0,

        [EnumMember]
        Accumulative = 1,

        [EnumMember]
        OwnBonus = 2,

        [EnumMember]
        Nope = 3,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TypeProduct", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.Services")]
    public enum TypeProduct : int
    {
        [EnumMember]
        Alc = 0,

        [EnumMember]
        Prod = 1,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TypeReceipt", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum TypeReceipt : int
    {
        [EnumMember]
        Sale = 0,

        [EnumMember]
        Refund = 1,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "UnitOfMeasure", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum UnitOfMeasure : int
    {
        [EnumMember]
        шт = 0,

        [EnumMember]
        кг = 1,

        [EnumMember]
        гр = 2,

        [EnumMember]
        т = 3,

        [EnumMember]
        л = 4,

        [EnumMember]
        дл = 5,
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "WriteOffStatusVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public enum WriteOffStatusVm : int
    {
        [EnumMember]
        Ready = 0,

        [EnumMember]
        WaitingForRests = 1,

        [EnumMember]
        RestsReady = 2,

        [EnumMember]
        WaitingForTransfer = 3,

        [EnumMember]
        WaitingForWriteOff = 4,
    }
}
