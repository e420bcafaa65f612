/*
 * A selectable tile for a form with an integer ID; its caption is looked up by family and ID in
 * the current language when the tile is built. A click on a tile that is neither disabled nor
 * already active clears Active on the sibling tiles in the parent panel, activates this tile and
 * raises Clicked. Enabled has three states: only false dims the tile and blocks clicks, while null
 * and true behave the same.
 */
#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using P7DataCenter;

#endregion

namespace AlleVo.SecondaryControls.Atelier;

public partial class ucFormPresenter
{
    #region Delegates

    public delegate void ClickedEventHandler(object sender);

    #endregion
    private bool _active;
    private bool? _enabled;

    public ucFormPresenter(int _id, string family)
    {
        InitializeComponent();
        ID = _id;
        // The ID is passed as the text code, e.g. ID 12 looks up code "12".
        tbName.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, family, ID.ToString());
    }

    public AlleVo.Telderex7WebService.SubFormVM CurrentSubForm { get; set; }

    public bool Active
    {
        get
        {
            return _active;
        }

        set
        {
            _active = value;
            if (value)
            {
                // Active uses the shared Tools.BorderActiveBrush; inactive uses a light grey
                // border (222, 222, 222).
                brdMain.BorderBrush = Tools.BorderActiveBrush;
            }
            else
            {
                brdMain.BorderBrush = new SolidColorBrush(Color.FromRgb(222, 222, 222));
            }
        }
    }

    public bool? Enabled
    {
        get
        {
            return _enabled;
        }

        set
        {
            // The opacity changes only when the value changes. Since the field starts as null,
            // assigning null first leaves the opacity as it was.
            if (_enabled != value)
            {
                _enabled = value;
                if (value == false)
                {
                    this.Opacity = 0.3;
                }
                else
                {
                    this.Opacity = 1;
                }
            }
        }
    }

    public int ID { get; set; }

    public int ParentID { get; set; }

    #region Events

    public event ClickedEventHandler Clicked;

    #endregion
    private void brdMain_Loaded(object sender, RoutedEventArgs e)
    {
    }

    private void btnClick_Click(object sender, RoutedEventArgs e)
    {
        // Only an explicit false blocks the click; null goes through.
        if (Enabled == false)
        {
            return;
        }

        // Clicking the tile that is already active does nothing, so Clicked is not raised twice
        // for the same choice.
        if (!Active)
        {
            // Each child of the parent panel is cast to this type, so that panel is expected to
            // hold only form tiles.
            foreach (ucFormPresenter formPresenter in (Parent as Panel).Children)
            {
                formPresenter.Active = false;
            }

            Active = true;
            if (Clicked != null)
            {
                Clicked(this);
            }
        }
    }
}
