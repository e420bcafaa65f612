// Stand-in for Telerik UI's RadNumericUpDown, written for AlleVo: an editable number box (a
// TextBox, plus up/down buttons when ShowButtons is true). Value is kept within
// Minimum..Maximum and rounded when IsInteger is true; ValueChanged is raised on every change of
// Value, whether it was typed, stepped, set from code or pushed in by a binding.

using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Telerik.Windows.Controls
{
    public class RadNumericUpDown : Control
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double?), typeof(RadNumericUpDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnValuePropertyChanged, CoerceValueProperty));

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(double), typeof(RadNumericUpDown),
                new FrameworkPropertyMetadata(double.MinValue, OnMinimumPropertyChanged),
                IsValidLimit);

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(double), typeof(RadNumericUpDown),
                new FrameworkPropertyMetadata(double.MaxValue, OnMaximumPropertyChanged, CoerceMaximumProperty),
                IsValidLimit);

        public static readonly DependencyProperty IsIntegerProperty =
            DependencyProperty.Register("IsInteger", typeof(bool), typeof(RadNumericUpDown),
                new FrameworkPropertyMetadata(false, OnIsIntegerPropertyChanged));

        public static readonly DependencyProperty ShowButtonsProperty =
            DependencyProperty.Register("ShowButtons", typeof(bool), typeof(RadNumericUpDown),
                new FrameworkPropertyMetadata(true, OnShowButtonsPropertyChanged));

        /// <summary>
        /// Every arrow click and Up or Down key moves Value by this fixed 1; the stub has no
        /// SmallChange property, whereas in Telerik's control SmallChange sets that step.
        /// </summary>
        private const double Step = 1.0;

        private readonly Grid root;
        private readonly TextBox textBox;
        private readonly FrameworkElement buttons;

        // True while Value is being set from the text the user is typing, so the text is not
        // rewritten under the caret.
        private bool isApplyingText;

        // True while the text is being rewritten from Value, so TextChanged is not parsed back.
        private bool isUpdatingText;

        static RadNumericUpDown()
        {
            // The inner TextBox takes the focus, not the control itself.
            FocusableProperty.OverrideMetadata(typeof(RadNumericUpDown), new FrameworkPropertyMetadata(false));
            IsTabStopProperty.OverrideMetadata(typeof(RadNumericUpDown), new FrameworkPropertyMetadata(false));
        }

        public RadNumericUpDown()
        {
            textBox = new TextBox();
            textBox.VerticalContentAlignment = VerticalAlignment.Center;
            textBox.TextChanged += TextBox_TextChanged;
            textBox.LostKeyboardFocus += TextBox_LostKeyboardFocus;
            textBox.PreviewKeyDown += TextBox_PreviewKeyDown;

            RepeatButton upButton = CreateButton("M0,4 L4,0 L8,4 Z");
            upButton.Click += UpButton_Click;
            RepeatButton downButton = CreateButton("M0,0 L8,0 L4,4 Z");
            downButton.Click += DownButton_Click;
            Grid.SetRow(downButton, 1);

            Grid buttonGrid = new Grid();
            buttonGrid.Width = 16;
            buttonGrid.RowDefinitions.Add(new RowDefinition());
            buttonGrid.RowDefinitions.Add(new RowDefinition());
            buttonGrid.Children.Add(upButton);
            buttonGrid.Children.Add(downButton);
            Grid.SetColumn(buttonGrid, 1);
            buttons = buttonGrid;

            root = new Grid();
            root.ColumnDefinitions.Add(new ColumnDefinition());
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            root.Children.Add(textBox);
            root.Children.Add(buttonGrid);

            AddLogicalChild(root);
            AddVisualChild(root);

            UpdateButtonsVisibility();
            UpdateText();
        }

        /// <summary>
        /// Raised after every change of Value.
        /// </summary>
        public event EventHandler<RadRangeBaseValueChangedEventArgs> ValueChanged;

        /// <summary>
        /// The number shown, or null when the box is empty.
        /// </summary>
        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// When true, Value is rounded to a whole number and shown without decimals.
        /// </summary>
        public bool IsInteger
        {
            get { return (bool)GetValue(IsIntegerProperty); }
            set { SetValue(IsIntegerProperty, value); }
        }

        /// <summary>
        /// Shows or hides the up/down buttons.
        /// </summary>
        public bool ShowButtons
        {
            get { return (bool)GetValue(ShowButtonsProperty); }
            set { SetValue(ShowButtonsProperty, value); }
        }

        protected override int VisualChildrenCount
        {
            get { return root == null ? 0 : 1; }
        }

        protected override IEnumerator LogicalChildren
        {
            get { return new object[] { root }.GetEnumerator(); }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0 || root == null)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            return root;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            root.Measure(constraint);
            return root.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            root.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        private static bool IsValidLimit(object value)
        {
            return !double.IsNaN((double)value);
        }

        private static object CoerceValueProperty(DependencyObject d, object baseValue)
        {
            RadNumericUpDown box = (RadNumericUpDown)d;
            double? value = (double?)baseValue;
            if (!value.HasValue || double.IsNaN(value.Value))
            {
                return null;
            }

            double number = value.Value;
            if (box.IsInteger)
            {
                number = Math.Round(number, MidpointRounding.AwayFromZero);
            }
            number = Math.Max(box.Minimum, Math.Min(box.Maximum, number));
            return number;
        }

        private static object CoerceMaximumProperty(DependencyObject d, object baseValue)
        {
            RadNumericUpDown box = (RadNumericUpDown)d;
            return Math.Max(box.Minimum, (double)baseValue);
        }

        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadNumericUpDown box = (RadNumericUpDown)d;
            if (!box.isApplyingText)
            {
                box.UpdateText();
            }

            EventHandler<RadRangeBaseValueChangedEventArgs> handler = box.ValueChanged;
            if (handler != null)
            {
                handler(box, new RadRangeBaseValueChangedEventArgs((double?)e.OldValue, (double?)e.NewValue));
            }
        }

        private static void OnMinimumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadNumericUpDown box = (RadNumericUpDown)d;
            box.CoerceValue(MaximumProperty);
            box.CoerceValue(ValueProperty);
        }

        private static void OnMaximumPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadNumericUpDown)d).CoerceValue(ValueProperty);
        }

        private static void OnIsIntegerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadNumericUpDown box = (RadNumericUpDown)d;
            box.CoerceValue(ValueProperty);
            box.UpdateText();
        }

        private static void OnShowButtonsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((RadNumericUpDown)d).UpdateButtonsVisibility();
        }

        private static RepeatButton CreateButton(string arrowGeometry)
        {
            Path arrow = new Path();
            arrow.Data = Geometry.Parse(arrowGeometry);
            arrow.Fill = SystemColors.ControlTextBrush;
            arrow.HorizontalAlignment = HorizontalAlignment.Center;
            arrow.VerticalAlignment = VerticalAlignment.Center;

            RepeatButton button = new RepeatButton();
            button.Content = arrow;
            button.Padding = new Thickness(0);
            button.Focusable = false;
            button.IsTabStop = false;
            return button;
        }

        private void UpdateButtonsVisibility()
        {
            buttons.Visibility = ShowButtons ? Visibility.Visible : Visibility.Collapsed;
        }

        private void UpdateText()
        {
            isUpdatingText = true;
            try
            {
                textBox.Text = FormatValue(Value);
            }
            finally
            {
                isUpdatingText = false;
            }
        }

        private string FormatValue(double? value)
        {
            if (!value.HasValue)
            {
                return string.Empty;
            }
            string format = IsInteger ? "0" : "0.##########";
            return value.Value.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Reads typed text: empty text means null; a number is read in the current culture, or
        /// failing that with a '.' decimal point.
        /// </summary>
        private static bool TryParseText(string text, out double? value)
        {
            value = null;
            string trimmed = text == null ? string.Empty : text.Trim();
            if (trimmed.Length == 0)
            {
                return true;
            }

            double number;
            if (double.TryParse(trimmed, NumberStyles.Float, CultureInfo.CurrentCulture, out number)
                || double.TryParse(trimmed, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                value = number;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets Value from the text; the text itself is left as typed.
        /// </summary>
        private void ApplyText()
        {
            double? parsed;
            if (!TryParseText(textBox.Text, out parsed))
            {
                return;
            }

            isApplyingText = true;
            try
            {
                SetCurrentValue(ValueProperty, parsed);
            }
            finally
            {
                isApplyingText = false;
            }
        }

        private void StepBy(double delta)
        {
            ApplyText();
            double? value = Value;
            SetCurrentValue(ValueProperty, value.HasValue ? value.Value + delta : 0.0);
            UpdateText();
            textBox.CaretIndex = textBox.Text.Length;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!isUpdatingText)
            {
                ApplyText();
            }
        }

        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ApplyText();
            UpdateText();
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ApplyText();
                UpdateText();
                textBox.CaretIndex = textBox.Text.Length;
            }
            else if (e.Key == Key.Up)
            {
                StepBy(Step);
                e.Handled = true;
            }
            else if (e.Key == Key.Down)
            {
                StepBy(-Step);
                e.Handled = true;
            }
        }

        private void UpButton_Click(object sender, RoutedEventArgs e)
        {
            StepBy(Step);
        }

        private void DownButton_Click(object sender, RoutedEventArgs e)
        {
            StepBy(-Step);
        }
    }
}
