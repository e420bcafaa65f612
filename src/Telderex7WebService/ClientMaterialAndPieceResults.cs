namespace AlleVo.Telderex7WebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="abwebcli", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    public partial class abwebcli : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BlocageComptableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategorieClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Client_MacTokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Client_MonAtelierTorravexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeGrilleRemiseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodePostalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodePostal2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodePostal3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeRemiseSpecifField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompteClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateModificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DematerialisationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EMandatAcceptedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMandatIBANField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMandat_SessionIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EmandatAcceptDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmandatBICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EmandatGlobalAuthorisationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmandatRUMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> EmandateMailSentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailResetCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> MaxiCommandeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MotDePasseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MotDirecteurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string N1erePartieAdresseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string N1erePartieAdresse2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string N1erePartieAdresse3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string N2emePartieAdresseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string N2emePartieAdresse2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string N2emePartieAdresse3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NomClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NomFacturationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NomLivraisonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumAgrementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Pays2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Pays3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarqueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StatusSynchronisedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelecopieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Telecopie2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Telecopie3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelephoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Telephone2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Telephone3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VilleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Ville2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Ville3Field;
        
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
        public string BlocageComptable {
            get {
                return this.BlocageComptableField;
            }
            set {
                if ((object.ReferenceEquals(this.BlocageComptableField, value) != true)) {
                    this.BlocageComptableField = value;
                    this.RaisePropertyChanged("BlocageComptable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CategorieClient {
            get {
                return this.CategorieClientField;
            }
            set {
                if ((object.ReferenceEquals(this.CategorieClientField, value) != true)) {
                    this.CategorieClientField = value;
                    this.RaisePropertyChanged("CategorieClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Client_MacToken {
            get {
                return this.Client_MacTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.Client_MacTokenField, value) != true)) {
                    this.Client_MacTokenField = value;
                    this.RaisePropertyChanged("Client_MacToken");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Client_MonAtelierTorravex {
            get {
                return this.Client_MonAtelierTorravexField;
            }
            set {
                if ((this.Client_MonAtelierTorravexField.Equals(value) != true)) {
                    this.Client_MonAtelierTorravexField = value;
                    this.RaisePropertyChanged("Client_MonAtelierTorravex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodeClient {
            get {
                return this.CodeClientField;
            }
            set {
                if ((object.ReferenceEquals(this.CodeClientField, value) != true)) {
                    this.CodeClientField = value;
                    this.RaisePropertyChanged("CodeClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodeGrilleRemise {
            get {
                return this.CodeGrilleRemiseField;
            }
            set {
                if ((object.ReferenceEquals(this.CodeGrilleRemiseField, value) != true)) {
                    this.CodeGrilleRemiseField = value;
                    this.RaisePropertyChanged("CodeGrilleRemise");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodePostal {
            get {
                return this.CodePostalField;
            }
            set {
                if ((object.ReferenceEquals(this.CodePostalField, value) != true)) {
                    this.CodePostalField = value;
                    this.RaisePropertyChanged("CodePostal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodePostal2 {
            get {
                return this.CodePostal2Field;
            }
            set {
                if ((object.ReferenceEquals(this.CodePostal2Field, value) != true)) {
                    this.CodePostal2Field = value;
                    this.RaisePropertyChanged("CodePostal2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodePostal3 {
            get {
                return this.CodePostal3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CodePostal3Field, value) != true)) {
                    this.CodePostal3Field = value;
                    this.RaisePropertyChanged("CodePostal3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CodeRemiseSpecif {
            get {
                return this.CodeRemiseSpecifField;
            }
            set {
                if ((object.ReferenceEquals(this.CodeRemiseSpecifField, value) != true)) {
                    this.CodeRemiseSpecifField = value;
                    this.RaisePropertyChanged("CodeRemiseSpecif");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompteClient {
            get {
                return this.CompteClientField;
            }
            set {
                if ((object.ReferenceEquals(this.CompteClientField, value) != true)) {
                    this.CompteClientField = value;
                    this.RaisePropertyChanged("CompteClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateModification {
            get {
                return this.DateModificationField;
            }
            set {
                if ((this.DateModificationField.Equals(value) != true)) {
                    this.DateModificationField = value;
                    this.RaisePropertyChanged("DateModification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Dematerialisation {
            get {
                return this.DematerialisationField;
            }
            set {
                if ((object.ReferenceEquals(this.DematerialisationField, value) != true)) {
                    this.DematerialisationField = value;
                    this.RaisePropertyChanged("Dematerialisation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EMandatAccepted {
            get {
                return this.EMandatAcceptedField;
            }
            set {
                if ((this.EMandatAcceptedField.Equals(value) != true)) {
                    this.EMandatAcceptedField = value;
                    this.RaisePropertyChanged("EMandatAccepted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMandatIBAN {
            get {
                return this.EMandatIBANField;
            }
            set {
                if ((object.ReferenceEquals(this.EMandatIBANField, value) != true)) {
                    this.EMandatIBANField = value;
                    this.RaisePropertyChanged("EMandatIBAN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMandat_SessionID {
            get {
                return this.EMandat_SessionIDField;
            }
            set {
                if ((object.ReferenceEquals(this.EMandat_SessionIDField, value) != true)) {
                    this.EMandat_SessionIDField = value;
                    this.RaisePropertyChanged("EMandat_SessionID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EmandatAcceptDate {
            get {
                return this.EmandatAcceptDateField;
            }
            set {
                if ((this.EmandatAcceptDateField.Equals(value) != true)) {
                    this.EmandatAcceptDateField = value;
                    this.RaisePropertyChanged("EmandatAcceptDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmandatBIC {
            get {
                return this.EmandatBICField;
            }
            set {
                if ((object.ReferenceEquals(this.EmandatBICField, value) != true)) {
                    this.EmandatBICField = value;
                    this.RaisePropertyChanged("EmandatBIC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EmandatGlobalAuthorisation {
            get {
                return this.EmandatGlobalAuthorisationField;
            }
            set {
                if ((this.EmandatGlobalAuthorisationField.Equals(value) != true)) {
                    this.EmandatGlobalAuthorisationField = value;
                    this.RaisePropertyChanged("EmandatGlobalAuthorisation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmandatRUM {
            get {
                return this.EmandatRUMField;
            }
            set {
                if ((object.ReferenceEquals(this.EmandatRUMField, value) != true)) {
                    this.EmandatRUMField = value;
                    this.RaisePropertyChanged("EmandatRUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> EmandateMailSent {
            get {
                return this.EmandateMailSentField;
            }
            set {
                if ((this.EmandateMailSentField.Equals(value) != true)) {
                    this.EmandateMailSentField = value;
                    this.RaisePropertyChanged("EmandateMailSent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailResetCode {
            get {
                return this.MailResetCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MailResetCodeField, value) != true)) {
                    this.MailResetCodeField = value;
                    this.RaisePropertyChanged("MailResetCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> MaxiCommande {
            get {
                return this.MaxiCommandeField;
            }
            set {
                if ((this.MaxiCommandeField.Equals(value) != true)) {
                    this.MaxiCommandeField = value;
                    this.RaisePropertyChanged("MaxiCommande");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotDePasse {
            get {
                return this.MotDePasseField;
            }
            set {
                if ((object.ReferenceEquals(this.MotDePasseField, value) != true)) {
                    this.MotDePasseField = value;
                    this.RaisePropertyChanged("MotDePasse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MotDirecteur {
            get {
                return this.MotDirecteurField;
            }
            set {
                if ((object.ReferenceEquals(this.MotDirecteurField, value) != true)) {
                    this.MotDirecteurField = value;
                    this.RaisePropertyChanged("MotDirecteur");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string N1erePartieAdresse {
            get {
                return this.N1erePartieAdresseField;
            }
            set {
                if ((object.ReferenceEquals(this.N1erePartieAdresseField, value) != true)) {
                    this.N1erePartieAdresseField = value;
                    this.RaisePropertyChanged("N1erePartieAdresse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string N1erePartieAdresse2 {
            get {
                return this.N1erePartieAdresse2Field;
            }
            set {
                if ((object.ReferenceEquals(this.N1erePartieAdresse2Field, value) != true)) {
                    this.N1erePartieAdresse2Field = value;
                    this.RaisePropertyChanged("N1erePartieAdresse2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string N1erePartieAdresse3 {
            get {
                return this.N1erePartieAdresse3Field;
            }
            set {
                if ((object.ReferenceEquals(this.N1erePartieAdresse3Field, value) != true)) {
                    this.N1erePartieAdresse3Field = value;
                    this.RaisePropertyChanged("N1erePartieAdresse3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string N2emePartieAdresse {
            get {
                return this.N2emePartieAdresseField;
            }
            set {
                if ((object.ReferenceEquals(this.N2emePartieAdresseField, value) != true)) {
                    this.N2emePartieAdresseField = value;
                    this.RaisePropertyChanged("N2emePartieAdresse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string N2emePartieAdresse2 {
            get {
                return this.N2emePartieAdresse2Field;
            }
            set {
                if ((object.ReferenceEquals(this.N2emePartieAdresse2Field, value) != true)) {
                    this.N2emePartieAdresse2Field = value;
                    this.RaisePropertyChanged("N2emePartieAdresse2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string N2emePartieAdresse3 {
            get {
                return this.N2emePartieAdresse3Field;
            }
            set {
                if ((object.ReferenceEquals(this.N2emePartieAdresse3Field, value) != true)) {
                    this.N2emePartieAdresse3Field = value;
                    this.RaisePropertyChanged("N2emePartieAdresse3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomClient {
            get {
                return this.NomClientField;
            }
            set {
                if ((object.ReferenceEquals(this.NomClientField, value) != true)) {
                    this.NomClientField = value;
                    this.RaisePropertyChanged("NomClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomFacturation {
            get {
                return this.NomFacturationField;
            }
            set {
                if ((object.ReferenceEquals(this.NomFacturationField, value) != true)) {
                    this.NomFacturationField = value;
                    this.RaisePropertyChanged("NomFacturation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomLivraison {
            get {
                return this.NomLivraisonField;
            }
            set {
                if ((object.ReferenceEquals(this.NomLivraisonField, value) != true)) {
                    this.NomLivraisonField = value;
                    this.RaisePropertyChanged("NomLivraison");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumAgrement {
            get {
                return this.NumAgrementField;
            }
            set {
                if ((object.ReferenceEquals(this.NumAgrementField, value) != true)) {
                    this.NumAgrementField = value;
                    this.RaisePropertyChanged("NumAgrement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pays {
            get {
                return this.PaysField;
            }
            set {
                if ((object.ReferenceEquals(this.PaysField, value) != true)) {
                    this.PaysField = value;
                    this.RaisePropertyChanged("Pays");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pays2 {
            get {
                return this.Pays2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Pays2Field, value) != true)) {
                    this.Pays2Field = value;
                    this.RaisePropertyChanged("Pays2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pays3 {
            get {
                return this.Pays3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Pays3Field, value) != true)) {
                    this.Pays3Field = value;
                    this.RaisePropertyChanged("Pays3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Remarque {
            get {
                return this.RemarqueField;
            }
            set {
                if ((object.ReferenceEquals(this.RemarqueField, value) != true)) {
                    this.RemarqueField = value;
                    this.RaisePropertyChanged("Remarque");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StatusSynchronised {
            get {
                return this.StatusSynchronisedField;
            }
            set {
                if ((this.StatusSynchronisedField.Equals(value) != true)) {
                    this.StatusSynchronisedField = value;
                    this.RaisePropertyChanged("StatusSynchronised");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telecopie {
            get {
                return this.TelecopieField;
            }
            set {
                if ((object.ReferenceEquals(this.TelecopieField, value) != true)) {
                    this.TelecopieField = value;
                    this.RaisePropertyChanged("Telecopie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telecopie2 {
            get {
                return this.Telecopie2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Telecopie2Field, value) != true)) {
                    this.Telecopie2Field = value;
                    this.RaisePropertyChanged("Telecopie2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telecopie3 {
            get {
                return this.Telecopie3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Telecopie3Field, value) != true)) {
                    this.Telecopie3Field = value;
                    this.RaisePropertyChanged("Telecopie3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telephone {
            get {
                return this.TelephoneField;
            }
            set {
                if ((object.ReferenceEquals(this.TelephoneField, value) != true)) {
                    this.TelephoneField = value;
                    this.RaisePropertyChanged("Telephone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telephone2 {
            get {
                return this.Telephone2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Telephone2Field, value) != true)) {
                    this.Telephone2Field = value;
                    this.RaisePropertyChanged("Telephone2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telephone3 {
            get {
                return this.Telephone3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Telephone3Field, value) != true)) {
                    this.Telephone3Field = value;
                    this.RaisePropertyChanged("Telephone3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ville {
            get {
                return this.VilleField;
            }
            set {
                if ((object.ReferenceEquals(this.VilleField, value) != true)) {
                    this.VilleField = value;
                    this.RaisePropertyChanged("Ville");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ville2 {
            get {
                return this.Ville2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Ville2Field, value) != true)) {
                    this.Ville2Field = value;
                    this.RaisePropertyChanged("Ville2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ville3 {
            get {
                return this.Ville3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Ville3Field, value) != true)) {
                    this.Ville3Field = value;
                    this.RaisePropertyChanged("Ville3");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MaterialResult", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    public partial class MaterialResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HardnessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImagePathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MaterialIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MaterialNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MaterialRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal>[] ThicknessesField;
        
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
        public int MaterialID {
            get {
                return this.MaterialIDField;
            }
            set {
                if ((this.MaterialIDField.Equals(value) != true)) {
                    this.MaterialIDField = value;
                    this.RaisePropertyChanged("MaterialID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialName {
            get {
                return this.MaterialNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialNameField, value) != true)) {
                    this.MaterialNameField = value;
                    this.RaisePropertyChanged("MaterialName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaterialRef {
            get {
                return this.MaterialRefField;
            }
            set {
                if ((object.ReferenceEquals(this.MaterialRefField, value) != true)) {
                    this.MaterialRefField = value;
                    this.RaisePropertyChanged("MaterialRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal>[] Thicknesses {
            get {
                return this.ThicknessesField;
            }
            set {
                if ((this.ThicknessesField != value)) {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PieceResult", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    public partial class PieceResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BySizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanLayOverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImagePathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PieceIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PieceNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PieceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PriceField;
        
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
        public bool BySize {
            get {
                return this.BySizeField;
            }
            set {
                if ((this.BySizeField.Equals(value) != true)) {
                    this.BySizeField = value;
                    this.RaisePropertyChanged("BySize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanLayOver {
            get {
                return this.CanLayOverField;
            }
            set {
                if ((this.CanLayOverField.Equals(value) != true)) {
                    this.CanLayOverField = value;
                    this.RaisePropertyChanged("CanLayOver");
                }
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
        public int PieceID {
            get {
                return this.PieceIDField;
            }
            set {
                if ((this.PieceIDField.Equals(value) != true)) {
                    this.PieceIDField = value;
                    this.RaisePropertyChanged("PieceID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PieceNo {
            get {
                return this.PieceNoField;
            }
            set {
                if ((object.ReferenceEquals(this.PieceNoField, value) != true)) {
                    this.PieceNoField = value;
                    this.RaisePropertyChanged("PieceNo");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Price {
            get {
                return this.PriceField;
            }
            set {
                if ((this.PriceField.Equals(value) != true)) {
                    this.PriceField = value;
                    this.RaisePropertyChanged("Price");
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
