/*
 * Shows one material as a selectable tile, then lets the user pick one of its thicknesses. On
 * Loaded it reads CurrentMaterial to build one thickness button per value, set a background image
 * and fill in the hardness and name text. Clicking the tile clears Active on its sibling tiles in
 * the parent panel and activates this one, which shows the thickness row. Picking a thickness
 * stores it in CurrentThickness and raises Validated with this tile as sender, so a handler can
 * read both the material and the thickness from it. CurrentMaterial must be set before Loaded,
 * since the handler uses it with no null check.
 */
#region

using System;
using System.Net.Cache;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

#endregion

namespace AlleVo.SecondaryControls.Atelier;

public partial class ucCSMaterialPresenter
{
    #region Delegates

    public delegate void MaterialValidatedEventHandler(object sender);

    #endregion
    private bool _active;

    public ucCSMaterialPresenter(Telderex7WebService.CSMaterialVM material)
    {
        InitializeComponent();
        CurrentMaterial = material;
    }

    /// <summary>
    /// Gives null whenever brdBg's background is not an ImageBrush; UserControl_Loaded replaces
    /// that background with the material image brush.
    /// </summary>
    public ImageBrush MaterialImageSource
    {
        get
        {
            return (brdBg.Background as ImageBrush);
        }
    }

    public bool Active
    {
        get
        {
            return _active;
        }

        set
        {
            // Active draws a light lavender background (203, 205, 255) and shows the thickness
            // row; inactive goes back to white. Hidden still reserves the row's space, so the tile
            // keeps its size either way.
            _active = value;
            if (_active)
            {
                Layoutroot.Background = new SolidColorBrush(Color.FromArgb(255, 203, 205, 255));
                brdThicknesses.Visibility = Visibility.Visible;
            }
            else
            {
                Layoutroot.Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                brdThicknesses.Visibility = Visibility.Hidden;
            }
        }
    }

    public Telderex7WebService.CSMaterialVM CurrentMaterial { get; set; }
    public double CurrentThickness { get; set; }

    #region Events

    public event MaterialValidatedEventHandler Validated;

    #endregion

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        // WPF can raise Loaded again when the control re-enters the visual tree, so clearing first
        // keeps the thickness buttons from being added twice.
        wpThickness.Children.Clear();
        foreach (decimal d in CurrentMaterial.Thicknesses)
        {
            // Each decimal thickness becomes a double for the button, e.g. 2.5m becomes 2.5.
            ucCSThicknessPresenter tp = new(Convert.ToDouble(d));
            tp.Selected += Tp_Selected;
            tp.Margin = new(5);
            wpThickness.Children.Add(tp);
        }

        // The Uri(string) constructor needs an absolute address in ImageName. Stretch.None draws
        // the image at its natural size, and the cache policy lets a repeated load reuse a cached
        // copy.
        brdBg.Background = new ImageBrush(new BitmapImage(new Uri(CurrentMaterial.ImageName), new RequestCachePolicy(RequestCacheLevel.CacheIfAvailable))) { Stretch = Stretch.None };
        // A hardness of 40 is shown as "40 Shore A."
        tbHardness.Text = CurrentMaterial.Hardness + " Shore A.";
        tbName.Text = CurrentMaterial.Name;
    }

    private void Tp_Selected(double thickness)
    {
        // The thickness is stored before the event is raised, so a Validated handler reading
        // CurrentThickness sees the new value.
        CurrentThickness = thickness;
        if (Validated != null)
        {
            Validated(this);
        }
    }

    private void btnClickMe_Click(object sender, RoutedEventArgs e)
    {
        // The loop casts every child of the parent panel to this type, so that panel is expected
        // to hold only these tiles.
        foreach (ucCSMaterialPresenter ucCSMaterialPresenter in (Parent as Panel).Children)
        {
            ucCSMaterialPresenter.Active = false;
        }

        Active = true;
    }
}
