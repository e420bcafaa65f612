// Stand-in helper for the two colour-picker libraries AlleVo uses (the ColorPicker library and
// Xceed's ColorPicker), written for AlleVo: the shared picking UI, a grid of common colour
// swatches, R/G/B sliders and a hex text box. Internal; the public controls are
// ColorPicker.ColorPicker and Xceed.Wpf.Toolkit.ColorPicker.

using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace ColorPicker
{
    /// <summary>
    /// Code-only panel for choosing a colour. <see cref="ShowColor"/> updates the inputs without
    /// raising anything; a choice made by the user raises <see cref="ColorPicked"/>.
    /// </summary>
    internal sealed class ColorEditPanel : StackPanel
    {
        private static readonly Color[] Palette =
        {
            Colors.Black, Colors.DimGray, Colors.Gray, Colors.Silver,
            Colors.White, Colors.Brown, Colors.Red, Colors.OrangeRed,
            Colors.Orange, Colors.Gold, Colors.Yellow, Colors.YellowGreen,
            Colors.Green, Colors.SeaGreen, Colors.Teal, Colors.DeepSkyBlue,
            Colors.Blue, Colors.Navy, Colors.SlateBlue, Colors.Purple,
            Colors.Magenta, Colors.HotPink, Colors.Pink, Colors.Tan
        };

        private readonly Slider _red;
        private readonly Slider _green;
        private readonly Slider _blue;
        private readonly TextBox _hex;
        private readonly Border _preview;
        private Color _color = Colors.Black;
        private bool _updating;

        /// <summary>
        /// Raised when the user chooses a colour. The argument is true when the choice came from a
        /// swatch (a finished choice), false for slider or text input.
        /// </summary>
        public event Action<bool> ColorPicked;

        public ColorEditPanel()
        {
            Orientation = Orientation.Vertical;

            UniformGrid swatches = new UniformGrid();
            swatches.Columns = 8;
            swatches.HorizontalAlignment = HorizontalAlignment.Left;
            swatches.Margin = new Thickness(0, 0, 0, 4);
            foreach (Color c in Palette)
            {
                swatches.Children.Add(CreateSwatch(c));
            }
            Children.Add(swatches);

            _red = AddSliderRow("R");
            _green = AddSliderRow("G");
            _blue = AddSliderRow("B");

            DockPanel hexRow = new DockPanel();
            hexRow.Margin = new Thickness(0, 2, 0, 0);
            _preview = new Border();
            _preview.Width = 20;
            _preview.Height = 20;
            _preview.BorderBrush = Brushes.Gray;
            _preview.BorderThickness = new Thickness(1);
            _preview.Margin = new Thickness(0, 0, 4, 0);
            DockPanel.SetDock(_preview, Dock.Left);
            hexRow.Children.Add(_preview);
            _hex = new TextBox();
            _hex.MinWidth = 70;
            _hex.VerticalContentAlignment = VerticalAlignment.Center;
            _hex.ToolTip = "#RRGGBB or #AARRGGBB, Enter to apply";
            _hex.KeyDown += Hex_KeyDown;
            _hex.LostKeyboardFocus += Hex_LostKeyboardFocus;
            hexRow.Children.Add(_hex);
            Children.Add(hexRow);

            UpdateInputs();
        }

        /// <summary>The colour currently shown.</summary>
        public Color Color
        {
            get
            {
                return _color;
            }
        }

        /// <summary>Shows <paramref name="color"/> in the inputs without raising ColorPicked.</summary>
        public void ShowColor(Color color)
        {
            _color = color;
            UpdateInputs();
        }

        private Border CreateSwatch(Color c)
        {
            Border swatch = new Border();
            swatch.Width = 16;
            swatch.Height = 16;
            swatch.Margin = new Thickness(1);
            swatch.Background = new SolidColorBrush(c);
            swatch.BorderBrush = Brushes.Gray;
            swatch.BorderThickness = new Thickness(1);
            swatch.Cursor = Cursors.Hand;
            swatch.ToolTip = ToHex(c);
            swatch.MouseLeftButtonUp += (sender, e) =>
            {
                e.Handled = true;
                Pick(c, true);
            };
            return swatch;
        }

        private Slider AddSliderRow(string label)
        {
            DockPanel row = new DockPanel();
            TextBlock caption = new TextBlock();
            caption.Text = label;
            caption.Width = 14;
            caption.VerticalAlignment = VerticalAlignment.Center;
            DockPanel.SetDock(caption, Dock.Left);
            row.Children.Add(caption);
            Slider slider = new Slider();
            slider.Minimum = 0;
            slider.Maximum = 255;
            slider.SmallChange = 1;
            slider.LargeChange = 16;
            slider.TickFrequency = 1;
            slider.IsSnapToTickEnabled = true;
            slider.MinWidth = 100;
            slider.VerticalAlignment = VerticalAlignment.Center;
            slider.ValueChanged += Slider_ValueChanged;
            row.Children.Add(slider);
            Children.Add(row);
            return slider;
        }

        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (_updating)
            {
                return;
            }
            Color c = Color.FromArgb(_color.A, (byte)_red.Value, (byte)_green.Value, (byte)_blue.Value);
            Pick(c, false);
        }

        private void Hex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                ApplyHex();
            }
        }

        private void Hex_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ApplyHex();
        }

        private void ApplyHex()
        {
            Color parsed;
            if (TryParseHex(_hex.Text, out parsed))
            {
                if (parsed != _color)
                {
                    Pick(parsed, false);
                }
            }
            else
            {
                UpdateInputs();
            }
        }

        private void Pick(Color c, bool fromSwatch)
        {
            bool changed = c != _color;
            _color = c;
            UpdateInputs();
            if (changed || fromSwatch)
            {
                Action<bool> handler = ColorPicked;
                if (handler != null)
                {
                    handler(fromSwatch);
                }
            }
        }

        private void UpdateInputs()
        {
            _updating = true;
            try
            {
                _red.Value = _color.R;
                _green.Value = _color.G;
                _blue.Value = _color.B;
                _hex.Text = ToHex(_color);
                _preview.Background = new SolidColorBrush(_color);
            }
            finally
            {
                _updating = false;
            }
        }

        private static string ToHex(Color c)
        {
            if (c.A == 255)
            {
                return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", c.R, c.G, c.B);
            }
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", c.A, c.R, c.G, c.B);
        }

        private static bool TryParseHex(string text, out Color color)
        {
            color = Colors.Black;
            if (text == null)
            {
                return false;
            }
            string s = text.Trim();
            if (s.StartsWith("#", StringComparison.Ordinal))
            {
                s = s.Substring(1);
            }
            if (s.Length != 6 && s.Length != 8)
            {
                return false;
            }
            uint value;
            if (!uint.TryParse(s, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
            {
                return false;
            }
            byte a = s.Length == 8 ? (byte)(value >> 24) : (byte)255;
            color = Color.FromArgb(a, (byte)(value >> 16), (byte)(value >> 8), (byte)value);
            return true;
        }
    }
}
