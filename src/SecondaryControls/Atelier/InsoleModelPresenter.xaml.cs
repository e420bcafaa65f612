/*
 * Shows one orthesis model as a selectable tile with its name and a picture from a JPEG named
 * after the model reference. The owner passes the model in, subscribes to Clicked, and puts the
 * tiles together in one panel. A click raises Clicked, then clears Selected on every sibling and
 * selects this tile, so at most one tile in that panel looks selected.
 */
using AlleVo.Helpers;
using AlleVo.Telderex7WebService;
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Interaction logic for InsoleModelPresenter.xaml
    /// </summary>
    public partial class InsoleModelPresenter : UserControl
    {
        public delegate void ClickedEventHandler(object sender);
        /// <summary>
        /// Border colour for unselected tiles; bgBrush is the fill of the selected one.
        /// </summary>
        SolidColorBrush inactiveBrush = new SolidColorBrush(Color.FromRgb(220, 220, 220));
        SolidColorBrush bgBrush = new SolidColorBrush(Color.FromRgb(203,205,255));

        public event ClickedEventHandler Clicked;

        private bool _selected;

        public bool Selected
        {
            get { return _selected; }
            // The setter repaints the border and background on every assignment, even when the
            // value does not change.
            set
            {
                if (value)
                {
                    Layoutroot.BorderBrush = Tools.BorderActiveBrush;
                    Layoutroot.Background = bgBrush;
                }
                else
                {
                    Layoutroot.BorderBrush = inactiveBrush;
                    Layoutroot.Background = new SolidColorBrush(Colors.White);
                }

                _selected = value;
            }
        }

        public string ModelPath { get; set; }
        public OrthesisModelVM CurrentModel { get; set; }

        public InsoleModelPresenter(
            OrthesisModelVM _currentModel)
        {
            InitializeComponent();

            CurrentModel = _currentModel;
            // For example, a Model_Ref of A12 gives the models folder path followed by A12.jpg;
            // the file itself is only read on Loaded.
            ModelPath = Tools.OrthesisModelsPath + CurrentModel.Model_Ref + ".jpg";

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Names of up to 18 characters are shown whole. A 20-character name becomes its first
            // 16 characters plus three dots, and the full name goes into a tooltip.
            if (CurrentModel.Model_Name.Length <= 18)
            {
                tbName.Text = CurrentModel.Model_Name;
            }
            else
            {
                tbName.Text = CurrentModel.Model_Name.Substring(0, 16) + "...";
                ToolTipService.SetToolTip(btnClickMe,
                    CurrentModel.Model_Name);
            }

            // A missing or zero-length picture file leaves imgModel with whatever source the
            // markup gives it.
            if (File.Exists(ModelPath))
            {
                if (new FileInfo(ModelPath).Length > 0)
                {
                    PathToImageConverter cv = new PathToImageConverter();
                    imgModel.Source = (BitmapImage)cv.Convert(
                        ModelPath,
                        typeof(BitmapImage),
                        null,
                        CultureInfo.InvariantCulture);
                }
            }
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            // Clicking the tile that is already selected does nothing and raises no event.
            if (Selected)
            {
                return;
            }

            // The selection only moves while something listens to Clicked. Listeners run before
            // the tiles change, so they still see the old Selected values.
            if (Clicked != null)
            {
                Clicked(this);

                foreach (var item in (Parent as Panel).Children)
                {
                    (item as InsoleModelPresenter).Selected = false;
                }

                Selected = true;
            }
        }
    }
}
