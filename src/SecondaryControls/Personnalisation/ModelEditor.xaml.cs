/*
 * Shows one shoe model of a brand as a row in a Panel, with the same add, edit and delete flow as
 * the caption rows. A null model marks the add row: btnNew opens the grdEdit editor, and imgSave
 * creates an Ex_ShoeModels for BrandID, inserts it and keeps it as CurrentModel, so the row then
 * acts as an existing one. For an existing model, imgSave renames it in place and imgDelete flags
 * it as deleted; each write then raises Saved.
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
    public partial class ModelEditor : UserControl {
        public delegate void SavedEventHandler(object sender);

        public event SavedEventHandler Saved;

        private bool draggable = false;

        /// <summary>
        /// Setting true shows imgPoints and moves tbContent; setting false only stores the flag.
        /// </summary>
        public bool Draggable {
            get { return draggable; }
            set {
                draggable = value;
                if (draggable) {
                    this.imgPoints.Visibility = Visibility.Visible;
                    this.tbContent.Margin = new Thickness(30, 0, 0, 80);
                }
            }
        }

        public Ex_ShoeModels CurrentModel { get; set; }

        public string BrandID { get; set; }

        public ModelEditor(Ex_ShoeModels model, string brandID) {
            InitializeComponent();
            this.CurrentModel = model;
            this.BrandID = brandID;
        }

        /// <summary>
        /// Needs a Panel parent. The first row gets a full border and a rounded top-left corner,
        /// later rows have no top edge, and the last row is rounded bottom-left. With a single row,
        /// index 0 is also last and the first branch applies.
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

            if (this.CurrentModel == null) {
                this.grdNew.Visibility = Visibility.Visible;
                this.grdEdit.Visibility = Visibility.Hidden;
                return;
            }

            this.grdNew.Visibility = Visibility.Hidden;
            this.grdEdit.Visibility = Visibility.Hidden;

            this.tbContent.Content = this.CurrentModel.Model_Name;
            // The editor starts with the current name, taken from tbContent's content.
            this.txtType.Text = tbContent.Content.ToString();
        }

        private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if (this.CurrentModel == null) {
                this.grdEdit.Visibility = Visibility.Hidden;
                this.grdNew.Visibility = Visibility.Visible;
                return;
            }
            this.grdEdit.Visibility = Visibility.Hidden;
            this.grdNew.Visibility = Visibility.Hidden;
        }

        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            bool validate = true;
            // An empty name marks brdEdit and stops; any text resets its brush and goes on.
            if (this.txtType.Text == "") {
                validate = false;
                this.brdEdit.BorderBrush = Tools.BorderActiveBrush;
            } else {
                this.brdEdit.BorderBrush = Tools.BorderInactiveBrush;
            }

            if (validate) {
                if (this.CurrentModel == null) {
                    this.CurrentModel = new Ex_ShoeModels();
                    // A new model gets a full GUID string as its ID and is tied to the BrandID
                    // given at construction.
                    this.CurrentModel.Model_ID = Guid.NewGuid().ToString();
                    this.CurrentModel.Model_Name = txtType.Text;
                    this.CurrentModel.Model_BrandID = this.BrandID;
                    PodosatDataProvider.InsertShoeModel(this.CurrentModel);

                    this.grdNew.Visibility = Visibility.Hidden;
                    this.grdEdit.Visibility = Visibility.Hidden;
                    if (this.Saved != null) this.Saved(this);
                    return;
                } else {
                    // Changes the held model object itself, so anything holding the same instance
                    // sees the new name.
                    this.CurrentModel.Model_Name = txtType.Text;
                    PodosatDataProvider.UpdateShoeModel(this.CurrentModel);
                    if (this.Saved != null) this.Saved(this);
                }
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
                // Deletion sets a flag on the model and saves it through UpdateShoeModel instead
                // of removing the model; Saved is raised after the update.
                this.CurrentModel.Model_Deleted = true;
                PodosatDataProvider.UpdateShoeModel(this.CurrentModel);
                if (this.Saved != null) this.Saved(this);
                return;
            }
        }


    }
}
