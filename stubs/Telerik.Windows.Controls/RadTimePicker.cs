// Stand-in for Telerik UI's RadTimePicker, written for AlleVo: a time box (an editable ComboBox
// offering every quarter hour, into which a time can also be typed, e.g. "9:30", "09h30",
// "930"). SelectedTime (time of day) and SelectedValue (date and time) are kept in step: setting
// either one updates the other, and clearing either one clears both.

using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Hosts a single editable ComboBox as its only visual and logical child, filled with the 96
    /// quarter-hour strings from 00:00 to 23:45, and takes its size from it. Typed text and list
    /// picks go through ApplyText and TryParseTime into SelectedTime; coercion wraps that value
    /// into one day (e.g. minus one hour becomes 23:00), and text that does not parse leaves the
    /// time as it was. A SelectedTime change sets SelectedValue on the date of the previous value,
    /// a SelectedValue change sets SelectedTime to its time of day, and isSynchronizing keeps each
    /// from echoing back. The text is rewritten from SelectedTime on changes not made by ApplyText,
    /// and also on focus loss and on Enter while the drop-down is closed, which replaces unparsed
    /// text with the last valid time.
    /// </summary>
    public class RadTimePicker : Control
    {
        public static readonly DependencyProperty SelectedTimeProperty =
            DependencyProperty.Register("SelectedTime", typeof(TimeSpan?), typeof(RadTimePicker),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnSelectedTimePropertyChanged, CoerceSelectedTimeProperty));

        public static readonly DependencyProperty SelectedValueProperty =
            DependencyProperty.Register("SelectedValue", typeof(DateTime?), typeof(RadTimePicker),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnSelectedValuePropertyChanged));

        private const string TimeFormat = @"hh\:mm";
        private const int ListStepMinutes = 15;

        private readonly ComboBox comboBox;

        // True while one of the two properties is being set from the other.
        private bool isSynchronizing;

        // True while SelectedTime is being set from the text the user is typing.
        private bool isApplyingText;

        // True while the text is being rewritten from SelectedTime.
        private bool isUpdatingText;

        static RadTimePicker()
        {
            // The inner ComboBox takes the focus, not the control itself.
            FocusableProperty.OverrideMetadata(typeof(RadTimePicker), new FrameworkPropertyMetadata(false));
            IsTabStopProperty.OverrideMetadata(typeof(RadTimePicker), new FrameworkPropertyMetadata(false));
        }

        public RadTimePicker()
        {
            comboBox = new ComboBox();
            comboBox.IsEditable = true;
            comboBox.IsTextSearchEnabled = false;
            comboBox.MaxDropDownHeight = 240;
            for (int minutes = 0; minutes < 24 * 60; minutes += ListStepMinutes)
            {
                comboBox.Items.Add(TimeSpan.FromMinutes(minutes).ToString(TimeFormat, CultureInfo.InvariantCulture));
            }
            comboBox.AddHandler(TextBoxBase.TextChangedEvent, new TextChangedEventHandler(ComboBox_TextChanged));
            comboBox.SelectionChanged += ComboBox_SelectionChanged;
            comboBox.IsKeyboardFocusWithinChanged += ComboBox_IsKeyboardFocusWithinChanged;
            comboBox.PreviewKeyDown += ComboBox_PreviewKeyDown;

            AddLogicalChild(comboBox);
            AddVisualChild(comboBox);
        }

        /// <summary>
        /// The chosen time of day, or null when none is chosen.
        /// </summary>
        public TimeSpan? SelectedTime
        {
            get { return (TimeSpan?)GetValue(SelectedTimeProperty); }
            set { SetValue(SelectedTimeProperty, value); }
        }

        /// <summary>
        /// The chosen time as a DateTime: the date part is kept from the previous SelectedValue,
        /// or is today when there was none.
        /// </summary>
        public DateTime? SelectedValue
        {
            get { return (DateTime?)GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }

        protected override int VisualChildrenCount
        {
            get { return comboBox == null ? 0 : 1; }
        }

        protected override IEnumerator LogicalChildren
        {
            get { return new object[] { comboBox }.GetEnumerator(); }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index != 0 || comboBox == null)
            {
                throw new ArgumentOutOfRangeException("index");
            }
            return comboBox;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            comboBox.Measure(constraint);
            return comboBox.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            comboBox.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        /// <summary>
        /// Keeps SelectedTime within one day.
        /// </summary>
        private static object CoerceSelectedTimeProperty(DependencyObject d, object baseValue)
        {
            TimeSpan? time = (TimeSpan?)baseValue;
            if (!time.HasValue)
            {
                return null;
            }

            long ticks = time.Value.Ticks % TimeSpan.TicksPerDay;
            if (ticks < 0)
            {
                ticks += TimeSpan.TicksPerDay;
            }
            return new TimeSpan(ticks);
        }

        private static void OnSelectedTimePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadTimePicker picker = (RadTimePicker)d;
            if (!picker.isSynchronizing)
            {
                TimeSpan? time = (TimeSpan?)e.NewValue;
                DateTime? value = null;
                if (time.HasValue)
                {
                    DateTime? previous = picker.SelectedValue;
                    DateTime date = previous.HasValue ? previous.Value.Date : DateTime.Today;
                    value = date + time.Value;
                }
                picker.Synchronize(SelectedValueProperty, value);
            }

            if (!picker.isApplyingText)
            {
                picker.UpdateText();
            }
        }

        private static void OnSelectedValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadTimePicker picker = (RadTimePicker)d;
            if (!picker.isSynchronizing)
            {
                DateTime? value = (DateTime?)e.NewValue;
                picker.Synchronize(SelectedTimeProperty, value.HasValue ? value.Value.TimeOfDay : (TimeSpan?)null);
            }
        }

        private void Synchronize(DependencyProperty property, object value)
        {
            isSynchronizing = true;
            try
            {
                SetCurrentValue(property, value);
            }
            finally
            {
                isSynchronizing = false;
            }
        }

        private void UpdateText()
        {
            isUpdatingText = true;
            try
            {
                TimeSpan? time = SelectedTime;
                comboBox.Text = time.HasValue ? time.Value.ToString(TimeFormat, CultureInfo.InvariantCulture) : string.Empty;
            }
            finally
            {
                isUpdatingText = false;
            }
        }

        /// <summary>
        /// Reads a typed time: empty text means null; otherwise hours and minutes separated by
        /// ':', 'h' or '.', or three to four digits such as "930" or "0930", or the hour alone.
        /// </summary>
        private static bool TryParseTime(string text, out TimeSpan? time)
        {
            time = null;
            string trimmed = text == null ? string.Empty : text.Trim();
            if (trimmed.Length == 0)
            {
                return true;
            }

            string hoursText;
            string minutesText;
            int separator = trimmed.IndexOfAny(new char[] { ':', 'h', 'H', '.' });
            if (separator >= 0)
            {
                hoursText = trimmed.Substring(0, separator).Trim();
                minutesText = trimmed.Substring(separator + 1).Trim();
                if (minutesText.Length == 0)
                {
                    minutesText = "0";
                }
            }
            else if (trimmed.Length >= 3)
            {
                hoursText = trimmed.Substring(0, trimmed.Length - 2);
                minutesText = trimmed.Substring(trimmed.Length - 2);
            }
            else
            {
                hoursText = trimmed;
                minutesText = "0";
            }

            int hours;
            int minutes;
            if (!int.TryParse(hoursText, NumberStyles.None, CultureInfo.InvariantCulture, out hours)
                || !int.TryParse(minutesText, NumberStyles.None, CultureInfo.InvariantCulture, out minutes)
                || hours > 23 || minutes > 59)
            {
                return false;
            }

            time = new TimeSpan(hours, minutes, 0);
            return true;
        }

        /// <summary>
        /// Sets SelectedTime from the text; the text itself is left as typed.
        /// </summary>
        private void ApplyText(string text)
        {
            TimeSpan? time;
            if (!TryParseTime(text, out time))
            {
                return;
            }

            isApplyingText = true;
            try
            {
                SetCurrentValue(SelectedTimeProperty, time);
            }
            finally
            {
                isApplyingText = false;
            }
        }

        private void ComboBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!isUpdatingText)
            {
                ApplyText(comboBox.Text);
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string item = comboBox.SelectedItem as string;
            if (!isUpdatingText && item != null)
            {
                ApplyText(item);
            }
        }

        private void ComboBox_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!comboBox.IsKeyboardFocusWithin)
            {
                ApplyText(comboBox.Text);
                UpdateText();
            }
        }

        private void ComboBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && !comboBox.IsDropDownOpen)
            {
                ApplyText(comboBox.Text);
                UpdateText();
            }
        }
    }
}
