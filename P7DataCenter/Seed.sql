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
('messages', 'acte-can-not-be-deleted', NULL, 'Cet acte ne peut pas être supprimé : la consultation est validée.', 'This act can''t be deleted: the consultation is validated.', NULL);


-- Examinations


-- Workshop


-- Settings, rights, reports, statistics and takings


INSERT INTO CustomCaption (Capt_ID, Capt_Family, Capt_Code, Capt_Order, Capt_FR, Capt_EN, Capt_Tag)
SELECT lower(hex(randomblob(16))), Family, Code, Ord, FR, EN, Tag FROM SeedCaption;
DROP TABLE SeedCaption;
