/*
 * Inline form for adding a new entry under an interrogatory header. The button reveals the edit
 * area and focuses the text box, and the cancel image hides it again. The save image stores an
 * InterrogatoryChild for this header, plus a practitioner parameter named after the new child's ID
 * with the value "True", then raises Saved.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Interrogatory
{
    public partial class InterrogatoryNewMotif : UserControl
    {
        
        public string HeaderID { get; set; }
        public delegate void SavedEventHandler(object sender);
        public event SavedEventHandler Saved;
        public InterrogatoryNewMotif(string headerID)
        {
            this.InitializeComponent();
            this.HeaderID = headerID;
           
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            this.grdEdit.Visibility = System.Windows.Visibility.Visible;
            this.txtType.Focus();
        }

        private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.grdEdit.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Any non-empty text is accepted, including spaces only; empty text just marks the box
            // border and saves nothing.
            if (this.txtType.Text.Length > 0)
            {
                string id = Guid.NewGuid().ToString();
                PodosatDataProvider.InsertInterrogatoryChild(new InterrogatoryChild(){ Inch_CreatedBy = Tools.CurrentPrat.Prac_ID,
                    Inch_CreatedDate = DateTime.Now,
                    Inch_HeaderID = this.HeaderID,
                    Inch_ID = id,
                    Inch_Label = this.txtType.Text});
                // Param_Name reuses the child's GUID, tying the parameter to that child, while the
                // parameter row gets its own separate GUID.
                PodosatDataProvider.InsertOrUpdateParameter(new Parameter(){ Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID,
                    Param_CreatedBy = Tools.CurrentPrat.Prac_ID,
                    Param_CreatedDate = DateTime.Now,
                    Param_ID = Guid.NewGuid().ToString(),
                    Param_Name = id,
                    Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                    Param_Value = "True"});
                if (this.Saved != null)
                    this.Saved(this);
            }
            else
                this.txtType.BorderBrush = Tools.BorderActiveBrush;
        }



    }
}
