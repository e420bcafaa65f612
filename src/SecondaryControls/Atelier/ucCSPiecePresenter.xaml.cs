/*
 * Shows one piece as a tile with its display text and image, both read from CurrentPiece on
 * Loaded. A click does two things at once: it clears Active on the sibling tiles in the parent
 * panel, highlights this tile and raises PieceValidated with the tile as sender. No second step is
 * needed, as it is for material tiles. CurrentPiece must be set before Loaded fires.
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

public partial class ucCSPiecePresenter
{
    #region Delegates

    public delegate void PieceValidatedEventHandler(object sender);

    #endregion
    private bool _active;

    public ucCSPiecePresenter(Telderex7WebService.CSPiece piece)
    {
        InitializeComponent();
        CurrentPiece = piece;
    }

    public bool Active
    {
        get
        {
            return _active;
        }

        set
        {
            _active = value;
            // The active color matches the material tiles (203, 205, 255); inactive is white.
            if (_active)
            {
                Layoutroot.Background = new SolidColorBrush(Color.FromArgb(255, 203, 205, 255));
            }
            else
            {
                Layoutroot.Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
            }
        }
    }

    public Telderex7WebService.CSPiece CurrentPiece { get; set; }

    #region Events

    public event PieceValidatedEventHandler PieceValidated;

    #endregion

    private void btnClickMe_Click(object sender, RoutedEventArgs e)
    {
        // Each child of the parent panel is cast to this type, so the panel is expected to hold
        // only piece tiles.
        foreach (ucCSPiecePresenter ucCSPiecePresenter in (Parent as Panel).Children)
        {
            ucCSPiecePresenter.Active = false;
        }

        Active = true;
        // The event is raised only after the highlight has moved, so handlers see this tile as the
        // active one.
        if (PieceValidated != null)
        {
            PieceValidated(this);
        }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        tbName.Text = CurrentPiece.Display;
        // FileName must be an absolute URI for the Uri constructor; a cached copy is reused when
        // one is available.
        imgPiece.Source = new BitmapImage(new Uri(CurrentPiece.FileName), new RequestCachePolicy(RequestCacheLevel.CacheIfAvailable));
    }
}
