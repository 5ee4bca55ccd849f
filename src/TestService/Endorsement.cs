namespace LanvoVo.TestService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Endorsement", Namespace="http://schemas.datacontract.org/2004/07/LanvoVo")]
    public partial class Endorsement : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Endorsement_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Endorser_NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Exception_Type_CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Exception_Type_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Region_CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Route_CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Signature_Download_DateField;
        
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
        public string Comments {
            get {
                return this.CommentsField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentsField, value) != true)) {
                    this.CommentsField = value;
                    this.RaisePropertyChanged("Comments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Endorsement_Id {
            get {
                return this.Endorsement_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Endorsement_IdField, value) != true)) {
                    this.Endorsement_IdField = value;
                    this.RaisePropertyChanged("Endorsement_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Endorser_Name {
            get {
                return this.Endorser_NameField;
            }
            set {
                if ((object.ReferenceEquals(this.Endorser_NameField, value) != true)) {
                    this.Endorser_NameField = value;
                    this.RaisePropertyChanged("Endorser_Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exception_Type_Code {
            get {
                return this.Exception_Type_CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Exception_Type_CodeField, value) != true)) {
                    this.Exception_Type_CodeField = value;
                    this.RaisePropertyChanged("Exception_Type_Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exception_Type_Id {
            get {
                return this.Exception_Type_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Exception_Type_IdField, value) != true)) {
                    this.Exception_Type_IdField = value;
                    this.RaisePropertyChanged("Exception_Type_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Region_Code {
            get {
                return this.Region_CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Region_CodeField, value) != true)) {
                    this.Region_CodeField = value;
                    this.RaisePropertyChanged("Region_Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Route_Code {
            get {
                return this.Route_CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Route_CodeField, value) != true)) {
                    this.Route_CodeField = value;
                    this.RaisePropertyChanged("Route_Code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature {
            get {
                return this.SignatureField;
            }
            set {
                if ((object.ReferenceEquals(this.SignatureField, value) != true)) {
                    this.SignatureField = value;
                    this.RaisePropertyChanged("Signature");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Signature_Download_Date {
            get {
                return this.Signature_Download_DateField;
            }
            set {
                if ((object.ReferenceEquals(this.Signature_Download_DateField, value) != true)) {
                    this.Signature_Download_DateField = value;
                    this.RaisePropertyChanged("Signature_Download_Date");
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
