/*
 * Shows a live webcam feed in a WPF user control, lets the user freeze a frame and saves that
 * frame to a temporary PNG file. Capture copies the player's current device bitmap into imgSource
 * and shows the review border, and Play hides it and clears the frozen image. Save writes the
 * frozen image to a temp file, stops and disposes the device, and raises ImageSaved with the file
 * path and the description given to the constructor. The chosen webcam is stored as a practitioner
 * parameter when the selection changes and restored on load. Cancel stops the device and removes
 * the control from its parent panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows.Media.Effects;
using PodosatLogManager;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Camera
{
    /// <summary>
    /// Interaction logic for ucCamera.xaml
    /// </summary>
    public partial class ucCamera : UserControl
    {
        /// <summary>
        /// Handlers receive the path of the PNG written by SaveScreenShot and the DescriptionText
        /// passed to the constructor.
        /// </summary>
        public delegate void ImageSavedEventHandler(string imagePath, string Description);
        public event ImageSavedEventHandler ImageSaved;

        /// <summary>
        /// Defaults to null; SelectedWebcamMonikerString_Changed creates a CapDevice here when a
        /// moniker is set before any device exists.
        /// </summary>
        public static readonly DependencyProperty SelectedWebcamProperty = DependencyProperty.Register("SelectedWebcam", typeof(CapDevice), typeof(ucCamera), new UIPropertyMetadata(null));
        /// <summary>
        /// Every change of this string runs SelectedWebcamMonikerString_Changed, which copies the
        /// new value onto SelectedWebcam.
        /// </summary>
        public static readonly DependencyProperty SelectedWebcamMonikerStringProperty = DependencyProperty.Register("SelectedWebcamMonikerString", typeof(string), typeof(ucCamera), new UIPropertyMetadata("", SelectedWebcamMonikerString_Changed));

        public CapDevice SelectedWebcam
        {
            get
            {
                return (CapDevice)GetValue(SelectedWebcamProperty);
            }
            set
            {
                SetValue(SelectedWebcamProperty, value);
            }
        }

        /// <summary>
        /// Set to false when a frame is frozen and back to true by Play.
        /// </summary>
        private bool Running = true;
        /// <summary>
        /// Set by SaveScreenShot to the file it just wrote, then passed to ImageSaved.
        /// </summary>
        public string TempImagePath { get; set; }


        public string ExamName;
        public string DescriptionText { get; set; }
        public string SelectedWebcamMonikerString
        {
            get
            {
                return (string)GetValue(SelectedWebcamMonikerStringProperty);
            }
            set
            {
                SetValue(SelectedWebcamMonikerStringProperty, value);
            }
        }

        public string RdvID;
        public string PatientID;

        public ucCamera(string imageDescription)
        {
            InitializeComponent();
            DescriptionText = imageDescription;
        }

        private void btnCapt_Click(object sender, RoutedEventArgs e)
        {
            if (webcamPlayer.Source != null)
            {
                Running = false;
                webcamPlayer.Source.Clone();
                // A copy of the device's current bitmap, rotated 180 degrees, becomes the frozen
                // image. Setting imgSource.Source is also what enables Save.
                imgSource.Source = new TransformedBitmap(webcamPlayer.Device.BitmapSource.Clone(), new RotateTransform(180));
                brdImage.Visibility = Visibility.Visible;

            }

            txtFocus.Focus();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The device is released only if one exists, but the control is removed either
                // way. Any exception, including from a parent that is not a Panel, is logged.
                if (webcamPlayer.Device != null) {
                    webcamPlayer.Device.Stop();
                    webcamPlayer.Device.Release();
                    webcamPlayer.Device.Dispose();
                }
                (this.Parent as Panel).Children.Remove(this);
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "CancelSnapshot", false);
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Save does nothing until a frame is frozen. imgSource.Source is null until
                // btnCapt_Click sets it and again after btnPlay_Click clears it.
                if (imgSource.Source != null)
                {
                    // The device is stopped and disposed only once the file is written. On failure
                    // the user sees the error message and the device keeps running.
                    if (SaveScreenShot())
                    {
                        webcamPlayer.Device.Stop();
                        webcamPlayer.Device.Release();
                        webcamPlayer.Device.Dispose();
                        if (ImageSaved != null)
                        {
                            ImageSaved(TempImagePath, DescriptionText);
                        }
                    }
                    else
                    {
                        LogManager.TorravexMessageBox(Tools.UnExpectedErrorMessage, Tools.ProductName, false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "SaveSnapshot", false);
            }
        }

        private static void SelectedWebcamMonikerString_Changed(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ucCamera camera = sender as ucCamera;

            if (camera != null)
            {
                string moniker = e.NewValue as string;

                // If no device exists yet, an empty-moniker CapDevice is created first, so the
                // assignment below never hits null. The moniker may be null when NewValue is not a
                // string.
                if (camera.SelectedWebcam == null)
                {
                    camera.SelectedWebcam = new CapDevice("");
                }

                camera.SelectedWebcam.MonikerString = moniker;
            }
        }

        /// <summary>
        /// Renders the element's current appearance at its RenderSize, truncated to whole pixels at
        /// 96 DPI, and returns JPEG bytes. For example, 640.7 x 480.2 gives a 640 x 480 image.
        /// </summary>
        private byte[] GetJpgImage(System.Windows.UIElement source, int quality)
        {
            double actualHeight = source.RenderSize.Height;
            double actualWidth = source.RenderSize.Width;

            // Render current visual state to the Bitmap
            RenderTargetBitmap renderBitmap =
            new RenderTargetBitmap(
            (int)actualWidth, // Width
            (int)actualHeight,// Height
            96, // DpiX
            96, // DpiY
            PixelFormats.Pbgra32 // PixelFormat
            );

            // From MSDN
            // Build a visual representation of the source and will be targeted or entered when rendered.
            VisualBrush sourceBrush = new VisualBrush(source);

            // Define a drawing visual object. This allows some scale manipulation of how the actual
            // pixels are written before being commited to the RenderBitmap.
            DrawingVisual drawingVisual = new DrawingVisual();
            // Painting the element through a VisualBrush into a rectangle at 0,0 makes the bitmap
            // start at the element's top-left corner, whatever its offset inside its parent.
            using (DrawingContext drawingContext = drawingVisual.RenderOpen())
            {
                // Open our drawing context...
                drawingContext.DrawRectangle(sourceBrush, null, new Rect(new Point(0, 0), new Point(actualWidth, actualHeight)));
            }
            // Force a render...
            renderBitmap.Render(drawingVisual);

            JpegBitmapEncoder jpegEncoder = new JpegBitmapEncoder();
            // WPF accepts quality values from 1 to 100 and throws ArgumentOutOfRangeException
            // outside that range.
            jpegEncoder.QualityLevel = quality;
            jpegEncoder.Frames.Add(BitmapFrame.Create(renderBitmap));
            byte[] arrayImage;
            using (MemoryStream outputStream = new MemoryStream())
            {
                jpegEncoder.Save(outputStream);
                // ToArray copies the encoded bytes out before the stream is disposed.
                arrayImage = outputStream.ToArray();
            }

            return arrayImage;

        }

        /// <summary>
        /// Discards the frozen frame, so Save does nothing again until the next capture.
        /// </summary>
        private void btnPlay_Click(object sender, RoutedEventArgs e)
        {
            brdImage.Visibility = Visibility.Collapsed;
            imgSource.Source = null;
            Running = true;
            txtFocus.Focus();
        }

        private void webcamComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (webcamComboBox.SelectedValue != null)
            {
                // Each selection writes a "SelectedWebCam" parameter for the current practitioner,
                // which UserControl_Loaded reads back.
                PodosatDataProvider.InsertOrUpdateParameter(new Parameter() { 
                    Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID, Param_CreatedBy = Tools.CurrentPrat.Prac_ID, 
                    Param_PractitionerID = Tools.CurrentPrat.Prac_ID, Param_CreatedDate = DateTime.Now, Param_ID = Guid.NewGuid().ToString(), Param_Name = "SelectedWebCam", Param_Value = webcamComboBox.SelectedValue.ToString() });
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The saved webcam is restored only when the combo box already has items. Setting
            // SelectedValue can raise SelectionChanged, which writes the same value again.
            if (webcamComboBox.ItemsSource != null)
            {
                Parameter param = PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, "SelectedWebCam");
                if (param != null)
                {
                    webcamComboBox.SelectedValue = param.Param_Value;
                }
            }
        }

        private bool SaveScreenShot()
        {
            try
            {
                // ScaleTransform(-1, 2) mirrors the image horizontally and doubles its height. For
                // example, a 640 x 480 frozen frame is saved as 640 x 960.
                TransformedBitmap bitmap = new TransformedBitmap((imgSource.Source as BitmapSource).Clone(),new ScaleTransform(-1,2));
                // A new GUID gives every save its own file in the temp folder.
                TempImagePath = Path.GetTempPath() + "\\" + Guid.NewGuid().ToString() + ".png";
                // FileMode.Create overwrites any file already at that path.
                using (FileStream fileStream = new FileStream(TempImagePath, FileMode.Create))
                {
                    PngBitmapEncoder pngEncoder = new PngBitmapEncoder();
                    pngEncoder.Frames.Add(BitmapFrame.Create(bitmap));
                    pngEncoder.Save(fileStream);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                // A failure is logged and returned as false, so btnSave_Click shows the error
                // message and leaves the device running.
                LogManager.ParseError(ex,"SaveScreenShot", false);
                return false;
            }
        }

    }
}
