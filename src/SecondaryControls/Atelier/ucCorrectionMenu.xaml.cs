/*
 * A tab menu built from bordered images. ActiveTab is the one place that sets a tab's highlight
 * brush, its "active" Tag marker and the outer border's corner shape, after ResetTabs has cleared
 * all of them. The Template, TemplateMaterial, Correction and Recover tabs toggle: the first click
 * selects the tab, and a click on an already active tab falls back to Recap. Each click handler
 * raises Activated after the tab changes, so listeners read ActiveTab from the sender.
 * ActivateTemplateMenuItem and ActivateFormeMenuItem change the tab without raising Activated.
 * Thermo switches which tabs are visible.
 */
#region

using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

#endregion

namespace AlleVo.SecondaryControls.Atelier;

public partial class ucCorrectionMenu
{
    #region Delegates

    public delegate void ActivatedEventHandler(object sender);

    #endregion
    #region Enums

    public enum ActivityLevel
    {
        None,
        First,
        Second,
    }

    public enum TabName
    {
        None,
        Template,
        TemplateMaterial,
        Correction,
        Recover,
        Recap,
        Hollowing,
        Models,
        Form,
        ThermoModel,
    }

    #endregion

    /// <summary>
    /// A single shared brush for every highlighted tab, in the same color the tile presenters use
    /// for their active state.
    /// </summary>
    private readonly SolidColorBrush activeColor = new(Color.FromArgb(255, 203, 205, 255));
    private bool _thermo;
    private TabName _activeTab;
    private ActivityLevel _clickableLevel;

    public ucCorrectionMenu()
    {
        InitializeComponent();
    }

    public bool Thermo
    {
        get
        {
            return _thermo;
        }

        set
        {
            _thermo = value;
            // Only true changes visibility. Setting false stores the flag but leaves the tabs as
            // they are, and Recap and Models are not touched in either case.
            if (_thermo)
            {
                brdTemplateMaterial.Visibility = brdRecover.Visibility = Visibility.Hidden;
                brdTemplate.Visibility = Visibility.Hidden;
                brdForm.Visibility = Visibility.Visible;
                brdThermoModel.Visibility = Visibility.Visible;
                brdCorrection.Visibility = Visibility.Hidden;
            }
        }
    }
    #region Events

    public event ActivatedEventHandler Activated;

    #endregion
    #region Properties

    public TabName ActiveTab
    {
        get
        {
            return _activeTab;
        }

        set
        {
            // Clearing every tab first leaves at most one tab marked "active" and highlighted.
            ResetTabs();
            _activeTab = value;
            switch (value)
            {
                case TabName.Template:
                    brdTemplate.Background = activeColor;
                    brdTemplate.Tag = "active";
                    SetCorners(true);
                    break;
                case TabName.TemplateMaterial:
                    brdTemplateMaterial.Background = activeColor;
                    brdTemplateMaterial.Tag = "active";
                    SetCorners(true);
                    break;
                case TabName.Correction:
                    brdCorrection.Background = activeColor;
                    brdCorrection.Tag = "active";
                    SetCorners(true);
                    break;
                case TabName.Recover:
                    brdRecover.Background = activeColor;
                    brdRecover.Tag = "active";
                    SetCorners(true);
                    break;
                // Recap and Models round all four corners of the outer border, while the other
                // tabs round only the top. None and Hollowing have no tab border, so they just
                // clear the highlight and round every corner.
                case TabName.Recap:
                    brdRecap.Background = activeColor;
                    brdRecap.Tag = "active";
                    SetCorners(false);
                    break;
                case TabName.Models:
                    brdModel.Background = activeColor;
                    brdModel.Tag = "active";
                    SetCorners(false);
                    break;
                case TabName.Form:
                    brdForm.Background = activeColor;
                    brdForm.Tag = "active";
                    SetCorners(true);
                    break;
                case TabName.ThermoModel:
                    brdThermoModel.Background = activeColor;
                    brdThermoModel.Tag = "active";
                    SetCorners(true);
                    break;
                default:
                    SetCorners(false);
                    break;
            }
        }
    }

    public ActivityLevel ClickableLevel
    {
        get
        {
            return _clickableLevel;
        }

        set
        {
            if (_clickableLevel != value)
            {
                switch (value)
                {
                    case ActivityLevel.None:
                        brdActivator.Visibility = Visibility.Visible;
                        brdActivator.Width = 360;
                        break;
                    case ActivityLevel.First:
                        brdActivator.Visibility = Visibility.Visible;
                        brdActivator.Width = 220;
                        break;
                    case ActivityLevel.Second:
                        brdActivator.Visibility = Visibility.Hidden;
                        break;
                }
            }

            _clickableLevel = value;
            brdActivator.Visibility = Visibility.Hidden;
        }
    }
    #endregion

    #region Methods

    private void SetCorners(bool topOnly)
    {
        // topOnly gives CornerRadius(6, 6, 0, 0), which rounds the top-left and top-right corners
        // and leaves the bottom square, so the active tab can join what sits below it.
        if (!topOnly)
        {
            brdLayout.CornerRadius = new CornerRadius(6);
        }
        else
        {
            brdLayout.CornerRadius = new(6, 6, 0, 0);
        }
    }

    private void ResetTabs()
    {
        // A null Tag is what the click handlers test to decide whether a tab is already active.
        brdTemplate.Tag = brdTemplateMaterial.Tag = brdCorrection.Tag = brdRecover.Tag = brdRecap.Tag = brdModel.Tag = brdForm.Tag = brdThermoModel.Tag = null;
        brdTemplate.Background = brdTemplateMaterial.Background = brdCorrection.Background = brdRecover.Background = brdRecap.Background = brdModel.Background = brdForm.Background = brdThermoModel.Background = new SolidColorBrush(Colors.White);
    }
    #endregion

    #region Event Handlers

    private void imgTemplate_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // The Tag tells whether this tab is already active. Clicking Template twice gives Template
        // first and then Recap.
        if (brdTemplate.Tag == null)
        {
            ActiveTab = TabName.Template;
        }
        else
        {
            ActiveTab = TabName.Recap;
        }

        if (Activated != null)
        {
            Activated(this);
        }
    }

    private void imgTemplateMaterial_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (brdTemplateMaterial.Tag == null)
        {
            ActiveTab = TabName.TemplateMaterial;
        }
        else
        {
            ActiveTab = TabName.Recap;
        }

        if (Activated != null)
        {
            Activated(this);
        }
    }

    private void imgCorrection_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (brdCorrection.Tag == null)
        {
            ActiveTab = TabName.Correction;
        }
        else
        {
            ActiveTab = TabName.Recap;
        }

        if (Activated != null)
        {
            Activated(this);
        }
    }

    private void imgRecover_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (brdRecover.Tag == null)
        {
            ActiveTab = TabName.Recover;
        }
        else
        {
            ActiveTab = TabName.Recap;
        }

        if (Activated != null)
        {
            Activated(this);
        }
    }

    private void imgRecap_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // Recap, Models, Form and ThermoModel do not toggle: a repeated click just selects the
        // same tab again and raises Activated again.
        ActiveTab = TabName.Recap;
        if (Activated != null)
        {
            Activated(this);
        }
    }

    /// <summary>
    /// Selects the tab without raising Activated, so a caller can change the menu without its own
    /// handlers running.
    /// </summary>
    public void ActivateTemplateMenuItem()
    {
        ActiveTab = TabName.Template;
    }

    public void ActivateFormeMenuItem()
    {
        ActiveTab = TabName.Form;
    }

    private void imgModel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        ActiveTab = TabName.Models;
        if (Activated != null)
        {
            Activated(this);
        }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Captions are localized only when Tools.CaptionList has been loaded; otherwise the text
        // set in XAML stays.
        if (Tools.CaptionList != null)
        {
            AlleVo.MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "CorrectionMenu");
        }
    }

    #endregion

    private void imgForm_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        ActiveTab = TabName.Form;
        if (Activated != null)
        {
            Activated(this);
        }
    }

    private void imgThermoModel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        ActiveTab = TabName.ThermoModel;
        if (Activated != null)
        {
            Activated(this);
        }
    }
}
