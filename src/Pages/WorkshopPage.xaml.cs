using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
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
    /// The choices made on the tabs are kept in the current project, which the recap shows and
    /// the models tab stores as a project template.
    /// </summary>
    public partial class WorkshopPage : UserControl
    {
        private ucCorrectionMenu correctionMenu;
        private StackPanel tabRoot;
        private TemplatePresenter template;
        private WrapPanel templates, projectTemplates, forms;
        private StackPanel pieces, thermoModels;
        private WorkshopProject project;
        private List<WorkshopProject_Pieces> projectPieces;
        private List<WorkshopProject_ThermoPieces> projectThermoPieces;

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
        /// The workshop account service (MonAtelierTorravexAddress) is sent the account number,
        /// mail and password; it answers with the code of its message, shown under the boxes.
        /// </summary>
        private void workshopActivator_Click(object sender)
        {
            WorkshopActivator wa = sender as WorkshopActivator;
            if (wa.AccountNumber.Length == 0 || wa.Email.Length == 0 || wa.Password.Length == 0)
            {
                wa.ErrorMessage = Tools.FillRequiredFieldsMessage;
                return;
            }
            try
            {
                using (WebClient wc = new WebClient())
                {
                    byte[] answer = wc.UploadValues(Tools.MonAtelierTorravexAddress, new NameValueCollection() { { "CompteClient", wa.AccountNumber }, { "Email", wa.Email }, { "MotDePasse", wa.Password } });
                    wa.ErrorMessage = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", Encoding.UTF8.GetString(answer));
                }
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "WorkshopPageActivator", false);
                wa.ErrorMessage = Tools.UnExpectedErrorMessage;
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
                project = new WorkshopProject();
                projectPieces = new List<WorkshopProject_Pieces>();
                projectThermoPieces = new List<WorkshopProject_ThermoPieces>();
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
        /// template.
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
                case ucCorrectionMenu.TabName.Recap:
                    tabRoot.Children.Add(LoadRecap());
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
                tp.Active = project.Proj_MACTemplateID == tp.TemplateID;
                tp.Clicked += Template_Clicked;
                wp.Children.Add(tp);
            }
            return wp;
        }

        /// <summary>
        /// A thermoformed insole is made in the configurator: the correction menu then shows the
        /// form and thermo model tabs. Another template offers its own corrections and base
        /// materials, so the project's are chosen again.
        /// </summary>
        private void Template_Clicked(object sender)
        {
            template = sender as TemplatePresenter;
            pieces = null;
            project.Proj_MACTemplateID = template.TemplateID;
            project.Proj_TemplateMaterialID = null;
            project.Proj_TemplateMaterialName = null;
            project.Proj_TemplateThickness = null;
            projectPieces.Clear();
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
            MaterialSelector ms = sender as MaterialSelector;
            string name = MaterialName(ms.spMaterials, ms.SelectedMaterialID);
            if (ms.ForBase)
            {
                project.Proj_TemplateMaterialID = ms.SelectedMaterialID;
                project.Proj_TemplateMaterialName = name;
                project.Proj_TemplateThickness = ms.SelectedThickness;
                correctionMenu.ClickableLevel = ucCorrectionMenu.ActivityLevel.Second;
            }
            else
            {
                project.Proj_RecoverMaterialID = ms.SelectedMaterialID;
                project.Proj_RecoverMaterialName = name;
                project.Proj_RecoverMaterialThickness = ms.SelectedThickness;
            }
            tabRoot.Children.Clear();
        }

        /// <summary>
        /// The name of the material of that id among a selector's material lines.
        /// </summary>
        private static string MaterialName(Panel lines, int materialID)
        {
            MaterialLineForPieces line = lines.Children.OfType<MaterialLineForPieces>().FirstOrDefault(ro => ro.CurrentMaterial.ID == materialID);
            return line == null ? null : line.CurrentMaterial.Name;
        }

        private void MaterialSelector_Cancelled(object sender)
        {
            tabRoot.Children.Clear();
        }

        #endregion

        #region Corrections

        /// <summary>
        /// The service lists its pieces by orthesis model: each piece of the models is offered
        /// once. Its picture's name is the piece code (the code of its sizes and 3D files). The
        /// feet the project has a piece on are marked.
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
                    pp.AddedToLeft = projectPieces.Any(ro => ro.Prpi_PieceID == cs.ID && ro.Prpi_Foot != "Right");
                    pp.AddedToRight = projectPieces.Any(ro => ro.Prpi_PieceID == cs.ID && ro.Prpi_Foot != "Left");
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
        /// Marks the feet the piece is placed on, keeps it in the project and fetches its 3D
        /// correction into the local 3D cache (a classic one for the patient's gender, or the
        /// milled one of the template). Foot None is a cancel. The classic selector also chooses
        /// the size and the material; the milling one only the foot.
        /// </summary>
        private void Piece_Validated(PiecePresenter pp, PieceVM piece)
        {
            PieceSelector ps = pieces.Children[1] as PieceSelector;
            pieces.Children.RemoveAt(1);
            if (piece.SelectedFoot == PieceVM.WhichFoot.None)
            {
                return;
            }
            WorkshopProject_Pieces placed = new WorkshopProject_Pieces() { Prpi_PieceID = piece.PieceID, Prpi_PieceDisplay = piece.Display, Prpi_Foot = piece.SelectedFoot.ToString() };
            if (ps != null)
            {
                placed.Prpi_Size = piece.DesiredSize;
                placed.Prpi_MaterialID = piece.SelectedMaterialID;
                placed.Prpi_MaterialName = MaterialName(ps.spMaterials, piece.SelectedMaterialID);
            }
            projectPieces.Add(placed);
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
        /// The stored project templates, then the "+" tile that names a new one.
        /// </summary>
        private WrapPanel LoadProjectTemplates()
        {
            WrapPanel wp = new WrapPanel();
            foreach (ProjectTemplateVM stored in PodosatDataProvider.GetProjectTemplates())
            {
                ModelPresenter mp = new ModelPresenter(stored) { Width = 130, Height = 130, Margin = new Thickness(5) };
                mp.Applied += ProjectTemplate_Applied;
                mp.Deleted += ProjectTemplate_Deleted;
                wp.Children.Add(mp);
            }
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

        /// <summary>
        /// Stores the current project under the typed name (an empty name is refused), then
        /// lists the stored templates again.
        /// </summary>
        private void ProjectTemplate_Validated(object sender)
        {
            ModelPresenter plus = sender as ModelPresenter;
            if (plus.ModelName.Length == 0)
            {
                plus.txtName.BorderBrush = Tools.BorderActiveBrush;
                return;
            }
            PodosatDataProvider.InsertProjectTemplate(plus.ModelName, project, projectPieces, projectThermoPieces);
            projectTemplates = null;
            ShowTab();
        }

        /// <summary>
        /// The stored project becomes the current one, with the screens of its template, and
        /// the recap shows it.
        /// </summary>
        private void ProjectTemplate_Applied(object sender)
        {
            string projectID = (sender as ModelPresenter).CurrentTemplate.ID;
            project = PodosatDataProvider.GetProjectTemplateByID(projectID);
            projectPieces = PodosatDataProvider.GetPiecesOfProjectTemplate(projectID);
            projectThermoPieces = PodosatDataProvider.GetThermoPiecesOfProjectTemplate(projectID);
            templates = LoadTemplates();
            template = templates.Children.OfType<TemplatePresenter>().FirstOrDefault(ro => ro.Active);
            pieces = thermoModels = null;
            forms = projectTemplates = null;
            if (template != null && template.TemplateName == "thermo")
            {
                correctionMenu.Thermo = true;
            }
            else if (template != null)
            {
                correctionMenu.ClickableLevel = project.Proj_TemplateMaterialID == null ? ucCorrectionMenu.ActivityLevel.First : ucCorrectionMenu.ActivityLevel.Second;
            }
            correctionMenu.ActiveTab = ucCorrectionMenu.TabName.Recap;
            ShowTab();
        }

        private void ProjectTemplate_Deleted(object sender)
        {
            PodosatDataProvider.DeleteProjectTemplate((sender as ModelPresenter).CurrentTemplate.ID);
            projectTemplates.Children.Remove(sender as ModelPresenter);
        }

        private WrapPanel LoadForms()
        {
            WrapPanel wp = new WrapPanel();
            foreach (CustomCaption caption in PodosatDataProvider.GetCaptionsByFamily("workshop-form"))
            {
                ucFormPresenter fp = new ucFormPresenter(Int32.Parse(caption.Capt_Code), "workshop-form") { Width = 120, Margin = new Thickness(5) };
                fp.Active = project.Proj_FormID == fp.ID;
                fp.Clicked += Form_Clicked;
                wp.Children.Add(fp);
            }
            return wp;
        }

        /// <summary>
        /// The form is kept in the project, then the thermo models follow.
        /// </summary>
        private void Form_Clicked(object sender)
        {
            project.Proj_FormID = (sender as ucFormPresenter).ID;
            correctionMenu.ActiveTab = ucCorrectionMenu.TabName.ThermoModel;
            ShowTab();
        }

        #endregion

        #region Thermo models and the configurator

        /// <summary>
        /// The orthesis models, then the project's thermo pieces, then the open configurator or
        /// material selector.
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
            WrapPanel chosen = new WrapPanel();
            foreach (WorkshopProject_ThermoPieces piece in projectThermoPieces)
            {
                AddThermoPiece(chosen, piece);
            }
            sp.Children.Add(chosen);
            return sp;
        }

        /// <summary>
        /// A thermo piece's tile: clicking it changes its material.
        /// </summary>
        private void AddThermoPiece(WrapPanel wp, WorkshopProject_ThermoPieces piece)
        {
            CSPiece cs = new CSPiece() { ID = piece.Thpi_PieceID.Value, PieceType = piece.Thpi_PieceType, Display = piece.Thpi_PieceDisplay, FileName = piece.Thpi_ImagePath };
            ucCSPiecePresenter pp = new ucCSPiecePresenter(cs) { Tag = piece, Width = 90.7, Height = 90, Margin = new Thickness(10) };
            pp.PieceValidated += ThermoPiece_Clicked;
            wp.Children.Add(pp);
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
        /// The chosen piece, with its foot, material and thickness, becomes a thermo piece of the
        /// project, made on the configurator's orthesis model; the configurator's visuals of the
        /// piece and material are fetched into the local 3D cache.
        /// </summary>
        private void Configurateur_Validated(object sender)
        {
            ucConfigurateurSemelles cs = sender as ucConfigurateurSemelles;
            WorkshopProject_ThermoPieces piece = new WorkshopProject_ThermoPieces()
            {
                Thpi_ID = Guid.NewGuid().ToString(), Thpi_PieceID = cs.CurrentPiece.ID, Thpi_PieceType = cs.CurrentPiece.PieceType,
                Thpi_PieceDisplay = cs.CurrentPiece.Display, Thpi_ImagePath = cs.CurrentPiece.FileName, Thpi_Foot = cs.Foot,
                Thpi_MaterialID = cs.CurrentMaterial.ID, Thpi_MaterialName = cs.CurrentMaterial.Name, Thpi_Thickness = (decimal)cs.CurrentThickness
            };
            project.Proj_ModelID = cs.ThermoModelID;
            projectThermoPieces.Add(piece);
            AddThermoPiece(thermoModels.Children[1] as WrapPanel, piece);
            FileHelper.DownloadConfigurateurPieceNotExists(cs.CurrentPiece.ID, cs.CurrentMaterial.ID, new Uri(cs.CurrentPiece.FileName).AbsolutePath);
            FileHelper.DownloadConfigurateurMaterial(cs.CurrentPiece.PieceType, cs.CurrentMaterial.Ref);
            CloseThermoScreen(null);
        }

        private void ThermoPiece_Clicked(object sender)
        {
            ucConfigurateurSemelleMaterialSelector ms = new ucConfigurateurSemelleMaterialSelector((sender as ucCSPiecePresenter).Tag as WorkshopProject_ThermoPieces, 0);
            ms.Validated += ThermoMaterial_Validated;
            ms.Cancelled += CloseThermoScreen;
            ShowThermoScreen(ms);
        }

        private void ThermoMaterial_Validated(object sender)
        {
            ucConfigurateurSemelleMaterialSelector ms = sender as ucConfigurateurSemelleMaterialSelector;
            ms.CurrentPiece.Thpi_MaterialID = ms.SelectedMaterial.ID;
            ms.CurrentPiece.Thpi_MaterialName = ms.SelectedMaterial.Name;
            ms.CurrentPiece.Thpi_Thickness = ms.SelectedThickness;
            CloseThermoScreen(null);
        }

        #endregion

        #region Recap

        /// <summary>
        /// The current project as captioned lines: template, form, orthesis model, base,
        /// covering, then each correction piece and each thermo piece. What is not chosen has no
        /// line.
        /// </summary>
        private StackPanel LoadRecap()
        {
            StackPanel sp = new StackPanel();
            AddRecapLine(sp, "template", Caption("workshop-template", project.Proj_MACTemplateID));
            AddRecapLine(sp, "form", Caption("workshop-form", project.Proj_FormID));
            AddRecapLine(sp, "orthesis-model", Caption("orthesis-model", project.Proj_ModelID));
            AddRecapLine(sp, "base", project.Proj_TemplateMaterialName, ThicknessText(project.Proj_TemplateThickness));
            AddRecapLine(sp, "covering", project.Proj_RecoverMaterialName, ThicknessText(project.Proj_RecoverMaterialThickness));
            foreach (WorkshopProject_Pieces piece in projectPieces)
            {
                AddRecapLine(sp, "piece", piece.Prpi_PieceDisplay, Caption("workshop-foot", piece.Prpi_Foot), piece.Prpi_Size == null ? null : "T" + piece.Prpi_Size, piece.Prpi_MaterialName);
            }
            foreach (WorkshopProject_ThermoPieces piece in projectThermoPieces)
            {
                AddRecapLine(sp, "thermo-piece", piece.Thpi_PieceDisplay, Caption("workshop-foot", piece.Thpi_Foot), piece.Thpi_MaterialName, ThicknessText(piece.Thpi_Thickness));
            }
            return sp;
        }

        private static void AddRecapLine(StackPanel sp, string code, params string[] values)
        {
            string text = String.Join(", ", values.Where(ro => !String.IsNullOrEmpty(ro)));
            if (text.Length > 0)
            {
                sp.Children.Add(new TextBlock() { Text = Caption("workshop-recap", code) + " : " + text, Margin = new Thickness(5) });
            }
        }

        private static string Caption(string family, object code)
        {
            return code == null ? null : PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, family, code.ToString());
        }

        private static string ThicknessText(decimal? thickness)
        {
            return thickness == null ? null : String.Format(Tools.ThicknessFormat, thickness);
        }

        #endregion
    }
}
