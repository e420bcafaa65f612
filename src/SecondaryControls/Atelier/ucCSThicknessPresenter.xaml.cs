/*
 * A button for one thickness value: it shows the value with two decimals and raises Selected with
 * that value when clicked, and ucCSMaterialPresenter subscribes to it.
 */
#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace AlleVo.SecondaryControls.Atelier;

public partial class ucCSThicknessPresenter
{
    #region Delegates

    public delegate void SelectedEventHandler(double thickness);

    #endregion
    public ucCSThicknessPresenter(double thickness)
    {
        InitializeComponent();
        Thickness = thickness;
    }

    #region Events

    public event SelectedEventHandler Selected;

    #endregion
    #region Properties

    public double Thickness { get; set; }
    #endregion

    private void btnClick_Click(object sender, RoutedEventArgs e)
    {
        if (Selected != null)
        {
            // The thickness itself is passed instead of the control, so the listener has to know
            // which tile owns this button.
            Selected(Thickness);
        }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        // N2 uses the current culture, e.g. 2.5 shows as "2.50", or "2,50" where the comma is the
        // decimal separator.
        tbDisplay.Text = string.Format("{0:N2}", Thickness);
    }
}
