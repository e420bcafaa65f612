/*
 * A toggle button that flips its On state on each click, recolours itself to match and raises
 * Click with itself as sender. When on, the border is filled violet with white text; when off, it
 * is grey-outlined white with grey text. When loaded with a non-empty Name, the shown text comes
 * from PodosatDataProvider as the caption in the "display" family whose code is that Name, in the
 * current language from Tools.
 */
using P7DataCenter;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace AlleVo
{
    public partial class TelderexOnOffButton : UserControl, INotifyPropertyChanged
    {
        public delegate void ClickEventHandler(object sender);
        // On click
        public event ClickEventHandler Click;
        // Propriété change
        public event PropertyChangedEventHandler PropertyChanged;

        private bool _on;
        public bool On
        {
            get
            {
                return _on;
            }
            set
            {
                // Repaints only on a real change, so setting the same value again creates no new
                // brushes.
                if (_on != value)
                {
                    _on = value;
                    if (value)
                    {
                        tbDisplay.Foreground = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                        brdBg.BorderBrush = new SolidColorBrush(Color.FromRgb(111, 93, 245));
                        brdBg.Background = new SolidColorBrush(Color.FromRgb(111, 93, 245));
                    }
                    else
                    {
                        tbDisplay.Foreground = new SolidColorBrush(Color.FromRgb(182, 191, 205));
                        brdBg.BorderBrush = new SolidColorBrush(Color.FromRgb(182, 191, 205));
                        brdBg.Background = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                    }
                }
            }
        }

        public string DisplayText
        {
            get
            {
                return tbDisplay.Text;
            }
            set
            {
                tbDisplay.Text = value;
            }
        }

        public TelderexOnOffButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// PropertyChanged is raised only through this method; the On setter does not call it.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.Name))
            {
                this.DisplayText = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", this.Name);
            }
        }

        /// <summary>
        /// The state flips before Click is raised, so handlers read the new On value.
        /// </summary>
        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            this.On = !this.On;
            // Raise event        
            if (Click != null)
            {
                Click(this);
            }
        }
    }
}
