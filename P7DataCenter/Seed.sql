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


-- Patients


-- Consultation


-- Examinations
-- One scored examination protocol: headers, their children, questions, answers with scores.
-- Its texts are the captions of family protocoled-examination, by code.
INSERT INTO ProtocoledExamHeader (Preh_ID, Preh_Code, Preh_Order, Preh_MaxScore) VALUES
('e7a40001-0000-4000-8000-000000000001', 'ep-pain', 1, 12),
('e7a40001-0000-4000-8000-000000000002', 'ep-function', 2, 5);
INSERT INTO ProtocoledExamChild (Prec_ID, Prec_HeaderID, Prec_Code, Prec_Order) VALUES
('e7a40002-0000-4000-8000-000000000001', 'e7a40001-0000-4000-8000-000000000001', 'ep-pain-rest', 1),
('e7a40002-0000-4000-8000-000000000002', 'e7a40001-0000-4000-8000-000000000001', 'ep-pain-walking', 2),
('e7a40002-0000-4000-8000-000000000003', 'e7a40001-0000-4000-8000-000000000002', 'ep-daily-life', 1);
INSERT INTO ProtocoledExamQuestion (Preq_ID, Preq_ChildID, Preq_Code, Preq_Order) VALUES
('e7a40003-0000-4000-8000-000000000001', 'e7a40002-0000-4000-8000-000000000001', 'ep-q-getting-up', 1),
('e7a40003-0000-4000-8000-000000000002', 'e7a40002-0000-4000-8000-000000000001', 'ep-q-night', 2),
('e7a40003-0000-4000-8000-000000000003', 'e7a40002-0000-4000-8000-000000000002', 'ep-q-barefoot', 1),
('e7a40003-0000-4000-8000-000000000004', 'e7a40002-0000-4000-8000-000000000002', 'ep-q-stairs', 2),
('e7a40003-0000-4000-8000-000000000005', 'e7a40002-0000-4000-8000-000000000003', 'ep-q-distance', 1),
('e7a40003-0000-4000-8000-000000000006', 'e7a40002-0000-4000-8000-000000000003', 'ep-q-footwear', 2);
INSERT INTO ProtocoledExamAnswer (Prpa_ID, Prpa_QuestionID, Prpa_Code, Prpa_Order, Prpa_Score) VALUES
('e7a40004-0000-4000-8000-000000000001', 'e7a40003-0000-4000-8000-000000000001', 'ep-a-none', 1, 0),
('e7a40004-0000-4000-8000-000000000002', 'e7a40003-0000-4000-8000-000000000001', 'ep-a-mild', 2, 1),
('e7a40004-0000-4000-8000-000000000003', 'e7a40003-0000-4000-8000-000000000001', 'ep-a-moderate', 3, 2),
('e7a40004-0000-4000-8000-000000000004', 'e7a40003-0000-4000-8000-000000000001', 'ep-a-severe', 4, 3),
('e7a40004-0000-4000-8000-000000000005', 'e7a40003-0000-4000-8000-000000000002', 'ep-a-none', 1, 0),
('e7a40004-0000-4000-8000-000000000006', 'e7a40003-0000-4000-8000-000000000002', 'ep-a-mild', 2, 1),
('e7a40004-0000-4000-8000-000000000007', 'e7a40003-0000-4000-8000-000000000002', 'ep-a-moderate', 3, 2),
('e7a40004-0000-4000-8000-000000000008', 'e7a40003-0000-4000-8000-000000000002', 'ep-a-severe', 4, 3),
('e7a40004-0000-4000-8000-000000000009', 'e7a40003-0000-4000-8000-000000000003', 'ep-a-none', 1, 0),
('e7a40004-0000-4000-8000-000000000010', 'e7a40003-0000-4000-8000-000000000003', 'ep-a-mild', 2, 1),
('e7a40004-0000-4000-8000-000000000011', 'e7a40003-0000-4000-8000-000000000003', 'ep-a-moderate', 3, 2),
('e7a40004-0000-4000-8000-000000000012', 'e7a40003-0000-4000-8000-000000000003', 'ep-a-severe', 4, 3),
('e7a40004-0000-4000-8000-000000000013', 'e7a40003-0000-4000-8000-000000000004', 'ep-a-none', 1, 0),
('e7a40004-0000-4000-8000-000000000014', 'e7a40003-0000-4000-8000-000000000004', 'ep-a-mild', 2, 1),
('e7a40004-0000-4000-8000-000000000015', 'e7a40003-0000-4000-8000-000000000004', 'ep-a-moderate', 3, 2),
('e7a40004-0000-4000-8000-000000000016', 'e7a40003-0000-4000-8000-000000000004', 'ep-a-severe', 4, 3),
('e7a40004-0000-4000-8000-000000000017', 'e7a40003-0000-4000-8000-000000000005', 'ep-a-unlimited', 1, 0),
('e7a40004-0000-4000-8000-000000000018', 'e7a40003-0000-4000-8000-000000000005', 'ep-a-over-1km', 2, 1),
('e7a40004-0000-4000-8000-000000000019', 'e7a40003-0000-4000-8000-000000000005', 'ep-a-under-1km', 3, 2),
('e7a40004-0000-4000-8000-000000000020', 'e7a40003-0000-4000-8000-000000000005', 'ep-a-indoors', 4, 3),
('e7a40004-0000-4000-8000-000000000021', 'e7a40003-0000-4000-8000-000000000006', 'ep-a-any-shoes', 1, 0),
('e7a40004-0000-4000-8000-000000000022', 'e7a40003-0000-4000-8000-000000000006', 'ep-a-comfort-shoes', 2, 1),
('e7a40004-0000-4000-8000-000000000023', 'e7a40003-0000-4000-8000-000000000006', 'ep-a-special-shoes', 3, 2);
INSERT INTO SeedCaption VALUES
('protocoled-examination', 'ep-pain', NULL, 'Douleur', 'Pain', NULL),
('protocoled-examination', 'ep-function', NULL, 'Fonction', 'Function', NULL),
('protocoled-examination', 'ep-pain-rest', NULL, 'Au repos', 'At rest', NULL),
('protocoled-examination', 'ep-pain-walking', NULL, 'À la marche', 'When walking', NULL),
('protocoled-examination', 'ep-daily-life', NULL, 'Vie quotidienne', 'Daily life', NULL),
('protocoled-examination', 'ep-q-getting-up', NULL, 'Douleur au lever', 'Pain on getting up', NULL),
('protocoled-examination', 'ep-q-night', NULL, 'Douleur la nuit', 'Pain at night', NULL),
('protocoled-examination', 'ep-q-barefoot', NULL, 'Marche pieds nus', 'Walking barefoot', NULL),
('protocoled-examination', 'ep-q-stairs', NULL, 'Montée des escaliers', 'Climbing stairs', NULL),
('protocoled-examination', 'ep-q-distance', NULL, 'Périmètre de marche', 'Walking distance', NULL),
('protocoled-examination', 'ep-q-footwear', NULL, 'Chaussage', 'Footwear', NULL),
('protocoled-examination', 'ep-a-none', NULL, 'Aucune', 'None', NULL),
('protocoled-examination', 'ep-a-mild', NULL, 'Légère', 'Mild', NULL),
('protocoled-examination', 'ep-a-moderate', NULL, 'Modérée', 'Moderate', NULL),
('protocoled-examination', 'ep-a-severe', NULL, 'Intense', 'Severe', NULL),
('protocoled-examination', 'ep-a-unlimited', NULL, 'Illimité', 'Unlimited', NULL),
('protocoled-examination', 'ep-a-over-1km', NULL, 'Plus de 1 km', 'Over 1 km', NULL),
('protocoled-examination', 'ep-a-under-1km', NULL, 'Moins de 1 km', 'Under 1 km', NULL),
('protocoled-examination', 'ep-a-indoors', NULL, 'À la maison seulement', 'Indoors only', NULL),
('protocoled-examination', 'ep-a-any-shoes', NULL, 'Toutes chaussures', 'Any shoes', NULL),
('protocoled-examination', 'ep-a-comfort-shoes', NULL, 'Chaussures confortables', 'Comfortable shoes', NULL),
('protocoled-examination', 'ep-a-special-shoes', NULL, 'Chaussures spéciales', 'Special shoes', NULL),
-- The exams the menu offers, in this order (a practitioner's parameter of the same code hides one).
('disponible-examinations', 'Walking', 1, 'Marche', 'Walking', NULL),
('disponible-examinations', 'Shoes', 2, 'Chaussage', 'Shoes', NULL),
('disponible-examinations', 'Podoscopy', 3, 'Podoscopie', 'Podoscopy', NULL),
('disponible-examinations', 'Back', 4, 'Examen de dos', 'Back', NULL),
('disponible-examinations', 'Front', 5, 'Examen de face', 'Front', NULL),
('disponible-examinations', 'PlumbLine', 6, 'Fil à plomb', 'Plumb line', NULL),
('disponible-examinations', 'Pedicure', 7, 'Pédicurie', 'Pedicure', NULL),
-- The left/right findings of each exam (Tag: the exam).
('labels', 'heel-strike', 1, 'Attaque du talon', 'Heel strike', 'Walking'),
('labels', 'toe-off', 2, 'Propulsion', 'Toe-off', 'Walking'),
('labels', 'limp', 3, 'Boiterie', 'Limp', 'Walking'),
('labels', 'heel-wear', 1, 'Usure du talon', 'Heel wear', 'Shoes'),
('labels', 'deformed-upper', 2, 'Tige déformée', 'Deformed upper', 'Shoes'),
('labels', 'flat-foot', 1, 'Pied plat', 'Flat foot', 'Podoscopy'),
('labels', 'hollow-foot', 2, 'Pied creux', 'Hollow foot', 'Podoscopy'),
('labels', 'hallux-valgus', 3, 'Hallux valgus', 'Hallux valgus', 'Podoscopy'),
('labels', 'calcaneal-valgus', 1, 'Valgus calcanéen', 'Calcaneal valgus', 'Back'),
('labels', 'calcaneal-varus', 2, 'Varus calcanéen', 'Calcaneal varus', 'Back'),
('labels', 'genu-valgum', 1, 'Genu valgum', 'Genu valgum', 'Front'),
('labels', 'genu-varum', 2, 'Genu varum', 'Genu varum', 'Front'),
('labels', 'pelvic-tilt', 1, 'Bascule du bassin', 'Pelvic tilt', 'PlumbLine'),
('labels', 'low-shoulder', 2, 'Épaule basse', 'Low shoulder', 'PlumbLine'),
('labels', 'hyperkeratosis', 1, 'Hyperkératose', 'Hyperkeratosis', 'Pedicure'),
('labels', 'corn', 2, 'Cor', 'Corn', 'Pedicure'),
('labels', 'ingrown-nail', 3, 'Ongle incarné', 'Ingrown nail', 'Pedicure'),
('labels', 'fungal-nail', 4, 'Onychomycose', 'Fungal nail', 'Pedicure'),
-- The interrogatory phrase: pain type, severity, timing; onset units and sides.
('Pain_Type', 'burning', 1, 'à type de brûlure', 'burning', NULL),
('Pain_Type', 'stabbing', 2, 'à type de coup de poignard', 'stabbing', NULL),
('Pain_Type', 'cramp', 3, 'à type de crampe', 'cramping', NULL),
('Pain_Type', 'tingling', 4, 'à type de fourmillements', 'tingling', NULL),
('Pain_Severity', 'mild', 1, 'légère', 'mild', NULL),
('Pain_Severity', 'moderate', 2, 'modérée', 'moderate', NULL),
('Pain_Severity', 'severe', 3, 'intense', 'severe', NULL),
('Pain_Temporality', 'morning', 1, 'le matin', 'in the morning', NULL),
('Pain_Temporality', 'evening', 2, 'le soir', 'in the evening', NULL),
('Pain_Temporality', 'night', 3, 'la nuit', 'at night', NULL),
('Pain_Temporality', 'exertion', 4, 'à l''effort', 'on exertion', NULL),
('Pain_Temporality', 'constant', 5, 'permanente', 'constant', NULL),
('captions', 'since', NULL, 'depuis', 'since', NULL),
('display', 'tbDays', NULL, 'jours', 'days', NULL),
('display', 'tbWeeks', NULL, 'semaines', 'weeks', NULL),
('display', 'tbMonths', NULL, 'mois', 'months', NULL),
('display', 'tbYears', NULL, 'ans', 'years', NULL),
('display', 'tbLocalisation', NULL, 'localisation :', 'location:', NULL),
('display', 'tbLeft', NULL, 'gauche', 'left', NULL),
('display', 'tbRight', NULL, 'droite', 'right', NULL),
('display', 'tbLeftRight', NULL, 'bilatérale', 'both sides', NULL),
('captions', 'ExaminationOf', NULL, 'Examen du', 'Examination of', NULL),
('captions', 'rubriques', NULL, 'rubrique(s)', 'section(s)', NULL),
('message', 'empty-interrogatory', NULL, 'Choisissez au moins un élément.', 'Choose at least one item.', NULL),
('messages', 'choose-file', NULL, 'Veuillez choisir un fichier.', 'Please choose a file.', NULL);


-- Workshop


-- Settings, rights, reports, statistics and takings


INSERT INTO CustomCaption (Capt_ID, Capt_Family, Capt_Code, Capt_Order, Capt_FR, Capt_EN, Capt_Tag)
SELECT lower(hex(randomblob(16))), Family, Code, Ord, FR, EN, Tag FROM SeedCaption;
DROP TABLE SeedCaption;
