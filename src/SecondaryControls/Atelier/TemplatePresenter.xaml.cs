/*
 * A clickable tile that shows a template image and name. Among its sibling tiles only one is
 * active at a time. Clicking an inactive, not disabled tile clears Active on every tile in the
 * parent panel, activates this one and raises Clicked. Active and Enabled change only the border
 * colour and the opacity.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Logique d'interaction pour TemplatePresenter.xaml
    /// </summary>
    public partial class TemplatePresenter : UserControl
    {
        public delegate void ClickedEventHandler(object sender);
        public event ClickedEventHandler Clicked;
        public int TemplateID { get; set; }
        /// <summary>
        /// Holds an ImageSource rather than a path string, and defaults to null.
        /// </summary>
        public static readonly DependencyProperty ImagePathProperty = DependencyProperty.Register("ImagePath", typeof(ImageSource), typeof(TemplatePresenter), new PropertyMetadata(null));

        public ImageSource ImagePath
        {
            get { return (ImageSource)GetValue(ImagePathProperty); }
            set { SetValue(ImagePathProperty, value); }
        }

        public static readonly DependencyProperty OnlyImageProperty = DependencyProperty.Register("OnlyImage", typeof(bool), typeof(TemplatePresenter), new PropertyMetadata(false));
        public bool OnlyImage
        {
            get { return (bool)GetValue(OnlyImageProperty);}
            set { SetValue(OnlyImageProperty, value); }
        }
        private bool _active;
        /// <summary>
        /// Sets only the border: Tools.BorderActiveBrush when true, light grey (222, 222, 222) when
        /// false; no event is raised.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                if (value) { brdMain.BorderBrush = Tools.BorderActiveBrush; }
                else { brdMain.BorderBrush = new SolidColorBrush(Color.FromRgb(222, 222, 222)); }
            }
        }

        private bool? _enabled;
        public bool? Enabled
        {
            get { return _enabled; }
            // Opacity changes only when the value differs: false dims to 0.3, while true or null
            // restores 1.
            set { if (value != _enabled) { _enabled = value; if (value == false) { this.Opacity = 0.3; } else { this.Opacity = 1; } } }
        }
        public string TemplateName { get; set; }
        public string TemplateDisplay { get; set; }
        public int SubTemplateID { get; set; }

        public TemplatePresenter()
        {
            InitializeComponent();
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The name is set only once captions are loaded: TemplateDisplay wins, otherwise a
            // caption is looked up by the control's Name, and the result is written back to
            // TemplateDisplay.
            if (Tools.CaptionList != null)
            {
                if (!String.IsNullOrEmpty(TemplateDisplay))
                {
                    tbName.Text = TemplateDisplay;
                }
                else
                    tbName.Text = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", this.Name);
                TemplateDisplay = tbName.Text;
            }
            // Image-only mode hides the name and the button, removes the border, and lets the
            // image fill the tile (NaN height means automatic).
            if (OnlyImage)
            {
                tbName.Visibility = System.Windows.Visibility.Hidden;
                btnClick.Visibility = System.Windows.Visibility.Hidden;
                brdImage.VerticalAlignment = VerticalAlignment.Stretch;
                brdMain.BorderThickness = new Thickness(0);
                brdImage.Height = Double.NaN;
                brdImage.Margin = new Thickness(0);

            }
        }
        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            if (Enabled == false) return;
            // Clicking an already active tile does nothing, so Clicked fires only when the
            // selection changes.
            if (!this.Active)
            {
                // The parent must be a Panel whose children are all TemplatePresenter, since each
                // one is cast; clearing every tile first leaves exactly one active.
                foreach (var child in (this.Parent as Panel).Children)
                {
                    ((TemplatePresenter)child).Active = false;
                }
                this.Active = true;
                if (Clicked != null) { Clicked(this); }
            }
        }
    }
}
