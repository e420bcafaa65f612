using System.Windows;
using System.Windows.Controls;

namespace AlleVo.Helpers
{
    /// <summary>
    /// Lets XAML bind HTML text to a WebBrowser, which has no bindable content property of its own.
    /// </summary>
    public static class BrowserBehavior
    {
        public static readonly DependencyProperty HtmlProperty = DependencyProperty.RegisterAttached(
            "Html",
            typeof(string),
            typeof(BrowserBehavior),
            new FrameworkPropertyMetadata(OnHtmlChanged));

        [AttachedPropertyBrowsableForType(typeof(WebBrowser))]
        public static string GetHtml(WebBrowser d)
        {
            return (string)d.GetValue(HtmlProperty);
        }

        public static void SetHtml(WebBrowser d, string value)
        {
            d.SetValue(HtmlProperty, value);
        }

        /// <summary>
        /// Every change navigates again, an empty or null text to a blank page, and the attached
        /// property is ignored on anything other than a WebBrowser.
        /// </summary>
        static void OnHtmlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            WebBrowser wb = d as WebBrowser;
            if (wb != null)
            {
                if (string.IsNullOrEmpty(e.NewValue as string))
                    wb.Navigate("about:blank");
                else
                    wb.NavigateToString(e.NewValue as string);
            }
        }
    }
}
