-- Seed of a new database, run once when the database is made.
-- The first agency, its administrator practitioner and the administrator profile.
INSERT INTO Agency (Agen_ID, Agen_Name) VALUES ('7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01', 'Cabinet');
INSERT INTO Profil (Prof_ID, Prof_Code, Prof_AgencyID) VALUES ('7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f02', 'admin', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01');
INSERT INTO Practitioner (Prac_ID, Prac_AgencyID, Prac_ProfilID, Prac_FullName, Prac_MailAddress, Prac_Country) VALUES ('7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f03', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f02', 'Administrateur', NULL, 'FR');

-- Captions (FR, EN): Capt_ID, family, code, order, FR, EN
CREATE TEMP TABLE SeedCaption (Family TEXT, Code TEXT, Ord INTEGER, FR TEXT, EN TEXT, Tag TEXT);

-- The start and its menu
INSERT INTO SeedCaption VALUES
('menu-button', 'home', 1, 'Accueil', 'Home', NULL),
('menu-button', 'patients', 2, 'Patients', 'Patients', NULL),
('menu-button', 'consultation', 3, 'Consultation', 'Consultation', NULL),
('menu-button', 'workshop', 4, 'Atelier', 'Workshop', NULL),
('menu-button', 'recettes', 5, 'Recettes', 'Takings', NULL),
('menu-button', 'statistics', 6, 'Statistiques', 'Statistics', NULL),
('menu-button', 'settings', 7, 'Paramètres', 'Settings', NULL),
('display', 'none', 0, 'Aucun', 'None', NULL),
('message', 'unexpected-error', NULL, 'Une erreur inattendue est survenue.', 'An unexpected error occurred.', NULL),
('messages', 'validate-step', NULL, 'Veuillez valider cette étape.', 'Please validate this step.', NULL),
('messages', 'delete-item', NULL, 'Voulez-vous vraiment supprimer cet élément ?', 'Do you really want to delete this item?', NULL),
('messages', 'fill-required-fields', NULL, 'Veuillez remplir les champs obligatoires.', 'Please fill in the required fields.', NULL);

-- Generic controls and caption manager
INSERT INTO SeedCaption VALUES
('display', 'search', NULL, 'Rechercher...', 'Search...', NULL),
('display', 'tbContentManagement', NULL, 'Gestion des contenus', 'Content management', NULL),
('display', 'tbFoundContents', NULL, 'Contenus existants', 'Existing contents', NULL),
('display', 'tbPossibleTranslations', NULL, 'Texte', 'Text', NULL),
('display', 'btnNewContent', NULL, 'Nouveau', 'New', NULL),
('display', 'btnSave', NULL, 'Enregistrer', 'Save', NULL),
('message', 'please-wait', NULL, 'Veuillez patienter...', 'Please wait...', NULL);


-- Patients
INSERT INTO SeedCaption VALUES
('months', '1', 1, 'Janvier', 'January', NULL),
('months', '2', 2, 'Février', 'February', NULL),
('months', '3', 3, 'Mars', 'March', NULL),
('months', '4', 4, 'Avril', 'April', NULL),
('months', '5', 5, 'Mai', 'May', NULL),
('months', '6', 6, 'Juin', 'June', NULL),
('months', '7', 7, 'Juillet', 'July', NULL),
('months', '8', 8, 'Août', 'August', NULL),
('months', '9', 9, 'Septembre', 'September', NULL),
('months', '10', 10, 'Octobre', 'October', NULL),
('months', '11', 11, 'Novembre', 'November', NULL),
('months', '12', 12, 'Décembre', 'December', NULL),
('EventType', 'surgery', 1, 'Chirurgie', 'Surgery', NULL),
('EventType', 'trauma', 2, 'Traumatisme', 'Trauma', NULL),
('EventType', 'illness', 3, 'Maladie', 'Illness', NULL),
('EventType', 'treatment', 4, 'Traitement', 'Treatment', NULL),
('EventType', 'other', 5, 'Autre', 'Other', NULL),
('Foyer_Role', 'father', 1, 'Père', 'Father', NULL),
('Foyer_Role', 'mother', 2, 'Mère', 'Mother', NULL),
('Foyer_Role', 'spouse', 3, 'Conjoint', 'Spouse', NULL),
('Foyer_Role', 'child', 4, 'Enfant', 'Child', NULL),
('Foyer_Role', 'other', 5, 'Autre', 'Other', NULL),
('speciality', 'general-practitioner', 1, 'Médecin généraliste', 'General practitioner', NULL),
('speciality', 'orthopaedic-surgeon', 2, 'Chirurgien orthopédiste', 'Orthopaedic surgeon', NULL),
('speciality', 'rheumatologist', 3, 'Rhumatologue', 'Rheumatologist', NULL),
('speciality', 'sports-doctor', 4, 'Médecin du sport', 'Sports doctor', NULL),
('speciality', 'diabetologist', 5, 'Diabétologue', 'Diabetologist', NULL),
('speciality', 'physiotherapist', 6, 'Kinésithérapeute', 'Physiotherapist', NULL),
('Prac_Title', 'dr', 1, 'Docteur', 'Doctor', NULL),
('Prac_Title', 'pr', 2, 'Professeur', 'Professor', NULL),
('Prac_Title', 'mr', 3, 'Monsieur', 'Mr', NULL),
('Prac_Title', 'mrs', 4, 'Madame', 'Mrs', NULL),
('Country', 'FR', 1, 'France', 'France', NULL),
('Country', 'BE', 2, 'Belgique', 'Belgium', NULL),
('Country', 'CH', 3, 'Suisse', 'Switzerland', NULL),
('Country', 'LU', 4, 'Luxembourg', 'Luxembourg', NULL),
('Country', 'DE', 5, 'Allemagne', 'Germany', NULL),
('Country', 'ES', 6, 'Espagne', 'Spain', NULL),
('Country', 'IT', 7, 'Italie', 'Italy', NULL),
('Country', 'GB', 8, 'Royaume-Uni', 'United Kingdom', NULL),
('PatiPres_Title', 'main-doctor', 1, 'Médecin traitant', 'Main doctor', NULL),
('PatiPres_Title', 'prescriber', 2, 'Prescripteur', 'Prescriber', NULL),
('YesNo', 'yes', 1, 'Oui', 'Yes', NULL),
('YesNo', 'no', 2, 'Non', 'No', NULL),
('Template', 'city', 1, 'Ville', 'City', NULL),
('Template', 'sport', 2, 'Sport', 'Sport', NULL),
('Template', 'comfort', 3, 'Confort', 'Comfort', NULL),
('Template', 'diabetic', 4, 'Pied diabétique', 'Diabetic foot', NULL),
('IMC-Result', '0', 0, 'Dénutrition', 'Undernutrition', '#FF5B9BD5'),
('IMC-Result', '1', 1, 'Maigreur', 'Underweight', '#FF9DC3E6'),
('IMC-Result', '2', 2, 'Corpulence normale', 'Normal weight', '#FF70AD47'),
('IMC-Result', '3', 3, 'Surpoids', 'Overweight', '#FFFFC000'),
('IMC-Result', '4', 4, 'Obésité modérée', 'Moderate obesity', '#FFED7D31'),
('IMC-Result', '5', 5, 'Obésité sévère', 'Severe obesity', '#FFE0301E'),
('IMC-Result', '6', 6, 'Obésité morbide', 'Morbid obesity', '#FF9E1B10'),
('ssl_options', 'ssl-on', 1, 'Avec SSL', 'Secure (SSL)', NULL),
('ssl_options', 'ssl-off', 2, 'Sans SSL', 'Standard (no SSL)', NULL),
('display', 'mail-to', NULL, 'À', 'To', NULL),
('display', 'mail-cc', NULL, 'Cc', 'Cc', NULL),
('display', 'mail-bcc', NULL, 'Cci', 'Bcc', NULL),
('display', 'tbPatientMail', NULL, 'Patient', 'Patient', NULL),
('display', 'tbPrescriptorMail', NULL, 'Médecin traitant', 'Main doctor', NULL),
('display', 'tbSentByMail', NULL, 'Moi', 'Me', NULL),
('display', 'tbSendMail', NULL, 'Envoyer un mail', 'Send a mail', NULL),
('display', 'btnSend', NULL, 'Envoyer', 'Send', NULL),
('display', 'btnSaveAsModel', NULL, 'Enregistrer comme modèle', 'Save as template', NULL),
('display', 'btnModels', NULL, 'Modèles', 'Templates', NULL),
('display', 'btnReturn', NULL, 'Retour', 'Back', NULL),
('display', 'tbConfig', NULL, 'Compte de messagerie', 'Mail account', NULL),
('display', 'btnSaveConfig', NULL, 'Enregistrer', 'Save', NULL),
('display', 'btnCancelConfig', NULL, 'Annuler', 'Cancel', NULL),
('display', 'btnTextSmtpConfig', NULL, 'Tester', 'Test', NULL),
('display', 'btnCancelEdit', NULL, 'Annuler', 'Cancel', NULL),
('titles', 'add-new-city', NULL, 'Ajouter une ville', 'Add a city', NULL),
('display', 'btnInfo', 1, 'Informations', 'Information', NULL),
('display', 'btnAnamnez', 2, 'Anamnèse', 'Medical history', NULL),
('display', 'btnDivers', 3, 'Divers', 'Miscellaneous', NULL),
('display', 'btnMedicalTeam', 4, 'Équipe médicale', 'Medical team', NULL),
('display', 'btnDocuments', 5, 'Documents', 'Documents', NULL),
('display', 'btnPedicury', 6, 'Pédicurie', 'Pedicure', NULL),
('display', 'tbImc', NULL, 'IMC', 'BMI', NULL),
('display', 'btnNewCity', NULL, 'Ajouter une ville', 'Add a city', NULL),
('display', 'btnMail', NULL, 'Envoyer un mail', 'Send a mail', NULL),
('display', 'btnPathologies', NULL, 'Gérer les pathologies', 'Manage pathologies', NULL),
('tooltips', 'imgDelete', NULL, 'Supprimer', 'Delete', NULL),
('tooltips', 'imgSave', NULL, 'Enregistrer', 'Save', NULL),
('messages', 'FoyerExits', NULL, 'Ce patient fait déjà partie du foyer.', 'This patient is already in the household.', NULL),
('messages', 'saved-succesfully', NULL, 'Enregistré avec succès.', 'Saved successfully.', NULL),
('messages', 'pathology-not-found', NULL, 'Cette pathologie n''existe plus.', 'This pathology no longer exists.', NULL),
('messages', 'city-exists', NULL, 'Cette ville existe déjà pour ce code postal.', 'This city already exists for this post code.', NULL),
('messages', 'wrong-mail-format', NULL, 'L''adresse mail n''est pas valide.', 'The mail address is not valid.', NULL),
('message', 'wrong-mail-format', NULL, 'L''adresse mail n''est pas valide.', 'The mail address is not valid.', NULL),
('message', 'mail-sent', NULL, 'Le mail a été envoyé.', 'The mail has been sent.', NULL),
('message', 'kb', NULL, 'Ko', 'KB', NULL),
('message', 'please-wait-message', NULL, 'Envoi du mail en cours...', 'Sending the mail...', NULL),
('messages', 'mail-config-saved', NULL, 'Le compte de messagerie est enregistré.', 'The mail account has been saved.', NULL),
('messages', 'smtp-test-mail-subject', NULL, 'Test du compte de messagerie', 'Mail account test', NULL),
('messages', 'smtp-test-mail-body', NULL, 'Ce mail confirme que le compte de messagerie fonctionne.', 'This mail confirms that the mail account works.', NULL),
('messages', 'smtp-success-message', NULL, 'Le mail de test a été envoyé.', 'The test mail has been sent.', NULL),
('messages', 'smtp-error-message', NULL, 'Le mail de test n''a pas pu être envoyé :', 'The test mail could not be sent:', NULL);


-- Consultation
INSERT INTO AppointmentType (Apty_ID, Apty_Label, Apty_Duration, Apty_RoomCode, Apty_Deleted) VALUES
('c0a5e001-0000-4000-8000-000000000001', 'Consultation', 30, 'room-1', 0),
('c0a5e001-0000-4000-8000-000000000002', 'Bilan podologique', 45, 'room-1', 0),
('c0a5e001-0000-4000-8000-000000000003', 'Soin de pédicurie', 30, 'room-2', 0),
('c0a5e001-0000-4000-8000-000000000004', 'Contrôle des semelles', 15, 'none', 0);
INSERT INTO InterrogatoryHeader (Inhe_ID, Inhe_AgencyID, Inhe_Code, Inhe_Order, Inhe_Text) VALUES
('c0a5e002-0000-4000-8000-000000000001', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01', 'reason', 1, 'Motif de consultation'),
('c0a5e002-0000-4000-8000-000000000002', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01', 'history', 2, 'Antécédents'),
('c0a5e002-0000-4000-8000-000000000003', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01', 'treatments', 3, 'Traitements en cours'),
('c0a5e002-0000-4000-8000-000000000004', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01', 'pain', 4, 'Douleur');
INSERT INTO InterrogatoryChild (Inch_ID, Inch_HeaderID, Inch_Order, Inch_Label) VALUES
('c0a5e003-0000-4000-8000-000000000001', 'c0a5e002-0000-4000-8000-000000000001', 1, 'Douleur au talon'),
('c0a5e003-0000-4000-8000-000000000002', 'c0a5e002-0000-4000-8000-000000000001', 2, 'Ongle incarné'),
('c0a5e003-0000-4000-8000-000000000003', 'c0a5e002-0000-4000-8000-000000000001', 3, 'Cor'),
('c0a5e003-0000-4000-8000-000000000004', 'c0a5e002-0000-4000-8000-000000000002', 1, 'Diabète'),
('c0a5e003-0000-4000-8000-000000000005', 'c0a5e002-0000-4000-8000-000000000002', 2, 'Entorse'),
('c0a5e003-0000-4000-8000-000000000006', 'c0a5e002-0000-4000-8000-000000000004', 1, 'Avant-pied'),
('c0a5e003-0000-4000-8000-000000000007', 'c0a5e002-0000-4000-8000-000000000004', 2, 'Genou');
INSERT INTO PrescriptionHeader (Prhe_ID, Prhe_AgencyID, Prhe_Order, Prhe_Display) VALUES
('c0a5e004-0000-4000-8000-000000000001', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01', 1, 'Semelles orthopédiques'),
('c0a5e004-0000-4000-8000-000000000002', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01', 2, 'Soins'),
('c0a5e004-0000-4000-8000-000000000003', '7c1e0f5a-3b8d-4f2e-9a61-2d4b8c0e1f01', 3, 'Chaussage');
INSERT INTO PrescriptionLine (Prli_ID, Prli_HeaderID, Prli_Order, Prli_Display) VALUES
('c0a5e005-0000-4000-8000-000000000001', 'c0a5e004-0000-4000-8000-000000000001', 1, 'Semelles thermoformées'),
('c0a5e005-0000-4000-8000-000000000002', 'c0a5e004-0000-4000-8000-000000000001', 2, 'Semelles de sport'),
('c0a5e005-0000-4000-8000-000000000003', 'c0a5e004-0000-4000-8000-000000000002', 1, 'Crème hydratante'),
('c0a5e005-0000-4000-8000-000000000004', 'c0a5e004-0000-4000-8000-000000000002', 2, 'Bain de pieds'),
('c0a5e005-0000-4000-8000-000000000005', 'c0a5e004-0000-4000-8000-000000000003', 1, 'Chaussures à semelle souple');
INSERT INTO SeedCaption VALUES
('Appo_Room', 'room-1', 1, 'Cabinet 1', 'Room 1', NULL),
('Appo_Room', 'room-2', 2, 'Cabinet 2', 'Room 2', NULL),
('Appo_Room', 'workshop', 3, 'Atelier', 'Workshop', NULL),
('Appo_Status', 'new', 1, 'Nouveau', 'New', NULL),
('Appo_Status', 'confirmed', 2, 'Confirmé', 'Confirmed', NULL),
('Appo_Status', 'arrived', 3, 'Arrivé', 'Arrived', NULL),
('Appo_Status', 'done', 4, 'Terminé', 'Done', NULL),
('Appo_Status', 'missed', 5, 'Absent', 'Missed', NULL),
('Pres_Unit', 'pair', 1, 'paire(s)', 'pair(s)', NULL),
('Pres_Unit', 'application', 2, 'application(s)', 'application(s)', NULL),
('Pres_Unit', 'box', 3, 'boîte(s)', 'box(es)', NULL),
('Pres_Unit', 'session', 4, 'séance(s)', 'session(s)', NULL),
('Pres_Way', 'cutaneous', 1, 'Voie cutanée', 'On the skin', NULL),
('Pres_Way', 'oral', 2, 'Voie orale', 'By mouth', NULL),
('Pres_Way', 'foot-bath', 3, 'En bain de pieds', 'As a foot bath', NULL),
('captions', 'InterrogatoryOf', NULL, 'Interrogatoire du', 'Interrogatory of', NULL),
('captions', 'symptomes', NULL, 'symptôme(s)', 'symptom(s)', NULL),
('captions', 'PrescriptionOf', NULL, 'Prescription du', 'Prescription of', NULL),
('captions', 'prescriptions', NULL, 'prescription(s)', 'prescription(s)', NULL),
('messages', 'acte-can-not-be-deleted', NULL, 'Cet acte ne peut pas être supprimé : la consultation est validée.', 'This act can''t be deleted: the consultation is validated.', NULL),
('display', 'chkMorning', NULL, 'Matin', 'Morning', NULL),
('display', 'chkNoon', NULL, 'Midi', 'Noon', NULL),
('display', 'chkEvening', NULL, 'Soir', 'Evening', NULL),
('display', 'chkWhenHurts', NULL, 'En cas de douleur', 'When it hurts', NULL),
('display', 'txtDuring', NULL, 'Pendant : ', 'For: ', NULL),
('display', 'tbCreatedBy', NULL, 'Créée par', 'Created by', NULL),
('display', 'tbValidtedBy', NULL, 'Validée par', 'Validated by', NULL),
('display', 'tbUpdatedBy', NULL, 'Modifiée par', 'Updated by', NULL),
('display', 'btnValidate', NULL, 'Valider', 'Validate', NULL),
('display', 'btnNext', NULL, 'Suivant', 'Next', NULL);


-- Examinations


-- Workshop
-- The templates, forms and orthesis models the workshop page offers; codes are the workshop
-- service's ids, a template's Tag is its kind of insole, a model's Tag its reference.
INSERT INTO SeedCaption VALUES
('workshop-template', '1', 1, 'Semelle classique', 'Classic insole', '2D'),
('workshop-template', '2', 2, 'Semelle fraisée monobloc', 'Monoblock milled insole', 'monoblock'),
('workshop-template', '3', 3, 'Semelle fraisée classique', 'Classic milled insole', 'classic-milled'),
('workshop-template', '4', 4, 'Semelle thermoformée', 'Thermoformed insole', 'thermo'),
('workshop-form', '1', 1, 'Forme naturelle', 'Natural form', NULL),
('workshop-form', '2', 2, 'Forme sport', 'Sport form', NULL),
('orthesis-model', '1', 1, 'Semelle thermoformée sport', 'Sport thermoformed insole', 'SPORT'),
('orthesis-model', '2', 2, 'Semelle thermoformée ville', 'City thermoformed insole', 'VILLE'),
('messages', 'piece-not-available', NULL, 'Cette pièce n''est pas disponible.', 'This piece is not available.', NULL),
('display', 'btnOrthesisHistory', NULL, 'Historique des orthèses', 'Orthesis history', NULL),
('display', 'btnEquipement', NULL, 'Appareillage', 'Equipment', NULL),
('display', 'tbTemplate', NULL, 'Modèle', 'Template', NULL),
('display', 'natural_form', NULL, 'Forme', 'Form', NULL),
('display', 'tbBase', NULL, 'Base', 'Base', NULL),
('display', 'tbElements', NULL, 'Éléments', 'Elements', NULL),
('display', 'tbRecoverShort', NULL, 'Recouvrement', 'Covering', NULL),
('display', 'tbThermoModel', NULL, 'Modèle thermo', 'Thermo model', NULL),
('display', 'tbModels', NULL, 'Modèles', 'Models', NULL),
('display', 'tbRecap', NULL, 'Récapitulatif', 'Summary', NULL),
('display', 'tiBaseEntiere', NULL, 'Base entière', 'Whole base', NULL),
('display', 'tbAvantPied', NULL, 'Avant-pied', 'Forefoot', NULL),
('display', 'tiArrierePied', NULL, 'Arrière-pied', 'Rearfoot', NULL),
('display', 'tiInclusion', NULL, 'Inclusions', 'Inclusions', NULL),
('display', 'tiRenfort', NULL, 'Renforts', 'Reinforcements', NULL),
('display', 'tiElements', NULL, 'Éléments', 'Elements', NULL);


-- Settings, rights, reports, statistics and takings


INSERT INTO CustomCaption (Capt_ID, Capt_Family, Capt_Code, Capt_Order, Capt_FR, Capt_EN, Capt_Tag)
SELECT lower(hex(randomblob(16))), Family, Code, Ord, FR, EN, Tag FROM SeedCaption;
DROP TABLE SeedCaption;
