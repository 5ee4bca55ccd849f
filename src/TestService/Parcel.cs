namespace LanvoVo.TestService
{
    using System.Runtime.Serialization;


    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Parcel", Namespace = "http://schemas.datacontract.org/2004/07/LanvoVo")]
    [System.Diagnostics.DebuggerStepThrough]
    public class Parcel : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerialized]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalField]
        private string Waybill_IdField;

        [System.Runtime.Serialization.OptionalField]
        private string Waybill_Unit_Attribute_IdField;

        [System.Runtime.Serialization.OptionalField]
        private string Waybill_Unit_Attribute_Status_IdField;

        [System.Runtime.Serialization.OptionalField]
        private string Waybill_Unit_Attribute_ValueField;

        [System.Runtime.Serialization.OptionalField]
        private string Waybill_Unit_IdField;

        [global::System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Waybill_Id
        {
            get
            {
                return this.Waybill_IdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.Waybill_IdField, value) != true))
                {
                    this.Waybill_IdField = value;
                    this.RaisePropertyChanged("Waybill_Id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Waybill_Unit_Attribute_Id
        {
            get
            {
                return this.Waybill_Unit_Attribute_IdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.Waybill_Unit_Attribute_IdField, value) != true))
                {
                    this.Waybill_Unit_Attribute_IdField = value;
                    this.RaisePropertyChanged("Waybill_Unit_Attribute_Id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Waybill_Unit_Attribute_Status_Id
        {
            get
            {
                return this.Waybill_Unit_Attribute_Status_IdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.Waybill_Unit_Attribute_Status_IdField, value) != true))
                {
                    this.Waybill_Unit_Attribute_Status_IdField = value;
                    this.RaisePropertyChanged("Waybill_Unit_Attribute_Status_Id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Waybill_Unit_Attribute_Value
        {
            get
            {
                return this.Waybill_Unit_Attribute_ValueField;
            }
            set
            {
                if ((object.ReferenceEquals(this.Waybill_Unit_Attribute_ValueField, value) != true))
                {
                    this.Waybill_Unit_Attribute_ValueField = value;
                    this.RaisePropertyChanged("Waybill_Unit_Attribute_Value");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Waybill_Unit_Id
        {
            get
            {
                return this.Waybill_Unit_IdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.Waybill_Unit_IdField, value) != true))
                {
                    this.Waybill_Unit_IdField = value;
                    this.RaisePropertyChanged("Waybill_Unit_Id");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
