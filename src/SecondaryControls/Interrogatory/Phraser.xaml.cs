/*
 * Builds a phrase for one interrogatory header from tile picks and a free comment, then appends it
 * to the current appointment's record for that header. LoadHeader resets the view, fetches the
 * header, adds a tile per child and then an add-item tile, and keeps the header, format and color
 * so later reloads rebuild the same view. Clicking a tile reveals Save. Saving stores the phrase,
 * raises Saved and reloads, which clears the picks and the comment. Back and Cancel only raise
 * Back.
 */
using P7DataCenter;
using PodosatLogManager;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.Interrogatory
{
    /// <summary>
    /// The interrogatory's phrase builder for one header, shaped as PrescriptionPhraser: the
    /// header's items as tiles, the tile that adds an item, and a comment. Save adds the phrase
    /// to the header's comment of the current appointment.
    /// </summary>
    public partial class Phraser : UserControl
    {
        public Phraser()
        {
            InitializeComponent();
            MultiLanguageHelper.InitialiseUserInterface(this.Layoutroot, "Phraser");
        }

        public delegate void BackEventHandler(object sender);
        public event BackEventHandler Back;

        public delegate void SavedEventHandler(object sender);
        public event SavedEventHandler Saved;

        InterrogatoryHeader currentHeader;
        bool currentBigFormat;
        string currentColor;

        /// <summary>
        /// LoadHeader must run before Save or an add-item save, since both read currentHeader. Any
        /// exception is logged rather than thrown, so a failed load can leave the view partly
        /// filled.
        /// </summary>
        public void LoadHeader(string headerID, bool bigFormat, string color)
        {
            try
            {
                // Save stays hidden until a tile is clicked (Cp_Click), so every reload starts
                // with it hidden.
                this.btnSave.Visibility = Visibility.Collapsed;
                this.txtComment.Text = "";
                this.wpItems.Children.Clear();
                this.currentHeader = PodosatDataProvider.GetInterrogatoryHeaderByID(headerID);
                this.currentBigFormat = bigFormat;
                this.currentColor = color;
                // Big format hides the back link and the header title, so the tile area moves up
                // from a top margin of 60 to 10.
                if (bigFormat)
                {
                    this.spBack.Visibility = Visibility.Collapsed;
                    this.spHeader.Visibility = Visibility.Collapsed;
                    this.swChildren.Margin = new Thickness(10, 10, 0, 0);
                }
                else
                {
                    this.swChildren.Margin = new Thickness(10, 60, 0, 0);
                    this.tbHeader.Text = this.currentHeader.Inhe_Text;
                    // color must be a string ColorConverter can parse, such as "#FF0000";
                    // otherwise the exception ends in the catch below.
                    this.tbHeader.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
                    this.tbColor.Foreground = this.tbHeader.Foreground;
                    this.spBack.Visibility = Visibility.Visible;
                    this.spHeader.Visibility = Visibility.Visible;
                }

                foreach (InterrogatoryChild item in PodosatDataProvider.GetInterrogatoryChildren(headerID, Tools.CurrentPrat.Prac_ID))
                {
                    ChildPresenter cp = new ChildPresenter(color, item);
                    cp.Click += Cp_Click;
                    this.wpItems.Children.Add(cp);
                }
                // The add-item tile is added after all child tiles, so it always comes last.
                InterrogatoryNewMotif child = new InterrogatoryNewMotif(headerID);
                child.Saved += NewChild_Saved;
                this.wpItems.Children.Add(child);
                this.swChildren.ScrollToTop();
            }
            catch (Exception ex)
            {
                LogManager.ParseError(ex, "LoadPhraser", false);
            }
        }

        private void NewChild_Saved(object sender)
        {
            // Reloading with the stored values makes the newly added item appear among the tiles.
            LoadHeader(this.currentHeader.Inhe_ID, this.currentBigFormat, this.currentColor);
        }

        private void Cp_Click(object sender)
        {
            this.btnSave.Visibility = Visibility.Visible;
        }

        private void tbBack_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.Back != null) { Back(this); }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.Back != null) { Back(this); }
        }

        /// <summary>
        /// The phrase is the picked items, then the comment after a colon; it goes on a new line
        /// after what the header already holds for this appointment.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            List<string> items = new List<string>();
            foreach (object child in this.wpItems.Children)
            {
                if (child is ChildPresenter && (child as ChildPresenter).Active)
                    items.Add((child as ChildPresenter).DisplayText);
            }
            // Example: active tiles "A" and "B" with comment "x" give "A, B : x". With no active
            // tile, the phrase is just "x".
            string phrase = string.Join(", ", items);
            if (this.txtComment.Text.Length > 0)
                phrase = phrase.Length > 0 ? phrase + " : " + this.txtComment.Text : this.txtComment.Text;
            // With no pick and no comment, only a message is shown and nothing is stored.
            if (phrase.Length == 0)
            {
                LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "message", "empty-interrogatory"), Tools.ProductName, false);
                return;
            }

            P7DataCenter.Interrogatory inter = PodosatDataProvider.GetInterrogatory(Tools.CurrentAppointment.Appo_ID, this.currentHeader.Inhe_ID);
            // The new phrase is appended rather than replacing the old text. Example: an existing
            // "old" becomes "old", a line break, then "A, B : x".
            if (inter != null && !string.IsNullOrEmpty(inter.Inter_Comment))
                phrase = inter.Inter_Comment + Environment.NewLine + phrase;
            PodosatDataProvider.InsertInterrogatory(Tools.CurrentAppointment.Appo_ID, Tools.CurrentPrat.Prac_ID, this.currentHeader.Inhe_ID, phrase, true);
            if (this.Saved != null)
                this.Saved(this);
            // The reload clears the picks and the comment, ready for the next phrase.
            LoadHeader(this.currentHeader.Inhe_ID, this.currentBigFormat, this.currentColor);
        }
    }
}
