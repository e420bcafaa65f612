using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace AlleVo.SecondaryControls.Camera
{
    /// <summary>
    /// Shows the frames of a capture device: Source follows Device.BitmapSource. Changing Device
    /// drops the old device's frames; a null Device shows nothing.
    /// </summary>
    public class CapPlayer : Image
    {
        public static readonly DependencyProperty DeviceProperty = DependencyProperty.Register("Device", typeof(CapDevice), typeof(CapPlayer), new FrameworkPropertyMetadata(null, Device_Changed));

        public CapDevice Device
        {
            get
            {
                return (CapDevice)GetValue(DeviceProperty);
            }
            set
            {
                SetValue(DeviceProperty, value);
            }
        }

        /// <summary>
        /// Source is bound to the new device's BitmapSource, which replaces the binding to the old
        /// device, so the old one no longer reaches this player.
        /// </summary>
        private static void Device_Changed(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CapPlayer player = sender as CapPlayer;
            CapDevice device = e.NewValue as CapDevice;

            if (player != null)
            {
                if (device != null)
                {
                    player.SetBinding(SourceProperty, new Binding("BitmapSource") { Source = device, Mode = BindingMode.OneWay });
                }
                else
                {
                    BindingOperations.ClearBinding(player, SourceProperty);
                }
            }
        }
    }
}
