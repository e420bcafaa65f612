/*
 * A toolbar button that keeps a caption code and an action number, shows its caption text for the
 * current language once its border loads, and paints its background with the shared active brush
 * or a fixed light grey depending on Active.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.IOS
{
    /// <summary>
    /// Interaction logic for ToolButton.xaml
    /// </summary>
    public partial class ToolButton : UserControl
    {
        bool _active;
        public bool Active
        {
            get { return _active; }
            set
            {
                // Setting Active repaints brdOrder at once, so it relies on InitializeComponent
                // having built the named elements, which the constructor does first.
                _active = value;
                if(_active)
                    brdOrder.Background = Tools.BorderActiveBrush;
                else
                    brdOrder.Background = inactiveBrush;
            }
        }
        public string CaptionCode { get; set; }
        public int ActionType { get; set; }
        SolidColorBrush inactiveBrush = new SolidColorBrush(Color.FromRgb(225, 225, 225));
        public ToolButton(string captionCode, int actionType)
        {
            InitializeComponent();
            this.CaptionCode = captionCode;
            this.ActionType = actionType;
            
        }

        private void Border_Loaded(object sender, RoutedEventArgs e)
        {
            // When Tools.CaptionList is null no lookup is made and tbTitle keeps the text it has
            // from markup.
            if (Tools.CaptionList != null)
            {
                tbTitle.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", CaptionCode);
            }
        }
    }
}
