namespace LanvoVo.TestService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Waybill", Namespace="http://schemas.datacontract.org/2004/07/LanvoVo")]
    public partial class Waybill : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BarcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Collection_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Company_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Delivery_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Number_Of_ParcelsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Recipient_AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Recipient_ContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Recipient_NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Recipient_Postal_CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Recipient_TelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sender_AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sender_ContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sender_NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sender_Postal_CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Sender_TelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Service_Type_CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Service_Type_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Special_InstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Waybill_DateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Waybill_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Waybill_Status_IdField;
        
        private double WeightField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Barcode {
            get {
                return this.BarcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BarcodeField, value) != true)) {
                    this.BarcodeField = value;
                    this.RaisePropertyChanged("Barcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Collection_Id {
            get {
                return this.Collection_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Collection_IdField, value) != true)) {
                    this.Collection_IdField = value;
                    this.RaisePropertyChanged("Collection_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company_Id {
            get {
                return this.Company_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Company_IdField, value) != true)) {
                    this.Company_IdField = value;
                    this.RaisePropertyChanged("Company_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Delivery_Id {
            get {
                return this.Delivery_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Delivery_IdField, value) != true)) {
                    this.Delivery_IdField = value;
                    this.RaisePropertyChanged("Delivery_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Number_Of_Parcels {
            get {
                return this.Number_Of_ParcelsField;
            }
            set {
                if ((object.ReferenceEquals(this.Number_Of_ParcelsField, value) != true)) {
                    this.Number_Of_ParcelsField = value;
                    this.RaisePropertyChanged("Number_Of_Parcels");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Recipient_Address {
            get {
                return this.Recipient_AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.Recipient_AddressField, value) != true)) {
                    this.Recipient_AddressField = value;
                    this.RaisePropertyChanged("Recipient_Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Recipient_Contact {
            get {
                return this.Recipient_ContactField;
            }
            set {
                if ((object.ReferenceEquals(this.Recipient_ContactField, value) != true)) {
                    this.Recipient_ContactField = value;
                    this.RaisePropertyChanged("Recipient_Contact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Recipient_Name {
            get {
                return this.Recipient_NameField;
            }
            set {
                if ((object.ReferenceEquals(this.Recipient_NameField, value) != true)) {
                    this.Recipient_NameField = value;
                    this.RaisePropertyChanged("Recipient_Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Recipient_Postal_Code {
            get {
                return this.Recipient_Postal_CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Recipient_Postal_CodeField, value) != true)) {
                    this.Recipient_Postal_CodeField = value;
                    this.RaisePropertyChanged("Recipient_Postal_Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Recipient_Tel {
            get {
                return this.Recipient_TelField;
            }
            set {
                if ((object.ReferenceEquals(this.Recipient_TelField, value) != true)) {
                    this.Recipient_TelField = value;
                    this.RaisePropertyChanged("Recipient_Tel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender_Address {
            get {
                return this.Sender_AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.Sender_AddressField, value) != true)) {
                    this.Sender_AddressField = value;
                    this.RaisePropertyChanged("Sender_Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender_Contact {
            get {
                return this.Sender_ContactField;
            }
            set {
                if ((object.ReferenceEquals(this.Sender_ContactField, value) != true)) {
                    this.Sender_ContactField = value;
                    this.RaisePropertyChanged("Sender_Contact");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender_Name {
            get {
                return this.Sender_NameField;
            }
            set {
                if ((object.ReferenceEquals(this.Sender_NameField, value) != true)) {
                    this.Sender_NameField = value;
                    this.RaisePropertyChanged("Sender_Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender_Postal_Code {
            get {
                return this.Sender_Postal_CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Sender_Postal_CodeField, value) != true)) {
                    this.Sender_Postal_CodeField = value;
                    this.RaisePropertyChanged("Sender_Postal_Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender_Tel {
            get {
                return this.Sender_TelField;
            }
            set {
                if ((object.ReferenceEquals(this.Sender_TelField, value) != true)) {
                    this.Sender_TelField = value;
                    this.RaisePropertyChanged("Sender_Tel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Service_Type_Code {
            get {
                return this.Service_Type_CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Service_Type_CodeField, value) != true)) {
                    this.Service_Type_CodeField = value;
                    this.RaisePropertyChanged("Service_Type_Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Service_Type_Id {
            get {
                return this.Service_Type_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Service_Type_IdField, value) != true)) {
                    this.Service_Type_IdField = value;
                    this.RaisePropertyChanged("Service_Type_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Special_Instruction {
            get {
                return this.Special_InstructionField;
            }
            set {
                if ((object.ReferenceEquals(this.Special_InstructionField, value) != true)) {
                    this.Special_InstructionField = value;
                    this.RaisePropertyChanged("Special_Instruction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Waybill_Date {
            get {
                return this.Waybill_DateField;
            }
            set {
                if ((object.ReferenceEquals(this.Waybill_DateField, value) != true)) {
                    this.Waybill_DateField = value;
                    this.RaisePropertyChanged("Waybill_Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Waybill_Id {
            get {
                return this.Waybill_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Waybill_IdField, value) != true)) {
                    this.Waybill_IdField = value;
                    this.RaisePropertyChanged("Waybill_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Waybill_Status_Id {
            get {
                return this.Waybill_Status_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Waybill_Status_IdField, value) != true)) {
                    this.Waybill_Status_IdField = value;
                    this.RaisePropertyChanged("Waybill_Status_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
