/*
 * Shows one captioned row in a panel of sibling rows, where at most one row is selected through On
 * and each row has a checked state stored as a per-practitioner parameter named by Code. The
 * caption comes from the family and code in the current language. On load the row styles its
 * border by its position and reads or creates its parameter. Clicking the row raises Clicked and
 * selects it; clicking the check raises Checked, flips IsChecked and saves it.
 */
using P7DataCenter;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AlleVo.SecondaryControls
{
    /// <summary>
    /// Interaction logic for CheckableLine.xaml
    /// </summary>
    public partial class CheckableLine : UserControl
    {
        #region Events Declaration

        public delegate void ClickedEventHandler(object sender);

        /// <summary>
        /// Subscribe before the row loads: with no handler at load time the right-hand image is
        /// hidden, and clicks on the row do nothing.
        /// </summary>
        public event ClickedEventHandler Clicked;

        public delegate void CheckedEventHandler(object sender);

        public event CheckedEventHandler Checked;

        #endregion Events Declaration

        #region Properties

        public string ObjectID
        {
            get;
            set;
        }

        public string CaptionFamily
        {
            get;
            set;
        }

        private bool _on;

        /// <summary>
        /// Selecting a row deselects every other child of the parent panel; the unchanged-value
        /// check and storing _on before the loop stop this from recursing, since a sibling only
        /// ever receives false.
        /// </summary>
        public bool On
        {
            get { return _on; }
            set
            {
                if (value != _on)
                {
                    _on = value;

                    // Selected means a fully opaque right image and a light blue background;
                    // deselected dims the image to half and turns the background white.
                    if (value == true)
                    {
                        foreach (CheckableLine line
                            in (this.Parent as Panel).Children)
                        {
                            if (line != this)
                            {
                                line.On = false;
                            }
                        }

                        this.imgRight.Opacity = 1;
                        this.brdMain.Background =
                            new SolidColorBrush(Color.FromRgb(203, 205, 255));
                    }
                    else
                    {
                        this.imgRight.Opacity = 0.5;
                        this.brdMain.Background =
                            new SolidColorBrush(Color.FromRgb(255, 255, 255));
                    }
                }
            }
        }

        private bool _isChecked;

        /// <summary>
        /// Only toggles the check image and saves nothing; persisting happens in the check click
        /// handler.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (value != _isChecked)
                {
                    _isChecked = value;

                    if (_isChecked == true)
                    {
                        this.imgChecked.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.imgChecked.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        public string Code
        {
            get;
            set;
        }

        #endregion Properties

        #region Constructors

        public CheckableLine(string family, string code)
        {
            InitializeComponent();
            this.Code = code;
            this.tbContent.Text = PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, family, code);
            this.CaptionFamily = family;
        }

        #endregion Constructors

        #region Methods

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The first row is fully framed with a rounded top-left corner, and later rows drop
            // the top edge so stacked borders do not double, with the last row rounding its
            // bottom-left corner. With a single row, index 0 equals lastIndex 0 and the first
            // branch wins.
            int indexOf = (this.Parent as Panel).Children.IndexOf(this);
            int lastIndex = (this.Parent as Panel).Children.Count - 1;
            if (indexOf == 0)
            {
                this.brdMain.BorderThickness = new Thickness(1);
                this.brdMain.CornerRadius = new CornerRadius(6, 0, 0, 0);
            }
            else if (indexOf == lastIndex)
            {
                this.brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                this.brdMain.CornerRadius = new CornerRadius(0, 0, 0, 6);
            }
            else
            {
                this.brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                this.brdMain.CornerRadius = new CornerRadius(0);
            }
            // A missing parameter for this practitioner and Code is created as "True", so rows
            // start checked; a stored value counts only when it reads "true" in any case, and
            // anything else, null included, leaves the row unchecked.
            Parameter parameter = PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, Code);
            if (parameter == null)
            {
                PodosatDataProvider.InsertOrUpdateParameter(
                    new Parameter()
                    {
                        Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID,
                        Param_CreatedBy = Tools.CurrentPrat.Prac_ID,
                        Param_CreatedDate = DateTime.Now,
                        Param_ID = Guid.NewGuid().ToString(),
                        Param_Name = this.Code,
                        Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                        Param_Value = "True"
                    }
                );
                this.IsChecked = true;
            }
            else if (parameter.Param_Value != null && parameter.Param_Value.ToLower() == "true")
            {
                this.IsChecked = true;
            }
            if (this.Clicked == null)
            {
                this.imgRight.Visibility = Visibility.Hidden;
            }
        }

        private void btnClick_Click(object sender, RoutedEventArgs e)
        {
            // Clicked runs before On becomes true, so handlers still see the previous selection.
            if (this.Clicked != null)
            {
                Clicked(this);
                this.On = true;
            }
        }

        private void btnCheck_Click(object sender, RoutedEventArgs e)
        {
            if (Checked != null)
            {
                Checked(this);
            }
            // Checked handlers run before the toggle and read the old value. The new value is
            // saved as "True" or "False", which the load step's case-insensitive comparison reads
            // back.
            this.IsChecked = !this.IsChecked;
            PodosatDataProvider.InsertOrUpdateParameter(
                    new Parameter()
                    {
                        Param_Name = this.Code,
                        Param_PractitionerID = Tools.CurrentPrat.Prac_ID,
                        Param_Value = this.IsChecked.ToString()
                    }
                );
        }

        #endregion Methods
    }
}
