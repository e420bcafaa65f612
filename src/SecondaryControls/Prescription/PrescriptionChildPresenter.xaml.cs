/*
 * Shows one prescription line as a clickable tile inside a WrapPanel and keeps one tile
 * highlighted among its siblings. A click sets Active to false on every sibling, sets it to true
 * on this tile, then raises Click so the owner can react to the chosen line. The Active setter
 * switches the border and text colour between ActiveColor and a fixed inactive brush. The line's
 * text is read from CurrentChild only when the control loads.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.Prescription
{
    /// <summary>
    /// Interaction logic for PrescriptionChildPresenter.xaml
    /// </summary>
    public partial class PrescriptionChildPresenter : UserControl
    {
        private bool _active;

        public string ActiveColor { get; set; }

        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;
        /// <summary>
        /// Inactive brush for both the border and the text when Active is false.
        /// </summary>
        SolidColorBrush currentColor = new SolidColorBrush(Color.FromArgb(0xFF, 0x53, 0x5F, 0x7F));

        public PrescriptionLine CurrentChild
        {
            get;
            set;
        }
        public bool Active
        {
            get { return this._active; }
            set
            {
                this._active = value;
                if (value == true)
                {
                    // ActiveColor is parsed on each activation, so it must hold a string that
                    // ColorConverter accepts before Active is set to true.
                    brdBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(ActiveColor));
                    // The text reuses the border's brush object, so both always show the same
                    // colour.
                    tbDisplay.Foreground = brdBorder.BorderBrush;
                }
                else
                {
                    brdBorder.BorderBrush = currentColor;
                    tbDisplay.Foreground = brdBorder.BorderBrush;
                }
            }
        }

        public PrescriptionChildPresenter(string selectedColor, PrescriptionLine _child)
        {
            InitializeComponent();
            this.ActiveColor = selectedColor;
            this.CurrentChild = _child;
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            // Every sibling is reset, including this one, so after the next line only this tile is
            // active.
            foreach (PrescriptionChildPresenter item in (this.Parent as WrapPanel).Children)
            {
                item.Active = false;
            }
            Active = true;
            // Click is raised after the highlight changes, so handlers see the new Active state.
            if (Click != null)
            {
                Click(this);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // CurrentChild must be non-null by the time the control loads; the constructor sets
            // it.
            this.tbDisplay.Text = CurrentChild.Prli_Display;
        }
    }
}
