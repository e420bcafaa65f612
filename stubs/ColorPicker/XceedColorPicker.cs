// Stand-in for Xceed's WPF Toolkit ColorPicker (Xceed.Wpf.Toolkit.ColorPicker, XAML namespace
// http://schemas.xceed.com/wpf/xaml/toolkit), written for AlleVo: a drop-down button whose popup
// holds swatches, R/G/B sliders and a hex box, with a nullable SelectedColor dependency property
// and a SelectedColorChanged event, as used by SecondaryControls/Patient/PathologieItem.

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Drop-down colour picker. The button face shows <see cref="Control.Background"/> with the
    /// <see cref="SelectedColor"/> (when set) on top; AlleVo keeps its colour in Background and
    /// copies the picked colour there from the SelectedColorChanged handler.
    /// <see cref="SelectedColor"/> is a two-way dependency property (default null); every change
    /// of it raises <see cref="SelectedColorChanged"/>.
    /// </summary>
    public class ColorPicker : UserControl
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            "SelectedColor",
            typeof(Color?),
            typeof(ColorPicker),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnSelectedColorChanged));

        public static readonly RoutedEvent SelectedColorChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedColorChanged",
            RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<Color?>),
            typeof(ColorPicker));

        private readonly global::ColorPicker.ColorEditPanel _panel;
        private readonly ToggleButton _button;
        private readonly Border _selectedSwatch;
        private readonly Popup _popup;

        static ColorPicker()
        {
            // A solid default so Background can always be read back as a SolidColorBrush.
            BackgroundProperty.OverrideMetadata(typeof(ColorPicker), new FrameworkPropertyMetadata(Brushes.White));
        }

        public ColorPicker()
        {
            Grid root = new Grid();

            Border face = new Border();
            face.Width = 28;
            face.Height = 16;
            face.BorderBrush = Brushes.Gray;
            face.BorderThickness = new Thickness(1);
            face.SetBinding(Border.BackgroundProperty, new Binding("Background") { Source = this });
            _selectedSwatch = new Border();
            face.Child = _selectedSwatch;

            TextBlock arrow = new TextBlock();
            arrow.Text = "\u25BE";
            arrow.Margin = new Thickness(3, 0, 0, 0);
            arrow.VerticalAlignment = VerticalAlignment.Center;

            StackPanel buttonContent = new StackPanel();
            buttonContent.Orientation = Orientation.Horizontal;
            buttonContent.Children.Add(face);
            buttonContent.Children.Add(arrow);

            _button = new ToggleButton();
            _button.Content = buttonContent;
            _button.Padding = new Thickness(3);
            _button.ToolTip = "Choose a colour";
            _button.Checked += Button_Checked;
            _button.Unchecked += Button_Unchecked;
            root.Children.Add(_button);

            _panel = new global::ColorPicker.ColorEditPanel();
            _panel.ColorPicked += Panel_ColorPicked;
            Border popupBorder = new Border();
            popupBorder.Background = Brushes.White;
            popupBorder.BorderBrush = Brushes.Gray;
            popupBorder.BorderThickness = new Thickness(1);
            popupBorder.Padding = new Thickness(4);
            popupBorder.Child = _panel;

            _popup = new Popup();
            _popup.PlacementTarget = _button;
            _popup.Placement = PlacementMode.Bottom;
            _popup.StaysOpen = false;
            _popup.Child = popupBorder;
            _popup.Closed += Popup_Closed;
            root.Children.Add(_popup);

            Content = root;
        }

        /// <summary>The chosen colour; null until one is chosen or set.</summary>
        public Color? SelectedColor
        {
            get
            {
                return (Color?)GetValue(SelectedColorProperty);
            }
            set
            {
                SetValue(SelectedColorProperty, value);
            }
        }

        /// <summary>Raised whenever <see cref="SelectedColor"/> changes.</summary>
        public event RoutedPropertyChangedEventHandler<Color?> SelectedColorChanged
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

        protected virtual void OnSelectedColorChanged(Color? oldColor, Color? newColor)
        {
            RoutedPropertyChangedEventArgs<Color?> args =
                new RoutedPropertyChangedEventArgs<Color?>(oldColor, newColor, SelectedColorChangedEvent);
            RaiseEvent(args);
        }

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ColorPicker picker = (ColorPicker)d;
            Color? newColor = (Color?)e.NewValue;
            if (newColor.HasValue)
            {
                picker._selectedSwatch.Background = new SolidColorBrush(newColor.Value);
                if (picker._panel.Color != newColor.Value)
                {
                    picker._panel.ShowColor(newColor.Value);
                }
            }
            else
            {
                picker._selectedSwatch.Background = null;
            }
            picker.OnSelectedColorChanged((Color?)e.OldValue, newColor);
        }

        private void Button_Checked(object sender, RoutedEventArgs e)
        {
            // Start from the shown colour: SelectedColor if set, otherwise a solid Background.
            Color? selected = SelectedColor;
            if (selected.HasValue)
            {
                _panel.ShowColor(selected.Value);
            }
            else
            {
                SolidColorBrush background = Background as SolidColorBrush;
                if (background != null)
                {
                    _panel.ShowColor(background.Color);
                }
            }
            _popup.IsOpen = true;
            // While open, clicks on the button fall through so the popup's own outside-click
            // closing does not fight with the toggle.
            _button.IsHitTestVisible = false;
        }

        private void Button_Unchecked(object sender, RoutedEventArgs e)
        {
            _popup.IsOpen = false;
        }

        private void Popup_Closed(object sender, System.EventArgs e)
        {
            _button.IsChecked = false;
            _button.IsHitTestVisible = true;
        }

        private void Panel_ColorPicked(bool fromSwatch)
        {
            SetCurrentValue(SelectedColorProperty, (Color?)_panel.Color);
            if (fromSwatch)
            {
                _popup.IsOpen = false;
            }
        }
    }
}
