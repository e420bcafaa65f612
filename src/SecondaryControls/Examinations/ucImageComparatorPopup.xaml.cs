/*
 * Shows a popup that lists the snapshot images found one folder below RootPath and lets the user
 * pick exactly two of them to compare. On load, each Snapshot.jpg becomes a clickable Border
 * thumbnail whose Tag holds the file path. Clicking a thumbnail toggles its selection, which is
 * marked by the Uid "active" and a coloured border, and Save is enabled only while two are
 * selected. Save copies the two selected paths into FirstImagePath and SecondImagePath and raises
 * Saved. Cancel and the close image both raise CloseClicked, and the owner reads the paths and
 * closes the popup.
 */
using PodosatLogManager;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace AlleVo.SecondaryControls.Examinations
{
    public partial class ucImageComparatorPopup
    {
        public delegate void CloseClickedEventHandler(object sender);
        public delegate void SavedEventHandler(object sender);
        public event CloseClickedEventHandler CloseClicked;
        public event SavedEventHandler Saved;
        public string RootPath { get; set; }
        public string FirstImagePath { get; set; }
        public string SecondImagePath { get; set; }

        /// <summary>
        /// The root path is stored here because the Loaded handler scans it for snapshots.
        /// </summary>
        public ucImageComparatorPopup(string rootPath)
        {
            InitializeComponent();
            RootPath = rootPath;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CloseClicked?.Invoke(this);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            int counter = 0;
            // Paths are taken in panel order, not click order, so the earlier selected thumbnail
            // in spImages becomes FirstImagePath. Every child is cast to Border, so the panel must
            // hold only thumbnails.
            foreach (Border thumbnail in spImages.Children)
            {
                if (thumbnail.Uid == "active")
                {
                    if (counter == 0)
                    {
                        FirstImagePath = thumbnail.Tag.ToString();
                    }
                    else
                    {
                        SecondImagePath = thumbnail.Tag.ToString();
                    }
                    counter++;
                    if (counter == 2)
                    {
                        break;
                    }
                }
            }
            Saved?.Invoke(this);
        }

        private void imgClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            CloseClicked?.Invoke(this);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only immediate subfolders are searched, and the file name match is exact and
                // case-sensitive. Any exception is logged and stops the scan, leaving the
                // thumbnails added so far in place.
                foreach (string directory in Directory.GetDirectories(RootPath))
                {
                    foreach (string file in Directory.GetFiles(directory))
                    {
                        if (Path.GetFileName(file) == "Snapshot.jpg")
                        {
                            Border brd = new Border();
                            brd.Width = 90;
                            brd.Height = 90;
                            brd.CornerRadius = new CornerRadius(5);
                            brd.Margin = new Thickness(0, 0, 10, 0);
                            brd.BorderBrush = new SolidColorBrush(Colors.Black);
                            brd.BorderThickness = new Thickness(2);
                            brd.Background = Helpers.FileHelper.GetImageSourceFromFile(file);
                            // The full file path kept in Tag is what Save later reads back.
                            brd.Tag = file;
                            brd.Cursor = Cursors.Hand;
                            brd.MouseLeftButtonUp += Brd_MouseLeftButtonUp;

                            spImages.Children.Add(brd);

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "ImageComparatorPopupLoaded", false);
            }


        }

        private void Brd_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var counter = 0;

            // A non-empty Uid means selected, so clicking a selected thumbnail deselects it and
            // leaves counter at 0, which disables Save.
            if ((sender as Border).Uid != "")
            {
                (sender as Border).Uid = "";
                (sender as Border).BorderBrush = new SolidColorBrush(Colors.Black);
            }
            else
            {
                foreach (Border child in spImages.Children)
                {
                    if (child.Uid != "")
                        counter++;
                }

                // A third pick is ignored: with two already selected, counter stays 2 and Save
                // stays enabled. For example, with one thumbnail selected, clicking another counts
                // 1, marks it and raises counter to 2, so Save is enabled.
                if (counter < 2)
                {
                    (sender as Border).BorderBrush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(111, 93, 245));
                    (sender as Border).Uid = "active";
                    counter++;
                }
            }

            if (counter == 2)
            {
                btnSave.IsEnabled = true;
                btnSave.Opacity = 1;
            }
            else
            {
                btnSave.IsEnabled = false;
                btnSave.Opacity = 0.2;
            }
        }
    }
}
