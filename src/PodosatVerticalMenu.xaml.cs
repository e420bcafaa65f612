/*
 * Vertical menu whose TelderexVerticalMenuItem children sit in spIcons; each item's click handler
 * forwards to one MenuClick event with the item as sender, so a host handles all items in one
 * place. OnlyImage is pushed down to every such child whenever it is set. ClickButton lets code
 * switch an item on by name and raise the same event, so a host sees the same sender as for a real
 * click.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace AlleVo
{
    /// <summary>
    /// Interaction logic for PodosatVerticalMenu.xaml
    /// </summary>
    public partial class PodosatVerticalMenu : UserControl
    {
        public delegate void MenuClickEventHandler(object sender);
        public event MenuClickEventHandler MenuClick;
        #region Fields
        /// <summary>
        /// Default false; the value reaches the children only when the property is set, so items
        /// added afterwards keep their own setting.
        /// </summary>
        private bool _onlyImage=false;
        #endregion
        #region Properties
        public bool OnlyImage
        {
            get { return _onlyImage; }
            set 
            {
                _onlyImage = value;
                // Children that are not TelderexVerticalMenuItem are skipped here, unlike in
                // ClickButton.
                foreach (var item in spIcons.Children)
                {
                    if (item is TelderexVerticalMenuItem)
                    {
                        (item as TelderexVerticalMenuItem).OnlyImage = value;                    
                    }                
                }            
            }
        }
        #endregion
        public PodosatVerticalMenu()
        {
            InitializeComponent();
        }

        #region Callbacks 
        /// <summary>
        /// The sender is the item that was clicked, passed on unchanged so subscribers can tell
        /// items apart by it.
        /// </summary>
        private void miAnatool_Click(object sender)
        {
            if (MenuClick != null)
            {
                MenuClick(sender); 
            }
        }

        private void miVisio_Click(object sender)
        {
            if (MenuClick != null)
            {
                MenuClick(sender); 
            }
        }

        private void miPodograph_Click(object sender)
        {
            if (MenuClick != null)
            {
                MenuClick(sender); 
            }
        }

        private void miImort_Click(object sender)
        {
            if (MenuClick != null)
            {
                MenuClick(sender); 
            }
        }
        #endregion 
        #region External Methods
        /// <summary>
        /// This clicks an item from code. It sets On on the first item whose Name matches, such as
        /// "miVisio", raises MenuClick with that item, then stops. An unknown name does nothing.
        /// The loop casts every child, so the stack must hold only TelderexVerticalMenuItem
        /// elements.
        /// </summary>
        public void ClickButton(string buttonName)
        {
            foreach (TelderexVerticalMenuItem pdsVertMenuItem in spIcons.Children)
            {
                if (pdsVertMenuItem.Name==buttonName)
                {
                    // On is set before MenuClick is raised, so a handler already sees the item
                    // switched on.
                    pdsVertMenuItem.On=true;
                    if (MenuClick != null)
                    {
                        MenuClick(pdsVertMenuItem);
                    }
                    // Only the first item with a matching Name is used.
                    break; 
                }
            }
        }
        #endregion

        /// <summary>
        /// Same forwarding as the handlers above; with no subscriber the click has no further
        /// effect.
        /// </summary>
        private void miSigma_Click(object sender)
        {
            if (MenuClick != null)
            {
                MenuClick(sender); 
            }
        }

        private void miFreeStep_Click(object sender)
        {
            if (MenuClick != null)
            {
                MenuClick(sender); 
            }
        }

        /// <summary>
        /// Also forwards unchanged, so a host must tell this item apart by the sender alone.
        /// </summary>
        private void miIOS_Click(object sender)
        {
            if (MenuClick != null)
            {
                MenuClick(sender); 
            }
        }
    }
}
