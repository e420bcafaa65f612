/*
 * Toggle button that acts as one of a radio group inside its parent Panel. Setting Checked to true
 * unchecks the sibling PodosatToggleButtons with a different Name and paints a lavender fill with
 * no border; false restores a white fill with a 1-pixel border. A click on an unchecked button
 * checks it and raises Click, and on load the caption is looked up under "display" by the
 * control's Name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for PodosatToggleButton.xaml
    /// </summary>
    public partial class PodosatToggleButton : UserControl
    {
        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;
        private bool _checked;
        public bool Checked
        {
            get { return _checked; }
            set 
            {
                // Setting the current value returns at once; this also ends the sibling loop,
                // since unchecking an already unchecked sibling does nothing.
                if (_checked!=value)
                {                    
                    _checked = value;
                    if (value)
                    {
                        foreach (var item in (this.Parent as Panel).Children)
                        {
                            // The exact type test leaves out derived controls, and a sibling
                            // sharing this button's Name is left unchanged.
                            if (item is PodosatToggleButton && ((PodosatToggleButton)item).Name!=this.Name && item.GetType()==typeof(PodosatToggleButton))
                            {
                                ((PodosatToggleButton)item).Checked = false;
                            }
                        }
                        brdBg.Background = new SolidColorBrush(Color.FromRgb(203, 205, 255));
                        
                        brdBg.BorderThickness = new Thickness(0);
                    }
                    else
                    {                        
                        brdBg.Background = new SolidColorBrush(Color.FromRgb(255,255,255));
                        brdBg.BorderThickness = new Thickness(1);
                    }
                
                }
            }
        }
        public PodosatToggleButton()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Without a Name, tbDisplay keeps the text it already has.
            if (!String.IsNullOrEmpty(this.Name))
            {
                
                tbDisplay.Text = P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", this.Name);
            }
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            // With no Click subscriber a click does not check the button, and a checked button
            // ignores clicks.
            if (Checked==false && Click!=null)
            {
                Checked = true;
                Click(this); 
            }
        }
    }
}
