namespace AlleVo.Telderex7WebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SRV_WorkshopProjectVM", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class SRV_WorkshopProjectVM : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_AcquisitionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_ClientAccountNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_ConfigurateurSemellesConfigIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime Proj_DateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_FinitionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_FormIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_LeftBaseHardnessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_LeftTemplateOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_MACTemplateIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_ManifacturingTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_MillingBlockDeliveryStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_MillingBlockIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_MillingBlockImageNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_MillingBlockNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_ModelIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_ModelNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Proj_PriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Proj_RecoverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_RecoverCommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_RecoverMaterialIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Proj_RecoverMaterialThicknessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_RefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_RightBaseHardnessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_RightTemplateOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Proj_SendPositifsToClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Proj_ShippingDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte Proj_ShoeNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_SourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_SubTemplateIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_TemplateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_TemplateCommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Proj_TemplateMaterialIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_TemplateSurfaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Proj_TemplateThicknessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_ThermoFormingTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Proj_ThermoModelModifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Proj_TransmissionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Proj_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Proj_VATIncludedPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Proj_VelcroBandField;
        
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
        public string Proj_AcquisitionID {
            get {
                return this.Proj_AcquisitionIDField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_AcquisitionIDField, value) != true)) {
                    this.Proj_AcquisitionIDField = value;
                    this.RaisePropertyChanged("Proj_AcquisitionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_ClientAccountNumber {
            get {
                return this.Proj_ClientAccountNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_ClientAccountNumberField, value) != true)) {
                    this.Proj_ClientAccountNumberField = value;
                    this.RaisePropertyChanged("Proj_ClientAccountNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_ConfigurateurSemellesConfigID {
            get {
                return this.Proj_ConfigurateurSemellesConfigIDField;
            }
            set {
                if ((this.Proj_ConfigurateurSemellesConfigIDField.Equals(value) != true)) {
                    this.Proj_ConfigurateurSemellesConfigIDField = value;
                    this.RaisePropertyChanged("Proj_ConfigurateurSemellesConfigID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Proj_Date {
            get {
                return this.Proj_DateField;
            }
            set {
                if ((this.Proj_DateField.Equals(value) != true)) {
                    this.Proj_DateField = value;
                    this.RaisePropertyChanged("Proj_Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_Description {
            get {
                return this.Proj_DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_DescriptionField, value) != true)) {
                    this.Proj_DescriptionField = value;
                    this.RaisePropertyChanged("Proj_Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_FinitionID {
            get {
                return this.Proj_FinitionIDField;
            }
            set {
                if ((this.Proj_FinitionIDField.Equals(value) != true)) {
                    this.Proj_FinitionIDField = value;
                    this.RaisePropertyChanged("Proj_FinitionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_FormID {
            get {
                return this.Proj_FormIDField;
            }
            set {
                if ((this.Proj_FormIDField.Equals(value) != true)) {
                    this.Proj_FormIDField = value;
                    this.RaisePropertyChanged("Proj_FormID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_ID {
            get {
                return this.Proj_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_IDField, value) != true)) {
                    this.Proj_IDField = value;
                    this.RaisePropertyChanged("Proj_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_LeftBaseHardness {
            get {
                return this.Proj_LeftBaseHardnessField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_LeftBaseHardnessField, value) != true)) {
                    this.Proj_LeftBaseHardnessField = value;
                    this.RaisePropertyChanged("Proj_LeftBaseHardness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_LeftTemplateOrder {
            get {
                return this.Proj_LeftTemplateOrderField;
            }
            set {
                if ((this.Proj_LeftTemplateOrderField.Equals(value) != true)) {
                    this.Proj_LeftTemplateOrderField = value;
                    this.RaisePropertyChanged("Proj_LeftTemplateOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_MACTemplateID {
            get {
                return this.Proj_MACTemplateIDField;
            }
            set {
                if ((this.Proj_MACTemplateIDField.Equals(value) != true)) {
                    this.Proj_MACTemplateIDField = value;
                    this.RaisePropertyChanged("Proj_MACTemplateID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_ManifacturingType {
            get {
                return this.Proj_ManifacturingTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_ManifacturingTypeField, value) != true)) {
                    this.Proj_ManifacturingTypeField = value;
                    this.RaisePropertyChanged("Proj_ManifacturingType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_MillingBlockDeliveryStatus {
            get {
                return this.Proj_MillingBlockDeliveryStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_MillingBlockDeliveryStatusField, value) != true)) {
                    this.Proj_MillingBlockDeliveryStatusField = value;
                    this.RaisePropertyChanged("Proj_MillingBlockDeliveryStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_MillingBlockID {
            get {
                return this.Proj_MillingBlockIDField;
            }
            set {
                if ((this.Proj_MillingBlockIDField.Equals(value) != true)) {
                    this.Proj_MillingBlockIDField = value;
                    this.RaisePropertyChanged("Proj_MillingBlockID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_MillingBlockImageName {
            get {
                return this.Proj_MillingBlockImageNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_MillingBlockImageNameField, value) != true)) {
                    this.Proj_MillingBlockImageNameField = value;
                    this.RaisePropertyChanged("Proj_MillingBlockImageName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_MillingBlockName {
            get {
                return this.Proj_MillingBlockNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_MillingBlockNameField, value) != true)) {
                    this.Proj_MillingBlockNameField = value;
                    this.RaisePropertyChanged("Proj_MillingBlockName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_ModelID {
            get {
                return this.Proj_ModelIDField;
            }
            set {
                if ((this.Proj_ModelIDField.Equals(value) != true)) {
                    this.Proj_ModelIDField = value;
                    this.RaisePropertyChanged("Proj_ModelID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_ModelName {
            get {
                return this.Proj_ModelNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_ModelNameField, value) != true)) {
                    this.Proj_ModelNameField = value;
                    this.RaisePropertyChanged("Proj_ModelName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_Name {
            get {
                return this.Proj_NameField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_NameField, value) != true)) {
                    this.Proj_NameField = value;
                    this.RaisePropertyChanged("Proj_Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Proj_Price {
            get {
                return this.Proj_PriceField;
            }
            set {
                if ((this.Proj_PriceField.Equals(value) != true)) {
                    this.Proj_PriceField = value;
                    this.RaisePropertyChanged("Proj_Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Proj_Recover {
            get {
                return this.Proj_RecoverField;
            }
            set {
                if ((this.Proj_RecoverField.Equals(value) != true)) {
                    this.Proj_RecoverField = value;
                    this.RaisePropertyChanged("Proj_Recover");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_RecoverComment {
            get {
                return this.Proj_RecoverCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_RecoverCommentField, value) != true)) {
                    this.Proj_RecoverCommentField = value;
                    this.RaisePropertyChanged("Proj_RecoverComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_RecoverMaterialID {
            get {
                return this.Proj_RecoverMaterialIDField;
            }
            set {
                if ((this.Proj_RecoverMaterialIDField.Equals(value) != true)) {
                    this.Proj_RecoverMaterialIDField = value;
                    this.RaisePropertyChanged("Proj_RecoverMaterialID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Proj_RecoverMaterialThickness {
            get {
                return this.Proj_RecoverMaterialThicknessField;
            }
            set {
                if ((this.Proj_RecoverMaterialThicknessField.Equals(value) != true)) {
                    this.Proj_RecoverMaterialThicknessField = value;
                    this.RaisePropertyChanged("Proj_RecoverMaterialThickness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_Ref {
            get {
                return this.Proj_RefField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_RefField, value) != true)) {
                    this.Proj_RefField = value;
                    this.RaisePropertyChanged("Proj_Ref");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_RightBaseHardness {
            get {
                return this.Proj_RightBaseHardnessField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_RightBaseHardnessField, value) != true)) {
                    this.Proj_RightBaseHardnessField = value;
                    this.RaisePropertyChanged("Proj_RightBaseHardness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_RightTemplateOrder {
            get {
                return this.Proj_RightTemplateOrderField;
            }
            set {
                if ((this.Proj_RightTemplateOrderField.Equals(value) != true)) {
                    this.Proj_RightTemplateOrderField = value;
                    this.RaisePropertyChanged("Proj_RightTemplateOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Proj_SendPositifsToClient {
            get {
                return this.Proj_SendPositifsToClientField;
            }
            set {
                if ((this.Proj_SendPositifsToClientField.Equals(value) != true)) {
                    this.Proj_SendPositifsToClientField = value;
                    this.RaisePropertyChanged("Proj_SendPositifsToClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Proj_ShippingDate {
            get {
                return this.Proj_ShippingDateField;
            }
            set {
                if ((this.Proj_ShippingDateField.Equals(value) != true)) {
                    this.Proj_ShippingDateField = value;
                    this.RaisePropertyChanged("Proj_ShippingDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte Proj_ShoeNumber {
            get {
                return this.Proj_ShoeNumberField;
            }
            set {
                if ((this.Proj_ShoeNumberField.Equals(value) != true)) {
                    this.Proj_ShoeNumberField = value;
                    this.RaisePropertyChanged("Proj_ShoeNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_Source {
            get {
                return this.Proj_SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_SourceField, value) != true)) {
                    this.Proj_SourceField = value;
                    this.RaisePropertyChanged("Proj_Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_Status {
            get {
                return this.Proj_StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_StatusField, value) != true)) {
                    this.Proj_StatusField = value;
                    this.RaisePropertyChanged("Proj_Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_SubTemplateID {
            get {
                return this.Proj_SubTemplateIDField;
            }
            set {
                if ((this.Proj_SubTemplateIDField.Equals(value) != true)) {
                    this.Proj_SubTemplateIDField = value;
                    this.RaisePropertyChanged("Proj_SubTemplateID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_Template {
            get {
                return this.Proj_TemplateField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_TemplateField, value) != true)) {
                    this.Proj_TemplateField = value;
                    this.RaisePropertyChanged("Proj_Template");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_TemplateComment {
            get {
                return this.Proj_TemplateCommentField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_TemplateCommentField, value) != true)) {
                    this.Proj_TemplateCommentField = value;
                    this.RaisePropertyChanged("Proj_TemplateComment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Proj_TemplateMaterialID {
            get {
                return this.Proj_TemplateMaterialIDField;
            }
            set {
                if ((this.Proj_TemplateMaterialIDField.Equals(value) != true)) {
                    this.Proj_TemplateMaterialIDField = value;
                    this.RaisePropertyChanged("Proj_TemplateMaterialID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_TemplateSurface {
            get {
                return this.Proj_TemplateSurfaceField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_TemplateSurfaceField, value) != true)) {
                    this.Proj_TemplateSurfaceField = value;
                    this.RaisePropertyChanged("Proj_TemplateSurface");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Proj_TemplateThickness {
            get {
                return this.Proj_TemplateThicknessField;
            }
            set {
                if ((this.Proj_TemplateThicknessField.Equals(value) != true)) {
                    this.Proj_TemplateThicknessField = value;
                    this.RaisePropertyChanged("Proj_TemplateThickness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_ThermoFormingType {
            get {
                return this.Proj_ThermoFormingTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_ThermoFormingTypeField, value) != true)) {
                    this.Proj_ThermoFormingTypeField = value;
                    this.RaisePropertyChanged("Proj_ThermoFormingType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Proj_ThermoModelModified {
            get {
                return this.Proj_ThermoModelModifiedField;
            }
            set {
                if ((this.Proj_ThermoModelModifiedField.Equals(value) != true)) {
                    this.Proj_ThermoModelModifiedField = value;
                    this.RaisePropertyChanged("Proj_ThermoModelModified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Proj_TransmissionDate {
            get {
                return this.Proj_TransmissionDateField;
            }
            set {
                if ((this.Proj_TransmissionDateField.Equals(value) != true)) {
                    this.Proj_TransmissionDateField = value;
                    this.RaisePropertyChanged("Proj_TransmissionDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Proj_Type {
            get {
                return this.Proj_TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Proj_TypeField, value) != true)) {
                    this.Proj_TypeField = value;
                    this.RaisePropertyChanged("Proj_Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Proj_VATIncludedPrice {
            get {
                return this.Proj_VATIncludedPriceField;
            }
            set {
                if ((this.Proj_VATIncludedPriceField.Equals(value) != true)) {
                    this.Proj_VATIncludedPriceField = value;
                    this.RaisePropertyChanged("Proj_VATIncludedPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Proj_VelcroBand {
            get {
                return this.Proj_VelcroBandField;
            }
            set {
                if ((this.Proj_VelcroBandField.Equals(value) != true)) {
                    this.Proj_VelcroBandField = value;
                    this.RaisePropertyChanged("Proj_VelcroBand");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SRV_WorkshopProjectPieceVM", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class SRV_WorkshopProjectPieceVM : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Prpi_AboveTemplateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Prpi_CanPlaceAboveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Prpi_CommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> Prpi_DateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Prpi_FootField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Prpi_FromConfigSemelleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Prpi_HardnessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Prpi_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Prpi_MaterialIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Prpi_OrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Prpi_PieceDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Prpi_PieceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Prpi_PieceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Prpi_PriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Prpi_ProjectIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Prpi_ThicknessField;
        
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
        public System.Nullable<bool> Prpi_AboveTemplate {
            get {
                return this.Prpi_AboveTemplateField;
            }
            set {
                if ((this.Prpi_AboveTemplateField.Equals(value) != true)) {
                    this.Prpi_AboveTemplateField = value;
                    this.RaisePropertyChanged("Prpi_AboveTemplate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Prpi_CanPlaceAbove {
            get {
                return this.Prpi_CanPlaceAboveField;
            }
            set {
                if ((this.Prpi_CanPlaceAboveField.Equals(value) != true)) {
                    this.Prpi_CanPlaceAboveField = value;
                    this.RaisePropertyChanged("Prpi_CanPlaceAbove");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prpi_Comment {
            get {
                return this.Prpi_CommentField;
            }
            set {
                if ((object.ReferenceEquals(this.Prpi_CommentField, value) != true)) {
                    this.Prpi_CommentField = value;
                    this.RaisePropertyChanged("Prpi_Comment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Prpi_Date {
            get {
                return this.Prpi_DateField;
            }
            set {
                if ((this.Prpi_DateField.Equals(value) != true)) {
                    this.Prpi_DateField = value;
                    this.RaisePropertyChanged("Prpi_Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prpi_Foot {
            get {
                return this.Prpi_FootField;
            }
            set {
                if ((object.ReferenceEquals(this.Prpi_FootField, value) != true)) {
                    this.Prpi_FootField = value;
                    this.RaisePropertyChanged("Prpi_Foot");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Prpi_FromConfigSemelle {
            get {
                return this.Prpi_FromConfigSemelleField;
            }
            set {
                if ((this.Prpi_FromConfigSemelleField.Equals(value) != true)) {
                    this.Prpi_FromConfigSemelleField = value;
                    this.RaisePropertyChanged("Prpi_FromConfigSemelle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prpi_Hardness {
            get {
                return this.Prpi_HardnessField;
            }
            set {
                if ((object.ReferenceEquals(this.Prpi_HardnessField, value) != true)) {
                    this.Prpi_HardnessField = value;
                    this.RaisePropertyChanged("Prpi_Hardness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prpi_ID {
            get {
                return this.Prpi_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.Prpi_IDField, value) != true)) {
                    this.Prpi_IDField = value;
                    this.RaisePropertyChanged("Prpi_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Prpi_MaterialID {
            get {
                return this.Prpi_MaterialIDField;
            }
            set {
                if ((this.Prpi_MaterialIDField.Equals(value) != true)) {
                    this.Prpi_MaterialIDField = value;
                    this.RaisePropertyChanged("Prpi_MaterialID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Prpi_Order {
            get {
                return this.Prpi_OrderField;
            }
            set {
                if ((this.Prpi_OrderField.Equals(value) != true)) {
                    this.Prpi_OrderField = value;
                    this.RaisePropertyChanged("Prpi_Order");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prpi_PieceDisplay {
            get {
                return this.Prpi_PieceDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.Prpi_PieceDisplayField, value) != true)) {
                    this.Prpi_PieceDisplayField = value;
                    this.RaisePropertyChanged("Prpi_PieceDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Prpi_PieceID {
            get {
                return this.Prpi_PieceIDField;
            }
            set {
                if ((this.Prpi_PieceIDField.Equals(value) != true)) {
                    this.Prpi_PieceIDField = value;
                    this.RaisePropertyChanged("Prpi_PieceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prpi_PieceType {
            get {
                return this.Prpi_PieceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Prpi_PieceTypeField, value) != true)) {
                    this.Prpi_PieceTypeField = value;
                    this.RaisePropertyChanged("Prpi_PieceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Prpi_Price {
            get {
                return this.Prpi_PriceField;
            }
            set {
                if ((this.Prpi_PriceField.Equals(value) != true)) {
                    this.Prpi_PriceField = value;
                    this.RaisePropertyChanged("Prpi_Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Prpi_ProjectID {
            get {
                return this.Prpi_ProjectIDField;
            }
            set {
                if ((object.ReferenceEquals(this.Prpi_ProjectIDField, value) != true)) {
                    this.Prpi_ProjectIDField = value;
                    this.RaisePropertyChanged("Prpi_ProjectID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Prpi_Thickness {
            get {
                return this.Prpi_ThicknessField;
            }
            set {
                if ((this.Prpi_ThicknessField.Equals(value) != true)) {
                    this.Prpi_ThicknessField = value;
                    this.RaisePropertyChanged("Prpi_Thickness");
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
