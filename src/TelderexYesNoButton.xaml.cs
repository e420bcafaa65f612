/*
 * A two-state switch that highlights either its Yes side or its No side. Each click flips Yes and
 * raises Clicked, and the side labels are filled on load through the shared language helper under
 * the "YesNoButton" key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Media;
using System.Windows.Media.Effects;

using P7DataCenter.CustomClasses;
using System.Windows.Automation.Peers;
using System.Windows.Interop;
using P7DataCenter;


using System.Windows.Threading;
namespace AlleVo
{
    /// <summary>
    /// Interaction logic for TelderexYesNoButton.xaml
    /// </summary>
    public partial class TelderexYesNoButton : UserControl
    {


        public delegate void ClickedEventHandler(Object sender);
        public event ClickedEventHandler Clicked;

        private Boolean _yes;
        public Boolean Yes
        {
            get { return _yes; }
            set
            {
                // Repaints only on a real change. Assigning false to a new control, whose field
                // already starts false, leaves the markup's initial look in place.
                if (_yes != value)
                {
                    _yes = value;
                    if (_yes == true)
                    {
                        // The selected side's border is shown and its text turns white; the other
                        // side's border collapses and its text turns grey.
                        this.brdOn.Visibility = Visibility.Visible;
                        this.brdOff.Visibility = Visibility.Collapsed;

                        this.tbOn.Foreground = new SolidColorBrush(Colors.White);
                        this.tbOff.Foreground = new SolidColorBrush(Color.FromRgb(113, 111, 111));
                    }
                    else
                    {
                        this.brdOn.Visibility = Visibility.Collapsed;
                        this.brdOff.Visibility = Visibility.Visible;
                        this.tbOn.Foreground = new SolidColorBrush(Color.FromRgb(113, 111, 111));
                        this.tbOff.Foreground = new SolidColorBrush(Colors.White);
                    }
                }
            }
        }

        public TelderexYesNoButton()
        {
            InitializeComponent();
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            // The switch flips only when a Clicked handler is attached, and it flips before the
            // event so the handler reads the new Yes.
            if (Clicked != null)
            {
                this.Yes = !this.Yes;
                Clicked(this);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(this.Layoutroot, "YesNoButton");
        }

    }
}
