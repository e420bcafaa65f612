using System;
using System.Globalization;
using System.Windows.Data;

namespace AlleVo.Helpers
{
    /// <summary>
    /// Turns an image file path into a BitmapImage (InsoleModelPresenter), through
    /// FileHelper.GetImageFromFile.
    /// </summary>
    public class PathToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return FileHelper.GetImageFromFile(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
