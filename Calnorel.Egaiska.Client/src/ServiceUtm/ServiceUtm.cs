using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

// ReSharper disable InconsistentNaming

namespace Calnorel.Egaiska.Client.ServiceUtm
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "UtmRegInfoVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public class UtmRegInfoVm : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized] private ExtensionDataObject extensionDataField;

        [OptionalField] private string CompanyAddressField;

        [OptionalField] private string CompanyNameField;

        [OptionalField] private string FsrarIdField;

        [OptionalField] private string GostValidToField;

        [OptionalField] private string InnField;

        [OptionalField] private string KppField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public string CompanyAddress
        {
            get => this.CompanyAddressField;
            set
            {
                if (!ReferenceEquals(this.CompanyAddressField, value))
                {
                    this.CompanyAddressField = value;
                    this.RaisePropertyChanged("CompanyAddress");
                }
            }
        }

        [DataMember]
        public string CompanyName
        {
            get => this.CompanyNameField;
            set
            {
                if (!ReferenceEquals(this.CompanyNameField, value))
                {
                    this.CompanyNameField = value;
                    this.RaisePropertyChanged("CompanyName");
                }
            }
        }

        [DataMember]
        public string FsrarId
        {
            get => this.FsrarIdField;
            set
            {
                if (!ReferenceEquals(this.FsrarIdField, value))
                {
                    this.FsrarIdField = value;
                    this.RaisePropertyChanged("FsrarId");
                }
            }
        }

        [DataMember]
        public string GostValidTo
        {
            get => this.GostValidToField;
            set
            {
                if (!ReferenceEquals(this.GostValidToField, value))
                {
                    this.GostValidToField = value;
                    this.RaisePropertyChanged("GostValidTo");
                }
            }
        }

        [DataMember]
        public string Inn
        {
            get => this.InnField;
            set
            {
                if (!ReferenceEquals(this.InnField, value))
                {
                    this.InnField = value;
                    this.RaisePropertyChanged("Inn");
                }
            }
        }

        [DataMember]
        public string Kpp
        {
            get => this.KppField;
            set
            {
                if (!ReferenceEquals(this.KppField, value))
                {
                    this.KppField = value;
                    this.RaisePropertyChanged("Kpp");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;

            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }


    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "WayBillActVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public class WayBillActVm : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized] private ExtensionDataObject extensionDataField;

        [OptionalField] private DateTime ActDateField;

        [OptionalField] private string NoteField;

        [OptionalField] private WayBillActPositionVm[] PositionsField;

        [OptionalField] private int WayBillIdField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public DateTime ActDate
        {
            get => this.ActDateField;
            set
            {
                if (!DateTime.Equals(this.ActDateField, value))
                {
                    this.ActDateField = value;
                    this.RaisePropertyChanged("ActDate");
                }
            }
        }

        [DataMember]
        public string Note
        {
            get => this.NoteField;
            set
            {
                if (!ReferenceEquals(this.NoteField, value))
                {
                    this.NoteField = value;
                    this.RaisePropertyChanged("Note");
                }
            }
        }

        [DataMember]
        public WayBillActPositionVm[] Positions
        {
            get => this.PositionsField;
            set
            {
                if (!Equals(this.PositionsField, value))
                {
                    this.PositionsField = value;
                    this.RaisePropertyChanged("Positions");
                }
            }
        }

        [DataMember]
        public int WayBillId
        {
            get => this.WayBillIdField;
            set
            {
                if (!int.Equals(this.WayBillIdField, value))
                {
                    this.WayBillIdField = value;
                    this.RaisePropertyChanged("WayBillId");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;

            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }


    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "WayBillActPositionVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public class WayBillActPositionVm : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized] private ExtensionDataObject extensionDataField;

        [OptionalField] private string CapacityField;

        [OptionalField] private string IdentityField;

        [OptionalField] private string InformBRegIdField;

        [OptionalField] private string[] MarksField;

        [OptionalField] private string MarksCountField;

        [OptionalField] private string NameField;

        [OptionalField] private decimal OriginalQuantityField;

        [OptionalField] private decimal RealQuantityField;

        [OptionalField] private string ScanedMarksCountField;

        [OptionalField] private decimal WayBillQuantityField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public string Capacity
        {
            get => this.CapacityField;
            set
            {
                if (!ReferenceEquals(this.CapacityField, value))
                {
                    this.CapacityField = value;
                    this.RaisePropertyChanged("Capacity");
                }
            }
        }

        [DataMember]
        public string Identity
        {
            get => this.IdentityField;
            set
            {
                if (!ReferenceEquals(this.IdentityField, value))
                {
                    this.IdentityField = value;
                    this.RaisePropertyChanged("Identity");
                }
            }
        }

        [DataMember]
        public string InformBRegId
        {
            get => this.InformBRegIdField;
            set
            {
                if (!ReferenceEquals(this.InformBRegIdField, value))
                {
                    this.InformBRegIdField = value;
                    this.RaisePropertyChanged("InformBRegId");
                }
            }
        }

        [DataMember]
        public string[] Marks
        {
            get => this.MarksField;
            set
            {
                if (!Equals(this.MarksField, value))
                {
                    this.MarksField = value;
                    this.RaisePropertyChanged("Marks");
                }
            }
        }

        [DataMember]
        public string MarksCount
        {
            get => this.MarksCountField;
            set
            {
                if (!ReferenceEquals(this.MarksCountField, value))
                {
                    this.MarksCountField = value;
                    this.RaisePropertyChanged("MarksCount");
                }
            }
        }

        [DataMember]
        public string Name
        {
            get => this.NameField;
            set
            {
                if (!ReferenceEquals(this.NameField, value))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        [DataMember]
        public decimal OriginalQuantity
        {
            get => this.OriginalQuantityField;
            set
            {
                if (!decimal.Equals(this.OriginalQuantityField, value))
                {
                    this.OriginalQuantityField = value;
                    this.RaisePropertyChanged("OriginalQuantity");
                }
            }
        }

        [DataMember]
        public decimal RealQuantity
        {
            get => this.RealQuantityField;
            set
            {
                if (!decimal.Equals(this.RealQuantityField, value))
                {
                    this.RealQuantityField = value;
                    this.RaisePropertyChanged("RealQuantity");
                }
            }
        }

        [DataMember]
        public string ScanedMarksCount
        {
            get => this.ScanedMarksCountField;
            set
            {
                if (!ReferenceEquals(this.ScanedMarksCountField, value))
                {
                    this.ScanedMarksCountField = value;
                    this.RaisePropertyChanged("ScanedMarksCount");
                }
            }
        }

        [DataMember]
        public decimal WayBillQuantity
        {
            get => this.WayBillQuantityField;
            set
            {
                if (!decimal.Equals(this.WayBillQuantityField, value))
                {
                    this.WayBillQuantityField = value;
                    this.RaisePropertyChanged("WayBillQuantity");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;

            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }


    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "OutInvoiceVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public class OutInvoiceVm : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized] private ExtensionDataObject extensionDataField;

        [OptionalField] private DateTime ActCreatedOnField;

        [OptionalField] private string ActNoteField;

        [OptionalField] private string ActNumberField;

        [OptionalField] private string BaseField;

        [OptionalField] private string CarField;

        [OptionalField] private InvoiceConfirmStatus ConfirmStatusField;

        [OptionalField] private string ConsigneeField;

        [OptionalField] private string ConsigneeAddressField;

        [OptionalField] private string ContractorField;

        [OptionalField] private string ContractorAddressField;

        [OptionalField] private DateTime CreatedOnField;

        [OptionalField] private string DriverField;

        [OptionalField] private string ErrorField;

        [OptionalField] private string ForwarderField;

        [OptionalField] private int IdField;

        [OptionalField] private bool IsDiffActField;

        [OptionalField] private string LoadingPointField;

        [OptionalField] private string NoteField;

        [OptionalField] private string NumberField;

        [OptionalField] private string OwnerFsrarIdField;

        [OptionalField] private PositionVm[] PositionsField;

        [OptionalField] private DateTime ShippedOnField;

        [OptionalField] private string ShipperFsrarIdField;

        [OptionalField] private DocumentStatusVm StatusField;

        [OptionalField] private string TranCompanyField;

        [OptionalField] private string TranCustomerField;

        [OptionalField] private string TranRedirectField;

        [OptionalField] private string TranRegNumberField;

        [OptionalField] private string TranTrailerField;

        [OptionalField] private TranType TranTypeField;

        [OptionalField] private string UnloadingPointField;

        [OptionalField] private string WbRegIdField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public DateTime ActCreatedOn
        {
            get => this.ActCreatedOnField;
            set
            {
                if (!DateTime.Equals(this.ActCreatedOnField, value))
                {
                    this.ActCreatedOnField = value;
                    this.RaisePropertyChanged("ActCreatedOn");
                }
            }
        }

        [DataMember]
        public string ActNote
        {
            get => this.ActNoteField;
            set
            {
                if (!ReferenceEquals(this.ActNoteField, value))
                {
                    this.ActNoteField = value;
                    this.RaisePropertyChanged("ActNote");
                }
            }
        }

        [DataMember]
        public string ActNumber
        {
            get => this.ActNumberField;
            set
            {
                if (!ReferenceEquals(this.ActNumberField, value))
                {
                    this.ActNumberField = value;
                    this.RaisePropertyChanged("ActNumber");
                }
            }
        }

        [DataMember]
        public string Base
        {
            get => this.BaseField;
            set
            {
                if (!ReferenceEquals(this.BaseField, value))
                {
                    this.BaseField = value;
                    this.RaisePropertyChanged("Base");
                }
            }
        }

        [DataMember]
        public string Car
        {
            get => this.CarField;
            set
            {
                if (!ReferenceEquals(this.CarField, value))
                {
                    this.CarField = value;
                    this.RaisePropertyChanged("Car");
                }
            }
        }

        [DataMember]
        public InvoiceConfirmStatus ConfirmStatus
        {
            get => this.ConfirmStatusField;
            set
            {
                if (!InvoiceConfirmStatus.Equals(this.ConfirmStatusField, value))
                {
                    this.ConfirmStatusField = value;
                    this.RaisePropertyChanged("ConfirmStatus");
                }
            }
        }

        [DataMember]
        public string Consignee
        {
            get => this.ConsigneeField;
            set
            {
                if (!ReferenceEquals(this.ConsigneeField, value))
                {
                    this.ConsigneeField = value;
                    this.RaisePropertyChanged("Consignee");
                }
            }
        }

        [DataMember]
        public string ConsigneeAddress
        {
            get => this.ConsigneeAddressField;
            set
            {
                if (!ReferenceEquals(this.ConsigneeAddressField, value))
                {
                    this.ConsigneeAddressField = value;
                    this.RaisePropertyChanged("ConsigneeAddress");
                }
            }
        }

        [DataMember]
        public string Contractor
        {
            get => this.ContractorField;
            set
            {
                if (!ReferenceEquals(this.ContractorField, value))
                {
                    this.ContractorField = value;
                    this.RaisePropertyChanged("Contractor");
                }
            }
        }

        [DataMember]
        public string ContractorAddress
        {
            get => this.ContractorAddressField;
            set
            {
                if (!ReferenceEquals(this.ContractorAddressField, value))
                {
                    this.ContractorAddressField = value;
                    this.RaisePropertyChanged("ContractorAddress");
                }
            }
        }

        [DataMember]
        public DateTime CreatedOn
        {
            get => this.CreatedOnField;
            set
            {
                if (!DateTime.Equals(this.CreatedOnField, value))
                {
                    this.CreatedOnField = value;
                    this.RaisePropertyChanged("CreatedOn");
                }
            }
        }

        [DataMember]
        public string Driver
        {
            get => this.DriverField;
            set
            {
                if (!ReferenceEquals(this.DriverField, value))
                {
                    this.DriverField = value;
                    this.RaisePropertyChanged("Driver");
                }
            }
        }

        [DataMember]
        public string Error
        {
            get => this.ErrorField;
            set
            {
                if (!ReferenceEquals(this.ErrorField, value))
                {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        [DataMember]
        public string Forwarder
        {
            get => this.ForwarderField;
            set
            {
                if (!ReferenceEquals(this.ForwarderField, value))
                {
                    this.ForwarderField = value;
                    this.RaisePropertyChanged("Forwarder");
                }
            }
        }

        [DataMember]
        public int Id
        {
            get => this.IdField;
            set
            {
                if (!int.Equals(this.IdField, value))
                {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        [DataMember]
        public bool IsDiffAct
        {
            get => this.IsDiffActField;
            set
            {
                if (!bool.Equals(this.IsDiffActField, value))
                {
                    this.IsDiffActField = value;
                    this.RaisePropertyChanged("IsDiffAct");
                }
            }
        }

        [DataMember]
        public string LoadingPoint
        {
            get => this.LoadingPointField;
            set
            {
                if (!ReferenceEquals(this.LoadingPointField, value))
                {
                    this.LoadingPointField = value;
                    this.RaisePropertyChanged("LoadingPoint");
                }
            }
        }

        [DataMember]
        public string Note
        {
            get => this.NoteField;
            set
            {
                if (!ReferenceEquals(this.NoteField, value))
                {
                    this.NoteField = value;
                    this.RaisePropertyChanged("Note");
                }
            }
        }

        [DataMember]
        public string Number
        {
            get => this.NumberField;
            set
            {
                if (!ReferenceEquals(this.NumberField, value))
                {
                    this.NumberField = value;
                    this.RaisePropertyChanged("Number");
                }
            }
        }

        [DataMember]
        public string OwnerFsrarId
        {
            get => this.OwnerFsrarIdField;
            set
            {
                if (!ReferenceEquals(this.OwnerFsrarIdField, value))
                {
                    this.OwnerFsrarIdField = value;
                    this.RaisePropertyChanged("OwnerFsrarId");
                }
            }
        }

        [DataMember]
        public PositionVm[] Positions
        {
            get => this.PositionsField;
            set
            {
                if (!Equals(this.PositionsField, value))
                {
                    this.PositionsField = value;
                    this.RaisePropertyChanged("Positions");
                }
            }
        }

        [DataMember]
        public DateTime ShippedOn
        {
            get => this.ShippedOnField;
            set
            {
                if (!DateTime.Equals(this.ShippedOnField, value))
                {
                    this.ShippedOnField = value;
                    this.RaisePropertyChanged("ShippedOn");
                }
            }
        }

        [DataMember]
        public string ShipperFsrarId
        {
            get => this.ShipperFsrarIdField;
            set
            {
                if (!ReferenceEquals(this.ShipperFsrarIdField, value))
                {
                    this.ShipperFsrarIdField = value;
                    this.RaisePropertyChanged("ShipperFsrarId");
                }
            }
        }

        [DataMember]
        public DocumentStatusVm Status
        {
            get => this.StatusField;
            set
            {
                if (!DocumentStatusVm.Equals(this.StatusField, value))
                {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }

        [DataMember]
        public string TranCompany
        {
            get => this.TranCompanyField;
            set
            {
                if (!ReferenceEquals(this.TranCompanyField, value))
                {
                    this.TranCompanyField = value;
                    this.RaisePropertyChanged("TranCompany");
                }
            }
        }

        [DataMember]
        public string TranCustomer
        {
            get => this.TranCustomerField;
            set
            {
                if (!ReferenceEquals(this.TranCustomerField, value))
                {
                    this.TranCustomerField = value;
                    this.RaisePropertyChanged("TranCustomer");
                }
            }
        }

        [DataMember]
        public string TranRedirect
        {
            get => this.TranRedirectField;
            set
            {
                if (!ReferenceEquals(this.TranRedirectField, value))
                {
                    this.TranRedirectField = value;
                    this.RaisePropertyChanged("TranRedirect");
                }
            }
        }

        [DataMember]
        public string TranRegNumber
        {
            get => this.TranRegNumberField;
            set
            {
                if (!ReferenceEquals(this.TranRegNumberField, value))
                {
                    this.TranRegNumberField = value;
                    this.RaisePropertyChanged("TranRegNumber");
                }
            }
        }

        [DataMember]
        public string TranTrailer
        {
            get => this.TranTrailerField;
            set
            {
                if (!ReferenceEquals(this.TranTrailerField, value))
                {
                    this.TranTrailerField = value;
                    this.RaisePropertyChanged("TranTrailer");
                }
            }
        }

        [DataMember]
        public TranType TranType
        {
            get => this.TranTypeField;
            set
            {
                if (!TranType.Equals(this.TranTypeField, value))
                {
                    this.TranTypeField = value;
                    this.RaisePropertyChanged("TranType");
                }
            }
        }

        [DataMember]
        public string UnloadingPoint
        {
            get => this.UnloadingPointField;
            set
            {
                if (!ReferenceEquals(this.UnloadingPointField, value))
                {
                    this.UnloadingPointField = value;
                    this.RaisePropertyChanged("UnloadingPoint");
                }
            }
        }

        [DataMember]
        public string WbRegId
        {
            get => this.WbRegIdField;
            set
            {
                if (!ReferenceEquals(this.WbRegIdField, value))
                {
                    this.WbRegIdField = value;
                    this.RaisePropertyChanged("WbRegId");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;

            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }


    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DataContract(Name = "InvoiceListItemVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public class InvoiceListItemVm : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        [NonSerialized] private ExtensionDataObject extensionDataField;

        [OptionalField] private InvoiceConfirmStatus ConfirmStatusField;

        [OptionalField] private string ConsigneeField;

        [OptionalField] private DateTime CreatedOnField;

        [OptionalField] private int DirectionField;

        [OptionalField] private int IdField;

        [OptionalField] private int MarksCountField;

        [OptionalField] private string NumberField;

        [OptionalField] private DateTime? ReceivedOnField;

        [OptionalField] private string SenderField;

        [OptionalField] private DateTime? SentOnField;

        [OptionalField] private DateTime ShippedOnField;

        [OptionalField] private DocumentStatusVm StatusField;

        [OptionalField] private decimal TotalField;

        [OptionalField] private string UnloadingPointField;

        [OptionalField] private int UtmDocIdField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData
        {
            get => this.extensionDataField;
            set => this.extensionDataField = value;
        }

        [DataMember]
        public InvoiceConfirmStatus ConfirmStatus
        {
            get => this.ConfirmStatusField;
            set
            {
                if (!InvoiceConfirmStatus.Equals(this.ConfirmStatusField, value))
                {
                    this.ConfirmStatusField = value;
                    this.RaisePropertyChanged("ConfirmStatus");
                }
            }
        }

        [DataMember]
        public string Consignee
        {
            get => this.ConsigneeField;
            set
            {
                if (!ReferenceEquals(this.ConsigneeField, value))
                {
                    this.ConsigneeField = value;
                    this.RaisePropertyChanged("Consignee");
                }
            }
        }

        [DataMember]
        public DateTime CreatedOn
        {
            get => this.CreatedOnField;
            set
            {
                if (!DateTime.Equals(this.CreatedOnField, value))
                {
                    this.CreatedOnField = value;
                    this.RaisePropertyChanged("CreatedOn");
                }
            }
        }

        [DataMember]
        public int Direction
        {
            get => this.DirectionField;
            set
            {
                if (!int.Equals(this.DirectionField, value))
                {
                    this.DirectionField = value;
                    this.RaisePropertyChanged("Direction");
                }
            }
        }

        [DataMember]
        public int Id
        {
            get => this.IdField;
            set
            {
                if (!int.Equals(this.IdField, value))
                {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        [DataMember]
        public int MarksCount
        {
            get => this.MarksCountField;
            set
            {
                if (!int.Equals(this.MarksCountField, value))
                {
                    this.MarksCountField = value;
                    this.RaisePropertyChanged("MarksCount");
                }
            }
        }

        [DataMember]
        public string Number
        {
            get => this.NumberField;
            set
            {
                if (!ReferenceEquals(this.NumberField, value))
                {
                    this.NumberField = value;
                    this.RaisePropertyChanged("Number");
                }
            }
        }

        [DataMember]
        public DateTime? ReceivedOn
        {
            get => this.ReceivedOnField;
            set
            {
                if (!DateTime.Equals(this.ReceivedOnField, value))
                {
                    this.ReceivedOnField = value;
                    this.RaisePropertyChanged("ReceivedOn");
                }
            }
        }

        [DataMember]
        public string Sender
        {
            get => this.SenderField;
            set
            {
                if (!ReferenceEquals(this.SenderField, value))
                {
                    this.SenderField = value;
                    this.RaisePropertyChanged("Sender");
                }
            }
        }

        [DataMember]
        public DateTime? SentOn
        {
            get => this.SentOnField;
            set
            {
                if (!DateTime.Equals(this.SentOnField, value))
                {
                    this.SentOnField = value;
                    this.RaisePropertyChanged("SentOn");
                }
            }
        }

        [DataMember]
        public DateTime ShippedOn
        {
            get => this.ShippedOnField;
            set
            {
                if (!DateTime.Equals(this.ShippedOnField, value))
                {
                    this.ShippedOnField = value;
                    this.RaisePropertyChanged("ShippedOn");
                }
            }
        }

        [DataMember]
        public DocumentStatusVm Status
        {
            get => this.StatusField;
            set
            {
                if (!DocumentStatusVm.Equals(this.StatusField, value))
                {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }

        [DataMember]
        public decimal Total
        {
            get => this.TotalField;
            set
            {
                if (!decimal.Equals(this.TotalField, value))
                {
                    this.TotalField = value;
                    this.RaisePropertyChanged("Total");
                }
            }
        }

        [DataMember]
        public string UnloadingPoint
        {
            get => this.UnloadingPointField;
            set
            {
                if (!ReferenceEquals(this.UnloadingPointField, value))
                {
                    this.UnloadingPointField = value;
                    this.RaisePropertyChanged("UnloadingPoint");
                }
            }
        }

        [DataMember]
        public int UtmDocId
        {
            get => this.UtmDocIdField;
            set
            {
                if (!int.Equals(this.UtmDocIdField, value))
                {
                    this.UtmDocIdField = value;
                    this.RaisePropertyChanged("UtmDocId");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;

            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
