/*
 * A clickable tab for one prescription header, showing its name beside a colour mark given by the
 * caller as a colour string. Clicking raises Click, then sets every sibling in the parent
 * StackPanel to inactive and marks itself active, so only the clicked tab shows as selected.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.Prescription
{
    public partial class PrescriptionHeaderPresenter : UserControl
    {
        public PrescriptionHeader CurrentHeader { get; set; }
        public string ColorCode { get; set; }

        public PrescriptionHeaderPresenter(string headerID, string colorCode)
        {
            InitializeComponent();
            this.ColorCode = colorCode;
            this.CurrentHeader = PodosatDataProvider.GetPrescriptionHeaderByID(headerID);
        }

        private bool _active;

        /// <summary>
        /// Active text takes the brush of tbColor, which Loaded builds from ColorCode, so the
        /// header colour only appears once Loaded has run. Inactive text uses the fixed slate brush
        /// in currentColor with normal weight.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set {
                _active = value;
                if (value)
                {

                    this.tbHeader.Foreground = this.tbColor.Foreground;
                    this.tbHeader.FontWeight = FontWeights.SemiBold;
                }
                else
                {
                    this.tbHeader.Foreground = this.currentColor;
                    this.tbHeader.FontWeight = FontWeights.Normal;
                }
            }
        }

        /// <summary>
        /// Current color.
        /// </summary>
        SolidColorBrush currentColor = new SolidColorBrush(Color.FromArgb(0xff, 0x53, 0x5F, 0x7F));


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.tbHeader.Text = this.CurrentHeader.Prhe_Display;
            var cColor = (Color)ColorConverter.ConvertFromString(this.ColorCode);
            this.tbColor.Foreground = new SolidColorBrush(cColor);
        }

        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            // Listeners run before the siblings are reset. Every child of the parent is cast to
            // this type, so the panel is expected to hold only these tabs.
            this.Click?.Invoke(this);
            var myParent = this.Parent as StackPanel;
            foreach (var item in myParent.Children)
            {
                (item as PrescriptionHeaderPresenter).Active = false;
            }
            this.Active = true;

        }
    }
}
