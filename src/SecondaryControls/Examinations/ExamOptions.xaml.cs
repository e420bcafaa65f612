/*
 * Provides a small toolbar for an exam: one image toggles the brdOptions panel between visible and
 * collapsed, and three other images raise burger, clone and close events with the control as
 * sender. The handlers only notify listeners, and nothing happens when no listener is attached.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;


namespace AlleVo.SecondaryControls.Examinations
{
    public partial class ExamOptions : UserControl
    {
        public ExamOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Toggles the panel; any state other than Visible, including Hidden, is treated as closed.
        /// </summary>
        private void imgOpenClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (brdOptions.Visibility == Visibility.Visible)
            {
                brdOptions.Visibility = Visibility.Collapsed;
            }
            else
            {
                brdOptions.Visibility = Visibility.Visible;
            }
        }

        public delegate void BurgerClickedEventHandler(object sender);
        public event BurgerClickedEventHandler BurgerClicked;

        public delegate void CloneClickedEventHandler(object sender);
        public event CloneClickedEventHandler CloneClicked;
        
        public delegate void CloseClickedEventHandler(object sender);
        public event CloseClickedEventHandler CloseClicked;

        /// <summary>
        /// Sender is this control, not the clicked image, so listeners can tell which ExamOptions
        /// raised the event.
        /// </summary>
        private void imgBurger_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (BurgerClicked != null)
            {
                BurgerClicked(this);
            }
        }

        private void imgClone_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (CloneClicked != null)
            {
                CloneClicked(this);
            }
        }

        private void imgClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (CloseClicked != null)
            {
                CloseClicked(this);
            }
        }
    }
}
