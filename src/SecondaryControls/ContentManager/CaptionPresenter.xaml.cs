/*
 * Displays one custom caption as an item in a panel list, with one image that selects it for
 * editing and another that deletes it. Selecting clears Active on every sibling in the parent
 * panel, marks this item active and raises Click. Deleting asks for confirmation and then removes
 * the caption from the data provider by its family and code. If that succeeds, the control is
 * taken out of its panel and Deleted is raised.
 */
namespace AlleVo.SecondaryControls.ContentManager
{
    /// <summary>
    /// Logique d'interaction pour CaptionPresenter.xaml
    /// </summary>
    public partial class CaptionPresenter
    {
        public delegate void ClickEventHandler(object sender);

        public event ClickEventHandler Click;

        public delegate void DeletedEventHandler(object sender);

        /// <summary>
        /// Raised once the caption is gone from storage and the item from its panel.
        /// </summary>
        public event DeletedEventHandler Deleted;

        /// <summary>
        /// This is the backing field for Active. The setter restyles the header each time a value
        /// is assigned, even if the value is unchanged.
        /// </summary>
        private bool _active;

        public bool Active
        {
            get => _active;
            set
            {
                _active = value;
                if (value)
                {
                    tbHeader.FontWeight = System.Windows.FontWeights.SemiBold;
                    tbHeader.Foreground = Tools.BorderActiveBrush;
                }
                else
                {
                    tbHeader.FontWeight = System.Windows.FontWeights.Normal;
                    tbHeader.Foreground = Tools.BorderInactiveBrush;
                }
            }
        }

        public P7DataCenter.CustomCaption CurrentCaption { get; set; }

        public CaptionPresenter(P7DataCenter.CustomCaption caption)
        {
            this.InitializeComponent();
            this.CurrentCaption = caption;
            // The header shows the caption's display text for the current language held by Tools.
            tbHeader.Text = MultiLanguageHelper.GetCaptionCurrentDisplay(caption, Tools.CurrentLanguage);
        }

        private void imgEdit_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Siblings are reset first, so only this item stays highlighted after the click.
            foreach (object item in (this.Parent as System.Windows.Controls.Panel).Children)
            {
                (item as CaptionPresenter).Active = false;
            }
            this.Active = true;
            
            // Click is raised after the Active update, so handlers already see this item marked as
            // active.
            Click?.Invoke(this);
        }

        private void Image_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.MessageBoxResult result = PodosatLogManager.LogManager.TorravexMessageBox(Tools.DeleteItemMessage,
                "Cadélio", true);

            // Any answer other than Yes leaves the caption and the list untouched.
            if (result == System.Windows.MessageBoxResult.Yes)
            {
                if (P7DataCenter.PodosatDataProvider.DeleteCaption(this.CurrentCaption.Capt_Family, this.CurrentCaption.Capt_Code))
                {
                    (this.Parent as System.Windows.Controls.Panel).Children.Remove(this);
                    Deleted?.Invoke(this);
                }
                else
                {
                    PodosatLogManager.LogManager.TorravexMessageBox(Tools.UnExpectedErrorMessage,
                        Tools.ProductName, false);
                }
            }
        }
    }
}
