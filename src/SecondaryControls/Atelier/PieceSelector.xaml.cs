/*
 * Lets the user choose a material, a thickness and a size for a piece, and then a foot, and
 * returns the result through the Validated event. The constructor decides which buttons are shown.
 * On load, the piece's sizes are fetched from the web service and the size label is seeded from
 * the shoe size. Init then shows the image and the price, and LoadMaterials fills the material
 * list for thickness 0. Choosing a thickness reloads the materials, and choosing a material
 * enables the buttons. Each foot, save or cancel button writes its choice into CurrentPiece before
 * raising Validated.
 */
using P7DataCenter;
using P7DataCenter.Models;
using AlleVo.Helpers;
using AlleVo.Telderex7WebService;
using PodosatLogManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.IO;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Logique d'interaction pour PieceSelector.xaml
    /// </summary>
    public partial class PieceSelector : UserControl
    {
        /// <summary>
        /// Raised with CurrentPiece after each button choice; handlers tell a foot choice from Save
        /// (Both) or Cancel (None) by reading its SelectedFoot.
        /// </summary>
        public delegate void ValidatedEventHandler(PieceVM sender);
        public event ValidatedEventHandler Validated;
        /// <summary>
        /// Web service client, created in the constructor and used on load and on every reload of
        /// the materials.
        /// </summary>
        private Telderex7WebService.ServiceClient sc;

        public PieceVM CurrentPiece { get; set; }

        public string PieceDisplay { get; set; }

        /// <summary>
        /// Chemin de l'image - en image personnalisée
        /// </summary>
        public string PieceImagePath { get; set; }

        public int SelectedMaterialID { get; set; }

        public decimal? SelectedThickness { get; set; }

        public int ShoeSize { get; set; }

        public string Gender { get; set; }

        /// <summary>
        /// Reads the size back from the label, which may carry a leading T: "T3" gives 3 and "38"
        /// gives 38; any other text makes Int32.Parse throw.
        /// </summary>
        public int SelectedSize {
            get
            {
                if (lblSize.Text.StartsWith("T"))
                    return Int32.Parse(lblSize.Text.Substring(1));
                else
                    return Int32.Parse(lblSize.Text);
            }
        }

        public List<Telderex7WebService.PieceSize> AvailableSizes { get; set; }

        public string WorkshopPieceID { get; set; }
        public bool ForBase { get; set; }

        public PieceSelector(PieceVM currentPiece, int shoeSize, string gender, PieceVM.WhichFoot whichFoot)
        {

            InitializeComponent();

            sc = Tools.GenerateServiceReference();
            CurrentPiece = currentPiece;
            ShoeSize = shoeSize;
            // "H" maps to "man"; any other value, null included, maps to "woman".
            if (gender == "H") Gender = "man";
            else Gender = "woman";
            // A piece with no UniqueID is a new one; when it is already on one foot, that foot's
            // button and the both-feet button are hidden, so only the other foot is offered. A
            // piece that has an ID is being edited, so only Save is shown and the foot buttons
            // are hidden.
            if (CurrentPiece.UniqueID == null)
            {
                if (whichFoot == PieceVM.WhichFoot.Left)
                {
                    btnLeft.Visibility = Visibility.Hidden;
                    btnAll.Visibility = Visibility.Hidden;
                }
                else if (whichFoot == PieceVM.WhichFoot.Right)
                {
                    btnRight.Visibility = Visibility.Hidden;
                    btnAll.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                btnSave.Visibility = Visibility.Visible;
                spButtons.Visibility = Visibility.Hidden;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both branches keep only the sizes whose piece code equals the piece's Display;
                // they differ only in how the label is seeded, with the helper's string for
                // by-size pieces and the plain shoe size otherwise.
                var sizes = sc.GetPieceSizes();
                if (CurrentPiece.BySize)
                {
                    AvailableSizes = sizes.Where(ro => ro.Size_PieceCode == CurrentPiece.Display).ToList();
                    lblSize.Text = ApplicationHelper.GetPieceSizeStringFromShoeSize(ShoeSize);
                }
                else
                {
                    AvailableSizes = sizes.Where(ro => ro.Size_PieceCode == CurrentPiece.Display).ToList();
                    lblSize.Text = ShoeSize.ToString();
                }

                // With no sizes for this piece the size stepper is hidden, since plus and minus
                // bound the label by this list's largest and smallest size.
                if (AvailableSizes.Count == 0) 
                { 
                    spSize.Visibility = Visibility.Hidden;
                }

                 MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "ClassicPieceConceptor");

                Init();
                if (Tools.HidePrices)
                {
                    spPrice.Visibility = Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                // A failure from the service, the filtering or Init is logged, and the remaining
                // load steps, including hiding the price, are skipped.
                LogManager.ParseError(ex, "PieceSelectorLoaded", false);
            }
        }

        public void Init()
        {
            // The image is looked up under the correction images root, in a folder named after the
            // piece type, using only the file name part of ImagePath; BypassCache makes it read
            // afresh, so a replaced file shows its new content.
            imgPiece.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(Tools.CorrectionImagesRoot + CurrentPiece.PieceType.ToString() + "\\" + System.IO.Path.GetFileName(CurrentPiece.ImagePath)), new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.BypassCache));
            tbElement.Text = CurrentPiece.Display;
            // Two decimals with the current culture's group separators, followed by the euro sign.
            tbHTPrice.Text = string.Format("{0:N2}", CurrentPiece.Price) + "€";
            // The first material list is therefore the one the service returns for thickness 0,
            // until a thickness menu item is clicked.
            SelectedThickness = 0;

            LoadMaterials();
        }


        private void Ptmi_Clicked(object sender)
        {
            // The menu item's tag must hold a boxed decimal for this cast to succeed; the
            // materials are then reloaded for that thickness.
            SelectedThickness = (decimal)(sender as PodosatTabularMenuItem).MenuTag;
            LoadMaterials();
        }

        private void LoadMaterials()
        {
            // Old lines are removed and the buttons disabled, so no foot can be validated until a
            // material from the new list is chosen.
            spMaterials.Children.Clear();
            EnableDisableButtons(false);
            // Copied onto the piece so that the validated piece carries the thickness its material
            // was picked for.
            CurrentPiece.SelectedThickness = SelectedThickness;
            var mats = sc.GetMaterialsOfPieceBythickness(CurrentPiece.PieceID, SelectedThickness.Value);
            // A null result leaves the panel empty and the buttons disabled.
            if(mats != null)
            {
                var materials = mats.Select(ro => new MaterialVM 
                {
                    Hardness = ro.Hardness, ID = ro.MaterialID, ImagePath = ro.ImagePath, MaterialRef = ro.MaterialRef, 
                    Name = ro.MaterialName,  SelectedThickness = SelectedThickness.Value
                }).ToList();
                foreach (var mat in materials)
                {
                    MaterialLineForPieces mp = new MaterialLineForPieces(mat, SelectedThickness);
                    mp.Selected += new MaterialLineForPieces.SelectedEventHandler(Mp_Selected);
                    spMaterials.Children.Add(mp);
                    // A lone material is selected and shown active at once, which enables the
                    // buttons without a click.
                    if (materials.Count == 1)
                    {
                        Mp_Selected(mp);
                        mp.Active = true;
                    }

                }
            }
        }

        private void Mp_Selected(object sender)
        {
            // The sender must be a MaterialLineForPieces; its material ID is stored on both this
            // control and the piece.
            SelectedMaterialID = (sender as MaterialLineForPieces).CurrentMaterial.ID;
            CurrentPiece.SelectedMaterialID = SelectedMaterialID;
            spButtons.Opacity = 1;
            EnableDisableButtons(true);
        }

        private void EnableDisableButtons(bool enable)
        {
            // All four buttons switch together, and opacity 0.5 marks the disabled state.
            btnLeft.IsEnabled = btnRight.IsEnabled = btnAll.IsEnabled = btnSave.IsEnabled = enable;
            if (enable)
            {
                btnSave.Opacity = spButtons.Opacity = 1;
            }
            else
            {
                btnSave.Opacity = spButtons.Opacity = 0.5;
            }

        }

        private void btnLeft_Click(object sender, RoutedEventArgs e)
        {
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.Left;
            // The size is read from the label at click time, so any plus or minus steps taken
            // before the click are included.
            CurrentPiece.DesiredSize = SelectedSize;
            if (Validated != null) { Validated(CurrentPiece); }
        }

        private void btnRight_Click(object sender, RoutedEventArgs e)
        {
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.Right;
            CurrentPiece.DesiredSize = SelectedSize;
            if (Validated != null) { Validated(CurrentPiece); }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Save marks both feet and, like the foot buttons, takes the current size.
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.Both;
            CurrentPiece.DesiredSize = SelectedSize;
            if (Validated != null) { Validated(CurrentPiece); }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel leaves DesiredSize untouched, so handlers must check for None before using
            // the piece.
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.None;
            if (Validated != null) { Validated(CurrentPiece); }
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Unlike Save, this marks both feet without updating DesiredSize.
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.Both;
            if (Validated != null) { Validated(CurrentPiece); }
        }

        private void btnPlus_Click(object sender, RoutedEventArgs e)
        {
            // The T prefix is kept on output and the step is capped at the largest Size_Size: "T3"
            // with a maximum of 5 becomes "T4", while "T5" stays as it is.
            if (lblSize.Text.StartsWith("T"))
            {
                Int32 size = Int32.Parse(lblSize.Text.Substring(1));
                Byte max = AvailableSizes.Max(ro => ro.Size_Size);
                if (size < max)
                {
                    size++;
                    lblSize.Text = "T" + size.ToString();
                }
            }
            else
            {
                Int32 size = Int32.Parse(lblSize.Text);
                Byte max = AvailableSizes.Max(ro => ro.Size_Size);
                if (size < max)
                {
                    size++;
                    lblSize.Text = size.ToString();
                }
            }
        }

        /// <summary>
        /// Mirrors the plus button with the smallest Size_Size as the floor and does nothing when
        /// the list is empty: "36" with a minimum of 35 becomes "35", then stays.
        /// </summary>
        private void btnMinus_Click(object sender, RoutedEventArgs e)
        {
            if (lblSize.Text.StartsWith("T"))
            {
                Int32 size = Int32.Parse(lblSize.Text.Substring(1));
                if (AvailableSizes.Count > 0)
                {
                    Byte min = AvailableSizes.Min(ro => ro.Size_Size);
                    if (size > min)
                    {
                        size--;
                        lblSize.Text = "T" + size.ToString();
                    }
                }
            }
            else
            {
                if (AvailableSizes.Count > 0)
                {
                    Int32 size = Int32.Parse(lblSize.Text);
                    Byte min = AvailableSizes.Min(ro => ro.Size_Size);
                    if (size > min)
                    {
                        size--;
                        lblSize.Text = size.ToString();
                    }
                }
                
            }
        }
    }
}
