/*
 * An image button that shows OnImage while hovered and OffImage otherwise, captions itself from an
 * on/off state and toggles that state on click. On and Checked each show or hide one border, and
 * On also picks OnText or OffText for the caption. Loaded reapplies the On state and starts on the
 * off image; the mouse handlers switch image, caption colour and caption area together.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls
{
    public partial class PodosatOnOffImageButton : UserControl
    {
        #region DependencyProperties

        public ImageSource OffImage
        {
            get { return (ImageSource)GetValue(OffImageProperty); }
            set { SetValue(OffImageProperty, value); }
        }

        /// <summary>
        /// All three properties are registered with this control as owner, so XAML and bindings
        /// find them on it.
        /// </summary>
        public static readonly DependencyProperty OffImageProperty =
            DependencyProperty.Register("OffImage", typeof(ImageSource), typeof(PodosatOnOffImageButton));

        public ImageSource OnImage
        {
            get { return (ImageSource)GetValue(OnImageProperty); }
            set { SetValue(OnImageProperty, value); }
        }

        public static readonly DependencyProperty OnImageProperty =
            DependencyProperty.Register("OnImage", typeof(ImageSource), typeof(PodosatOnOffImageButton));

        public string DisplayCode
        {
            get { return (string)GetValue(DisplayCodeProperty); }
            set
            {
                SetValue(DisplayCodeProperty, value);
            }
        }
        #endregion DependencyProperties


        public static readonly DependencyProperty DisplayCodeProperty =
            DependencyProperty.Register("DisplayCode", typeof(string), typeof(PodosatOnOffImageButton));

        #region Events Declaration

        public delegate void ClickEventHandler(Object sender);

        public event ClickEventHandler Click;

        #endregion Events Declaration

        #region Properties

        bool _onlyImage;
        /// <summary>
        /// Setting true hides the caption text; setting false afterwards does not show it again.
        /// </summary>
        public bool OnlyImage
        {
            get
            {
                return _onlyImage;
            }
            set
            {
                _onlyImage = value;
                if (value)
                    tbDisplay.Visibility = Visibility.Hidden;
            }
        }

        bool _on;
        /// <summary>
        /// The caption is copied from OnText or OffText at the moment On is set, so changing those
        /// texts later has no effect until On is set again or the control loads.
        /// </summary>
        public bool On
        {
            get { return _on; }
            set
            {
                _on = value;
                if (On)
                {
                    this.brdBarring.Visibility = Visibility.Visible;
                    this.tbDisplay.Text = this.OnText;
                }
                else
                {
                    this.brdBarring.Visibility = Visibility.Hidden;
                    this.tbDisplay.Text = this.OffText;
                }
            }
        }

        bool _checked;
        /// <summary>
        /// Independent of On; only shows or hides the check border.
        /// </summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                if (value)
                {
                    this.brdCheck.Visibility = Visibility.Visible;
                }
                else
                {
                    this.brdCheck.Visibility = Visibility.Hidden;
                }
            }
        }

        string _onText;
        public string OnText
        {
            get { return _onText; }
            set
            {
                _onText = value;
            }
        }

        string _offText;
        public string OffText
        {
            get { return _offText; }
            set
            {
                _offText = value;
            }
        }

        #endregion Properties

        #region Constructors

        public PodosatOnOffImageButton()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Reapplies the On state so texts assigned after On still appear; the image always
            // starts as OffImage, whatever On is.
            if (this.On)
            {
                this.brdBarring.Visibility = Visibility.Visible;
                this.tbDisplay.Text = this.OnText;
            }
            else
            {
                this.brdBarring.Visibility = Visibility.Hidden;
                this.tbDisplay.Text = this.OffText;
            }
            this.imgSource.Source = this.OffImage;
        }

        /// <summary>
        /// Hover shows OnImage, paints the caption with the active border brush and reveals the
        /// caption grid; leaving restores OffImage and the inactive brush and hides the grid.
        /// </summary>
        private void btnClick_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.imgSource.Source = this.OnImage;
            this.tbDisplay.Foreground = Tools.BorderActiveBrush;
            this.grdDisplay.Visibility = Visibility.Visible;
        }

        private void btnClick_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            this.imgSource.Source = this.OffImage;
            this.tbDisplay.Foreground = Tools.BorderInactiveBrush;
            this.grdDisplay.Visibility = Visibility.Hidden;
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            // With no Click subscriber the button does nothing. Otherwise On is flipped first and
            // Click raised after, so handlers read the new state: an off button becomes on, then
            // Click fires.
            if (this.Click != null)
            {
                if (this.On == false)
                {
                    this.On = true;
                    Click(this);
                }
                else
                {
                    this.On = false;
                    Click(this);
                }
            }
        }

        #endregion Methods
    }
}
