/*
 * Wraps a numeric input as a user control with bounds, a nullable value and a change event.
 * Maximum, Minimum, Value and IsInteger are dependency properties, so they can be bound and
 * styled. The up and down button handlers step Value by one within the bounds. The border switches
 * between the active and inactive brushes from Tools as the pointer and keyboard focus move, and
 * changes of the inner control named nu are passed on through ValueChanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for TelderexNumericUpDown.xaml
    /// </summary>
    public partial class TelderexNumericUpDown : UserControl
    {
        #region Les propriétés

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(int), typeof(TelderexNumericUpDown),
                new PropertyMetadata(100));

        /// <summary>
        /// Exposed as int? over a property registered as int, so the getter always returns a
        /// number, 100 unless set.
        /// </summary>
        public int? Maximum
        {
            get { return (int)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(int), typeof(TelderexNumericUpDown),
                new PropertyMetadata(0));

        public int? Minimum
        {
            get { return (int)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double?), typeof(TelderexNumericUpDown),
                new PropertyMetadata(null));

        /// <summary>
        /// Null means no value yet, and both step buttons treat it as a request to start at
        /// Minimum.
        /// </summary>
        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public static readonly DependencyProperty IsIntegerProperty =
            DependencyProperty.Register("IsInteger", typeof(bool), typeof(TelderexNumericUpDown),
                new PropertyMetadata(false));

        public bool IsInteger
        {
            get { return (bool)GetValue(IsIntegerProperty); }
            set { SetValue(IsIntegerProperty, value); }
        }
        #endregion

        public delegate void ValueChangedEventHandler();
        public event ValueChangedEventHandler ValueChanged;

        public TelderexNumericUpDown()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Steps up by one while Value is below Maximum: with Maximum 100, 99 becomes 100 and a
        /// further click leaves 100 unchanged. A null Value is set to Minimum rather than
        /// incremented.
        /// </summary>
        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            if (Value != null)
            {
                if (Value < Maximum)
                {
                    Value = Value + 1;
                }
            }
            else
                Value = Minimum;
        }

        /// <summary>
        /// Mirrors btnUp_Click downward; a null Value also starts at Minimum, not one below it.
        /// </summary>
        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            if (Value != null)
            {
                if (Value > Minimum)
                {
                    Value = Value - 1;
                }
            }
            else
                Value = Minimum;
        }

        private void RadNumericUpDown_MouseEnter(object sender, MouseEventArgs e)
        {
            BorderBrush = Tools.BorderActiveBrush;
        }

        private void RadNumericUpDown_MouseLeave(object sender, MouseEventArgs e)
        {
            // Keeps the active border while the inner control still holds keyboard focus, so
            // moving the pointer away does not dim a field being typed in.
            if (!nu.IsKeyboardFocused)
            {
                BorderBrush = Tools.BorderInactiveBrush;
            }
        }

        private void RadNumericUpDown_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            BorderBrush = Tools.BorderActiveBrush;
        }

        private void RadNumericUpDown_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            BorderBrush = Tools.BorderInactiveBrush;
        }

        private void btnUp_MouseEnter(object sender, MouseEventArgs e)
        {
            BorderBrush = Tools.BorderActiveBrush;
        }

        /// <summary>
        /// Unlike the control's own MouseLeave handler, this one restores the inactive brush
        /// without checking keyboard focus.
        /// </summary>
        private void btnUp_MouseLeave(object sender, MouseEventArgs e)
        {
            BorderBrush = Tools.BorderInactiveBrush;
        }

        /// <summary>
        /// Relays the inner control's change without arguments, so subscribers read Value
        /// themselves.
        /// </summary>
        private void nu_ValueChanged(object sender, Telerik.Windows.Controls.RadRangeBaseValueChangedEventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged();
            }
        }
    }
}
