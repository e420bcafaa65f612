/*
 * A toggle control that shows the label of one interrogatory child and raises Click after each
 * press. Each press flips Active, which paints the border violet when active or slate blue when
 * not. The text colour is copied from the border brush, so the two always match.
 */
using P7DataCenter;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.Interrogatory
{
    /// <summary>
    /// Interaction logic for ChildPresenter.xaml
    /// </summary>
    public partial class ChildPresenter : UserControl
    {
        bool _active;
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                if (value)
                {
                    brdBorder.BorderBrush = ActiveColor;
                    // Taking the foreground from the border brush keeps text and border on one
                    // brush object in both branches.
                    tbDisplay.Foreground = brdBorder.BorderBrush;
                }
                else
                {
                    brdBorder.BorderBrush = currentColor;
                    tbDisplay.Foreground = brdBorder.BorderBrush;
                }
            }
        }
        public SolidColorBrush ActiveColor = new SolidColorBrush(Color.FromArgb(255,111,93,245));
        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;
        public string DisplayText
        {
            get { return tbDisplay.Text; }
        }
        public InterrogatoryChild CurrentChild { get; set; }
        SolidColorBrush currentColor = new SolidColorBrush(Color.FromArgb(255, 83, 95, 127));
        public ChildPresenter(string selectedColor, InterrogatoryChild _child)
        {
            InitializeComponent();
            CurrentChild = _child;
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            // Active flips before Click is raised, so handlers already see the new state.
            Active = !Active;
            if (Click != null)
                Click(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The label is read at load rather than in the constructor, so CurrentChild must be
            // non-null by the time the control loads.
            tbDisplay.Text = CurrentChild.Inch_Label;
        }
    }
}
