/*
 * Builds the examinations part of the consultation page for Tools.CurrentAppointment inside
 * ExaminationsRoot, in three rows: the exam menu beside the chosen exam, the protocoled
 * examinations with the patient's other appointments that have results, and the satellite menu
 * beside Visio's captures. Each row's panel is a field, so click handlers can fill it again later
 * without rebuilding the page. Exam findings, pedicure comments and scores are written through
 * PodosatDataProvider as soon as they change. Photos and Visio captures are read from and written
 * to the appointment's folder on disk. ShowExaminations has to run first, because it creates the
 * panels and the menu that every other method here uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AlleVo.SecondaryControls.Camera;
using AlleVo.SecondaryControls.Examinations;
using AlleVo.SecondaryControls.Pedicury;
using AlleVo.SecondaryControls.ProtocoloedExaminations;
using AlleVo.SecondaryControls.Visio;
using P7DataCenter;
using P7DataCenter.Models;

namespace AlleVo.Pages
{
    /// <summary>
    /// The examinations of the current appointment: the exam menu and the chosen exam's screens,
    /// the protocoled examinations and their history, the satellite menu and Visio's captures.
    /// </summary>
    public partial class ConsultationPage
    {
        /// <summary>
        /// Built again by each ShowExaminations, so handlers always reach the menu and panels of
        /// the current rows.
        /// </summary>
        private MainMenu examMenu;
        private StackPanel spExam;
        private StackPanel spProtocol;
        private StackPanel spSatellite;

        /// <summary>
        /// The folder of the current appointment's files (Tools.AppointmentRoot of its patient), as
        /// a full path: the image controls load their files by URI.
        /// </summary>
        private static string AppointmentFolder
        {
            // Reading this throws while Tools.CurrentAppointment is null. The parts are joined by
            // plain concatenation, so Tools.PatientsRoot has to end in a backslash: a root of
            // C:\Data\Patients\ with patient P1 and appointment A7 gives
            // C:\Data\Patients\P1\Appointments\A7\.
            get { return Path.GetFullPath(Tools.PatientsRoot + Tools.CurrentAppointment.Appo_PatientID + "\\Appointments\\" + Tools.CurrentAppointment.Appo_ID + "\\"); }
        }

        partial void ShowExaminations()
        {
            // The old rows are cleared before the null check, so a page with no appointment shows
            // no examinations at all.
            ExaminationsRoot.Children.Clear();
            if (Tools.CurrentAppointment == null)
                return;

            spExam = new StackPanel();
            spProtocol = new StackPanel();
            spSatellite = new StackPanel();
            examMenu = new MainMenu();
            // Each examination type with a non-empty stored remark is semi-activated on the menu,
            // so an exam already written shows as done.
            examMenu.MenuClick += ExamMenu_MenuClick;
            // The exams whose remark is written are marked done.
            foreach (PodosatDataProvider.ExamType examType in Enum.GetValues(typeof(PodosatDataProvider.ExamType)))
            {
                if (!string.IsNullOrEmpty(PodosatDataProvider.GetExamRemark(examType.ToString(), Tools.CurrentAppointment.Appo_ID)))
                    examMenu.SemiActivate(examType);
            }
            // The exam menu goes in the left column, and spExam fills the right.
            ExaminationsRoot.Children.Add(SideBySide(examMenu, spExam));

            // ShowProtocol fills spProtocol before the panel is added; a later ShowProtocol
            // refills the same panel where it already stands.
            ShowProtocol();
            ExaminationsRoot.Children.Add(spProtocol);

            PodosatVerticalMenu satellites = new PodosatVerticalMenu();
            satellites.MenuClick += Satellites_MenuClick;
            ExaminationsRoot.Children.Add(SideBySide(satellites, spSatellite));
        }

        /// <summary>
        /// The left column is Auto, so it takes its own width; the right one is a star column and
        /// takes what is left. Each row gets a 10-pixel top margin.
        /// </summary>
        private static Grid SideBySide(UIElement left, UIElement right)
        {
            Grid grid = new Grid() { Margin = new Thickness(0, 10, 0, 0) };
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            Grid.SetColumn(right, 1);
            grid.Children.Add(left);
            grid.Children.Add(right);
            return grid;
        }

        #region Exams

        /// <summary>
        /// An exam: its options, its interrogatory and remark, its left/right findings (the
        /// "labels" captions tagged with the exam) as stored, a photo, and for the pedicure its
        /// menu. Closing it turns its menu item off, so the next click opens it again.
        /// </summary>
        private void ExamMenu_MenuClick(object sender)
        {
            // The menu item's Tag holds the exam type's enum name, such as Pedicure, and that same
            // string keys the remark, the findings and the captions below.
            string examType = (sender as FrameworkElement).Tag.ToString();
            spExam.Children.Clear();

            ExamOptions options = new ExamOptions();
            options.CloseClicked += ExamOptions_CloseClicked;
            // The two close handlers run in the order added: first spExam is emptied, then the
            // clicked menu item is turned off.
            options.CloseClicked += delegate (object item) { (sender as TelderexVerticalMenuItem).On = false; };
            spExam.Children.Add(options);

            ExamInterrogatory interrogatory = new ExamInterrogatory(examType, Tools.CurrentAppointment.Appo_ID, PodosatDataProvider.GetExamRemark(examType, Tools.CurrentAppointment.Appo_ID), false);
            interrogatory.Saved += ExamInterrogatory_Saved;
            spExam.Children.Add(interrogatory);

            // Only the "labels" captions whose tag equals this exam's name become its finding rows
            // or pedicure tiles, in the order the provider returns them.
            List<CustomCaption> labels = PodosatDataProvider.GetCaptionsByFamily("labels").Where(ro => ro.Capt_Tag == examType).ToList();
            if (examType == PodosatDataProvider.ExamType.Pedicure.ToString())
            {
                StackPanel spPedicury = new StackPanel();
                PedicuryMainMenu pedicuryMenu = new PedicuryMainMenu();
                // Each pedicure menu click rebuilds spPedicury from what is stored, whichever item
                // was clicked.
                pedicuryMenu.MenuClick += delegate (object item) { ShowPedicury(spPedicury, labels); };
                spExam.Children.Add(pedicuryMenu);
                spExam.Children.Add(spPedicury);
            }
            else
            {
                StackPanel spFindings = new StackPanel();
                // The stored findings are read once, when the exam opens; after that the controls
                // themselves hold the current state.
                List<ExamFinding> findings = PodosatDataProvider.GetExamFindings(examType, Tools.CurrentAppointment.Appo_ID);
                foreach (CustomCaption label in labels)
                {
                    ucLeftRight finding = new ucLeftRight() { DisplayCode = label.Capt_Code };
                    // A caption with no stored finding gets an empty row, with both sides off and
                    // no text.
                    ExamFinding stored = findings.FirstOrDefault(ro => ro.Exfi_Code == label.Capt_Code);
                    if (stored != null)
                    {
                        // A side stored as null is shown as off.
                        finding.LeftActive = stored.Exfi_Left == true;
                        finding.RightActive = stored.Exfi_Right == true;
                        finding.Text = stored.Exfi_Text;
                    }
                    // A click is handled before its side flips: the state stored is the one after.
                    finding.LeftClicked += delegate (object item) { PodosatDataProvider.SetExamFinding(examType, Tools.CurrentAppointment.Appo_ID, label.Capt_Code, !finding.LeftActive, finding.RightActive, finding.Text); };
                    finding.RightClicked += delegate (object item) { PodosatDataProvider.SetExamFinding(examType, Tools.CurrentAppointment.Appo_ID, label.Capt_Code, finding.LeftActive, !finding.RightActive, finding.Text); };
                    // Each edit writes the row's whole state: both sides and the text.
                    finding.TextChanged += delegate (object item) { PodosatDataProvider.SetExamFinding(examType, Tools.CurrentAppointment.Appo_ID, label.Capt_Code, finding.LeftActive, finding.RightActive, finding.Text); };
                    spFindings.Children.Add(finding);
                }
                spExam.Children.Add(spFindings);
            }

            // The photo selector follows the findings, and the camera and comparator are later
            // placed around it in spExam.
            ucPhotoSelector photo = new ucPhotoSelector();
            MultiLanguageHelper.InitialiseUserInterface(photo.Layoutroot, "PhotoSelector");
            photo.CameraOpened += Photo_CameraOpened;
            photo.Saved += Photo_Saved;
            photo.CloseClicked += Photo_CloseClicked;
            spExam.Children.Add(photo);

            // The folder only exists once a photo has been saved for this appointment (Photo_Saved
            // creates it), so an exam with no photos shows no comparator.
            if (Directory.Exists(AppointmentFolder))
                ShowComparator();
        }

        /// <summary>
        /// The comparator lists the appointment's photos when it loads, so a new one takes the
        /// place of any shown.
        /// </summary>
        private void ShowComparator()
        {
            // The matches are copied with ToList before any is removed, because Children cannot
            // change while it is being enumerated.
            foreach (ucImageComparatorPopup shown in spExam.Children.OfType<ucImageComparatorPopup>().ToList())
                spExam.Children.Remove(shown);
            ucImageComparatorPopup comparator = new ucImageComparatorPopup(AppointmentFolder);
            MultiLanguageHelper.InitialiseUserInterface(comparator.Layoutroot, "ImageComparator");
            comparator.Saved += Comparator_Saved;
            comparator.CloseClicked += Comparator_CloseClicked;
            spExam.Children.Add(comparator);
        }

        private void ExamOptions_CloseClicked(object sender)
        {
            spExam.Children.Clear();
        }

        private void ExamInterrogatory_Saved(object sender)
        {
            // Enum.Parse turns the interrogatory's exam type name back into the enum and throws if
            // the name is not one of its members.
            examMenu.SemiActivate((PodosatDataProvider.ExamType)Enum.Parse(typeof(PodosatDataProvider.ExamType), (sender as ExamInterrogatory).ExamType));
        }

        /// <summary>
        /// The pedicure's comments as stored, each with its pathology tile, which is active while
        /// its comment has text.
        /// </summary>
        private void ShowPedicury(StackPanel spPedicury, List<CustomCaption> labels)
        {
            // This is called on every pedicure menu click, so old tiles and comments are cleared
            // and everything is read from the provider again.
            spPedicury.Children.Clear();
            WrapPanel wpTiles = new WrapPanel();
            spPedicury.Children.Add(wpTiles);
            string pedicure = PodosatDataProvider.ExamType.Pedicure.ToString();
            List<ExamFinding> comments = PodosatDataProvider.GetExamFindings(pedicure, Tools.CurrentAppointment.Appo_ID);
            foreach (CustomCaption label in labels)
            {
                // The caption text in the current language serves as both the tile's label and the
                // comment's display.
                string display = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "labels", label.Capt_Code);
                ucPedicuriePathologie tile = new ucPedicuriePathologie() { LabelContent = display };
                PedicuryComment comment = new PedicuryComment() { Display = display, Count = 0 };
                // A code with nothing stored gets "", so Length can be read safely both here and
                // in the handler below.
                comment.Text = comments.Where(ro => ro.Exfi_Code == label.Capt_Code).Select(ro => ro.Exfi_Text).FirstOrDefault() ?? "";
                tile.Active = comment.Text.Length > 0;
                comment.TextChanged += delegate (object item)
                {
                    tile.Active = comment.Text.Length > 0;
                    // Pedicure comments are stored as findings with both sides false; only their
                    // text is kept.
                    PodosatDataProvider.SetExamFinding(pedicure, Tools.CurrentAppointment.Appo_ID, label.Capt_Code, false, false, comment.Text);
                };
                wpTiles.Children.Add(tile);
                spPedicury.Children.Add(comment);
            }
        }

        /// <summary>
        /// The camera opens under the photo selector; its picture goes back to the selector.
        /// </summary>
        private void Photo_CameraOpened(object sender)
        {
            ucPhotoSelector photo = sender as ucPhotoSelector;
            ucCamera camera = new ucCamera(photo.Description);
            camera.ImageSaved += photo.Cam_ImageSaved;
            // Both handlers run in the order added: the selector receives the picture first, then
            // the camera removes itself from spExam.
            camera.ImageSaved += delegate (string imagePath, string description) { spExam.Children.Remove(camera); };
            // The camera goes directly below its selector. For example, a selector at index 3 gets
            // the camera at index 4.
            spExam.Children.Insert(spExam.Children.IndexOf(photo) + 1, camera);
        }

        /// <summary>
        /// The photo is kept in the appointment's folder, one folder per photo holding
        /// Snapshot.jpg, where the image comparator looks for them.
        /// </summary>
        private void Photo_Saved(object sender)
        {
            try
            {
                // A new GUID folder per photo keeps each photo apart, such as
                // ...\A7\<guid>\Snapshot.jpg. Its AppointmentFolder parent is created by the same
                // CreateDirectory call.
                string folder = AppointmentFolder + Guid.NewGuid().ToString() + "\\";
                Directory.CreateDirectory(folder);
                File.Copy((sender as ucPhotoSelector).FilePath, folder + "Snapshot.jpg");
                // The selector is removed only after the copy succeeds. If CreateDirectory or Copy
                // throws, the error is logged and shown under "SavePhoto", and the selector stays.
                spExam.Children.Remove(sender as ucPhotoSelector);
                // The comparator is rebuilt so that its list includes the photo just saved.
                ShowComparator();
            }
            catch (Exception ex)
            {
                PodosatLogManager.LogManager.ParseError(ex, "SavePhoto");
            }
        }

        private void Photo_CloseClicked(object sender)
        {
            spExam.Children.Remove(sender as ucPhotoSelector);
        }

        /// <summary>
        /// The two photos chosen are shown side by side in place of the comparator.
        /// </summary>
        private void Comparator_Saved(object sender)
        {
            ucImageComparatorPopup comparator = sender as ucImageComparatorPopup;
            // Save can be pressed before two photos are chosen.
            if (comparator.FirstImagePath == null || comparator.SecondImagePath == null)
                return;
            // The two star columns split the 300-pixel-high grid into equal halves, the first
            // image on the left and the second on the right.
            Grid grdCompare = new Grid() { Height = 300 };
            grdCompare.ColumnDefinitions.Add(new ColumnDefinition());
            grdCompare.ColumnDefinitions.Add(new ColumnDefinition());
            grdCompare.Children.Add(new Border() { Background = Helpers.FileHelper.GetImageSourceFromFile(comparator.FirstImagePath) });
            Border brdSecond = new Border() { Background = Helpers.FileHelper.GetImageSourceFromFile(comparator.SecondImagePath) };
            Grid.SetColumn(brdSecond, 1);
            grdCompare.Children.Add(brdSecond);
            // Inserting at the comparator's index before removing it puts the pair exactly where
            // the comparator was.
            spExam.Children.Insert(spExam.Children.IndexOf(comparator), grdCompare);
            spExam.Children.Remove(comparator);
        }

        private void Comparator_CloseClicked(object sender)
        {
            spExam.Children.Remove(sender as ucImageComparatorPopup);
        }

        #endregion

        #region Protocoled examinations

        /// <summary>
        /// The headers with their score, the children of the header chosen, and the past
        /// appointments of the patient that have results.
        /// </summary>
        private void ShowProtocol()
        {
            spProtocol.Children.Clear();
            StackPanel spEpHeaders = new StackPanel() { MinWidth = 200 };
            StackPanel spEpChildren = new StackPanel();
            // Headers come with their computed score for this appointment, in the language
            // currently in use.
            List<EpHeaderVM> headers = PodosatDataProvider.GetEPHeaders(Tools.CurrentLanguage, Tools.CurrentAppointment.Appo_ID);
            for (int i = 0; i < headers.Count; i++)
            {
                // The colour comes from the header's place in this list.
                EPHeaderPresenter header = new EPHeaderPresenter(headers[i], HeaderColor(i));
                // Each click shows only the clicked header's children; the old ones are cleared
                // first.
                header.Click += delegate (object item) { ShowEpChildren(header, spEpChildren); };
                spEpHeaders.Children.Add(header);
            }
            spProtocol.Children.Add(SideBySide(spEpHeaders, spEpChildren));

            StackPanel spEpHistory = new StackPanel();
            // Every appointment of the patient except the current one is listed here, if it has at
            // least one examination, whatever its date.
            foreach (VAppointment past in PodosatDataProvider.GetVAppointmentsOfPatient(Tools.CurrentAppointment.Appo_PatientID))
            {
                if (past.Appo_ID != Tools.CurrentAppointment.Appo_ID && PodosatDataProvider.GetExaminationCount(past.Appo_ID) > 0)
                {
                    HistoryItem item = new HistoryItem(past.Appo_ID);
                    item.Opened += ExamHistoryItem_Opened;
                    spEpHistory.Children.Add(item);
                }
            }
            spProtocol.Children.Add(spEpHistory);
        }

        private void ShowEpChildren(EPHeaderPresenter header, StackPanel spEpChildren)
        {
            spEpChildren.Children.Clear();
            foreach (EpChildVM child in PodosatDataProvider.GetEpChildren(Tools.CurrentLanguage, header.HeaderID))
            {
                EPChildPresenter presenter = new EPChildPresenter(child, EPChildPresenter.DisplayMode.Wide);
                presenter.ScoreChanged += delegate (object item)
                {
                    // After a score changes, all headers are read again and the clicked one is
                    // found by ID; First throws if it is no longer among them.
                    EpHeaderVM scored = PodosatDataProvider.GetEPHeaders(Tools.CurrentLanguage, Tools.CurrentAppointment.Appo_ID).First(ro => ro.Preh_ID == header.HeaderID);
                    header.CalculatedScore = scored.CalculatedScore;
                    // The provider's ResponseCoef is shown as the header's AnswerCoef.
                    header.AnswerCoef = scored.ResponseCoef;
                };
                spEpChildren.Children.Add(presenter);
            }
        }

        /// <summary>
        /// The past results open under the history; a copy into this appointment reloads the
        /// protocoled examinations.
        /// </summary>
        private void ExamHistoryItem_Opened(object sender)
        {
            HistoryPresenter presenter = new HistoryPresenter((sender as HistoryItem).CurrentAppointment.Appo_ID);
            presenter.NeedsRefresh += ExamHistoryPresenter_NeedsRefresh;
            // The presenter goes right below the item that was opened, inside the same panel. Each
            // opening adds one more presenter.
            StackPanel spEpHistory = (sender as HistoryItem).Parent as StackPanel;
            spEpHistory.Children.Insert(spEpHistory.Children.IndexOf(sender as HistoryItem) + 1, presenter);
        }

        private void ExamHistoryPresenter_NeedsRefresh(object sender)
        {
            // The protocol rows are rebuilt in place, which also closes every history presenter
            // that was open.
            ShowProtocol();
        }

        #endregion

        #region Satellites

        /// <summary>
        /// Of the satellites, only Visio is shown here; the others are outside programs.
        /// </summary>
        private void Satellites_MenuClick(object sender)
        {
            spSatellite.Children.Clear();
            // The menu item's Name picks the satellite; any item other than miVisio leaves the
            // panel empty.
            if ((sender as FrameworkElement).Name != "miVisio")
                return;

            spSatellite.Children.Add(new VisioMainMenu());
            // Visio leaves each capture in a folder of the appointment's Visio folder.
            WrapPanel wpCaptures = new WrapPanel();
            string root = AppointmentFolder + "Visio";
            if (Directory.Exists(root))
            {
                foreach (string folder in Directory.GetDirectories(root))
                {
                    // A folder counts as a capture only when it holds both Left.png and Right.png.
                    if (File.Exists(Path.Combine(folder, "Left.png")) && File.Exists(Path.Combine(folder, "Right.png")))
                    {
                        // A capture is named after its folder and dated by the folder's creation
                        // time.
                        VisioImagePresenter capture = new VisioImagePresenter(new VisioVM() { Name = Path.GetFileName(folder), Date = Directory.GetCreationTime(folder), RootPath = folder });
                        capture.Clicked += VisioCapture_Clicked;
                        // Deleting a capture removes its whole folder from disk, then its tile
                        // from the panel.
                        capture.Deleted += delegate (VisioVM visio) { Directory.Delete(visio.RootPath, true); wpCaptures.Children.Remove(capture); };
                        wpCaptures.Children.Add(capture);
                    }
                }
            }
            spSatellite.Children.Add(wpCaptures);
        }

        /// <summary>
        /// One capture is chosen at a time.
        /// </summary>
        private void VisioCapture_Clicked(object sender)
        {
            // Every capture in the clicked one's panel, the clicked one included, has Active set
            // to false.
            foreach (VisioImagePresenter capture in ((sender as VisioImagePresenter).Parent as Panel).Children)
                capture.Active = false;
        }

        #endregion
    }
}
