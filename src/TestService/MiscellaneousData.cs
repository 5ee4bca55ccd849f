namespace LanvoVo.TestService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MiscellaneousData", Namespace="http://schemas.datacontract.org/2004/07/LanvoVo")]
    public partial class MiscellaneousData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Additional_Reference_NoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Miscellaneous_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] Photo_ImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Photo_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Reference_NoField;
        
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
        public string Additional_Reference_No {
            get {
                return this.Additional_Reference_NoField;
            }
            set {
                if ((object.ReferenceEquals(this.Additional_Reference_NoField, value) != true)) {
                    this.Additional_Reference_NoField = value;
                    this.RaisePropertyChanged("Additional_Reference_No");
                }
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
        public string Event_Id {
            get {
                return this.Event_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Event_IdField, value) != true)) {
                    this.Event_IdField = value;
                    this.RaisePropertyChanged("Event_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Miscellaneous_ID {
            get {
                return this.Miscellaneous_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.Miscellaneous_IDField, value) != true)) {
                    this.Miscellaneous_IDField = value;
                    this.RaisePropertyChanged("Miscellaneous_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Photo_Image {
            get {
                return this.Photo_ImageField;
            }
            set {
                if ((object.ReferenceEquals(this.Photo_ImageField, value) != true)) {
                    this.Photo_ImageField = value;
                    this.RaisePropertyChanged("Photo_Image");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Photo_Type {
            get {
                return this.Photo_TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Photo_TypeField, value) != true)) {
                    this.Photo_TypeField = value;
                    this.RaisePropertyChanged("Photo_Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference_No {
            get {
                return this.Reference_NoField;
            }
            set {
                if ((object.ReferenceEquals(this.Reference_NoField, value) != true)) {
                    this.Reference_NoField = value;
                    this.RaisePropertyChanged("Reference_No");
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
