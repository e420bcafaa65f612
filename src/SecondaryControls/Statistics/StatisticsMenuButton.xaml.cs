/*
 * Renders a statistics menu entry as an image with an optional caption, switching images, text
 * brush and indicator through On. A click turns off every sibling in the same panel, turns this
 * button on and raises Click, so the buttons in one panel act as a single-selection group. When
 * the control loads, the caption text is read from Tools.CaptionList using the control's Name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Statistics
{
    /// <summary>
    /// Interaction logic for StatisticsMenuButton.xaml
    /// </summary>
    public partial class StatisticsMenuButton : UserControl
    {
       #region Dependency properties
        public ImageSource InactiveImage
        {
            get { return (ImageSource)GetValue(InactiveImageProperty); }
            set { SetValue(InactiveImageProperty, value); }
        }

        public ImageSource ActiveImage
        {
            get { return (ImageSource)GetValue(ActiveImageProperty); }
            set { SetValue(ActiveImageProperty, value); }
        }

        public string Display
        {
            get { return (string)GetValue(DisplayProperty); }
            set { SetValue(DisplayProperty, value); }
        }

        /// <summary>
        /// Register the inactive image property so data bindings
        /// can be used with it.
        /// </summary>
        public static readonly DependencyProperty InactiveImageProperty = DependencyProperty.Register("InactiveImage", typeof(ImageSource), typeof(StatisticsMenuButton));

        /// <summary>
        /// Register the active image property so data bindings
        /// can be used with it.
        /// </summary>
        public static readonly DependencyProperty ActiveImageProperty =
            DependencyProperty.Register("ActiveImage", typeof(ImageSource), typeof(StatisticsMenuButton));

        /// <summary>
        /// Register the display property so data bindings
        /// can be used with it.
        /// </summary>
        public static readonly DependencyProperty DisplayProperty = DependencyProperty.Register("Display", typeof(string), typeof(StatisticsMenuButton));
        #endregion

        #region Properties
        private bool _onlyImage = false;
        public bool OnlyImage 
        {
            get { return _onlyImage; }
            set
            {
                _onlyImage = value;
                // Hiding works one way here: setting OnlyImage back to false leaves the caption
                // collapsed.
                if(value) { tbDisplay.Visibility = Visibility.Collapsed; }
            } 
        }

        private bool _on = false;
        public bool On
        {
            get { return _on; }
            set
            {
                _on = value;
                // The image is read at the moment On is assigned, so changing ActiveImage or
                // InactiveImage later does not update the shown image until On is set again or the
                // control loads.
                if (On)
                {
                    imgSource.Source = ActiveImage;
                    tbDisplay.Foreground = Tools.BorderActiveBrush;
                    brdIndicator.Visibility = Visibility.Visible;
                }
                else
                {
                    imgSource.Source = InactiveImage;
                    tbDisplay.Foreground = Tools.BorderInactiveBrush;
                    brdIndicator.Visibility = Visibility.Collapsed;
                }
            }
        }
        #endregion
        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;

        public StatisticsMenuButton()
        {
            InitializeComponent();
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when no handler is attached or the button is already on, so clicking
            // the active button keeps it selected. Every child of the parent panel is cast to
            // StatisticsMenuButton, so the parent must be a Panel that holds only these buttons.
            if (Click != null && !On)
            {
                foreach (StatisticsMenuButton sibling in (this.Parent as Panel).Children)
                {
                    sibling.On = false;
                }
                On = true;
                Click(this);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (Tools.CaptionList != null)
            {
                // When CaptionList is null, the caption keeps its current text.
                tbDisplay.Text = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", this.Name);
            }

            // Only the image is refreshed on load; the text brush and indicator keep whatever the
            // last assignment to On set.
            if (On)
            {
                imgSource.Source = ActiveImage;
                return;
            }
            imgSource.Source = InactiveImage;
        }
    }
}
