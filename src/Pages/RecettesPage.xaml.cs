/*
 * Builds one PaymentLine per stored payment into the root panel, only once, when the page is
 * created.
 */
using System.Windows.Controls;
using AlleVo.SecondaryControls.Recettes;
using P7DataCenter;

namespace AlleVo.Pages
{
    /// <summary>
    /// The takings: one line per payment.
    /// </summary>
    public partial class RecettesPage : UserControl
    {
        public RecettesPage()
        {
            InitializeComponent();
            foreach (Payments payment in PodosatDataProvider.GetPayments())
                LayoutRoot.Children.Add(new PaymentLine(payment));
        }
    }
}
