/*
 * Loads an image file through GDI+ and converts it into a WPF BitmapImage by re-encoding it as PNG
 * in memory, so the file on disk is not kept open or locked.
 */
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Media.Imaging;

namespace AlleVo.Helpers
{
    public static class GDIHelper
    {
        private static System.Drawing.Image ImageFromPath(string path)
        {
            System.Drawing.Image img = null;
            using (Bitmap b = new Bitmap(path))
            {
                // Copying into a new Bitmap lets the one built from the path be disposed, which
                // releases the lock GDI+ keeps on the source file.
                img = new Bitmap(b);
            }
            return img;
        }

        public static BitmapImage ImageSourceFromPath(string path)
        {
            using (var memory = new System.IO.MemoryStream())
            {
                using (System.Drawing.Image img = ImageFromPath(path))
                {
                    img.Save(memory, ImageFormat.Png);
                }
                memory.Position = 0;

                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memory;
                // OnLoad decodes the stream during EndInit; that is needed because the
                // MemoryStream is disposed when this method returns.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();

                return bitmapImage;
            }
        }
    }
}
