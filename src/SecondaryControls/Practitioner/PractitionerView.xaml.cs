/*
 * Shows a prescriber's details read-only, together with a type caption supplied by the caller. On
 * Loaded it applies the "PractitionerView" language strings to Layoutroot, then copies each
 * VPrescriber field into its text block, so Prescriber must be set before the control loads. The
 * remove image sits at half opacity and turns fully opaque while hovered.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Practitioner
{
    public partial class PractitionerView : UserControl
    {
        /// <summary>
        /// Caption shown in tbType exactly as given, without translation.
        /// </summary>
        String type;
        public VPrescriber Prescriber { get; set; }

        public PractitionerView(VPrescriber _prescriber,String _type)
        {
            InitializeComponent();

            this.Prescriber = _prescriber;
            this.type = _type;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "PractitionerView");

            this.Pres_Address.Text = Prescriber.Pres_Address1;
            this.Pres_Adeli.Text = Prescriber.Pres_ADELI;
            this.Pres_City.Text = Prescriber.City_Name;
            this.Pres_Country.Text = Prescriber.Pres_Country;
            this.Pres_FirstName.Text = Prescriber.Pres_FirstName;
            this.Pres_LastName.Text = Prescriber.Pres_LastName;
            this.Pres_MailAddress.Text = Prescriber.Pres_MailAddress;
            this.Pres_PhoneNumber.Text = Prescriber.Pres_PhoneNumber;
            this.Pres_PostCode.Text = Prescriber.Pres_PostCode;
            this.Pres_RPPS.Text = Prescriber.Pres_RPPS;
            this.Pres_SecondPhoneNumber.Text = Prescriber.Pres_SecondPhoneNumber;
            this.tbType.Text = type;
        }

        private void imgRemove_MouseEnter(object sender, MouseEventArgs e)
        {
            imgRemove.Opacity = 1;
        }

        private void imgRemove_MouseLeave(object sender, MouseEventArgs e)
        {
            imgRemove.Opacity = 0.5;
        }

    }
}
