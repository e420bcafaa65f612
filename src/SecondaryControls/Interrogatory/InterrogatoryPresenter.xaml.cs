/*
 * Shows one saved interrogatory: its header title in capitals, a bordered read-only comment, and
 * an edit box swapped in on demand. The open button hides the text block and shows the edit box,
 * and closing does the reverse. Editing writes a non-empty comment through the data provider,
 * copies it to the display and closes the editor. Delete asks for confirmation before removing
 * both the record and this control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Interrogatory
{
    public partial class InterrogatoryPresenter : UserControl
    {
        public bool Open { get; set; }
        public P7DataCenter.InterrogatoryHeader CurrentHeader { get; set; }
        public P7DataCenter.Interrogatory CurrentInterrogatory { get; set; }
        public InterrogatoryPresenter(P7DataCenter.Interrogatory inter)
        {
            this.InitializeComponent();
            this.CurrentInterrogatory = inter;
            this.CurrentHeader = P7DataCenter.PodosatDataProvider.GetInterrogatoryHeaderByID(this.CurrentInterrogatory.Inter_HeaderID);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            tbHeader.Text = CurrentHeader.Inhe_Text.ToUpper();
            tbDisplay.Text = CurrentInterrogatory.Inter_Comment;
            this.txtComment.Text = CurrentInterrogatory.Inter_Comment;
            // The border colour depends on where the header sits among the agency's headers,
            // ticked or not, as the page's header buttons do: index n takes StaticColors[n], and
            // headers beyond that palette fall back to DodgerBlue. A line under a header unticked
            // later still finds it.
            List<P7DataCenter.InterrogatoryHeader> headers = P7DataCenter.PodosatDataProvider.GetAllInterrogatoryHeaders(Tools.CurrentPrat.Prac_AgencyID);
            // First throws if the header is absent from the agency's list.
            P7DataCenter.InterrogatoryHeader header = headers.First(ro => ro.Inhe_ID == CurrentHeader.Inhe_ID);
            string borderColor = "DodgerBlue";
            // With five static colours, index 2 picks StaticColors[2] and index 7 falls back to
            // DodgerBlue.
            if(headers.IndexOf(header)<Tools.StaticColors.Count)
            {
                borderColor = Tools.StaticColors[headers.IndexOf(header)];
            }
            // The string may be a colour name or a hex code, since ColorConverter accepts both.
            this.brdBorder.BorderBrush = new SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(borderColor));
        }

        private void btnOpenClose_Click(object sender, RoutedEventArgs e)
        {
            this.brdOpenClose.Visibility = System.Windows.Visibility.Visible;
            this.btnOpenClose.Visibility = System.Windows.Visibility.Collapsed;
            this.txtComment.Visibility = System.Windows.Visibility.Visible;
            this.tbDisplay.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.brdOpenClose.Visibility = System.Windows.Visibility.Collapsed;
            this.btnOpenClose.Visibility = System.Windows.Visibility.Visible;
            this.txtComment.Visibility = System.Windows.Visibility.Collapsed;
            this.tbDisplay.Visibility = System.Windows.Visibility.Visible;
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // An empty comment is ignored and the editor stays open.
            if (this.txtComment.Text.Length > 0)
            {
                this.CurrentInterrogatory.Inter_Comment = this.txtComment.Text;
                P7DataCenter.PodosatDataProvider.UpdateInterrogatory(CurrentInterrogatory, Tools.CurrentPrat.Prac_ID);
                this.tbDisplay.Text = this.CurrentInterrogatory.Inter_Comment;
                // Reuses the close handler to swap back to the read-only view; that handler
                // ignores its arguments, so null is passed.
                this.btnClose_Click(this.btnClose, null);
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (PodosatLogManager.LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Gartelin", true) == MessageBoxResult.Yes)
            {
                // The record is deleted before the control is removed, and a parent that is not a
                // StackPanel makes the removal line throw a null reference.
                P7DataCenter.PodosatDataProvider.DeleteInterrogatory(this.CurrentInterrogatory.Inter_ID);
                (this.Parent as StackPanel).Children.Remove(this);
            }
        }

    }
}
