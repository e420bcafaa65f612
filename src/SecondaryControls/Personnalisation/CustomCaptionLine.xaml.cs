/*
 * Shows one caption of a family as a row in a Panel, where the user can add, rename or delete it.
 * A row built with an empty code is the add row: it shows grdNew, btnNew swaps it for the grdEdit
 * editor, and imgSave inserts a caption with a fresh code and keeps that code. A row with a code
 * shows the caption's text in the current language; imgEdit opens the editor, and imgSave or
 * imgDelete write through PodosatDataProvider. After each write Tools.CaptionList is reloaded
 * before Saved is raised, so listeners read the new captions.
 */
using P7DataCenter;
using PodosatLogManager;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AlleVo.SecondaryControls.Personnalisation {
    public partial class CustomCaptionLine : UserControl {
        public delegate void SavedEventHandler(object sender);

        public event SavedEventHandler Saved;

        private bool draggable = false;

        /// <summary>
        /// Only true changes the layout, by showing imgPoints and shifting tbContent; false just
        /// stores the flag.
        /// </summary>
        public bool Draggable {
            get { return draggable; }
            set {
                draggable = value;
                if (draggable) {
                    this.imgPoints.Visibility = Visibility.Visible;
                    tbContent.Margin = new Thickness(30, 0, 0, 80);
                }
            }
        }

        public string Family { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// A null or empty _code makes the row the add row once it loads.
        /// </summary>
        public CustomCaptionLine(string _family, string _code) {
            InitializeComponent();
            Family = _family;
            Code = _code;
        }

        /// <summary>
        /// Needs a Panel as direct parent. The border depends on position: the first row gets a
        /// full border and a rounded top-left corner, later rows drop the top edge so borders don't
        /// double, and the last row rounds its bottom-left. A lone row has index 0 equal to last,
        /// so the first branch wins.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            var index = (this.Parent as Panel).Children.IndexOf(this);
            var last = (this.Parent as Panel).Children.Count - 1;

            if (index == 0) {
                this.brdMain.BorderThickness = new Thickness(1);
                this.brdMain.CornerRadius = new CornerRadius(6, 0, 0, 0);
            } else if (index == last) {
                this.brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                this.brdMain.CornerRadius = new CornerRadius(0, 0, 0, 6);
            } else {
                this.brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                this.brdMain.CornerRadius = new CornerRadius(0);
            }

            if (string.IsNullOrEmpty(this.Code)) {
                this.grdNew.Visibility = Visibility.Visible;
                this.grdEdit.Visibility = Visibility.Hidden;
                return;
            } else {
                this.grdNew.Visibility = Visibility.Hidden;
                this.grdEdit.Visibility = Visibility.Hidden;
            }

            // The editor box starts with the displayed caption, so renaming edits the current
            // text.
            this.tbContent.Text = AlleVo.MultiLanguageHelper.GetCaption(Tools.CaptionList, this.Family, this.Code);
            this.txtType.Text = this.tbContent.Text;
        }

        private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if (string.IsNullOrEmpty(this.Code)) {
                this.grdEdit.Visibility = Visibility.Hidden;
                this.grdNew.Visibility = Visibility.Visible;
                return;
            }
            this.grdEdit.Visibility = Visibility.Hidden;
            this.grdNew.Visibility = Visibility.Hidden;
        }

        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            bool validate = true;
            // An empty name marks brdEdit with the active brush and saves nothing; any text resets
            // the brush and goes on.
            if (this.txtType.Text == "") {
                validate = false;
                this.brdEdit.BorderBrush = Tools.BorderActiveBrush;
            } else {
                this.brdEdit.BorderBrush = Tools.BorderInactiveBrush;
            }

            if (validate) {
                if (string.IsNullOrEmpty(this.Code)) {
                    // The code is the first 10 characters of a GUID string, such as 3f2a1b9c-4
                    // (eight hex digits, the hyphen and one more); the ID uses a separate full
                    // GUID.
                    var newCaption = new P7DataCenter.CustomCaption() { Capt_Code = Guid.NewGuid().ToString().Substring(0, 10), Capt_Family = this.Family, Capt_ID = Guid.NewGuid().ToString() };
                    // Writes the text into the current language's property by name, e.g. language
                    // fr sets Capt_FR, so a matching property must exist.
                    newCaption.GetType().GetProperty("Capt_" + Tools.CurrentLanguage.ToUpper()).SetValue(newCaption, txtType.Text);
                    PodosatDataProvider.InsertCaption(newCaption);
                    Tools.CaptionList = PodosatDataProvider.GetCurrentContent(Tools.CurrentLanguage);
                    this.Code = newCaption.Capt_Code;
                    this.grdNew.Visibility = Visibility.Hidden;
                    this.grdEdit.Visibility = Visibility.Hidden;
                    if (this.Saved != null) this.Saved(this);
                    return;
                }

                var caption = PodosatDataProvider.GetCaption(this.Family, this.Code);
                caption.GetType().GetProperty("Capt_" + Tools.CurrentLanguage.ToUpper()).SetValue(caption, txtType.Text);
                PodosatDataProvider.UpdateCaption(caption);
                Tools.CaptionList = PodosatDataProvider.GetCurrentContent(Tools.CurrentLanguage);
                if (this.Saved != null) this.Saved(this);
                return;
            }
        }

        private void imgEdit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            this.grdEdit.Visibility = Visibility.Visible;
        }

        private void btnNew_Click(object sender, RoutedEventArgs e) {
            this.grdNew.Visibility = Visibility.Hidden;
            this.grdEdit.Visibility = Visibility.Visible;
        }

        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes) {
                PodosatDataProvider.DeleteCaption(this.Family, this.Code);
                Tools.CaptionList = PodosatDataProvider.GetCurrentContent(Tools.CurrentLanguage);
                if (this.Saved != null) this.Saved(this);
                return;
            }
        }

    }
}
