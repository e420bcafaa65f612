// Stand-in for the ColorPicker library's ColorPicker control (namespace ColorPicker, assembly
// ColorPicker), written for AlleVo: an inline picker (swatches, R/G/B sliders, hex box) with a
// SelectedColor dependency property and a SelectedColorChanged event, as used by
// SecondaryControls/Patient/PathologyPresenter.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ColorPicker
{
    /// <summary>
    /// Inline colour picker. <see cref="SelectedColor"/> is a two-way dependency property; every
    /// change of it, from the UI or from code, raises <see cref="SelectedColorChanged"/>.
    /// </summary>
    public class ColorPicker : UserControl
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            "SelectedColor",
            typeof(Color),
            typeof(ColorPicker),
            new FrameworkPropertyMetadata(
                Colors.Black,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnSelectedColorChanged));

        public static readonly RoutedEvent SelectedColorChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedColorChanged",
            RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<Color>),
            typeof(ColorPicker));

        private readonly ColorEditPanel _panel;

        public ColorPicker()
        {
            _panel = new ColorEditPanel();
            _panel.ShowColor(SelectedColor);
            _panel.ColorPicked += Panel_ColorPicked;
            Content = _panel;
        }

        /// <summary>The chosen colour (default black).</summary>
        public Color SelectedColor
        {
            get
            {
                return (Color)GetValue(SelectedColorProperty);
            }
            set
            {
                SetValue(SelectedColorProperty, value);
            }
        }

        /// <summary>Raised whenever <see cref="SelectedColor"/> changes.</summary>
        public event RoutedPropertyChangedEventHandler<Color> SelectedColorChanged
        {
            add
            {
                AddHandler(SelectedColorChangedEvent, value);
            }
            remove
            {
                RemoveHandler(SelectedColorChangedEvent, value);
            }
        }

        protected virtual void OnSelectedColorChanged(Color oldColor, Color newColor)
        {
            RoutedPropertyChangedEventArgs<Color> args =
                new RoutedPropertyChangedEventArgs<Color>(oldColor, newColor, SelectedColorChangedEvent);
            RaiseEvent(args);
        }

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColorPicker picker = (ColorPicker)d;
            Color newColor = (Color)e.NewValue;
            if (picker._panel.Color != newColor)
            {
                picker._panel.ShowColor(newColor);
            }
            picker.OnSelectedColorChanged((Color)e.OldValue, newColor);
        }

        private void Panel_ColorPicked(bool fromSwatch)
        {
            SetCurrentValue(SelectedColorProperty, _panel.Color);
        }
    }
}
