/*
 * One row of a profile's screen-rights grid: it shows the screen's display text and four flags
 * (view, create, edit, delete) for the screen code and profile it was built with. On load it fills
 * the flags from the stored screen rights. Any click on a flag writes all four back and then
 * raises RightsChanged.
 */
using PodosatLogManager;
using P7DataCenter;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using AlleVo.Helpers;

namespace AlleVo.SecondaryControls.ProfilConfiguration
{
    /// <summary>
    /// Interaction logic for ProfilRightsPresenter.xaml
    /// </summary>
    public partial class ProfilRightsPresenter : UserControl
    {
        #region Events
        public delegate void RightsChangedEventHandler(object sender);
        /// <summary>
        /// Raised with this row as sender after every save of the four flags.
        /// </summary>
        public event RightsChangedEventHandler RightsChanged;
        #endregion
        #region Properties
        /// <summary>
        /// Screen code; together with ProfilID it keys the rights read on load and written on each
        /// click.
        /// </summary>
        public string Code { get; set; }
        public string ProfilID { get; set; }
        public string Display { get; set; }
        #endregion
        #region Constructors
        public ProfilRightsPresenter(string code, string profilID, string display)
        {
            InitializeComponent();
            Code = code;
            ProfilID = profilID;
            Display = display;
        }
        #endregion
        #region Methods
        #region Events

        #endregion
        #region UI Events
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Each check box's Uid gets the localised caption for its action from the "display"
            // family in the current language.
            chkView.Uid = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", "view");
            chkCreate.Uid = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", "create");
            chkEdit.Uid = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", "edit");
            chkDelete.Uid = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "display", "delete");
            tbProfilRights.Text = Display;
            ProfilScreenConfiguration properties = PodosatDataProvider.GetScreenRights(ProfilID, Code);
            // A flag with no stored value counts as unchecked.
            chkView.Checked = properties.Screen_View.GetValueOrDefault();
            chkCreate.Checked = properties.Screen_Create.GetValueOrDefault();
            chkEdit.Checked = properties.Screen_Edit.GetValueOrDefault();
            chkDelete.Checked = properties.Screen_Delete.GetValueOrDefault();
        }
        private void chk_Click(object sender)
        {
            // All four current states are saved together, so one click stores the whole row and
            // not only the flag that changed.
            PodosatDataProvider.InsertOrUpdateScreenRights(ProfilID, Code, chkView.Checked, chkCreate.Checked, chkEdit.Checked, chkDelete.Checked);
            if (RightsChanged != null)
                RightsChanged(this);
        }
        #endregion
        #endregion
    }
}
