/*
 * Shows one milling piece with its image and caption, lets the user pick which foot it goes to,
 * and reports the choice through the Validated event. The constructor stores the piece and sets up
 * the buttons. A piece with no UniqueID gets the foot buttons, with the button for the foot passed
 * in and btnAll hidden. A piece with an ID gets the save button instead. On load the captions are
 * applied and Init fills in the image and text. Every button handler writes a WhichFoot value into
 * CurrentPiece.SelectedFoot before raising Validated with that same piece, so listeners read the
 * choice from the piece itself.
 */
using P7DataCenter.Models;
using PodosatLogManager;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Interaction logic for MillingPieceSelector.xaml
    /// </summary>
    public partial class MillingPieceSelector : UserControl
    {

        /// <summary>
        /// Handlers receive the piece itself, and its SelectedFoot carries the user's choice.
        /// </summary>
        public delegate void ValidatedEventHandler(PieceVM sender);
        public event ValidatedEventHandler Validated;
        public PieceVM CurrentPiece
        {
            get;
            set;
        }
        public string PieceDisplay
        {
            get;
            set;
        }
        public string PieceImagePath
        {
            get;
            set;
        }
        public int ShoeSize
        {
            get;
            set;
        }
        public string Gender
        {
            get;
            set;
        }
        public bool ForBase
        {
            get;
            set;
        }
        /// <summary>
        /// Constructor of the piece selector
        /// </summary>
        public MillingPieceSelector(PieceVM currentPiece, int shoeSize, string gender, PieceVM.WhichFoot whichFoot)
        {
            InitializeComponent();
            CurrentPiece = currentPiece;
            ShoeSize = shoeSize;
            // Only the exact, case-sensitive string "H" maps to "man"; any other value, null
            // included, gives "woman".
            if (gender == "H")
            {
                Gender = "man";
            }
            else
            {
                Gender = "woman";
            }
            // A null UniqueID selects the foot-picking layout, and any ID switches to the save
            // button and hides the spButtons panel. For example, whichFoot Left collapses btnLeft
            // and btnAll and leaves btnRight, while a whichFoot that is neither Left nor Right
            // hides no button.
            if (CurrentPiece.UniqueID == null)
            {
                if (whichFoot == PieceVM.WhichFoot.Left)
                {
                    btnLeft.Visibility = Visibility.Collapsed;
                    btnAll.Visibility = Visibility.Collapsed;
                }
                if (whichFoot == PieceVM.WhichFoot.Right)
                {
                    btnRight.Visibility = Visibility.Collapsed;
                    btnAll.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                btnSave.Visibility = Visibility.Visible;
                spButtons.Visibility = Visibility.Collapsed;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Errors from caption loading or Init are logged and not rethrown, so a failure leaves
            // the control on screen without its image or text.
            try
            {
                MultiLanguageHelper.InitialiseUserInterface(Layoutroot, "ClassicPieceConceptor");
                // btnLeft and btnRight are also the exam interrogatory's blank side overlays, so
                // the feet's captions have codes of their own.
                btnLeft.Content = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", "left-foot");
                btnRight.Content = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", "right-foot");
                Init();
            }
            catch (Exception err)
            {
                LogManager.ParseError(err, "PieceSelectorLoaded", false);
            }
        }
        /// <summary>
        /// Initialisation of the piece selector
        /// </summary>
        public void Init()
        {
            // The image path is rebuilt from CorrectionImagesRoot, the piece type as a folder, and
            // only the file name of ImagePath, so any folder in ImagePath is dropped; for type X
            // and ImagePath "a\b.png" this gives the root plus "X\b.png". BypassCache makes the
            // file be read again rather than served from cache.
            imgPiece.Source = new BitmapImage(new Uri(Tools.CorrectionImagesRoot + this.CurrentPiece.PieceType + "\\" + System.IO.Path.GetFileName(this.CurrentPiece.ImagePath)), new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.BypassCache));
            tbElement.Text = CurrentPiece.Display;
        }

        /// <summary>
        /// Each click handler sets SelectedFoot before raising the event, because listeners read
        /// the choice from the piece; Validated is raised only when something has subscribed.
        /// </summary>
        private void btnLeft_Click(object sender, RoutedEventArgs e)
        {
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.Left;
            if (Validated != null)
            {
                Validated(CurrentPiece);
            }
        }

        private void btnRight_Click(object sender, RoutedEventArgs e)
        {
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.Right;
            if (Validated != null)
            {
                Validated(CurrentPiece);
            }
        }

        /// <summary>
        /// Save and update both report Both, while cancel reports None so listeners can tell a
        /// dismissal from a choice.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.Both;
            if (Validated != null)
            {
                Validated(CurrentPiece);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.None;
            if (Validated != null)
            {
                Validated(CurrentPiece);
            }
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            CurrentPiece.SelectedFoot = PieceVM.WhichFoot.Both;
            if (Validated != null)
            {
                Validated(CurrentPiece);
            }
        }
    }
}
