/*
 * A menu button that shows active or inactive text colours and, on click, becomes the only active
 * PodosatMenuButton among its panel's children before raising its own Click event. The IsActive
 * setter keeps the text colour in step with the flag. The mouse handlers add a hover highlight and
 * an indicator border for inactive buttons.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.ComponentModel.Design;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for PodosatMenuButton.xaml
    /// </summary>
    public partial class PodosatMenuButton : UserControl
    {
        /// <summary>
        /// The text colour for the active state and for hover; InactiveColor is the resting colour.
        /// </summary>
        System.Windows.Media.SolidColorBrush ActiveColor = new SolidColorBrush(Color.FromArgb(255, 111, 93, 245));
        System.Windows.Media.SolidColorBrush InactiveColor = new SolidColorBrush(Color.FromArgb(255, 83, 95, 127));
        public bool IsActive
        {
            get { return (bool)this.GetValue(IsActiveProperty); }
            // The colour changes only when the value is assigned through this property, not when
            // it is written through SetValue or a binding.
            set
            {
                this.SetValue(IsActiveProperty, value);
                if (value) { tbDisplay.Foreground = ActiveColor; }
                else
                {
                    tbDisplay.Foreground = InactiveColor;
                }
            }
        }

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(Boolean), typeof(PodosatMenuButton));

        public string Display
        {
            get { return (string)this.GetValue(DisplayProperty); }
            set { this.SetValue(DisplayProperty, value); }
        }

        public static readonly DependencyProperty DisplayProperty =
            DependencyProperty.Register("Display", typeof(string), typeof(PodosatMenuButton));


        public delegate void ClickEventHandler(object sender);
        public event ClickEventHandler Click;


        public PodosatMenuButton()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Nothing happens unless a Click handler is attached, so an unsubscribed button never
        /// becomes active.
        /// </summary>
        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            if (Click != null)
            {
                this.IsActive = true;
                try
                {
                    var _panel = (this.Parent as Panel);
                    // The loop also reaches this button and sets it inactive, which is why
                    // IsActive is set to true again afterwards.
                    foreach (var _childButton in _panel.Children)
                    {
                        if(_childButton is PodosatMenuButton)
                        {
                            (_childButton as PodosatMenuButton).IsActive = false;
                        }
                    }
                    IsActive = true;
                    Click(this);
                }

                catch (Exception ex)
                {
                    PodosatLogManager.LogManager.ParseError(ex, "MenuButtonSelected", false);

                }
            }
            
        }

        /// <summary>
        /// Hovering always highlights the text, but the indicator border appears only on inactive
        /// buttons.
        /// </summary>
        private void pmb_MouseEnter(object sender, MouseEventArgs e)
        {
            tbDisplay.Foreground = ActiveColor;
            if (!IsActive) { this.brdIndicator.Visibility = System.Windows.Visibility.Visible; }
        }

        /// <summary>
        /// An active button keeps its highlight after the pointer leaves; the indicator border is
        /// always hidden.
        /// </summary>
        private void pmb_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsActive) { tbDisplay.Foreground = InactiveColor; }

            this.brdIndicator.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Applies the active colour when IsActive was set without going through the property
        /// setter, for example from XAML.
        /// </summary>
        private void pmb_Loaded(object sender, RoutedEventArgs e)
        {
            if(IsActive)
            {
                tbDisplay.Foreground = ActiveColor;
            }
        }
    }
}
