/*
 * Lists every appointment type from PodosatDataProvider as a ConsultationLine row in spItems, and
 * adds blank rows for new types. Each row's OnSaved calls LoadTypes, which clears and rebuilds the
 * whole list, so a saved blank row is replaced by the stored entry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using P7DataCenter;
using PodosatLogManager;

namespace AlleVo.SecondaryControls.Personnalisation
{
    public partial class ConsultationItemEditor : UserControl
    {
        private Boolean loaded = false;

        public ConsultationItemEditor()
        {
            InitializeComponent();
        }

        private void btnNewEvent_Click(object sender, RoutedEventArgs e)
        {
            ConsultationLine _cl = new ConsultationLine(new AppointmentType());
            _cl.OnSaved += new ConsultationLine.Saved(Itm_OnSaved);
            this.spItems.Children.Add(_cl);


        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded again when the control re-enters the visual tree; the flag
            // stops that from rebuilding the list.
            if(!loaded)
            {
                LoadTypes();
            }

            loaded = true;
        }

        private void LoadTypes()
        {
            this.spItems.Children.Clear();
            foreach (AppointmentType item in PodosatDataProvider.GetAllAppoinmentTypes())
            {
                ConsultationLine _cl = new ConsultationLine(item);
                _cl.OnSaved += new ConsultationLine.Saved(Itm_OnSaved);
                this.spItems.Children.Add(_cl);
            }
        }

        private void Itm_OnSaved(object sender)
        {
            LoadTypes();
        }
    }
}
