using System;
using System.IO;
using System.Windows;

namespace PodosatLogManager
{
    /// <summary>
    /// The program's error log and message boxes.
    /// </summary>
    public static class LogManager
    {
        private static readonly object _logLock = new object();

        public static string LogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "AlleVo", "AlleVo.log");

        /// <summary>
        /// Writes the error to the log file and, when asked, shows it. It may be called off the
        /// UI thread.
        /// </summary>
        public static void ParseError(Exception ex, string context, bool showError = true)
        {
            try
            {
                lock (_logLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(LogPath));
                    File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + context + "] " + ex + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
            if (showError && Application.Current != null)
                Application.Current.Dispatcher.Invoke(() => MessageBox.Show(ex.Message, context, MessageBoxButton.OK, MessageBoxImage.Error));
        }

        /// <summary>
        /// Shows the message, with Yes and No when asked, and returns the button chosen.
        /// </summary>
        public static MessageBoxResult TorravexMessageBox(string message, string title, bool yesNo = false)
        {
            return MessageBox.Show(message, title, yesNo ? MessageBoxButton.YesNo : MessageBoxButton.OK, yesNo ? MessageBoxImage.Question : MessageBoxImage.Information);
        }

        public static void ShowErrorMessage()
        {
            MessageBox.Show(AlleVo.Tools.UnExpectedErrorMessage, AlleVo.Tools.ProductName, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
