/*
 * A toggle button styled by Active, meant to sit among sibling CustomRadioButtons in one Panel
 * where at most one is active; a click updates the group and then raises Click.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Personnalisation {
    public partial class CustomRadioButton : UserControl {
        public delegate void ClickEventHandler(object sender);

        public event ClickEventHandler Click;

        private bool _active;

        /// <summary>
        /// Active uses ActiveBorderColor and ActiveColor, inactive uses the fixed currentColor
        /// border on white. The brushes are read when Active is set, so replacing the public
        /// brushes only affects later changes.
        /// </summary>
        public bool Active {
            get { return _active; }
            set {
                this._active = value;
                if (value) {
                    this.brdBorder.BorderBrush = this.ActiveBorderColor;
                    this.brdBorder.Background = this.ActiveColor;
                } else {
                    this.brdBorder.BorderBrush = this.currentColor;
                    this.brdBorder.Background = new SolidColorBrush(Colors.White);
                }
            }
        }

        public SolidColorBrush ActiveColor = new SolidColorBrush(Color.FromArgb(255, 203, 205, 255));

        public SolidColorBrush ActiveBorderColor = new SolidColorBrush(Color.FromArgb(255, 111, 93, 245));

        private SolidColorBrush currentColor = new SolidColorBrush(Color.FromArgb(255, 83, 95, 127));

        public string DisplayText {
            get { return this.tbDisplay.Text; }
        }

        public string ID { get; set; }

        public CustomRadioButton(string id, string display) {
            InitializeComponent();
            this.ID = id;
            this.tbDisplay.Text = display;
        }

        /// <summary>
        /// Every child of the parent Panel must be a CustomRadioButton or the cast fails. Clicking
        /// the active button clears it, so the group can end with none selected; Click fires either
        /// way.
        /// </summary>
        private void btnClick_Click(object sender, RoutedEventArgs e) {
            if (!this.Active) {
                foreach (CustomRadioButton item in (this.Parent as Panel).Children) {
                    item.Active = false;
                }
                this.Active = true;
            } else
                this.Active = false;

            if (this.Click != null) this.Click(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {

        }
    }
}
