using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using P7DataCenter;

namespace AlleVo.SecondaryControls.Personnalisation
{
    public partial class PodosatParametrageRadio : UserControl
    {
        public delegate void CheckedEventHandler(object sender);

        public event CheckedEventHandler Checked;

        public string ObjectID { get; set; }

        public string CaptionFamily { get; set; }

        private bool _isChecked = false;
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
                    // Checking one radio unchecks the others. The parent must be a Panel whose
                    // children are all PodosatParametrageRadio, or the foreach cast throws
                    // InvalidCastException.
                    if (_isChecked)
                    {
                        imgChecked.Visibility = System.Windows.Visibility.Visible;
                        //Uncheck Others
                        foreach (PodosatParametrageRadio item in ((Panel)this.Parent).Children)
                        {
                            if (item != this)
                            {
                                // Setting a sibling to false takes the else branch, so the loop
                                // does not recurse.
                                item.IsChecked = false;
                            }
                        }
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
        /// Nom du paramètre
        /// </summary>
        public string ParameterName { get; set; }

        /// <summary>
        /// constructeur
        /// Condition : 
        /// Code : le code du paramètre (10000, 10001, etc. )
        /// ParameterName : le nom du tableau contenant code et valeur (Podotip_Icons, etc.)
        /// </summary>
        public PodosatParametrageRadio(string family, string code, string parameterName)
        {
            InitializeComponent();
            CaptionFamily = family;
            ParameterName = parameterName;
            Code = code;
            tbDisplay.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, family, code);
        }

        /// <summary>
        /// Décocher et sauvegarder le paramètre
        /// </summary>
        private void Uncheck()
        {
            // Only the display changes; nothing is saved and Checked is not raised.
            IsChecked = false;
        }

        /// <summary>
        /// Affichage du contrôle
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The group shares one parameter named by ParameterName, whose value holds the
            // selected Code, compared without regard to case.
            Parameter p = PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, ParameterName);
            if (p != null)
            {
                if (p.Param_Value != null && p.Param_Value.ToLower() == Code.ToLower())
                {
                    IsChecked = true;
                }
            }
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            // Handlers receive the state before the toggle.
            if (Checked != null)
            {
                Checked(this);
            }

            IsChecked = !IsChecked;
            PodosatDataProvider.InsertOrUpdateParameter(new Parameter()
            {
                Param_Name = ParameterName,
                Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                Param_Value = IsChecked ? Code : ""
            });
        }

        /// <summary>
        /// Clicking the selected radio unchecks it, leaving the group with no selection.
        /// </summary>
        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            btnCheck_Click(sender, e);
        }
    }
}
