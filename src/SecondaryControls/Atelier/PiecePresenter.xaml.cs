/*
 * A card for one piece in a list that marks which feet the piece has been added to and raises
 * events when the user asks to add it. Setting AddedToLeft or AddedToRight shows the matching
 * marker image. When both are true the card hides the add button and tints the background;
 * otherwise it restores white and shows the button unless DirectAdd is set. In DirectAdd mode the
 * left and right foot images replace the add button and raise LeftClicked or RightClicked for a
 * foot not yet added. A Disabled card shows a message instead of raising AddPieceClicked.
 */
using P7DataCenter;
using P7DataCenter.Models;
using PodosatLogManager;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Interaction logic for PiecePresenter.xaml
    /// </summary>
    public partial class PiecePresenter : UserControl
    {

        public delegate void LeftClickedEventHandler(object sender);
        public delegate void RightClickedEventHandler(object sender);
        public delegate void AddPieceClickedEventHandler(object sender);
        public event LeftClickedEventHandler LeftClicked;
        public event RightClickedEventHandler RightClicked;
        public event AddPieceClickedEventHandler AddPieceClicked;

        public string TemplateID
        {
            get;
            set;
        }
        public PieceVM CurrentPiece
        {
            get;
            set;
        }
        /// <summary>
        /// Each foot flag's setter reads the other flag, so the card's look is recomputed whichever
        /// side changes last.
        /// </summary>
        private bool _addedToLeft;
        public bool AddedToLeft
        {
            get
            {
                return _addedToLeft;
            }
            set
            {
                _addedToLeft = value;
                if (_addedToLeft)
                {
                    imgLeftPurple.Visibility = Visibility.Visible;
                }
                else
                {
                    imgLeftPurple.Visibility = Visibility.Collapsed;
                }
                // With both feet added, the add button hides and the background becomes ARGB
                // 255,203,205,255; with one foot or none, the background is white and, outside
                // DirectAdd, the button comes back.
                if (value && AddedToRight)
                {
                    btnClickMe.Visibility = Visibility.Collapsed;
                    Layoutroot.Background = new SolidColorBrush(Color.FromArgb(255, 203, 205, 255));
                }
                else
                {
                    // DirectAdd cards keep the add button collapsed, as set in the constructor.
                    if (!DirectAdd)
                    {
                        btnClickMe.Visibility = Visibility.Visible;
                    }
                    Layoutroot.Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
            }
        }
        private bool _addedToRight;
        public bool AddedToRight
        {
            get
            {
                return _addedToRight;
            }
            set
            {
                _addedToRight = value;
                if (_addedToRight)
                {
                    imgRightPurple.Visibility = Visibility.Visible;
                }
                else
                {
                    imgRightPurple.Visibility = Visibility.Collapsed;
                }
                if (value && AddedToLeft)
                {
                    btnClickMe.Visibility = Visibility.Collapsed;
                    Layoutroot.Background = new SolidColorBrush(Color.FromArgb(255, 203, 205, 255));
                }
                else
                {
                    if (!DirectAdd)
                    {
                        btnClickMe.Visibility = Visibility.Visible;
                    }
                    Layoutroot.Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 255));
                }
            }
        }
        private bool _disabled;
        public bool Disabled
        {
            get
            {
                return _disabled;
            }
            set
            {
                _disabled = value;
                // Only true changes the look, dimming the button to half opacity; the flag itself
                // is what stops the click in btnClickMe_Click.
                if (value)
                {
                    btnClickMe.Opacity = 0.5;
                }
            }
        }
        public bool IsHollowing
        {
            get;
            set;
        }
        public bool DirectAdd
        {
            get;
            set;
        }
        /// <summary>
        /// With the default arguments the card uses list mode, showing the add button and loading
        /// the piece image.
        /// </summary>
        public PiecePresenter(PieceVM piece, bool directAdd = false, bool hollowing = false)
        {
            InitializeComponent();
            this.CurrentPiece = piece;
            this.DirectAdd = directAdd;
            IsHollowing = hollowing;
            // DirectAdd swaps the single add button for the two foot images.
            if (directAdd)
            {
                this.imgLeft.Visibility = this.imgRight.Visibility = Visibility.Visible;
                this.btnClickMe.Visibility = Visibility.Collapsed;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Hollowing cards skip the image, so ImagePath is not read for them; otherwise
            // ImagePath must form an absolute URI and is loaded without the cache.
            if (!IsHollowing)
            {
                imgPiece.Source = new BitmapImage(new Uri(CurrentPiece.ImagePath), new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.BypassCache));
            }
            this.tbName.Text = CurrentPiece.Display;
        }

        private void imgRight_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A foot that is already added ignores further clicks, so each side is reported only
            // while its flag is false.
            if (!AddedToRight)
            {
                if (RightClicked != null)
                {
                    RightClicked(this);
                }
            }
        }

        private void imgLeft_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!AddedToLeft)
            {
                if (LeftClicked != null)
                {
                    LeftClicked(this);
                }
            }
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            // A disabled card shows the localized piece-not-available message titled with the
            // product name, then returns before AddPieceClicked.
            if (Disabled)
            {
                PodosatLogManager.LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "piece-not-available"), Tools.ProductName, false);
                return;
            }
            if (AddPieceClicked != null)
            {
                AddPieceClicked(this);
            }
        }
    }
}
