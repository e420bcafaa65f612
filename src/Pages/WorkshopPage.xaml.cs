using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using AlleVo.Helpers;
using AlleVo.SecondaryControls.Atelier;
using AlleVo.Telderex7WebService;
using P7DataCenter;
using P7DataCenter.Models;
using PodosatLogManager;

namespace AlleVo.Pages
{
    /// <summary>
    /// The workshop: the workshop menu and, for a new orthesis, the correction menu whose tabs
    /// show the workshop's screens. The templates, forms and orthesis models offered are the
    /// caption families workshop-template (Tag: the kind of insole), workshop-form and
    /// orthesis-model (Tag: the model's reference); their codes are the workshop service's ids.
    /// </summary>
    public partial class WorkshopPage : UserControl
    {
        private ucCorrectionMenu correctionMenu;
        private StackPanel tabRoot;
        private TemplatePresenter template;
        private WrapPanel templates, projectTemplates, forms;
        private StackPanel pieces, thermoModels;

        public WorkshopPage()
        {
            InitializeComponent();
            // The local 3D cache that the workshop's downloads write into.
            foreach (string folder in new[] { Tools.MaterialRoot, Tools.MillingBlockRoot, Tools.ConfigSemellePieces, Tools.ConfigSemelleMaterials })
            {
                Directory.CreateDirectory(folder);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The workshop opens on a new orthesis or on the orthesis history, as the settings say.
            if (Tools.WorkshopStartupScreen == "NewProject")
            {
                mainMenu.ClickButton("btnEquipement");
            }
            else if (Tools.WorkshopStartupScreen == "OrthesisHistory")
            {
                mainMenu.ClickButton("btnOrthesisHistory");
            }
        }

        /// <summary>
        /// Equipment starts a new orthesis; nothing in the program shows the orthesis history, so
        /// that entry only clears the page.
        /// </summary>
        private void mainMenu_MenuClick(object sender)
        {
            ProjectRoot.Children.Clear();
            if ((sender as SecondaryControls.Examinations.MenuItem).Name == "btnEquipement")
            {
                template = null;
                templates = projectTemplates = forms = null;
                pieces = thermoModels = null;
                correctionMenu = new ucCorrectionMenu();
                correctionMenu.Activated += correctionMenu_Activated;
                tabRoot = new StackPanel() { Margin = new Thickness(0, 10, 0, 0) };
                ProjectRoot.Children.Add(correctionMenu);
                ProjectRoot.Children.Add(tabRoot);
                correctionMenu.ActivateTemplateMenuItem();
                ShowTab();
            }
        }

        private void correctionMenu_Activated(object sender)
        {
            ShowTab();
        }

        /// <summary>
        /// Shows the screen of the active tab. The base material and the corrections need a
        /// template; nothing in the program makes the recap, so that tab stays empty.
        /// </summary>
        private void ShowTab()
        {
            tabRoot.Children.Clear();
            switch (correctionMenu.ActiveTab)
            {
                case ucCorrectionMenu.TabName.Template:
                    tabRoot.Children.Add(templates ?? (templates = LoadTemplates()));
                    break;
                case ucCorrectionMenu.TabName.TemplateMaterial:
                case ucCorrectionMenu.TabName.Recover:
                    bool forBase = correctionMenu.ActiveTab == ucCorrectionMenu.TabName.TemplateMaterial;
                    if (forBase && template == null)
                    {
                        break;
                    }
                    MaterialSelector ms = new MaterialSelector(forBase, template == null ? 0 : template.TemplateID);
                    ms.Validated += MaterialSelector_Validated;
                    ms.Cancelled += MaterialSelector_Cancelled;
                    tabRoot.Children.Add(ms);
                    break;
                case ucCorrectionMenu.TabName.Correction:
                    if (template != null)
                    {
                        tabRoot.Children.Add(pieces ?? (pieces = LoadPieces()));
                    }
                    break;
                case ucCorrectionMenu.TabName.Models:
                    tabRoot.Children.Add(projectTemplates ?? (projectTemplates = LoadProjectTemplates()));
                    break;
                case ucCorrectionMenu.TabName.Form:
                    tabRoot.Children.Add(forms ?? (forms = LoadForms()));
                    break;
                case ucCorrectionMenu.TabName.ThermoModel:
                    tabRoot.Children.Add(thermoModels ?? (thermoModels = LoadThermoModels()));
                    break;
            }
        }

        #region Template, base and covering materials

        private WrapPanel LoadTemplates()
        {
            WrapPanel wp = new WrapPanel();
            foreach (CustomCaption caption in PodosatDataProvider.GetCaptionsByFamily("workshop-template"))
            {
                TemplatePresenter tp = new TemplatePresenter() { TemplateID = Int32.Parse(caption.Capt_Code), TemplateName = caption.Capt_Tag, TemplateDisplay = MultiLanguageHelper.GetCaptionCurrentDisplay(caption, Tools.CurrentLanguage), Width = 150, Height = 170, Margin = new Thickness(5) };
                tp.Clicked += Template_Clicked;
                wp.Children.Add(tp);
            }
            return wp;
        }

        /// <summary>
        /// A thermoformed insole is made in the configurator: the correction menu then shows the
        /// form and thermo model tabs. Another template offers its own corrections.
        /// </summary>
        private void Template_Clicked(object sender)
        {
            template = sender as TemplatePresenter;
            pieces = null;
            if (template.TemplateName == "thermo")
            {
                correctionMenu.Thermo = true;
                correctionMenu.ActivateFormeMenuItem();
                ShowTab();
            }
            else
            {
                correctionMenu.ClickableLevel = ucCorrectionMenu.ActivityLevel.First;
            }
        }

        private void MaterialSelector_Validated(object sender)
        {
            if ((sender as MaterialSelector).ForBase)
            {
                correctionMenu.ClickableLevel = ucCorrectionMenu.ActivityLevel.Second;
            }
            tabRoot.Children.Clear();
        }

        private void MaterialSelector_Cancelled(object sender)
        {
            tabRoot.Children.Clear();
        }

        #endregion

        #region Corrections

        /// <summary>
        /// The service lists its pieces by orthesis model: each piece of the models is offered
        /// once. Its picture's name is the piece code (the code of its sizes and 3D files).
        /// </summary>
        private StackPanel LoadPieces()
        {
            StackPanel sp = new StackPanel();
            WrapPanel wp = new WrapPanel();
            sp.Children.Add(wp);
            try
            {
                List<CSPiece> all = new List<CSPiece>();
                using (var ws = Tools.GenerateServiceReference())
                {
                    foreach (CustomCaption model in PodosatDataProvider.GetCaptionsByFamily("orthesis-model"))
                    {
                        all.AddRange(ws.GetThermoPiecesFromCS("all", Int32.Parse(model.Capt_Code)));
                    }
                }
                foreach (CSPiece cs in all.GroupBy(ro => ro.ID).Select(ro => ro.First()))
                {
                    PieceVM piece = new PieceVM() { PieceID = cs.ID, PieceType = cs.PieceType, Display = Path.GetFileNameWithoutExtension(cs.FileName), ImagePath = cs.FileName, BySize = true };
                    PiecePresenter pp = new PiecePresenter(piece) { Width = 110, Height = 130, Margin = new Thickness(5) };
                    pp.AddPieceClicked += Piece_AddPieceClicked;
                    wp.Children.Add(pp);
                }
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "WorkshopPageLoadPieces", false);
            }
            return sp;
        }

        /// <summary>
        /// Opens the classic or milling selector under the pieces; a foot the piece is already
        /// on is not offered again. The selectors show the piece's picture from the local
        /// correction images, fetched once from the service's image site.
        /// </summary>
        private void Piece_AddPieceClicked(object sender)
        {
            PiecePresenter pp = sender as PiecePresenter;
            PieceVM piece = pp.CurrentPiece;
            try
            {
                string picture = Tools.CorrectionImagesRoot + piece.PieceType + "\\" + Path.GetFileName(piece.ImagePath);
                if (!File.Exists(picture))
                {
                    Directory.CreateDirectory(Tools.CorrectionImagesRoot + piece.PieceType);
                    using (WebClient wc = new WebClient())
                    {
                        wc.DownloadFile(new Uri(piece.ImagePath), picture);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "WorkshopPagePiecePicture", false);
            }

            PieceVM.WhichFoot placed = pp.AddedToLeft ? PieceVM.WhichFoot.Left : pp.AddedToRight ? PieceVM.WhichFoot.Right : PieceVM.WhichFoot.None;
            int shoeSize = Tools.CurrentPatient == null ? 0 : Tools.CurrentPatient.FootSize;
            string gender = Tools.CurrentPatient == null ? null : Tools.CurrentPatient.Gender;
            UserControl selector;
            if (template.TemplateName == "2D")
            {
                PieceSelector ps = new PieceSelector(piece, shoeSize, gender, placed);
                ps.Validated += (p) => Piece_Validated(pp, p);
                selector = ps;
            }
            else
            {
                MillingPieceSelector ms = new MillingPieceSelector(piece, shoeSize, gender, placed);
                ms.Validated += (p) => Piece_Validated(pp, p);
                selector = ms;
            }
            if (pieces.Children.Count > 1)
            {
                pieces.Children.RemoveAt(1);
            }
            pieces.Children.Add(selector);
        }

        /// <summary>
        /// Marks the feet the piece is placed on and fetches its 3D correction into the local 3D
        /// cache (a classic one for the patient's gender, or the milled one of the template).
        /// Foot None is a cancel.
        /// </summary>
        private void Piece_Validated(PiecePresenter pp, PieceVM piece)
        {
            pieces.Children.RemoveAt(1);
            if (piece.SelectedFoot == PieceVM.WhichFoot.None)
            {
                return;
            }
            if (piece.SelectedFoot != PieceVM.WhichFoot.Right)
            {
                pp.AddedToLeft = true;
            }
            if (piece.SelectedFoot != PieceVM.WhichFoot.Left)
            {
                pp.AddedToRight = true;
            }
            try
            {
                string stl = piece.Display + ".stl";
                if (template.TemplateName == "monoblock")
                {
                    FileHelper.DownloadMonoblockMilledSTLIfNotExists(Tools.TreeDRoot, stl);
                }
                else if (template.TemplateName == "classic-milled")
                {
                    FileHelper.DownloadClassicMilledSTLIfNotExists(Tools.TreeDRoot, stl);
                }
                else
                {
                    FileHelper.DownloadSTLIfNotExists(Tools.TreeDRoot, stl, Tools.CurrentPatient == null ? "" : Tools.CurrentPatient.Gender);
                }
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "WorkshopPageDownloadCorrection", false);
            }
        }

        #endregion

        #region Project templates and forms

        /// <summary>
        /// The "+" tile names a new project template; nothing in the program stores project
        /// templates, so the named tiles last as long as the page.
        /// </summary>
        private WrapPanel LoadProjectTemplates()
        {
            WrapPanel wp = new WrapPanel();
            ModelPresenter plus = new ModelPresenter(null) { Width = 130, Height = 130, Margin = new Thickness(5) };
            plus.Clicked += ProjectTemplate_Clicked;
            plus.Validated += ProjectTemplate_Validated;
            wp.Children.Add(plus);
            return wp;
        }

        private void ProjectTemplate_Clicked(object sender)
        {
            if ((sender as ModelPresenter).CurrentTemplate == null)
            {
                (sender as ModelPresenter).ShowAddBorder();
            }
        }

        private void ProjectTemplate_Validated(object sender)
        {
            ModelPresenter plus = sender as ModelPresenter;
            ModelPresenter mp = new ModelPresenter(new ProjectTemplateVM() { Display = plus.ModelName }) { Width = 130, Height = 130, Margin = new Thickness(5) };
            mp.Deleted += (o) => projectTemplates.Children.Remove(mp);
            projectTemplates.Children.Insert(projectTemplates.Children.Count - 1, mp);
            plus.brdNewModel.Visibility = Visibility.Collapsed;
            plus.txtName.Text = "";
        }

        private WrapPanel LoadForms()
        {
            WrapPanel wp = new WrapPanel();
            foreach (CustomCaption caption in PodosatDataProvider.GetCaptionsByFamily("workshop-form"))
            {
                wp.Children.Add(new ucFormPresenter(Int32.Parse(caption.Capt_Code), "workshop-form") { Width = 120, Margin = new Thickness(5) });
            }
            return wp;
        }

        #endregion

        #region Thermo models and the configurator

        /// <summary>
        /// The orthesis models, then the thermo pieces chosen in the configurator, then the open
        /// configurator or material selector.
        /// </summary>
        private StackPanel LoadThermoModels()
        {
            StackPanel sp = new StackPanel();
            WrapPanel wp = new WrapPanel();
            foreach (CustomCaption caption in PodosatDataProvider.GetCaptionsByFamily("orthesis-model"))
            {
                OrthesisModelVM model = new OrthesisModelVM() { Model_ID = Int32.Parse(caption.Capt_Code), Model_Ref = caption.Capt_Tag, Model_Name = MultiLanguageHelper.GetCaptionCurrentDisplay(caption, Tools.CurrentLanguage) };
                InsoleModelPresenter ip = new InsoleModelPresenter(model) { Width = 130, Height = 130, Margin = new Thickness(5) };
                ip.Clicked += InsoleModel_Clicked;
                wp.Children.Add(ip);
            }
            sp.Children.Add(wp);
            sp.Children.Add(new WrapPanel());
            return sp;
        }

        private void ShowThermoScreen(UserControl uc)
        {
            CloseThermoScreen(null);
            thermoModels.Children.Add(uc);
        }

        private void CloseThermoScreen(object sender)
        {
            if (thermoModels.Children.Count > 2)
            {
                thermoModels.Children.RemoveAt(2);
            }
        }

        private void InsoleModel_Clicked(object sender)
        {
            ucConfigurateurSemelles cs = new ucConfigurateurSemelles((sender as InsoleModelPresenter).CurrentModel.Model_ID);
            cs.Validated += Configurateur_Validated;
            cs.Cancelled += CloseThermoScreen;
            ShowThermoScreen(cs);
        }

        /// <summary>
        /// The chosen piece becomes a thermo piece of the orthesis (clicking it changes its
        /// material), and the configurator's visuals of the piece and material are fetched into
        /// the local 3D cache.
        /// </summary>
        private void Configurateur_Validated(object sender)
        {
            ucConfigurateurSemelles cs = sender as ucConfigurateurSemelles;
            WorkshopProject_ThermoPieces piece = new WorkshopProject_ThermoPieces() { Thpi_ID = Guid.NewGuid().ToString(), Thpi_PieceID = cs.CurrentPiece.ID, Thpi_PieceType = cs.CurrentPiece.PieceType };
            ucCSPiecePresenter pp = new ucCSPiecePresenter(cs.CurrentPiece) { Tag = piece, Width = 90.7, Height = 90, Margin = new Thickness(10) };
            pp.PieceValidated += ThermoPiece_Clicked;
            (thermoModels.Children[1] as WrapPanel).Children.Add(pp);
            FileHelper.DownloadConfigurateurPieceNotExists(cs.CurrentPiece.ID, cs.CurrentMaterial.ID, new Uri(cs.CurrentPiece.FileName).AbsolutePath);
            FileHelper.DownloadConfigurateurMaterial(cs.CurrentPiece.PieceType, cs.CurrentMaterial.Ref);
            CloseThermoScreen(null);
        }

        private void ThermoPiece_Clicked(object sender)
        {
            ucConfigurateurSemelleMaterialSelector ms = new ucConfigurateurSemelleMaterialSelector((sender as ucCSPiecePresenter).Tag as WorkshopProject_ThermoPieces, 0);
            ms.Validated += CloseThermoScreen;
            ms.Cancelled += CloseThermoScreen;
            ShowThermoScreen(ms);
        }

        #endregion
    }
}
