/*
 * Edits a single appointment type as one row, with a read-only view of label, duration and room
 * and an edit grid shown for new types or through the edit image. Loaded fills the room combobox
 * and picks the view from whether Apty_ID is empty. Save validates the fields, inserts or updates
 * through PodosatDataProvider, reloads the stored type and raises OnSaved. Delete sets the deleted
 * flag and, when the update returns "ok", removes the row from its parent panel.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using P7DataCenter;
using PodosatLogManager;

namespace AlleVo.SecondaryControls.Personnalisation
{
    public partial class ConsultationLine : UserControl
    {
        public ConsultationLine(AppointmentType currentType)
        {
            InitializeComponent();

            CurrentType = currentType;
        }

        public AppointmentType CurrentType { get; set; }

        public event Saved OnSaved;
        public delegate void Saved(object sender);

        private void txtDuration_TextChanged(object sender, TextChangedEventArgs e)
        {
            int _duration;
            // Any text that is not a whole int is wiped entirely. For example, typing "12a" leaves
            // an empty box, and a lone "-" typed first is wiped too, while "-5" pasted at once
            // stays.
            if (!int.TryParse(this.txtDuration.Text, out _duration))
            {
                this.txtDuration.Text = "";
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadType();
        }

        private void LoadType()
        {
            // The combobox is refilled from the Appo_Room family on every call, including the
            // reload after a save.
            MultiLanguageHelper.FillCombobox(this.cmbSalle, "Appo_Room", "",true,false);

            if (String.IsNullOrEmpty(CurrentType.Apty_ID))
            {
                this.grdEdit.Visibility = Visibility.Visible;
            }
            else
            {
                this.grdEdit.Visibility = Visibility.Hidden;
                // The same values feed both the display text blocks and the edit boxes, so opening
                // the editor starts from the stored values.
                this.tbDuration.Text = this.txtDuration.Text= CurrentType.Apty_Duration.ToString();
                this.tbType.Text = this.txtType.Text = CurrentType.Apty_Label;
                this.cmbSalle.SelectedValue = CurrentType.Apty_RoomCode;
                // The room caption is looked up in the current language from the same Appo_Room
                // family the combobox uses.
                this.tbRoom.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage,"Appo_Room",CurrentType.Apty_RoomCode);
            }
        }

        private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A row with no ID was never saved, so cancelling drops it from the panel instead of
            // just closing the editor.
            if(CurrentType.Apty_ID==null)
            {
                ((Panel)this.Parent).Children.Remove(this);
            }
            else
            {
                this.grdEdit.Visibility = Visibility.Hidden;
            }
        }

        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Boolean _ok = true;
            if(this.txtType.Text=="")
            {
                this.brdTypeEdit.BorderBrush = Tools.BorderActiveBrush;
                _ok = false;
            }
            else
            {
                this.brdTypeEdit.BorderBrush = Tools.BorderInactiveBrush;  
            }
            // The duration is in minutes. A value that is no number or lies outside -32768..32767
            // flags the field; negative values and zero are not rejected here.
            short _duration;
            if(!short.TryParse(this.txtDuration.Text,out _duration))
            {
                this.brdDurationEdit.BorderBrush = Tools.BorderActiveBrush;
                _ok = false;
            }
            else
            {
                this.brdDurationEdit.BorderBrush = Tools.BorderInactiveBrush; 
            }
            if(!_ok)
            {
                return;
            }

            String _res="";
            // The fresh id is used only for an insert, where it also serves below as the key for
            // reloading the new type.
            String _id = System.Guid.NewGuid().ToString();
            if(CurrentType.Apty_ID==null)
            {

                // With no room chosen, the literal "none" is stored as the room code.
                AppointmentType _at = new AppointmentType{Apty_CreatedBy=Tools.CurrentPrat.Prac_ID,Apty_CreatedDate=DateTime.Now,Apty_Duration=_duration,Apty_ID=_id,Apty_Label=this.txtType.Text,Apty_RoomCode=(this.cmbSalle.SelectedValue!=null?this.cmbSalle.SelectedValue.ToString():"none")};
                _res = PodosatDataProvider.InsertAppointmentType(_at);
            }
            else // on met à jour
            {
                CurrentType.Apty_UpdatedBy = Tools.CurrentPrat.Prac_ID;
                CurrentType.Apty_UpdatedDate = DateTime.Now;
                CurrentType.Apty_Label = this.txtType.Text;
                CurrentType.Apty_Duration = _duration;
                if (this.cmbSalle.SelectedValue != null)
                {
                    CurrentType.Apty_RoomCode = this.cmbSalle.SelectedValue.ToString();
                }
                else
                {
                    CurrentType.Apty_RoomCode = "none";
                }
                _res = PodosatDataProvider.UpdateAppointmentType(CurrentType);
            }

            // Any result other than "ok" is reported with the "type-exists" caption, and the
            // editor stays open with the entered values.
            if(_res=="ok")
            {
                // on recharge
                CurrentType = PodosatDataProvider.GetAppointmentTypeByID((CurrentType.Apty_ID!=null?CurrentType.Apty_ID:_id));
                LoadType();
                this.grdEdit.Visibility = Visibility.Hidden;

                if(OnSaved!=null)
                {
                    OnSaved.Invoke(this);
                }
            }
            else
            {
                LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage,"messages","type-exists"),Tools.ProductName,false);
            }
        }

        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, Tools.ProductName, true) == MessageBoxResult.Yes) // goodbye
            {
                // Deletion is a soft delete stamped with the current practitioner and time; the
                // row leaves the panel only if the update returns "ok".
                CurrentType.Apty_UpdatedBy = Tools.CurrentPrat.Prac_ID;
                CurrentType.Apty_UpdatedDate = DateTime.Now;
                CurrentType.Apty_Deleted = true;
                if (PodosatDataProvider.UpdateAppointmentType(CurrentType) == "ok")
                {
                    ((Panel)this.Parent).Children.Remove(this);
                }
                else
                {
                    LogManager.TorravexMessageBox(Tools.UnExpectedErrorMessage, "Cadélio", true);
                }
            }
        }

        private void imgEdit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.grdEdit.Visibility = Visibility.Visible;
        }


    }
}
