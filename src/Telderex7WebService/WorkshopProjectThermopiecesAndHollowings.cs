namespace AlleVo.Telderex7WebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SRV_WorkshopProjectThermopiecesVM", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SRV_WorkshopProjectThermopiecesVM : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ThMp_CompositionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_CommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_FootField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_ImagePathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Thpi_MaterialCompatibilityIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Thpi_MaterialLengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_MaterialNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_MaterialRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Thpi_MaterialWidthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Thpi_OrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_PairIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_PieceDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> Thpi_PieceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_PieceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Thpi_PriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_ProjectIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Thpi_SurfaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> Thpi_ThicknessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Thpi_UniqueIDField;
        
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
        public System.Nullable<int> ThMp_CompositionID {
            get {
                return this.ThMp_CompositionIDField;
            }
            set {
                if ((this.ThMp_CompositionIDField.Equals(value) != true)) {
                    this.ThMp_CompositionIDField = value;
                    this.RaisePropertyChanged("ThMp_CompositionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_Comment {
            get {
                return this.Thpi_CommentField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_CommentField, value) != true)) {
                    this.Thpi_CommentField = value;
                    this.RaisePropertyChanged("Thpi_Comment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_Foot {
            get {
                return this.Thpi_FootField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_FootField, value) != true)) {
                    this.Thpi_FootField = value;
                    this.RaisePropertyChanged("Thpi_Foot");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_ID {
            get {
                return this.Thpi_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_IDField, value) != true)) {
                    this.Thpi_IDField = value;
                    this.RaisePropertyChanged("Thpi_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_ImagePath {
            get {
                return this.Thpi_ImagePathField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_ImagePathField, value) != true)) {
                    this.Thpi_ImagePathField = value;
                    this.RaisePropertyChanged("Thpi_ImagePath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Thpi_MaterialCompatibilityID {
            get {
                return this.Thpi_MaterialCompatibilityIDField;
            }
            set {
                if ((this.Thpi_MaterialCompatibilityIDField.Equals(value) != true)) {
                    this.Thpi_MaterialCompatibilityIDField = value;
                    this.RaisePropertyChanged("Thpi_MaterialCompatibilityID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Thpi_MaterialLength {
            get {
                return this.Thpi_MaterialLengthField;
            }
            set {
                if ((this.Thpi_MaterialLengthField.Equals(value) != true)) {
                    this.Thpi_MaterialLengthField = value;
                    this.RaisePropertyChanged("Thpi_MaterialLength");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_MaterialName {
            get {
                return this.Thpi_MaterialNameField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_MaterialNameField, value) != true)) {
                    this.Thpi_MaterialNameField = value;
                    this.RaisePropertyChanged("Thpi_MaterialName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_MaterialRef {
            get {
                return this.Thpi_MaterialRefField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_MaterialRefField, value) != true)) {
                    this.Thpi_MaterialRefField = value;
                    this.RaisePropertyChanged("Thpi_MaterialRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Thpi_MaterialWidth {
            get {
                return this.Thpi_MaterialWidthField;
            }
            set {
                if ((this.Thpi_MaterialWidthField.Equals(value) != true)) {
                    this.Thpi_MaterialWidthField = value;
                    this.RaisePropertyChanged("Thpi_MaterialWidth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Thpi_Order {
            get {
                return this.Thpi_OrderField;
            }
            set {
                if ((this.Thpi_OrderField.Equals(value) != true)) {
                    this.Thpi_OrderField = value;
                    this.RaisePropertyChanged("Thpi_Order");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_PairID {
            get {
                return this.Thpi_PairIDField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_PairIDField, value) != true)) {
                    this.Thpi_PairIDField = value;
                    this.RaisePropertyChanged("Thpi_PairID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_PieceDisplay {
            get {
                return this.Thpi_PieceDisplayField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_PieceDisplayField, value) != true)) {
                    this.Thpi_PieceDisplayField = value;
                    this.RaisePropertyChanged("Thpi_PieceDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Thpi_PieceID {
            get {
                return this.Thpi_PieceIDField;
            }
            set {
                if ((this.Thpi_PieceIDField.Equals(value) != true)) {
                    this.Thpi_PieceIDField = value;
                    this.RaisePropertyChanged("Thpi_PieceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_PieceType {
            get {
                return this.Thpi_PieceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_PieceTypeField, value) != true)) {
                    this.Thpi_PieceTypeField = value;
                    this.RaisePropertyChanged("Thpi_PieceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Thpi_Price {
            get {
                return this.Thpi_PriceField;
            }
            set {
                if ((this.Thpi_PriceField.Equals(value) != true)) {
                    this.Thpi_PriceField = value;
                    this.RaisePropertyChanged("Thpi_Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_ProjectID {
            get {
                return this.Thpi_ProjectIDField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_ProjectIDField, value) != true)) {
                    this.Thpi_ProjectIDField = value;
                    this.RaisePropertyChanged("Thpi_ProjectID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Thpi_Surface {
            get {
                return this.Thpi_SurfaceField;
            }
            set {
                if ((this.Thpi_SurfaceField.Equals(value) != true)) {
                    this.Thpi_SurfaceField = value;
                    this.RaisePropertyChanged("Thpi_Surface");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Thpi_Thickness {
            get {
                return this.Thpi_ThicknessField;
            }
            set {
                if ((this.Thpi_ThicknessField.Equals(value) != true)) {
                    this.Thpi_ThicknessField = value;
                    this.RaisePropertyChanged("Thpi_Thickness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Thpi_UniqueID {
            get {
                return this.Thpi_UniqueIDField;
            }
            set {
                if ((object.ReferenceEquals(this.Thpi_UniqueIDField, value) != true)) {
                    this.Thpi_UniqueIDField = value;
                    this.RaisePropertyChanged("Thpi_UniqueID");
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
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SRV_WorkshopProjectHollowingsVM", Namespace="http://schemas.datacontract.org/2004/07/")]
    public partial class SRV_WorkshopProjectHollowingsVM : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrHf_CommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrHf_FootField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrHf_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PrHf_MACHollowingIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrHf_MaterialDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PrHf_MaterialIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PrHf_PriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrHf_ProjectIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PrHf_ThicknessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrHf_TypeField;
        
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
        public string PrHf_Comment {
            get {
                return this.PrHf_CommentField;
            }
            set {
                if ((object.ReferenceEquals(this.PrHf_CommentField, value) != true)) {
                    this.PrHf_CommentField = value;
                    this.RaisePropertyChanged("PrHf_Comment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrHf_Foot {
            get {
                return this.PrHf_FootField;
            }
            set {
                if ((object.ReferenceEquals(this.PrHf_FootField, value) != true)) {
                    this.PrHf_FootField = value;
                    this.RaisePropertyChanged("PrHf_Foot");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrHf_ID {
            get {
                return this.PrHf_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.PrHf_IDField, value) != true)) {
                    this.PrHf_IDField = value;
                    this.RaisePropertyChanged("PrHf_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PrHf_MACHollowingID {
            get {
                return this.PrHf_MACHollowingIDField;
            }
            set {
                if ((this.PrHf_MACHollowingIDField.Equals(value) != true)) {
                    this.PrHf_MACHollowingIDField = value;
                    this.RaisePropertyChanged("PrHf_MACHollowingID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrHf_MaterialDescription {
            get {
                return this.PrHf_MaterialDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PrHf_MaterialDescriptionField, value) != true)) {
                    this.PrHf_MaterialDescriptionField = value;
                    this.RaisePropertyChanged("PrHf_MaterialDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PrHf_MaterialID {
            get {
                return this.PrHf_MaterialIDField;
            }
            set {
                if ((this.PrHf_MaterialIDField.Equals(value) != true)) {
                    this.PrHf_MaterialIDField = value;
                    this.RaisePropertyChanged("PrHf_MaterialID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PrHf_Price {
            get {
                return this.PrHf_PriceField;
            }
            set {
                if ((this.PrHf_PriceField.Equals(value) != true)) {
                    this.PrHf_PriceField = value;
                    this.RaisePropertyChanged("PrHf_Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrHf_ProjectID {
            get {
                return this.PrHf_ProjectIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PrHf_ProjectIDField, value) != true)) {
                    this.PrHf_ProjectIDField = value;
                    this.RaisePropertyChanged("PrHf_ProjectID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PrHf_Thickness {
            get {
                return this.PrHf_ThicknessField;
            }
            set {
                if ((this.PrHf_ThicknessField.Equals(value) != true)) {
                    this.PrHf_ThicknessField = value;
                    this.RaisePropertyChanged("PrHf_Thickness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrHf_Type {
            get {
                return this.PrHf_TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PrHf_TypeField, value) != true)) {
                    this.PrHf_TypeField = value;
                    this.RaisePropertyChanged("PrHf_Type");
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
