/*
 * Shows one material with a thickness picker and keeps track of which thickness the user chose for
 * it. Presenters sit together in one panel. Clicking one makes it Active, clears Active on its
 * siblings and raises Selected. An Active presenter hides its click button and shows imgDown,
 * whose click raises OpenClicked. On Loaded the thickness list is filled from the material and
 * matched to SelectedThickness. Closing the drop-down with an item selected writes that value back
 * and raises ThicknessChanged.
 */
using P7DataCenter.Models;
using System;
using System.Linq;
using System.Net.Cache;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Interaction logic for MaterialPresenter.xaml
    /// </summary>
    public partial class MaterialPresenter : UserControl
    {
        public delegate void SelectedEventHandler(
            object sender);

        public event SelectedEventHandler Selected;

        public delegate void OpenClickedEventHandler(object sender);

        public event OpenClickedEventHandler OpenClicked;

        public delegate void ThicknessChangedEventHandler(
            object sender);

        public event ThicknessChangedEventHandler ThicknessChanged;

        private bool _active;

        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                _active = value;
                // Active swaps which of the two controls is visible. Hidden keeps their layout
                // space, so the row does not resize.
                if (value)
                {
                    btnClickMe.Visibility = Visibility.Hidden;
                    imgDown.Visibility = Visibility.Visible;
                }
                else
                {
                    btnClickMe.Visibility = Visibility.Visible;
                    imgDown.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Starts as the value given to the constructor. It is updated on Loaded and whenever the
        /// drop-down closes with an item selected.
        /// </summary>
        public decimal? SelectedThickness { get; set; }

        public MaterialVM CurrentMaterial { get; set; }

        public MaterialPresenter(
            MaterialVM currentMaterial,
            decimal? selectedThickness)
        {
            InitializeComponent();

            CurrentMaterial = currentMaterial;
            SelectedThickness = selectedThickness;
        }

        private void btnClickMe_Click(
            object sender,
            RoutedEventArgs e)
        {
            // Siblings are cleared before the event fires, so a Selected handler sees this
            // presenter as the only active one.
            foreach (var item in (Parent as Panel).Children)
            {
                ((MaterialPresenter)item).Active = false;
            }

            Active = true;

            if (Selected != null)
            {
                Selected(
                    this);
            }
        }

        private void UserControl_Loaded(
            object sender,
            RoutedEventArgs e)
        {
            tbHardness.Text = CurrentMaterial.Hardness + " Shore A";
            tbName.Text = "(" + CurrentMaterial.MaterialRef + ") "
                + CurrentMaterial.Name;
            string unit = MultiLanguageHelper.GetCaption(
                Tools.CaptionList,
                "messages",
                "mm");

            // Each thickness becomes one lookup item that carries the localized millimetre caption
            // as its unit.
            cmbThickness.ItemsSource = CurrentMaterial.Thicknesses.Select(
                ro => new CustomLookupItem()
                {
                    Value = ro,
                    Unit = unit
                });

            if (cmbThickness.Items.Count > 0)
            {
                // A preset thickness picks the first item with an equal decimal value. Decimal
                // equality ignores trailing zeros, so 3.0 matches 3.00. If no item matches,
                // nothing is selected and SelectedThickness keeps the preset value.
                if (SelectedThickness != null)
                {
                    foreach (CustomLookupItem item in cmbThickness.Items)
                    {
                        if (Convert.ToDecimal(item.Value) == SelectedThickness.Value)
                        {
                            cmbThickness.SelectedItem = item;
                            break;
                        }
                    }
                }
                else
                {
                    // With no preset, the first thickness becomes both the shown choice and
                    // SelectedThickness. An empty list leaves SelectedThickness null.
                    cmbThickness.SelectedIndex = 0;
                    SelectedThickness = Convert.ToDecimal(
                        (cmbThickness.Items[0] as CustomLookupItem).Value);
                }
            }
            // Unlike the row control, this image bypasses the cache each time the control loads.
            ImageBrush ib = new ImageBrush(new BitmapImage(new Uri(
                CurrentMaterial.ImagePath),
                new RequestCachePolicy(
            RequestCacheLevel.BypassCache)));
            ib.Stretch = Stretch.None;

            brdBg.Background = ib;
        }

        private void imgDown_MouseLeftButtonDown(
            object sender,
            MouseButtonEventArgs e)
        {
            if (OpenClicked != null)
            {
                OpenClicked(
                    this);
            }
        }

        private void cmbThickness_DropDownClosed(
            object sender,
            EventArgs e)
        {
            // Fires on every close with an item selected, even when the same thickness is picked
            // again, so handlers can get ThicknessChanged without a real change.
            if (cmbThickness.SelectedItem != null)
            {
                SelectedThickness = Convert.ToDecimal(
                    (cmbThickness.SelectedItem as CustomLookupItem).Value);

                if (ThicknessChanged != null)
                {
                    ThicknessChanged(
                        this);
                }
            }
        }

        private void btnClickMe_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover tints the layout border; leaving always restores white.
            brdLayout.Background = Tools.MouseOverBrush;
        }

        private void btnClickMe_MouseLeave(object sender, MouseEventArgs e)
        {
            brdLayout.Background = Tools.WhiteBrush;
        }
    }
}
