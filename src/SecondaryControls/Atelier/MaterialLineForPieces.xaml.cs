/*
 * Shows one material as a clickable row with its hardness, reference and name over a background
 * image taken from the material's image path. Rows sit together in one panel. Clicking a row marks
 * it Active, clears Active on every sibling, and then raises Selected so the owner can read
 * CurrentMaterial from the sender.
 */
using P7DataCenter.Models;
using System;
using System.Net.Cache;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Interaction logic for MaterialLineForPieces.xaml
    /// </summary>
    public partial class MaterialLineForPieces : UserControl
    {
        public delegate void SelectedEventHandler(
            object sender);

        public event SelectedEventHandler Selected;

        private bool _active;

        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                // Active only changes the row background: the same light blue as a selected model
                // tile, or plain white.
                _active = value;
                if (value)
                {
                    Layoutroot.Background = new SolidColorBrush(
                        Color.FromArgb(255, 203, 205, 255));
                }
                else
                {
                    Layoutroot.Background = new SolidColorBrush(
                        Color.FromRgb(255, 255, 255));
                }
            }
        }

        public decimal? SelectedThickness { get; set; }

        public MaterialVM CurrentMaterial { get; set; }

        public MaterialLineForPieces(
            MaterialVM currentMaterial,
            decimal? selectedThickness)
        {
            InitializeComponent();

            CurrentMaterial = currentMaterial;
            SelectedThickness = selectedThickness;
        }

        private void UserControl_Loaded(
            object sender,
            RoutedEventArgs e)
        {
            // The hardness is always labelled in Shore A, whatever value the material carries.
            tbHardness.Text = CurrentMaterial.Hardness + " Shore A";
            tbName.Text = "(" + CurrentMaterial.MaterialRef + ") "
                + CurrentMaterial.Name;
            MultiLanguageHelper.GetCaption(
                Tools.CaptionList,
                "messages",
                "mm");

            // The image loads with CacheIfAvailable, so a cached copy can be shown instead of a
            // fresh read. Stretch.None draws it at its own pixel size without scaling.
            ImageBrush ib = new ImageBrush(new BitmapImage(new Uri(
                CurrentMaterial.ImagePath),
                new RequestCachePolicy(
            RequestCacheLevel.CacheIfAvailable)));
            ib.Stretch = Stretch.None;

            brdBg.Background = ib;
        }

        private void btnSelectMe_Click(
            object sender,
            RoutedEventArgs e)
        {
            // Siblings are cleared first and the event fires last, so a Selected handler already
            // sees this row as the only active one.
            foreach (var item in (Parent as Panel).Children)
            {
                ((MaterialLineForPieces)item).Active = false;
            }

            Active = true;

            if (Selected != null)
            {
                Selected(
                    this);
            }
        }
    }
}
