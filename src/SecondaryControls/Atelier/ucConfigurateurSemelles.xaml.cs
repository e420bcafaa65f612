/*
 * Runs a two-step sole configuration: choose a piece, then a material for it, then save with a
 * foot. On load every piece for the model is listed, and a type tab reloads the pieces for that
 * type. Validating a piece shows its image and name, clears the previous material summary, lists
 * its materials and plays sbMaterial. Validating a material fills the summary, hides the panel,
 * clears both panels and deactivates every tab. Save raises Validated only once both a piece and a
 * material are set, and listeners then read CurrentPiece, CurrentMaterial, CurrentThickness and
 * Foot.
 */
using AlleVo.Telderex7WebService;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Media.TextFormatting;

namespace AlleVo.SecondaryControls.Atelier
{
    public partial class ucConfigurateurSemelles : UserControl
    {
        /// <summary>
        /// Both storyboards are looked up once, in the constructor, by resource key.
        /// </summary>
        Storyboard sbMaterial, sbMaterialHide;
        Telderex7WebService.ServiceClient sc;
        /// <summary>
        /// Copied from the validated material presenter in Mp_Validated.
        /// </summary>
        public double CurrentThickness { get; set; }
        public CSPiece CurrentPiece { get; set; }
        public CSMaterialVM CurrentMaterial { get; set; }
        /// <summary>
        /// Sent with every pieces query.
        /// </summary>
        public int ThermoModelID { get; set; }
        /// <summary>
        /// Holds the Tag text of the clicked save button and is set only in btnSave_Click.
        /// </summary>
        public string Foot { get; set; }

        public ucConfigurateurSemelles(int modelID)
        {
            InitializeComponent();
            sc = Tools.GenerateServiceReference();
            ThermoModelID = modelID;
            sbMaterial = (Storyboard)TryFindResource("sbMaterial");
            sbMaterialHide = (Storyboard)TryFindResource("sbMaterialHide");
        }

        private void pieceTabClicked(object sender)
        {
            // The tab's Tag is sent as the piece type, while LayoutRoot_Loaded uses "all".
            string type = (sender as ucCustomTabItem).Tag.ToString();
            wpMaterials.Children.Clear();
            wpPieces.Children.Clear();
            // Both panels are cleared and the material panel is hidden before reloading, so no
            // materials from an earlier piece remain.
            sbMaterialHide.Begin(this);
            brdSelection.Visibility = Visibility.Visible;
            var pieces = sc.GetThermoPiecesFromCS(type, ThermoModelID);
            foreach (CSPiece cSPiece in pieces)
            {
                ucCSPiecePresenter pc = new ucCSPiecePresenter(cSPiece);
                // The size and margin match those used in LayoutRoot_Loaded.
                pc.Width = 90.7;
                pc.Height = 90;
                pc.PieceValidated += Pc_PieceValidated;
                pc.Margin = new Thickness(10);
                wpPieces.Children.Add(pc);
            }
        }

        private void Pc_PieceValidated(object sender)
        {
            CurrentPiece = (sender as ucCSPiecePresenter).CurrentPiece;
            // new Uri throws on a relative path, so FileName has to hold an absolute location.
            imgSelectedPiece.Source = new BitmapImage(new Uri((sender as ucCSPiecePresenter).CurrentPiece.FileName));
            tbPieceName.Text = (sender as ucCSPiecePresenter).CurrentPiece.Display;
            wpMaterials.Children.Clear();
            GetMaterials((sender as ucCSPiecePresenter).CurrentPiece.PieceType, (sender as ucCSPiecePresenter).CurrentPiece.ID);
            tbThickness.Text = "";
            tbMaterialName.Text = "";
            tbHardness.Text = "";
            brdMaterialImage.Background = null;
            // Resetting the material makes save refuse until a material is chosen for the new
            // piece.
            CurrentMaterial = null;
            sbMaterial.Begin(this);
        }

        private void GetMaterials(string type, int iD)
        {
            CSMaterialVM materials = sc.GetConfigurateurSemelleMaterials(type, iD);
            // Every material in the response gets a presenter whose Validated event leads to
            // Mp_Validated.
            foreach (CSMaterialVM material in materials.Materials)
            {
                ucCSMaterialPresenter mp = new ucCSMaterialPresenter(material);
                mp.Validated += Mp_Validated;
                wpMaterials.Children.Add(mp);
            }
        }

        private void Mp_Validated(object sender)
        {
            CSMaterialVM material = (sender as ucCSMaterialPresenter).CurrentMaterial;
            tbThickness.Text = (sender as ucCSMaterialPresenter).CurrentThickness.ToString() + " .mm";
            tbMaterialName.Text = material.Name;
            tbHardness.Text = material.Hardness.ToString() + " Shore A.";
            brdMaterialImage.Background = (sender as ucCSMaterialPresenter).MaterialImageSource;
            sbMaterialHide.Begin(this);
            wpMaterials.Children.Clear();
            wpPieces.Children.Clear();
            // The pieces panel is now empty and every tab is inactive, so choosing another piece
            // starts with a tab click.
            CurrentThickness = (sender as ucCSMaterialPresenter).CurrentThickness;
            CurrentMaterial = material;
            foreach (ucCustomTabItem ct in spPieceTypes.Children)
            {
                ct.Active = false;
            }
        }

        public event ValidatedEventHandler Validated;
        public delegate void ValidatedEventHandler(object sender);

        public event CancelledEventHandler Cancelled;
        public delegate void CancelledEventHandler(object sender);

        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(LayoutRoot, "CSPieceSelector");
            // The walk does not reach a Border's text, and btnLeft and btnRight are also the exam
            // interrogatory's blank side overlays, so these take their captions here.
            type_and_form.Text = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", "type_and_form");
            btnLeft.Content = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", "left-foot");
            btnRight.Content = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", "right-foot");
            brdSelection.Visibility = Visibility.Visible;
            var pieces = sc.GetThermoPiecesFromCS("all", ThermoModelID);
            foreach (CSPiece cSPiece in pieces)
            {
                ucCSPiecePresenter pc = new ucCSPiecePresenter(cSPiece);
                pc.Width = 90.7;
                pc.Height = 90;
                pc.PieceValidated += Pc_PieceValidated;
                pc.Margin = new Thickness(10);
                wpPieces.Children.Add(pc);
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Without both selections the click does nothing and no event is raised.
            if(CurrentMaterial != null && CurrentPiece != null)
            {
                // The value is read from the clicked button's Tag, so one handler can serve more
                // than one button.
                Foot = (sender as Button).Tag.ToString();
                if (this.Validated != null) { this.Validated.Invoke(this); }
            }
        }
        
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Unlike save, cancel is raised whatever has been selected.
            if (Cancelled != null) { Cancelled.Invoke(this); }
        }
    }
}
