namespace AlleVo.Telderex7WebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InsoleProject", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class InsoleProject : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BlockFinitionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BlockIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClientAccountNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> FinitionIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ModelIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientGenderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] PieceIDsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProjectTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RecouvrementMaterialIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ShoeNumberField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TemplateIDField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TemplateMaterialIDField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ThermoFormingTypeField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] ThermoPieceIDsField;
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UserIDField;
        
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
        public string BlockFinition {
            get {
                return this.BlockFinitionField;
            }
            set {
                if ((object.ReferenceEquals(this.BlockFinitionField, value) != true)) {
                    this.BlockFinitionField = value;
                    this.RaisePropertyChanged("BlockFinition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BlockID {
            get {
                return this.BlockIDField;
            }
            set {
                if ((this.BlockIDField.Equals(value) != true)) {
                    this.BlockIDField = value;
                    this.RaisePropertyChanged("BlockID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientAccountNumber {
            get {
                return this.ClientAccountNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientAccountNumberField, value) != true)) {
                    this.ClientAccountNumberField = value;
                    this.RaisePropertyChanged("ClientAccountNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> FinitionID {
            get {
                return this.FinitionIDField;
            }
            set {
                if ((this.FinitionIDField.Equals(value) != true)) {
                    this.FinitionIDField = value;
                    this.RaisePropertyChanged("FinitionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ModelID {
            get {
                return this.ModelIDField;
            }
            set {
                if ((this.ModelIDField.Equals(value) != true)) {
                    this.ModelIDField = value;
                    this.RaisePropertyChanged("ModelID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientGender {
            get {
                return this.PatientGenderField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientGenderField, value) != true)) {
                    this.PatientGenderField = value;
                    this.RaisePropertyChanged("PatientGender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] PieceIDs {
            get {
                return this.PieceIDsField;
            }
            set {
                if ((object.ReferenceEquals(this.PieceIDsField, value) != true)) {
                    this.PieceIDsField = value;
                    this.RaisePropertyChanged("PieceIDs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProjectType {
            get {
                return this.ProjectTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProjectTypeField, value) != true)) {
                    this.ProjectTypeField = value;
                    this.RaisePropertyChanged("ProjectType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RecouvrementMaterialID {
            get {
                return this.RecouvrementMaterialIDField;
            }
            set {
                if ((this.RecouvrementMaterialIDField.Equals(value) != true)) {
                    this.RecouvrementMaterialIDField = value;
                    this.RaisePropertyChanged("RecouvrementMaterialID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ShoeNumber {
            get {
                return this.ShoeNumberField;
            }
            set {
                if ((this.ShoeNumberField.Equals(value) != true)) {
                    this.ShoeNumberField = value;
                    this.RaisePropertyChanged("ShoeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TemplateID {
            get {
                return this.TemplateIDField;
            }
            set {
                if ((this.TemplateIDField.Equals(value) != true)) {
                    this.TemplateIDField = value;
                    this.RaisePropertyChanged("TemplateID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TemplateMaterialID {
            get {
                return this.TemplateMaterialIDField;
            }
            set {
                if ((this.TemplateMaterialIDField.Equals(value) != true)) {
                    this.TemplateMaterialIDField = value;
                    this.RaisePropertyChanged("TemplateMaterialID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ThermoFormingType {
            get {
                return this.ThermoFormingTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ThermoFormingTypeField, value) != true)) {
                    this.ThermoFormingTypeField = value;
                    this.RaisePropertyChanged("ThermoFormingType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] ThermoPieceIDs {
            get {
                return this.ThermoPieceIDsField;
            }
            set {
                if ((object.ReferenceEquals(this.ThermoPieceIDsField, value) != true)) {
                    this.ThermoPieceIDsField = value;
                    this.RaisePropertyChanged("ThermoPieceIDs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserID {
            get {
                return this.UserIDField;
            }
            set {
                if ((this.UserIDField.Equals(value) != true)) {
                    this.UserIDField = value;
                    this.RaisePropertyChanged("UserID");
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
namespace AlleVo.Telderex7WebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrthesisModelVM", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class OrthesisModelVM : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImagePathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Model_IDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Model_ImageNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Model_NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Model_PriceField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Model_RefField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Model_TemplateNameField;
        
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
        public string ImagePath {
            get {
                return this.ImagePathField;
            }
            set {
                if ((object.ReferenceEquals(this.ImagePathField, value) != true)) {
                    this.ImagePathField = value;
                    this.RaisePropertyChanged("ImagePath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Model_ID {
            get {
                return this.Model_IDField;
            }
            set {
                if ((this.Model_IDField.Equals(value) != true)) {
                    this.Model_IDField = value;
                    this.RaisePropertyChanged("Model_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model_ImageName {
            get {
                return this.Model_ImageNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Model_ImageNameField, value) != true)) {
                    this.Model_ImageNameField = value;
                    this.RaisePropertyChanged("Model_ImageName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model_Name {
            get {
                return this.Model_NameField;
            }
            set {
                if ((object.ReferenceEquals(this.Model_NameField, value) != true)) {
                    this.Model_NameField = value;
                    this.RaisePropertyChanged("Model_Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Model_Price {
            get {
                return this.Model_PriceField;
            }
            set {
                if ((this.Model_PriceField.Equals(value) != true)) {
                    this.Model_PriceField = value;
                    this.RaisePropertyChanged("Model_Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model_Ref {
            get {
                return this.Model_RefField;
            }
            set {
                if ((object.ReferenceEquals(this.Model_RefField, value) != true)) {
                    this.Model_RefField = value;
                    this.RaisePropertyChanged("Model_Ref");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model_TemplateName {
            get {
                return this.Model_TemplateNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Model_TemplateNameField, value) != true)) {
                    this.Model_TemplateNameField = value;
                    this.RaisePropertyChanged("Model_TemplateName");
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
