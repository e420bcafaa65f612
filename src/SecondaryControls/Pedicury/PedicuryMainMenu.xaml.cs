/*
 * Hosts a row of MenuItem icons in spIcons and forwards their clicks through MenuClick. Callers
 * can select an icon by name, which raises MenuClick with that item and switches it on. They can
 * also mark an icon as half active without raising anything.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using P7DataCenter;
using AlleVo.SecondaryControls.Examinations;

namespace AlleVo.SecondaryControls.Pedicury
{
    public partial class PedicuryMainMenu : UserControl
    {       
        public delegate void MenuClickEventHandler(object sender);

        public event MenuClickEventHandler MenuClick;

        public PedicuryMainMenu()
        {
            InitializeComponent();
        }      

        /// <summary>
        /// Passes the clicked item itself as the sender, not this menu.
        /// </summary>
        private void btnPedicury_Click(object sender)
        {
            if (MenuClick != null)
            {
                MenuClick(sender);
            }
        }

        /// <summary>
        /// The name match is exact and case-sensitive, and an unknown name does nothing. MenuClick
        /// fires before the item is switched on. Every child of spIcons must be a MenuItem, or the
        /// cast throws.
        /// </summary>
        public void ClickButton(string buttonName)
        {
            foreach (AlleVo.SecondaryControls.Examinations.MenuItem item in spIcons.Children)
            {
                if (item.Name == buttonName)
                {
                    MenuClick(item);
                    item.On = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Unlike ClickButton, the match ignores case and no event is raised.
        /// </summary>
        public void SemiActivateButton(string buttonName)
        {
            foreach (AlleVo.SecondaryControls.Examinations.MenuItem item in spIcons.Children)
            {
                if (item.Name.ToLower() == buttonName.ToLower())
                {
                    item.SemiOn = true;
                    break;
                }
            }
        }
    }
}
