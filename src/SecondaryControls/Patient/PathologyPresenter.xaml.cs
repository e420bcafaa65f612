/*
 * Shows one pathology as a tile that the user can link to or unlink from the current patient,
 * expand to rename or recolour, and delete. A click on the name flips On, which repaints the tile
 * from the colour picker, and writes the patient link through PodosatDataProvider right away. A
 * click on the colour border switches the tile between heights 40 and 224 and changes the parent
 * WrapPanel's height by 250, saving the name when the tile closes. Colour changes reach the record
 * through a handler that Loaded attaches only after it has put the stored RGB into the picker.
 */
using ColorPicker;
using P7DataCenter;
using PodosatLogManager;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace AlleVo.SecondaryControls.Patient;

public partial class PathologyPresenter : UserControl, IComponentConnector
{
    /// <summary>
    /// Whether the pathology is the current patient's; the On setter repaints the border and
    /// text from it, and a click on the name stores the switch as the patient's link.
    /// </summary>
    private bool _on = false;

    /// <summary>
    /// The getter reads through CurrentPathology, so it throws on a tile built with a null
    /// pathology; the setter keeps the record and the label in step.
    /// </summary>
    public string PathologyName
    {
        get
        {
            return CurrentPathology.Path_Name;
        }
        set
        {
            CurrentPathology.Path_Name = value;
            tbPathology.Text = value;
        }
    }

    /// <summary>
    /// The setter only repaints and stores nothing, using the picker's colour at that moment.
    /// </summary>
    public bool On
    {
        get
        {
            return _on;
        }
        set
        {
            _on = value;
            if (_on)
            {
                brdBorder.BorderBrush = new SolidColorBrush(cpColor.SelectedColor);
                tbPathology.Foreground = new SolidColorBrush(cpColor.SelectedColor);
            }
            else
            {
                brdBorder.BorderBrush = Tools.BorderInactiveBrush;
                tbPathology.Foreground = Tools.BorderInactiveBrush;
            }
        }
    }

    public Pathology CurrentPathology { get; set; }

    public bool ReadOnly { get; set; }

    /// <summary>
    /// A read-only tile gets its border from the picker before Loaded has copied the stored RGB
    /// into it.
    /// </summary>
    public PathologyPresenter(Pathology _pathology, bool readOnly = false)
    {
        CurrentPathology = _pathology;
        InitializeComponent();
        ReadOnly = readOnly;
        if (readOnly)
        {
            brdBorder.BorderBrush = new SolidColorBrush(cpColor.SelectedColor);
        }
    }

    /// <summary>
    /// A height of exactly 40 is the closed state, and any other height is treated as open. Opening
    /// saves nothing. Closing copies txtName into the record and stores it with the current
    /// practitioner's ID. The parent must be a WrapPanel.
    /// </summary>
    private void brdColor_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (!ReadOnly)
        {
            if (base.Height == 40.0)
            {
                base.Height = 224.0;
                brdOpenClose.Visibility = Visibility.Visible;
                txtName.Text = CurrentPathology.Path_Name;
                txtName.Visibility = Visibility.Visible;
                (base.Parent as WrapPanel).Height += 250.0;
                return;
            }
            base.Height = 40.0;
            PathologyName = txtName.Text;
            PodosatDataProvider.UpdatePathology(CurrentPathology, Tools.CurrentPrat.Prac_ID);
            brdOpenClose.Visibility = Visibility.Collapsed;
            txtName.Visibility = Visibility.Collapsed;
            (base.Parent as WrapPanel).Height -= 250.0;
        }
    }

    /// <summary>
    /// Copies RGB into the record without saving it; the colour is stored the next time the tile
    /// closes. Only the border follows the new colour, not the text.
    /// </summary>
    private void cpColor_SelectedColorChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<Color> e)
    {
        CurrentPathology.Path_R = cpColor.SelectedColor.R;
        CurrentPathology.Path_G = cpColor.SelectedColor.G;
        CurrentPathology.Path_B = cpColor.SelectedColor.B;
        if (On)
        {
            brdBorder.BorderBrush = new SolidColorBrush(cpColor.SelectedColor);
        }
    }

    /// <summary>
    /// The link is written at once: turning the tile off deletes the patient-pathology row and
    /// turning it on inserts it.
    /// </summary>
    private void tbPathology_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (!ReadOnly)
        {
            if (On)
            {
                On = false;
                brdBorder.BorderBrush = Tools.BorderInactiveBrush;
                PodosatDataProvider.DeletePathologyOfPatient(Tools.CurrentPatient.Pati_ID, CurrentPathology.Path_ID);
            }
            else
            {
                On = true;
                brdBorder.BorderBrush = new SolidColorBrush(cpColor.SelectedColor);
                PodosatDataProvider.InsertPathologyOfPatient(Tools.CurrentPatient.Pati_ID, CurrentPathology.Path_ID);
            }
        }
    }

    private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // Only the exact string "success" counts as done; any other reply is shown to the user as
        // the error text.
        if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Gartelin", true) == MessageBoxResult.Yes)
        {
            // The updater and date are stamped before DeletePathology receives the record.
            CurrentPathology.Path_UpdatedBy = Tools.CurrentPrat.Prac_ID;
            CurrentPathology.Path_UpdatedDate = DateTime.Now;
            string message = PodosatDataProvider.DeletePathology(CurrentPathology, Tools.CurrentLanguage);
            if (message == "success")
            {
                (base.Parent as WrapPanel).Height -= 250.0;
                (base.Parent as WrapPanel).Children.Remove(this);
            }
            else
            {
                LogManager.TorravexMessageBox(message, "Gartelin", true);
            }
        }
    }

    private void ucPath_Loaded(object sender, RoutedEventArgs e)
    {
        try
        {
            // A null pathology gives a blank tile, opened to 224 with the name box showing.
            if (CurrentPathology != null)
            {
                tbPathology.Text = CurrentPathology.Path_Name;
                // Path_R, Path_G and Path_B are nullable, and .Value throws if any is null. The
                // catch then logs silently, and the colour handler below stays unattached.
                cpColor.SelectedColor = new Color
                {
                    A = 255,
                    R = CurrentPathology.Path_R.Value,
                    G = CurrentPathology.Path_G.Value,
                    B = CurrentPathology.Path_B.Value
                };
                // On may have been set before loading, when the picker did not yet hold the stored
                // colour.
                if (On)
                {
                    brdBorder.BorderBrush = new SolidColorBrush(cpColor.SelectedColor);
                }
            }
            else
            {
                base.Height = 224.0;
                txtName.Visibility = Visibility.Visible;
            }
            cpColor.SelectedColorChanged += cpColor_SelectedColorChanged;
        }
        catch (Exception ex)
        {
            LogManager.ParseError(ex, "PathologyPresenterLoaded", showError: false);
        }
    }
}
