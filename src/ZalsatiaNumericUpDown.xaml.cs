/*
 * Wraps the inner control nuValue with its own up and down buttons, which step it by one within
 * nuValue's Minimum and Maximum. The control also exposes IsInteger, Minimum, Maximum and Value
 * dependency properties. ValueChanged is raised whenever Value is assigned through its property
 * setter.
 */
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo
{
    /// <summary>
    /// Logique d'interaction pour ZalsatiaNumericUpDown.xaml
    /// </summary>
    public partial class ZalsatiaNumericUpDown : UserControl
    {

        public bool IsInteger
        {
            get
            {
                return (bool)GetValue(IsIntegerProperty);
            }
            set
            {
                SetValue(IsIntegerProperty, value);
            }
        }

        public static readonly DependencyProperty IsIntegerProperty =
            DependencyProperty.Register("IsInteger", typeof(bool), typeof(ZalsatiaNumericUpDown), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to 100 through the registered metadata, and Minimum defaults to 0 the same way.
        /// </summary>
        public int? Maximum
        {
            get
            {
                return (int?)GetValue(MaximumProperty);
            }
            set
            {
                SetValue(MaximumProperty, value);
            }
        }

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(int), typeof(ZalsatiaNumericUpDown), new PropertyMetadata(100));

        public delegate void ValueChangedEventHandler();
        public event ValueChangedEventHandler ValueChanged;

        public int? Minimum
        {
            get
            {
                return (int?)GetValue(MinimumProperty);
            }
            set
            {
                SetValue(MinimumProperty, value);
            }
        }

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(int), typeof(ZalsatiaNumericUpDown), new PropertyMetadata(0));

        /// <summary>
        /// ValueChanged is raised from this setter only, so a change made through a binding or a
        /// direct SetValue does not raise it.
        /// </summary>
        public double? Value
        {
            get
            {
                return (double?)GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
                if (ValueChanged != null)
                {
                    ValueChanged();
                }
            }
        }

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double?), typeof(ZalsatiaNumericUpDown), new PropertyMetadata(null));


        public ZalsatiaNumericUpDown()
        {
            InitializeComponent();
        }

        private void btnUp_Click(object sender, RoutedEventArgs e)
        {
            // A step up happens only while the current value is below the inner Maximum: 9 with a
            // maximum of 10 becomes 10, and 10 stays 10.
            if (nuValue.Value != null)
            {
                if (((double)nuValue.Value) < nuValue.Maximum)
                {
                    nuValue.Value += 1;
                }
            }
            else
            {
                // An empty value starts at 1 on the first click up, without any comparison against
                // Maximum.
                nuValue.Value = 1;
            }
        }

        private void btnDown_Click(object sender, RoutedEventArgs e)
        {
            if (nuValue.Value != null)
            {
                // Mirrors btnUp_Click: 1 with a minimum of 0 becomes 0, and 0 stays unchanged.
                if (((double)nuValue.Value) > nuValue.Minimum)
                {
                    nuValue.Value -= 1;
                }
            }
            else
            {
                // An empty value jumps straight to the inner Minimum rather than to a decremented
                // number.
                nuValue.Value = nuValue.Minimum;
            }
        }
    }
}
