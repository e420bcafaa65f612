// Stand-in for the webcam capture device (the DirectShow CapDevice wrapper and its device list).
// No camera is opened: the one device on offer draws its own frames (a moving gradient with the
// time on it), about ten a second, and hands each one out as a BitmapSource.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace AlleVo.SecondaryControls.Camera
{
    /// <summary>
    /// One entry of the device list: what a combo shows (Name) and what selects the device
    /// (MonikerString).
    /// </summary>
    public sealed class CapDeviceInfo
    {
        public CapDeviceInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; private set; }

        public string MonikerString { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A capture device. Setting MonikerString to the moniker of an offered device starts the
    /// frames; any other moniker (e.g. "") leaves the device without frames. BitmapSource is a new
    /// frozen bitmap at each frame.
    /// </summary>
    public class CapDevice : DependencyObject, IDisposable
    {
        /// <summary>
        /// The moniker of the one stand-in camera.
        /// </summary>
        public const string StandInMonikerString = "@device:stand-in:AlleVo.Webcam";

        private const int FrameWidth = 640;
        private const int FrameHeight = 480;
        private const int FramesPerSecond = 10;

        private static readonly CapDeviceInfo[] _deviceMonikers = new CapDeviceInfo[]
        {
            new CapDeviceInfo("Stand-in camera", StandInMonikerString)
        };

        public static readonly DependencyProperty BitmapSourceProperty = DependencyProperty.Register("BitmapSource", typeof(BitmapSource), typeof(CapDevice), new PropertyMetadata(null));

        private readonly DispatcherTimer _timer;
        private string _monikerString = "";
        private DateTime _started;
        private bool _disposed;

        public CapDevice(string moniker)
        {
            _timer = new DispatcherTimer(DispatcherPriority.Normal, Dispatcher);
            _timer.Interval = TimeSpan.FromMilliseconds(1000 / FramesPerSecond);
            _timer.Tick += Timer_Tick;
            MonikerString = moniker;
        }

        /// <summary>
        /// The devices on offer (one stand-in camera). Bind a combo with DisplayMemberPath="Name"
        /// and SelectedValuePath="MonikerString".
        /// </summary>
        public static IReadOnlyList<CapDeviceInfo> DeviceMonikers
        {
            get
            {
                return _deviceMonikers;
            }
        }

        /// <summary>
        /// Selects the device. A new value stops the current frames and starts the new device's.
        /// </summary>
        public string MonikerString
        {
            get
            {
                return _monikerString;
            }
            set
            {
                _monikerString = value ?? "";
                Stop();
                BitmapSource = null;
                if (!_disposed && IsOffered(_monikerString))
                {
                    _started = DateTime.Now;
                    BitmapSource = DrawFrame(_started);
                    _timer.Start();
                }
            }
        }

        /// <summary>
        /// The latest frame, or null while the device gives none.
        /// </summary>
        public BitmapSource BitmapSource
        {
            get
            {
                return (BitmapSource)GetValue(BitmapSourceProperty);
            }
            private set
            {
                SetValue(BitmapSourceProperty, value);
            }
        }

        /// <summary>
        /// Stops the frames; the last one stays in BitmapSource.
        /// </summary>
        public void Stop()
        {
            _timer.Stop();
        }

        /// <summary>
        /// Lets go of the device: no more frames and no frame kept.
        /// </summary>
        public void Release()
        {
            Stop();
            BitmapSource = null;
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                Release();
                _timer.Tick -= Timer_Tick;
                _disposed = true;
            }
        }

        private static bool IsOffered(string monikerString)
        {
            foreach (CapDeviceInfo info in _deviceMonikers)
            {
                if (info.MonikerString == monikerString)
                {
                    return true;
                }
            }
            return false;
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            BitmapSource = DrawFrame(DateTime.Now);
        }

        /// <summary>
        /// Draws one frame: diagonal bands sliding to the right, a ball crossing the picture, the
        /// device name at the top left and the time at the bottom left (so turns and mirrors show).
        /// </summary>
        private BitmapSource DrawFrame(DateTime now)
        {
            double seconds = (now - _started).TotalSeconds;
            double shift = (seconds * 0.25) % 1.0;

            LinearGradientBrush bands = new LinearGradientBrush();
            bands.SpreadMethod = GradientSpreadMethod.Repeat;
            bands.StartPoint = new Point(shift, 0);
            bands.EndPoint = new Point(shift + 0.5, 0.5);
            bands.GradientStops.Add(new GradientStop(Colors.SteelBlue, 0));
            bands.GradientStops.Add(new GradientStop(Colors.DarkSlateBlue, 0.5));
            bands.GradientStops.Add(new GradientStop(Colors.SteelBlue, 1));
            bands.Freeze();

            double ballX = 40 + (FrameWidth - 80) * (0.5 + 0.5 * Math.Sin(seconds * 1.5));
            Typeface typeface = new Typeface("Segoe UI");
            FormattedText name = new FormattedText("Stand-in camera", CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, 24, Brushes.White, 1.0);
            FormattedText time = new FormattedText(now.ToString("HH:mm:ss.f", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, 56, Brushes.White, 1.0);

            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext dc = visual.RenderOpen())
            {
                dc.DrawRectangle(bands, null, new Rect(0, 0, FrameWidth, FrameHeight));
                dc.DrawEllipse(Brushes.Orange, null, new Point(ballX, FrameHeight / 2.0), 30, 30);
                dc.DrawText(name, new Point(16, 12));
                dc.DrawText(time, new Point(16, FrameHeight - 16 - time.Height));
            }

            RenderTargetBitmap frame = new RenderTargetBitmap(FrameWidth, FrameHeight, 96, 96, PixelFormats.Pbgra32);
            frame.Render(visual);
            frame.Freeze();
            return frame;
        }
    }
}
