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
namespace AlleVo.Telderex7WebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PieceSize", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class PieceSize : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Size_PieceCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte Size_SizeField;
        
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
        public string Size_PieceCode {
            get {
                return this.Size_PieceCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.Size_PieceCodeField, value) != true)) {
                    this.Size_PieceCodeField = value;
                    this.RaisePropertyChanged("Size_PieceCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Size_Size {
            get {
                return this.Size_SizeField;
            }
            set {
                if ((this.Size_SizeField.Equals(value) != true)) {
                    this.Size_SizeField = value;
                    this.RaisePropertyChanged("Size_Size");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CSPiece", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class CSPiece : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PieceTypeField;
        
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
        public string Display {
            get {
                return this.DisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayField, value) != true)) {
                    this.DisplayField = value;
                    this.RaisePropertyChanged("Display");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PieceType {
            get {
                return this.PieceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PieceTypeField, value) != true)) {
                    this.PieceTypeField = value;
                    this.RaisePropertyChanged("PieceType");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CSMaterialVM", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class CSMaterialVM : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HardnessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImageNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AlleVo.Telderex7WebService.CSMaterialVM[] MaterialsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal[] ThicknessesField;
        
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
        public string Hardness {
            get {
                return this.HardnessField;
            }
            set {
                if ((object.ReferenceEquals(this.HardnessField, value) != true)) {
                    this.HardnessField = value;
                    this.RaisePropertyChanged("Hardness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImageName {
            get {
                return this.ImageNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageNameField, value) != true)) {
                    this.ImageNameField = value;
                    this.RaisePropertyChanged("ImageName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AlleVo.Telderex7WebService.CSMaterialVM[] Materials {
            get {
                return this.MaterialsField;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialsField, value) != true)) {
                    this.MaterialsField = value;
                    this.RaisePropertyChanged("Materials");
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
        public string Ref {
            get {
                return this.RefField;
            }
            set {
                if ((object.ReferenceEquals(this.RefField, value) != true)) {
                    this.RefField = value;
                    this.RaisePropertyChanged("Ref");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal[] Thicknesses {
            get {
                return this.ThicknessesField;
            }
            set {
                if ((object.ReferenceEquals(this.ThicknessesField, value) != true)) {
                    this.ThicknessesField = value;
                    this.RaisePropertyChanged("Thicknesses");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SubFormVM", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class SubFormVM : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="Telderex7WebService.IService")]
    public interface IService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetPieceSizes", ReplyAction="http://tempuri.org/IService/GetPieceSizesResponse")]
        AlleVo.Telderex7WebService.PieceSize[] GetPieceSizes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMaterialsOfPieceBythickness", ReplyAction="http://tempuri.org/IService/GetMaterialsOfPieceBythicknessResponse")]
        AlleVo.Telderex7WebService.MaterialResult[] GetMaterialsOfPieceBythickness(int pieceID, decimal thickness);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMaterialsThicknessesForBases", ReplyAction="http://tempuri.org/IService/GetMaterialsThicknessesForBasesResponse")]
        decimal[] GetMaterialsThicknessesForBases(int macTemplateID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMaterialsThicknessesForRecover", ReplyAction="http://tempuri.org/IService/GetMaterialsThicknessesForRecoverResponse")]
        decimal[] GetMaterialsThicknessesForRecover();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMaterialsOfBaseByThickness", ReplyAction="http://tempuri.org/IService/GetMaterialsOfBaseByThicknessResponse")]
        AlleVo.Telderex7WebService.MaterialResult[] GetMaterialsOfBaseByThickness(int macTemplateID, decimal thickness);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMaterialsOfRecoverByThickness", ReplyAction="http://tempuri.org/IService/GetMaterialsOfRecoverByThicknessResponse")]
        AlleVo.Telderex7WebService.MaterialResult[] GetMaterialsOfRecoverByThickness(decimal thickness);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetThermoPiecesFromCS", ReplyAction="http://tempuri.org/IService/GetThermoPiecesFromCSResponse")]
        AlleVo.Telderex7WebService.CSPiece[] GetThermoPiecesFromCS(string type, int thermoModelID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetConfigurateurSemelleMaterials", ReplyAction="http://tempuri.org/IService/GetConfigurateurSemelleMaterialsResponse")]
        AlleVo.Telderex7WebService.CSMaterialVM GetConfigurateurSemelleMaterials(string pieceType, System.Nullable<int> pieceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DownloadCorrection", ReplyAction="http://tempuri.org/IService/DownloadCorrectionResponse")]
        byte[] DownloadCorrection(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DownloadMillingCorrection", ReplyAction="http://tempuri.org/IService/DownloadMillingCorrectionResponse")]
        byte[] DownloadMillingCorrection(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DownloadClassicMillingCorrection", ReplyAction="http://tempuri.org/IService/DownloadClassicMillingCorrectionResponse")]
        byte[] DownloadClassicMillingCorrection(string fileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DownloadMaterial", ReplyAction="http://tempuri.org/IService/DownloadMaterialResponse")]
        byte[] DownloadMaterial(int materialID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DownloadMillingBlock", ReplyAction="http://tempuri.org/IService/DownloadMillingBlockResponse")]
        byte[] DownloadMillingBlock(int id);
        
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IServiceChannel : AlleVo.Telderex7WebService.IService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceClient : System.ServiceModel.ClientBase<AlleVo.Telderex7WebService.IService>, AlleVo.Telderex7WebService.IService {
        
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public AlleVo.Telderex7WebService.PieceSize[] GetPieceSizes() {
            return base.Channel.GetPieceSizes();
        }
        
        public AlleVo.Telderex7WebService.MaterialResult[] GetMaterialsOfPieceBythickness(int pieceID, decimal thickness) {
            return base.Channel.GetMaterialsOfPieceBythickness(pieceID, thickness);
        }
        
        public decimal[] GetMaterialsThicknessesForBases(int macTemplateID) {
            return base.Channel.GetMaterialsThicknessesForBases(macTemplateID);
        }
        
        public decimal[] GetMaterialsThicknessesForRecover() {
            return base.Channel.GetMaterialsThicknessesForRecover();
        }
        
        public AlleVo.Telderex7WebService.MaterialResult[] GetMaterialsOfBaseByThickness(int macTemplateID, decimal thickness) {
            return base.Channel.GetMaterialsOfBaseByThickness(macTemplateID, thickness);
        }
        
        public AlleVo.Telderex7WebService.MaterialResult[] GetMaterialsOfRecoverByThickness(decimal thickness) {
            return base.Channel.GetMaterialsOfRecoverByThickness(thickness);
        }
        
        public AlleVo.Telderex7WebService.CSPiece[] GetThermoPiecesFromCS(string type, int thermoModelID) {
            return base.Channel.GetThermoPiecesFromCS(type, thermoModelID);
        }
        
        public AlleVo.Telderex7WebService.CSMaterialVM GetConfigurateurSemelleMaterials(string pieceType, System.Nullable<int> pieceID) {
            return base.Channel.GetConfigurateurSemelleMaterials(pieceType, pieceID);
        }
        
        public byte[] DownloadCorrection(string fileName) {
            return base.Channel.DownloadCorrection(fileName);
        }
        
        public byte[] DownloadMillingCorrection(string fileName) {
            return base.Channel.DownloadMillingCorrection(fileName);
        }
        
        public byte[] DownloadClassicMillingCorrection(string fileName) {
            return base.Channel.DownloadClassicMillingCorrection(fileName);
        }
        
        public byte[] DownloadMaterial(int materialID) {
            return base.Channel.DownloadMaterial(materialID);
        }
        
        public byte[] DownloadMillingBlock(int id) {
            return base.Channel.DownloadMillingBlock(id);
        }
    }
}
