/*
 * Turns a click on one of the menu items into a selected ToolType, then raises MenuClick so the
 * owner can read ActiveToolType. The items in spIcons get localized captions under the
 * VisioMainMenu key when the control is built.
 */
using AlleVo.SecondaryControls.Examinations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Visio
{
    /// <summary>
    /// Interaction logic for VisioMainMenu.xaml
    /// </summary>
    public partial class VisioMainMenu : UserControl
    {
        #region ENUMS
        public enum ToolType
        {
            Angle,
            Text,
            Pen,
            Arrow,
            Distance,
            Color,
            Font
        }
        #endregion
        #region Events
        public delegate void MenuClickEventHandler(object sender);
        public event MenuClickEventHandler MenuClick;
        public ToolType ActiveToolType { get; set; }
        #endregion
        public VisioMainMenu()
        {
            InitializeComponent();
            MultiLanguageHelper.InitialiseUserInterface(spIcons, "VisioMainMenu");
        }

        private void btn_Click(object sender)
        {
            // The item's Tag text picks the tool, and an unknown tag falls back to Arrow. A sender
            // that is not a MenuItem, or one with no Tag, throws before any tool is set.
            switch ((sender as Examinations.MenuItem).Tag.ToString())
            {
                case "Arrow": ActiveToolType = ToolType.Arrow; break;
                case "Text": ActiveToolType = ToolType.Text; break;
                case "Pen": ActiveToolType = ToolType.Pen; break;
                case "Distance": ActiveToolType = ToolType.Distance; break;
                case "Angle": ActiveToolType = ToolType.Angle; break;
                case "Color": ActiveToolType = ToolType.Color; break;
                case "Font": ActiveToolType = ToolType.Font; break;
                default: ActiveToolType = ToolType.Arrow; break;
            }

            if(MenuClick != null)
            {
                MenuClick(this);
            }
        }
    }
}
