namespace LanvoVo.TestService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Task", Namespace="http://schemas.datacontract.org/2004/07/LanvoVo")]
    public partial class Task : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double Cash_AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Company_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Cost_CentreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Identity_NumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Manifest_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Postal_CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Service_Type_CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Shipper_ReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuburbField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Task_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Task_Status_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Task_Type_IdField;
        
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
        public double Cash_Amount {
            get {
                return this.Cash_AmountField;
            }
            set {
                if ((this.Cash_AmountField.Equals(value) != true)) {
                    this.Cash_AmountField = value;
                    this.RaisePropertyChanged("Cash_Amount");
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
        public string Cost_Centre {
            get {
                return this.Cost_CentreField;
            }
            set {
                if ((object.ReferenceEquals(this.Cost_CentreField, value) != true)) {
                    this.Cost_CentreField = value;
                    this.RaisePropertyChanged("Cost_Centre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identity_Number {
            get {
                return this.Identity_NumberField;
            }
            set {
                if ((object.ReferenceEquals(this.Identity_NumberField, value) != true)) {
                    this.Identity_NumberField = value;
                    this.RaisePropertyChanged("Identity_Number");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Manifest_Id {
            get {
                return this.Manifest_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Manifest_IdField, value) != true)) {
                    this.Manifest_IdField = value;
                    this.RaisePropertyChanged("Manifest_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postal_Code {
            get {
                return this.Postal_CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Postal_CodeField, value) != true)) {
                    this.Postal_CodeField = value;
                    this.RaisePropertyChanged("Postal_Code");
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
        public string Shipper_Reference {
            get {
                return this.Shipper_ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.Shipper_ReferenceField, value) != true)) {
                    this.Shipper_ReferenceField = value;
                    this.RaisePropertyChanged("Shipper_Reference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Suburb {
            get {
                return this.SuburbField;
            }
            set {
                if ((object.ReferenceEquals(this.SuburbField, value) != true)) {
                    this.SuburbField = value;
                    this.RaisePropertyChanged("Suburb");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Task_Id {
            get {
                return this.Task_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Task_IdField, value) != true)) {
                    this.Task_IdField = value;
                    this.RaisePropertyChanged("Task_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Task_Status_Id {
            get {
                return this.Task_Status_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Task_Status_IdField, value) != true)) {
                    this.Task_Status_IdField = value;
                    this.RaisePropertyChanged("Task_Status_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Task_Type_Id {
            get {
                return this.Task_Type_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Task_Type_IdField, value) != true)) {
                    this.Task_Type_IdField = value;
                    this.RaisePropertyChanged("Task_Type_Id");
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
