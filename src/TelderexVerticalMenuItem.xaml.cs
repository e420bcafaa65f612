/*
 * A menu entry that shows InactiveImage while off, and ActiveImage with a highlight border and the
 * active text brush while On. Hovering shows the active image and, unless OnlyImage is set, the
 * caption grid. Leaving hides the grid and goes back to the inactive image only when the item is
 * off. Clicking an item that is off turns its siblings off, turns itself on and raises Click, so
 * items sharing a panel act as one selection group. The caption is read at load time by the
 * control's Name, and Checked separately shows a check marker.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Media;
using System.Windows.Media.Effects;
using System.ServiceModel;
using P7DataCenter;



using System.Windows.Media.Animation;
using Microsoft.Win32;

using System.Windows.Automation;
using System.Windows.Interop;

using P7DataCenter.CustomClasses;


namespace AlleVo
{
    /// <summary>
    /// Interaction logic for TelderexVerticalMenuItem.xaml
    /// </summary>
    public partial class TelderexVerticalMenuItem : UserControl
    {
        /// <summary>
        /// These are registered without metadata, so they have no change callback. Assigning a new
        /// image does not repaint imgSource until On is set, the pointer enters or leaves, or the
        /// control loads.
        /// </summary>
        public static readonly DependencyProperty InactiveImageProperty =
              DependencyProperty.Register("InactiveImage", typeof(ImageSource), typeof(TelderexVerticalMenuItem));

        public static readonly DependencyProperty ActiveImageProperty =
              DependencyProperty.Register("ActiveImage", typeof(ImageSource), typeof(TelderexVerticalMenuItem));

        public static readonly DependencyProperty DisplayProperty =
              DependencyProperty.Register("Display", typeof(String), typeof(TelderexVerticalMenuItem));

        /// <summary>
        /// These are plain fields rather than dependency properties, so OnlyImage, On and Checked
        /// cannot be bound or styled and change only through their setters.
        /// </summary>
        private Boolean _onlyImage = false;
        private Boolean _on = false;
        private Boolean _checked = false;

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

        public String Display
        {
            get { return (String)GetValue(DisplayProperty); }
            set { SetValue(DisplayProperty, value); }
        }

        public Boolean OnlyImage
        {
            get { return _onlyImage; }
            set
            {
                _onlyImage = value;
                // Setting true collapses the caption text block; setting false leaves its
                // visibility as it is.
                if (value == true)
                {
                    this.tbDisplay.Visibility = Visibility.Collapsed;
                }
            }
        }

        public Boolean On
        {
            get { return _on; }
            set
            {
                _on = value;
                // Every assignment repaints, even when the value is unchanged, which keeps the
                // image, text brush and highlight border in step with the flag.
                if (this.On == true)
                {
                    this.imgSource.Source = this.ActiveImage;
                    this.tbDisplay.Foreground = Tools.BorderActiveBrush;
                    this.brdActive.Visibility = Visibility.Visible;
                }
                else
                {
                    this.imgSource.Source = this.InactiveImage;
                    this.tbDisplay.Foreground = Tools.BorderInactiveBrush;
                    this.brdActive.Visibility = Visibility.Collapsed;
                }
            }
        }

        public Boolean Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                if (value == true)
                {
                    this.brdCheck.Visibility = Visibility.Visible;
                }
                else
                {
                    this.brdCheck.Visibility = Visibility.Collapsed;
                }
            }
        }

        public TelderexVerticalMenuItem()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (Tools.CaptionList != null)
            {
                // The lookup runs only once the shared caption list is loaded, using the "display"
                // family and this control's Name as the key; otherwise tbDisplay keeps the text
                // from its markup.
                this.tbDisplay.Text = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", this.Name);
            }
            // Re-applies the image from On, so the right one shows even when On was set before the
            // image properties received their values.
            if (this.On == true)
            {
                this.imgSource.Source = this.ActiveImage;
            }
            else
            {
                this.imgSource.Source = this.InactiveImage;
            }
        }

        private void btnClick_MouseEnter(object sender, MouseEventArgs e)
        {
            if (this.OnlyImage == false)
            {
                this.grdDisplay.Visibility = Visibility.Visible;
            }
            this.imgSource.Source = this.ActiveImage;
        }

        private void btnClick_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.OnlyImage == false)
            {
                this.grdDisplay.Visibility = Visibility.Collapsed;
            }
            // An item that is On keeps its active image after the pointer leaves.
            if (this.On == false)
            {
                this.imgSource.Source = this.InactiveImage;
            }

        }


        public delegate void ClickEventHandler(Object sender);

        public event ClickEventHandler Click;

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            if (Click != null)
            {
                // Nothing happens without a Click subscriber. Clicking an item that is already On
                // neither changes state nor raises Click again.
                if (this.On == false)
                {
                    // Every sibling is cast to TelderexVerticalMenuItem, so the parent must be a
                    // Panel that holds only these items. Turning all of them off first leaves
                    // exactly one item On.
                    foreach (var sibling in (this.Parent as Panel).Children)
                    {
                        ((TelderexVerticalMenuItem)sibling).On = false;
                    }
                    this.On = true;
                    Click(this);
                }
            }
        }
    }
}
