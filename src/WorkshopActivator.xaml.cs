/*
 * Provides an activation form whose account number, email and password are read through read-only
 * properties. Its own code performs no check on them. The Activate button and the Enter key in the
 * password box both raise Click, and the subscriber reads the inputs and can report a problem
 * through ErrorMessage. On load, interface text is set through MultiLanguageHelper, then " *" is
 * appended to the three inputs' Uid values.
 */
using P7DataCenter;
using AlleVo.SecondaryControls;
using PodosatLogManager;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo
{
    public partial class WorkshopActivator : UserControl
    {
        public delegate void ClickEventHandler(object sender);

        public event ClickEventHandler Click;

        public WorkshopActivator()
        {
            this.InitializeComponent();
        }

        public string AccountNumber
        {
            get { return this.txtAccountNumber.Text; }
        }
        public string Email
        {
            get { return this.txtMail.Text; }
        }

        public string Password
        {
            get { return this.password.Password; }
        }

        public string ErrorMessage
        {
            get { return this.tbError.Text; }
            set { this.tbError.Text = value; }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MultiLanguageHelper.InitialiseUserInterface(this.Layoutroot, "MAC Activator");

            this.txtAccountNumber.Uid += " *";
            this.txtMail.Uid += " *";
            this.password.Uid += " *";
        }

        private void connect_Click(object sender, RoutedEventArgs e)
        {
            if (Click != null)
                Click(this);
        }

        /// <summary>
        /// Enter in the password box goes through the same path as the button; connect_Click
        /// ignores the sender and event arguments it is passed.
        /// </summary>
        private void password_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                connect_Click(this.btnActivate, null);
            }
        }
    }
}
