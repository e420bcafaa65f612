/*
 * Shows one shoe brand as a row in a stacked list and lets the user create, rename, soft-delete or
 * select it. A null brand makes the row start as a "new" button (grdNew); clicking it opens the
 * edit grid, and saving inserts a brand with a fresh GUID. Each save or delete writes through
 * PodosatDataProvider and then raises Saved for the listener to act on. Clicking the label clears
 * Selected on every sibling in the parent panel, marks this row and raises OnSelected, so only one
 * row is highlighted at a time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using P7DataCenter;
using PodosatLogManager;

namespace AlleVo.SecondaryControls.Personnalisation
{
    public partial class BrandEditor : UserControl
    {

        public BrandEditor(Ex_ShoeBrands brand)
        {
            InitializeComponent();
            CurrentBrand = brand;
        }

        public event SavedEventHandler Saved;
        public delegate void SavedEventHandler(object sender);
        public event OnSelectedEventHandler OnSelected;
        public delegate void OnSelectedEventHandler(object sender);

        /// <summary>
        /// Setting true shows the drag handle image and sets the label margin to 30 on the left and
        /// 80 at the bottom; setting false only stores the flag and leaves the visuals as they are.
        /// </summary>
        private Boolean draggable = false;
        public Boolean Draggable
        {
            get { return draggable; }
            set
            {
                draggable = value;
                if (draggable)
                {
                    this.imgPoints.Visibility = Visibility.Visible;
                    tbContent.Margin = new Thickness(30,0,0,80);
                }
            }
        }

        /// <summary>
        /// Background used while the row is selected; unselected rows get a new white brush each
        /// time.
        /// </summary>
        private SolidColorBrush activeBrush = new SolidColorBrush(Color.FromArgb(255,203,205,255));
        private Boolean _selected = false;
        public Boolean Selected
        {
            get { return _selected; }
            set { _selected = value;
            if (value)
            {
                this.tbContent.Background = activeBrush;
            }
            else
            {
                this.tbContent.Background = new SolidColorBrush(Colors.White);
            }
            }
        }
    
        public Ex_ShoeBrands CurrentBrand { get; set; }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The border depends on the row's place in its parent Panel. The first row draws all
            // four sides with a rounded top-left corner, and later rows omit the top side so
            // adjacent borders don't double. The last row rounds its bottom-left corner. With a
            // single row, index 0 equals the max of 0 and the first branch wins.
            int _mypos = ((Panel)this.Parent).Children.IndexOf(this);
            int _max = ((Panel)this.Parent).Children.Count-1;

            if (_mypos == 0)
            {
                this.brdMain.BorderThickness = new Thickness(1.0);
                this.brdMain.CornerRadius = new CornerRadius(6, 0, 0, 0);
            }
            else if (_mypos == _max)
            {
                this.brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                this.brdMain.CornerRadius = new CornerRadius(0, 0, 0, 6);
            }
            else
            {
                this.brdMain.BorderThickness = new Thickness(1, 0, 1, 1);
                this.brdMain.CornerRadius = new CornerRadius(0,0,0,0);
            }


            if (CurrentBrand == null)
            {
                this.grdNew.Visibility = Visibility.Visible;
                this.grdEdit.Visibility = Visibility.Hidden;
            }
            else
            {
                // An existing brand shows its name in the label and preloads the text box for
                // editing, with both grids hidden.
                this.grdNew.Visibility = Visibility.Hidden;
                this.grdEdit.Visibility = Visibility.Hidden;
                this.tbContent.Content = CurrentBrand.Brand_Name;
                this.txtType.Text = this.tbContent.Content.ToString();
            }
        }

        private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Cancelling on a new row brings back the new button so the row can be started again.
            if (CurrentBrand == null)
            {
                this.grdEdit.Visibility = Visibility.Hidden;
                this.grdNew.Visibility = Visibility.Visible;
            }
            else
            {
                this.grdEdit.Visibility = Visibility.Hidden;
                this.grdNew.Visibility = Visibility.Hidden;
            }
        }


        private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

            Boolean ok = true;
            // An empty name marks the edit border with the active brush and stops the save; a name
            // made only of spaces passes.
            if (this.txtType.Text == "")
            {
                ok = false;
                this.brdEdit.BorderBrush = Tools.BorderActiveBrush;
            }
            else
            {
                this.brdEdit.BorderBrush = Tools.BorderInactiveBrush;
            }

            if (ok)
            {
                if (CurrentBrand == null)
                {
                    // Once inserted, CurrentBrand is set, so later saves on this row take the
                    // update path.
                    CurrentBrand = new Ex_ShoeBrands();
                    CurrentBrand.Brand_ID = System.Guid.NewGuid().ToString();
                    CurrentBrand.Brand_Name = this.txtType.Text;
                    PodosatDataProvider.InsertBrand(CurrentBrand);

                    this.grdNew.Visibility = Visibility.Hidden;
                    this.grdEdit.Visibility = Visibility.Hidden;
                    if (Saved != null)
                    {
                        Saved.Invoke(this);
                    }
                }
                else
                {
                    CurrentBrand.Brand_Name = this.txtType.Text;
                    PodosatDataProvider.UpdateBrand(CurrentBrand);
                    if (Saved != null)
                    {
                        Saved.Invoke(this);
                    }
                }
            }
        }

        private void imgEdit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.grdEdit.Visibility = Visibility.Visible;
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            grdNew.Visibility = Visibility.Hidden;
            this.grdEdit.Visibility = Visibility.Visible;
        }

        private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // On supprime
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes)
            {
                // Deleting only sets the deleted flag and updates the record; the row is not
                // removed here, and Saved is raised for the listener.
                CurrentBrand.Brand_Deleted = true;
                PodosatDataProvider.UpdateBrand(CurrentBrand);
                if (Saved != null)
                {
                    Saved.Invoke(this);
                }
            }
        }

        private void tbContent_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if(CurrentBrand!=null)
            {
                // Every child of the parent panel must be a BrandEditor, since each one is cast in
                // this loop.
                foreach (BrandEditor item in ((Panel)this.Parent).Children)
                {
                    item.Selected=false;
                }

                this.Selected = true;

                if(OnSelected!=null)
                {
                    OnSelected.Invoke(this);
                }
            }
        }

    }
}
