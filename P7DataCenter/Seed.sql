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
