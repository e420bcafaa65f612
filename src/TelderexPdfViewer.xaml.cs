using P7DataCenter;
using SkiaSharp;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for TelderexPdfViewer.xaml
    /// </summary>
    public partial class TelderexPdfViewer : Window
    {
        /// <summary>
        /// Shows the pages of the PDF one under the other, each rendered to an image.
        /// </summary>
        public TelderexPdfViewer(string filePath)
        {
            InitializeComponent();
            foreach (SKBitmap page in PDFtoImage.Conversion.ToImages(File.ReadAllBytes(filePath)))
            {
                using (page)
                using (SKData png = page.Encode(SKEncodedImageFormat.Png, 100))
                {
                    BitmapImage image = new BitmapImage();
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = png.AsStream();
                    image.EndInit();
                    spPages.Children.Add(new Image() { Source = image, Margin = new Thickness(0, 0, 0, 10) });
                }
            }
        }
    }
}
