namespace LanvoVo.TestService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Event", Namespace="http://schemas.datacontract.org/2004/07/LanvoVo")]
    public partial class Event : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Application_User_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Company_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Download_DatetimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Endorsement_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event_DatetimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event_DestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event_SourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event_Status_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Event_Type_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LatitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Parcel_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Route_CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Task_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Waybill_IdField;
        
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
        public string Application_User_Id {
            get {
                return this.Application_User_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Application_User_IdField, value) != true)) {
                    this.Application_User_IdField = value;
                    this.RaisePropertyChanged("Application_User_Id");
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
        public string Download_Datetime {
            get {
                return this.Download_DatetimeField;
            }
            set {
                if ((object.ReferenceEquals(this.Download_DatetimeField, value) != true)) {
                    this.Download_DatetimeField = value;
                    this.RaisePropertyChanged("Download_Datetime");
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
        public string Event_Datetime {
            get {
                return this.Event_DatetimeField;
            }
            set {
                if ((object.ReferenceEquals(this.Event_DatetimeField, value) != true)) {
                    this.Event_DatetimeField = value;
                    this.RaisePropertyChanged("Event_Datetime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Event_Destination {
            get {
                return this.Event_DestinationField;
            }
            set {
                if ((object.ReferenceEquals(this.Event_DestinationField, value) != true)) {
                    this.Event_DestinationField = value;
                    this.RaisePropertyChanged("Event_Destination");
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
        public string Event_Source {
            get {
                return this.Event_SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.Event_SourceField, value) != true)) {
                    this.Event_SourceField = value;
                    this.RaisePropertyChanged("Event_Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Event_Status_Id {
            get {
                return this.Event_Status_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Event_Status_IdField, value) != true)) {
                    this.Event_Status_IdField = value;
                    this.RaisePropertyChanged("Event_Status_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Event_Type_Id {
            get {
                return this.Event_Type_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Event_Type_IdField, value) != true)) {
                    this.Event_Type_IdField = value;
                    this.RaisePropertyChanged("Event_Type_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Latitude {
            get {
                return this.LatitudeField;
            }
            set {
                if ((object.ReferenceEquals(this.LatitudeField, value) != true)) {
                    this.LatitudeField = value;
                    this.RaisePropertyChanged("Latitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Longitude {
            get {
                return this.LongitudeField;
            }
            set {
                if ((object.ReferenceEquals(this.LongitudeField, value) != true)) {
                    this.LongitudeField = value;
                    this.RaisePropertyChanged("Longitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Parcel_Id {
            get {
                return this.Parcel_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Parcel_IdField, value) != true)) {
                    this.Parcel_IdField = value;
                    this.RaisePropertyChanged("Parcel_Id");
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
