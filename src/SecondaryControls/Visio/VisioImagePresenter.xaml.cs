/*
 * Shows a saved visio entry as a card with its name, its date, and a left and right picture read
 * from Left.png and Right.png in its root folder. A click raises Clicked once and marks the card
 * active. The delete image asks for confirmation before raising Deleted, which passes the entry
 * itself rather than the control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.IO;
using P7DataCenter.Models;

namespace AlleVo.SecondaryControls.Visio
{
    /// <summary>
    /// Interaction logic for VisioImagePresenter.xaml
    /// </summary>
    public partial class VisioImagePresenter : UserControl
    {
        #region Properties
        public VisioVM CurrentVisio { get; set; }
        public bool Active { get; set; }
        #endregion

        #region Events
        public delegate void ClickedEventHandler(object sender);
        public event ClickedEventHandler Clicked;

        public delegate void DeletedEventHandler(VisioVM sender);
        public event DeletedEventHandler Deleted;        
        #endregion

        public VisioImagePresenter(VisioVM _currentVisio)
        {
            InitializeComponent();
            CurrentVisio = _currentVisio;
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            // Active is set here and never cleared by this control, so later clicks are ignored
            // until the owner resets it. When no handler is attached, the card stays inactive.
            if(!Active && Clicked != null)
            {
                Clicked(this);
                Active = true;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if(CurrentVisio != null)
            {
                tbTitle.Text = CurrentVisio.Name;
                // Day/month/year, followed by hours on a 24-hour clock and minutes.
                tbDate.Text = string.Format("{0:dd/MM/yyyy HH:mm}", CurrentVisio.Date);

                System.Windows.Media.Imaging.BitmapImage imgLeftFile = new System.Windows.Media.Imaging.BitmapImage();
                imgLeftFile.BeginInit();
                imgLeftFile.UriSource = new Uri(System.IO.Path.Combine(CurrentVisio.RootPath, "Left.png"));
                // OnLoad reads the whole file during EndInit and keeps the decoded image in
                // memory, so the file is not held open afterwards.
                imgLeftFile.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                imgLeftFile.EndInit();
                imgLeft.Source = imgLeftFile;

                System.Windows.Media.Imaging.BitmapImage imgRightFile = new System.Windows.Media.Imaging.BitmapImage();
                imgRightFile.BeginInit();
                imgRightFile.UriSource = new Uri(System.IO.Path.Combine(CurrentVisio.RootPath, "Right.png"));
                imgRightFile.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
                imgRightFile.EndInit();
                imgRight.Source = imgRightFile;
            }
        }

        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if(PodosatLogManager.LogManager.TorravexMessageBox(Tools.DeleteItemMessage, Tools.ProductName, true) == MessageBoxResult.Yes && Deleted != null)
            {
                Deleted(CurrentVisio);
            }
        }
    }
}
