/*
 * Displays one payment as a row with its localized method and amount, and forwards clicks on the
 * edit and delete images through EditClick and DeleteClick. It passes itself as the sender so the
 * owner can read CurrentPayment.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Recettes
{
    /// <summary>
    /// Interaction logic for PaymentLine.xaml
    /// </summary>
    public partial class PaymentLine : UserControl
    {
        public Payments CurrentPayment { get; set; }
        #region Events
        public delegate void EditClickEventHandler(object sender);
        public event EditClickEventHandler EditClick;

        public delegate void DeleteClickEventHandler(object sender);
        public event DeleteClickEventHandler DeleteClick;
        #endregion

        public PaymentLine(Payments payment)
        {
            InitializeComponent();
            CurrentPayment = payment;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The method caption is looked up by language, family and code. Only the "check" code
            // appends the check number, so a check numbered 123 shows as its caption followed by "
            // (123)".
            tbPaymentMethod.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "Paym_Method", CurrentPayment.Paym_Method) +
                (CurrentPayment.Paym_Method == "check" ? " (" + CurrentPayment.Paym_CheckNumber + ")" : "");

            // N2 gives two decimals with group separators in the current culture before the euro
            // sign is appended.
            tbAmount.Text = string.Format("{0:N2}", CurrentPayment.Paym_Amount) + "€";
        }

        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if(DeleteClick != null)
            {
                DeleteClick(this);
            }
        }

        private void imgEdit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if(EditClick != null)
            {
                EditClick(this);
            }
        }
    }
}
