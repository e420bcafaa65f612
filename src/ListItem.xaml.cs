/*
 * Shows a PC name and forwards its inner button's click as Clicked, passing itself as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo
{
    /// <summary>
    /// Logique d'interaction pour ListItem.xaml
    /// </summary>
    public partial class ListItem : UserControl
    {

        public ListItem(String pcName)
        {
            InitializeComponent();
            PCName = pcName;
            tbPcName.Text = pcName;
        }

        public String PCName { get; set; }


        public event ClickedEventHandler Clicked;
        public delegate void ClickedEventHandler(object sender, RoutedEventArgs e);


        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            // Handlers receive null event arguments, so they must identify the PC through the
            // sender's PCName.
            if (Clicked != null)
                Clicked(this, null);
        }

    }
}
