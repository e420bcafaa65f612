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


-- Consultation


-- Examinations


-- Workshop


-- Settings, rights, reports, statistics and takings
INSERT INTO SeedCaption VALUES
('profil', 'admin', 1, 'Administrateur', 'Administrator', NULL),
('profil-screen', 'patients', 1, 'Patients', 'Patients', NULL),
('profil-screen', 'consultation', 2, 'Consultation', 'Consultation', NULL),
('profil-screen', 'workshop', 3, 'Atelier', 'Workshop', NULL),
('profil-screen', 'recettes', 4, 'Recettes', 'Takings', NULL),
('profil-screen', 'statistics', 5, 'Statistiques', 'Statistics', NULL),
('profil-screen', 'settings', 6, 'Paramètres', 'Settings', NULL),
('report-submodul', 'patient', 1, 'Patient', 'Patient', NULL),
('report-submodul', 'appointment', 2, 'Rendez-vous', 'Appointment', NULL),
('report-submodul', 'practitioner', 3, 'Praticien', 'Practitioner', NULL),
('report-field', 'Pati_LastName', 1, 'Nom', 'Last name', 'patient'),
('report-field', 'Pati_FirstName', 2, 'Prénom', 'First name', 'patient'),
('report-field', 'Pati_BirthDate', 3, 'Date de naissance', 'Birth date', 'patient'),
('report-field', 'Appo_StartDate', 1, 'Date', 'Date', 'appointment'),
('report-field', 'Appo_Subject', 2, 'Motif', 'Subject', 'appointment'),
('report-field', 'Prac_FullName', 1, 'Nom', 'Name', 'practitioner'),
('Paym_Method', 'cash', 1, 'Espèces', 'Cash', NULL),
('Paym_Method', 'check', 2, 'Chèque', 'Cheque', NULL),
('Paym_Method', 'card', 3, 'Carte bancaire', 'Card', NULL),
('Paym_Method', 'transfer', 4, 'Virement', 'Transfer', NULL),
('messages', 'type-exists', NULL, 'Ce type existe déjà.', 'This type already exists.', NULL),
('messages', 'profil-exists', NULL, 'Ce profil existe déjà.', 'This profile already exists.', NULL),
('messages', 'profil-linked', NULL, 'Ce profil est attribué à un praticien : il ne peut pas être supprimé.', 'This profile is given to a practitioner: it can''t be deleted.', NULL),
('display', 'view', NULL, 'Voir', 'View', NULL),
('display', 'create', NULL, 'Créer', 'Create', NULL),
('display', 'edit', NULL, 'Modifier', 'Edit', NULL),
('display', 'delete', NULL, 'Supprimer', 'Delete', NULL),
('display', 'tbProfilModificationMessage', NULL, 'Les droits ont été modifiés.', 'The rights have been changed.', NULL),
('display', 'tbProfilManagement', NULL, 'Profils', 'Profiles', NULL),
('display', 'tbProfilList', NULL, 'Nom du profil', 'Profile name', NULL),
('display', 'btnNew', NULL, 'Nouveau', 'New', NULL),
('display', 'btnDelete', NULL, 'Supprimer', 'Delete', NULL),
('display', 'btnEditMode', NULL, 'Mode édition des droits sur les champs', 'Field rights edit mode', NULL),
('display', 'tbProfilRights', NULL, 'Droits par écran', 'Rights per screen', NULL),
('display', 'tbRightsManagement', NULL, 'Droits sur le champ : ', 'Rights on the field: ', NULL),
('display', 'lblProfils', NULL, 'Profils', 'Profiles', NULL),
('display', 'btnView', NULL, 'Voir', 'View', NULL),
('display', 'btnEdit', NULL, 'Modifier', 'Edit', NULL),
('display', 'btnRequired', NULL, 'Obligatoire', 'Required', NULL),
('display', 'btnClose', NULL, 'Fermer', 'Close', NULL),
('display', 'tbAppointmentTypes', NULL, 'Types de rendez-vous', 'Appointment types', NULL),
('display', 'tbShoeBrands', NULL, 'Marques et modèles de chaussures', 'Shoe brands and models', NULL),
('display', 'tbCaptionLists', NULL, 'Listes', 'Lists', NULL),
('display', 'tbInterrogatoryCatalogue', NULL, 'Interrogatoire', 'Interrogatory', NULL),
('display', 'tbPrescriptionCatalogue', NULL, 'Prescriptions', 'Prescriptions', NULL),
('display', 'tbPractitionerOptions', NULL, 'Options du praticien', 'Practitioner options', NULL),
('display', 'tbProfils', NULL, 'Profils et droits', 'Profiles and rights', NULL),
('display', 'tbMailAccount', NULL, 'Compte mail', 'Mail account', NULL),
('display', 'tbReports', NULL, 'Rapports', 'Reports', NULL),
('display', 'Appo_Room', NULL, 'Salles', 'Rooms', NULL),
('display', 'Appo_Status', NULL, 'Statuts de rendez-vous', 'Appointment statuses', NULL),
('display', 'Paym_Method', NULL, 'Modes de paiement', 'Payment methods', NULL),
('display', 'Foyer_Role', NULL, 'Rôles dans le foyer', 'Household roles', NULL),
('display', 'Pres_Unit', NULL, 'Unités', 'Units', NULL),
('display', 'Pres_Way', NULL, 'Voies', 'Routes', NULL),
('display', 'speciality', NULL, 'Spécialités', 'Specialities', NULL),
('display', 'Prac_Title', NULL, 'Titres', 'Titles', NULL),
('display', 'stbAppointments', NULL, 'Rendez-vous', 'Appointments', NULL),
('display', 'stbTakings', NULL, 'Recettes', 'Takings', NULL),
('reminder-mode', 'day-view', 1, 'Rappels : vue du jour', 'Reminders: day view', NULL),
('reminder-mode', 'week-view', 2, 'Rappels : vue de la semaine', 'Reminders: week view', NULL),
('workshop-startup-page', 'NewProject', 1, 'Atelier : nouveau projet', 'Workshop: new project', NULL),
('workshop-startup-page', 'OrthesisHistory', 2, 'Atelier : historique', 'Workshop: history', NULL);


INSERT INTO CustomCaption (Capt_ID, Capt_Family, Capt_Code, Capt_Order, Capt_FR, Capt_EN, Capt_Tag)
SELECT lower(hex(randomblob(16))), Family, Code, Ord, FR, EN, Tag FROM SeedCaption;
DROP TABLE SeedCaption;
