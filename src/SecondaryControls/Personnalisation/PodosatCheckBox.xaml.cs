/*
 * Shows one on/off setting of the current practitioner, stored as a parameter named by Code whose
 * value is "True" or "False". On load it reads the stored value, or creates the parameter as
 * "True" when it is missing. Each click raises Checked, toggles the box and writes the new value
 * back.
 */
using P7DataCenter;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Personnalisation
{
    public partial class PodosatCheckBox : UserControl
    {
        public delegate void CheckedEventHandler(object sender);

        /// <summary>
        /// Raised before the state flips, so handlers read the previous IsChecked.
        /// </summary>
        public event CheckedEventHandler Checked;

        public string ObjectID { get; set; }

        public string CaptionFamily { get; set; }

        private bool _isChecked = false;
        /// <summary>
        /// The image changes only when the value actually differs. Setting IsChecked saves nothing;
        /// only btnCheck_Click persists.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                if (value != _isChecked)
                {
                    _isChecked = value;
                    if (_isChecked)
                    {
                        imgChecked.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        imgChecked.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// code du paramètre
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// constructeur
        /// </summary>
        /// <param name="_code">Code du paramètre</param>
        /// <param name="display">Libellé à afficher</param>
        public PodosatCheckBox(string _code, string display)
        {
            InitializeComponent();
            Code = _code;
            tbContent.Text = display;
        }

        /// <summary>
        /// Décocher et sauvegarder le paramètre
        /// </summary>
        private void Uncheck()
        {
            // Goes through the click handler so the change raises Checked and is persisted. A box
            // that is already unchecked is left alone.
            if (IsChecked)
            {
                btnCheck_Click(btnCheck, null);
            }
        }

        /// <summary>
        /// Affichage du contrôle
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // A missing parameter means the setting defaults to checked: it is created with value
            // "True" and the box is ticked.
            Parameter p = PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, Code);
            if (p == null)
            {
                PodosatDataProvider.InsertOrUpdateParameter(new Parameter()
                {
                    Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID,
                    Param_CreatedBy = Tools.CurrentPrat.Prac_ID,
                    Param_CreatedDate = DateTime.Now,
                    Param_ID = Guid.NewGuid().ToString(),
                    Param_Name = Code,
                    Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                    Param_Value = "True"
                });

                IsChecked = true;
            }
            else
            {
                // Any other stored value, including null, leaves IsChecked unchanged. The "true"
                // test ignores case.
                if (p.Param_Value != null && p.Param_Value.ToLower() == "true")
                {
                    IsChecked = true;
                }
            }
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            if (Checked != null)
            {
                Checked(this);
            }

            // bool.ToString writes "True" or "False", which the case-insensitive test on load
            // reads back. The update carries only the name, the practitioner and the value.
            IsChecked = !IsChecked;
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter()
            {
                Param_Name = Code,
                Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                Param_Value = IsChecked.ToString()
            });
        }
    }
}
