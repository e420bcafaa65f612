/*
 * Lets the user search for patients, pick one, and browse that patient's file one place at a time.
 * A search fills wpPatients with one card per match. Clicking a card stores the patient in
 * Tools.CurrentPatient, clears Tools.CurrentAppointment and reopens the side menu on the
 * remembered place. amMenu_MenuClick collapses every child of grdPlaces, then one Show method
 * makes its panel visible and rebuilds it from PodosatDataProvider for the current patient's ID.
 * Edited rows raise their own events, and the handlers store the change and then rebuild the same
 * place. Every place reads Tools.CurrentPatient, so a patient must be set before the menu is used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using AlleVo.SecondaryControls;
using AlleVo.SecondaryControls.Patient;
using AlleVo.SecondaryControls.Practitioner;
using AlleVo.SecondaryControls.Prescriber;
using P7DataCenter;
using P7DataCenter.Models;
using PodosatLogManager;

namespace AlleVo.Pages
{
    /// <summary>
    /// The patients page: the search, then the picked patient's file in the places of the
    /// program's own AnamnezLeftMenu.
    /// </summary>
    public partial class PatientsPage : UserControl
    {
        /// <summary>
        /// Name of the menu button last picked, starting on the info place. It survives a change of
        /// patient, so the next patient's file opens on the same place.
        /// </summary>
        private string currentPlace = "btnInfo";

        public PatientsPage()
        {
            InitializeComponent();
            MultiLanguageHelper.InitialiseUserInterface(LayoutRoot, "PatientsPage");
            // When a patient is already selected on entry, the page skips the empty search and
            // opens that patient's file directly.
            if (Tools.CurrentPatient != null)
                ShowPatient();
        }

        #region Search

        private void sbPatients_SearchStarted(string searchText)
        {
            // Each search rebuilds the result list from scratch, so cards never pile up across
            // searches; a search with no match leaves the panel empty.
            wpPatients.Children.Clear();
            foreach (PatientVM patient in PodosatDataProvider.GetPatientsByFilter(searchText))
            {
                HealthCardPatient card = new HealthCardPatient();
                // A null last name becomes empty instead of throwing; a last name "abc" and a
                // first name "Def" read "ABC Def".
                card.PatientName = (patient.Pati_LastName ?? "").ToUpper() + " " + patient.Pati_FirstName;
                // A null date formats as an empty string, and the "/" marks take the current
                // culture's date separator.
                card.BirthDate = string.Format("{0:dd/MM/yyyy}", patient.Pati_BirthDate);
                // The card carries its patient in Tag, which Card_Clicked reads back.
                card.Tag = patient;
                card.Clicked += Card_Clicked;
                wpPatients.Children.Add(card);
            }
        }

        private void Card_Clicked(object sender)
        {
            // The consultation page then offers a new appointment for this patient; the saved
            // selection holds the patient and no appointment.
            Tools.CurrentAppointment = null;
            // Card_Clicked is subscribed only on HealthCardPatient cards, so this cast finds one.
            Tools.CurrentPatient = (sender as HealthCardPatient).Tag as PatientVM;
            ShowPatient();
        }

        private void ShowPatient()
        {
            // The menu stays hidden until a patient is chosen, and it is reopened on currentPlace
            // rather than on a fixed place.
            amMenu.Visibility = Visibility.Visible;
            amMenu.ClickButton(currentPlace);
        }

        #endregion

        #region Places

        private void amMenu_MenuClick(object sender)
        {
            // The button's Name is the place key. Keeping it here lets ShowPatient return to it
            // for the next patient.
            currentPlace = (sender as FrameworkElement).Name;
            // Every place is collapsed first so that only the chosen one shows; a name with no
            // matching case leaves all of them collapsed.
            foreach (UIElement place in grdPlaces.Children)
                place.Visibility = Visibility.Collapsed;
            switch (currentPlace)
            {
                case "btnInfo":
                    ShowInfo();
                    break;
                case "btnAnamnez":
                    ShowEvents();
                    break;
                case "btnDivers":
                    ShowDivers();
                    break;
                case "btnMedicalTeam":
                    ShowMedicalTeam();
                    break;
                case "btnDocuments":
                    ShowDocuments();
                    break;
                case "btnPedicury":
                    ShowPathologies();
                    break;
            }
        }

        private void ShowInfo()
        {
            spInfo.Visibility = Visibility.Visible;
            spTemplates.Children.Clear();
            // Template and foot size are read from the stored patient by ID, not from the
            // in-memory Tools.CurrentPatient.
            P7DataCenter.Patient patient = PodosatDataProvider.GetPatientByID(Tools.CurrentPatient.Pati_ID);
            ucAssociatedTemplates templates = new ucAssociatedTemplates(patient.Pati_Template, (double?)patient.Pati_FootSize);
            // Editing or removing the row stores the change through Templates_NeedsRefresh.
            templates.NeedsRefresh += Templates_NeedsRefresh;
            spTemplates.Children.Add(templates);
            ShowTemplatesView(templates);
        }

        /// <summary>
        /// The row's template (none once the row is removed) and size are stored.
        /// </summary>
        private void Templates_NeedsRefresh(object sender)
        {
            ucAssociatedTemplates templates = sender as ucAssociatedTemplates;
            PodosatDataProvider.UpdateTemplateOfPatient(Tools.CurrentPatient.Pati_ID, templates.Parent == null ? null : templates.TemplateCode, templates.ShoeNumber);
            // The read-only view is redrawn so that it matches what was just stored.
            ShowTemplatesView(templates);
        }

        private void ShowTemplatesView(ucAssociatedTemplates templates)
        {
            spTemplatesView.Children.Clear();
            // A removed row leaves the view empty; otherwise it shows the shoe number and the
            // template's caption in the current language.
            if (templates.Parent != null)
                spTemplatesView.Children.Add(new AssociatedTemplatesView(templates.ShoeNumber.ToString(), PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "Template", templates.TemplateCode)));
        }

        private void txtImc_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The IMC border colour is recomputed from the raw text on every change.
            Tools.SetImcColor(brdImc, txtImc.Text);
        }

        private void btnNewCity_Click(object sender, RoutedEventArgs e)
        {
            // A modal dialog for a new city, starting with an empty name and the practitioner's
            // country.
            new CityCreator("", Tools.CurrentPrat.Prac_Country).ShowDialog();
        }

        private void ShowEvents()
        {
            spAnamnez.Visibility = Visibility.Visible;
            // One row per stored event, plus a separate blank row with a null ID in spNewEvent for
            // adding one; all of them share Event_Saved.
            spEvents.Children.Clear();
            foreach (PatientEvents patientEvent in PodosatDataProvider.GetEventsOfPatient(Tools.CurrentPatient.Pati_ID))
            {
                PatientEvent line = new PatientEvent(patientEvent.Event_ID);
                line.Saved += Event_Saved;
                spEvents.Children.Add(line);
            }
            spNewEvent.Children.Clear();
            PatientEvent newLine = new PatientEvent(null);
            newLine.Saved += Event_Saved;
            spNewEvent.Children.Add(newLine);
        }

        /// <summary>
        /// The event row leaves storing it, and copying its file to the patient's folder, to its
        /// owner.
        /// </summary>
        private void Event_Saved(object sender)
        {
            PatientEvent line = sender as PatientEvent;
            try
            {
                // Only a rooted path is copied. Any other path is stored as it stands.
                if (Path.IsPathRooted(line.DocumentPath))
                    line.CurrentEvent.Event_DocumentPath = CopyToPatientFolder(line.DocumentPath, "PatientEventDocuments\\" + line.CurrentEvent.Event_ID);
                PodosatDataProvider.InsertOrUpdateEvent(line.CurrentEvent);
                // Redraws every row from storage and gives a fresh blank row.
                ShowEvents();
            }
            catch (Exception ex)
            {
                // A failed copy or save is logged and the list is not rebuilt, so the row keeps
                // what was typed.
                LogManager.ParseError(ex, "SavePatientEvent");
            }
        }

        /// <summary>
        /// The target is PatientsRoot + patient ID + "\" + folder + "\", so PatientsRoot must end
        /// with a separator. For root "R\", ID "12", folder "X", file "a.pdf" and prefix "7_", the
        /// file is copied to R\12\X\7_a.pdf and "7_a.pdf" is returned.
        /// </summary>
        private static string CopyToPatientFolder(string filePath, string folder, string prefix = "")
        {
            string target = Tools.PatientsRoot + Tools.CurrentPatient.Pati_ID + "\\" + folder + "\\";
            // Creates any missing folder levels and does nothing when they already exist.
            Directory.CreateDirectory(target);
            // Overwrite is on, so a file of the same name in the folder is replaced.
            File.Copy(filePath, target + prefix + Path.GetFileName(filePath), true);
            return prefix + Path.GetFileName(filePath);
        }

        private void ShowDivers()
        {
            spDivers.Visibility = Visibility.Visible;
            spReminders.Children.Clear();
            ucPatientReminders reminders = new ucPatientReminders(Tools.CurrentPatient.Pati_ID);
            // The reminders control is captioned with its own "PatientReminders" family before it
            // is shown.
            MultiLanguageHelper.InitialiseUserInterface(reminders.Layoutroot, "PatientReminders");
            spReminders.Children.Add(reminders);
            ShowFoyer();
        }

        private void ShowFoyer()
        {
            spFoyer.Children.Clear();
            // One row per stored foyer member, followed by a blank row built on a new Foyer for
            // adding one.
            foreach (Foyer foyer in PodosatDataProvider.GetFoyerOfPatient(Tools.CurrentPatient.Pati_ID))
            {
                FoyerItem item = new FoyerItem(foyer);
                item.RefreshNeeded += FoyerItem_RefreshNeeded;
                spFoyer.Children.Add(item);
            }
            FoyerItem newItem = new FoyerItem(new Foyer());
            newItem.RefreshNeeded += FoyerItem_RefreshNeeded;
            spFoyer.Children.Add(newItem);
        }

        private void FoyerItem_RefreshNeeded(object sender)
        {
            // Any change in a row rebuilds the whole foyer list.
            ShowFoyer();
        }

        private void ShowMedicalTeam()
        {
            spMedicalTeam.Visibility = Visibility.Visible;
            spPrescribers.Children.Clear();
            spTeam.Children.Clear();
            // Each team member gives an editable link row in spPrescribers, and two entries in
            // spTeam: its list line and its practitioner card, titled with the "main-doctor" or
            // "prescriber" caption.
            foreach (MedicalTeamVM member in PodosatDataProvider.GetMedicalTeamOfPatient(Tools.CurrentPatient.Pati_ID, Tools.CurrentLanguage))
            {
                AddPrescriber link = new AddPrescriber(member.PrescriptorID, null, member.MainDoctor);
                link.AddPrescriberButtonClicked += AddPrescriber_Clicked;
                spPrescribers.Children.Add(link);
                spTeam.Children.Add(new PrescriberListView(member));
                spTeam.Children.Add(new PractitionerView(PodosatDataProvider.GetPrescriberByID(member.PrescriptorID, Tools.CurrentLanguage), PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "PatiPres_Title", member.MainDoctor ? "main-doctor" : "prescriber")));
            }
            // The trailing row, with no prescriber and no main-doctor flag, is the one that adds a
            // new link.
            AddPrescriber newLink = new AddPrescriber(null, null, false);
            newLink.AddPrescriberButtonClicked += AddPrescriber_Clicked;
            spPrescribers.Children.Add(newLink);
        }

        /// <summary>
        /// The row leaves storing the link to its owner: a new link, or the row's link changed
        /// (its "none" row, which only an existing row reports, removes the link).
        /// </summary>
        private void AddPrescriber_Clicked(object sender)
        {
            AddPrescriber link = sender as AddPrescriber;
            if (link.CurrentPrescriber.Pres_ID == "none")
                PodosatDataProvider.DeletePrescriberLink(Tools.CurrentPatient.Pati_ID, link.PresID);
            else
                PodosatDataProvider.SavePrescriberLink(Tools.CurrentPatient.Pati_ID, link.PresID, link.CurrentPrescriber.Pres_ID, link.MainDoctor);
            // After either branch the whole team is rebuilt from storage.
            ShowMedicalTeam();
        }

        private void ShowDocuments()
        {
            spDocuments.Visibility = Visibility.Visible;
            spDocumentLines.Children.Clear();
            // Stored documents get one row each, and a blank row with a null ID goes in
            // spNewDocument.
            foreach (Documents document in PodosatDataProvider.GetDocumentsOfPatient(Tools.CurrentPatient.Pati_ID))
            {
                PatientDocumentLine line = new PatientDocumentLine(document.Docu_ID);
                line.Saved += Document_Saved;
                spDocumentLines.Children.Add(line);
            }
            spNewDocument.Children.Clear();
            PatientDocumentLine newLine = new PatientDocumentLine(null);
            newLine.Saved += Document_Saved;
            spNewDocument.Children.Add(newLine);
        }

        /// <summary>
        /// The document row leaves storing it, and copying its file to the patient's folder, to
        /// its owner; the stored name starts with the document's ID, so each keeps its own file.
        /// </summary>
        private void Document_Saved(object sender)
        {
            PatientDocumentLine line = sender as PatientDocumentLine;
            try
            {
                // Every uploaded document shares one folder. The stored name goes into Docu_Name,
                // so ID 42 and file scan.pdf give "42_scan.pdf".
                if (Path.IsPathRooted(line.DocumentPath))
                    line.CurrentDocument.Docu_Name = CopyToPatientFolder(line.DocumentPath, "PatientEventDocuments\\UploadedDocuments", line.CurrentDocument.Docu_ID + "_");
                PodosatDataProvider.InsertOrUpdateDocument(line.CurrentDocument);
                ShowDocuments();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the rows are not rebuilt.
                LogManager.ParseError(ex, "SavePatientDocument");
            }
        }

        private void btnMail_Click(object sender, RoutedEventArgs e)
        {
            // Opens the mail editor for this patient as a modal dialog, with an empty second
            // argument.
            new PodosatMailEditorPopup(Tools.CurrentPatient.Pati_ID, "").ShowDialog();
        }

        private void ShowPathologies()
        {
            spPedicury.Visibility = Visibility.Visible;
            // The tags are redrawn first, then a fresh combo replaces the previous one.
            ShowPathologyTags();
            spPathologyCombo.Children.Clear();
            PathologieCombobox combo = new PathologieCombobox(false);
            combo.SelectionChanged += PathologyCombo_SelectionChanged;
            combo.Removed += PathologyCombo_Removed;
            spPathologyCombo.Children.Add(combo);
        }

        /// <summary>
        /// The agency's pathologies, the patient's ones on; a tag stores its own switching.
        /// </summary>
        private void ShowPathologyTags()
        {
            wpPathologies.Children.Clear();
            // The patient's pathology IDs, checked by Contains against each pathology of the
            // agency.
            List<string> stored = PodosatDataProvider.GetPathologiesOfPatient(Tools.CurrentPatient.Pati_ID);
            foreach (Pathology pathology in PodosatDataProvider.GetPathologies(Tools.CurrentPrat.Prac_AgencyID))
                wpPathologies.Children.Add(new PathologyPresenter(pathology) { On = stored.Contains(pathology.Path_ID) });
        }

        /// <summary>
        /// A pathology picked in the combo is the patient's; its ✕ removes it again.
        /// </summary>
        private void PathologyCombo_SelectionChanged(object sender, object newValue)
        {
            // No selection, or the "none" item, stores nothing.
            if (newValue == null || newValue.ToString() == "none")
                return;
            PodosatDataProvider.InsertPathologyOfPatient(Tools.CurrentPatient.Pati_ID, newValue.ToString());
            // Only the tags are redrawn, so the combo keeps its current choice.
            ShowPathologyTags();
        }

        private void PathologyCombo_Removed(object sender)
        {
            // After the delete both the tags and the combo are rebuilt, which leaves an empty
            // combo.
            PodosatDataProvider.DeletePathologyOfPatient(Tools.CurrentPatient.Pati_ID, (sender as PathologieCombobox).Path_ID);
            ShowPathologies();
        }

        private void btnPathologies_Click(object sender, RoutedEventArgs e)
        {
            // The editor is captioned with "PathologyEdit" and shown modally; after it closes the
            // place is rebuilt so that catalogue edits appear.
            wndPathologyEdit pathologyEdit = new wndPathologyEdit();
            MultiLanguageHelper.InitialiseUserInterface(pathologyEdit.Layoutroot, "PathologyEdit");
            pathologyEdit.ShowDialog();
            ShowPathologies();
        }

        #endregion
    }
}
