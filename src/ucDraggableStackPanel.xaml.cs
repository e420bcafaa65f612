/*
 * A stack panel whose children can be reordered by dragging one onto another with the left mouse
 * button. Pressing on a child records the start point, and moving past the system drag distance
 * starts a drag that carries the child in the data object. Dropping on another child moves the
 * dragged one to that child's index. After each drop the new order is saved through the data
 * provider for every supported line type present, and OrderChanged is raised with the live
 * children. The public add, remove and clear methods change the children without saving or raising
 * OrderChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using P7DataCenter;
using AlleVo.SecondaryControls;
using P7DataCenter.CustomClasses;
using AlleVo.SecondaryControls.Interrogatory;
using AlleVo.SecondaryControls.Personnalisation;
namespace AlleVo
{
    /// <summary>
    /// Interaction logic for ucDraggableStackPanel.xaml
    /// </summary>
    public partial class ucDraggableStackPanel : UserControl
    {
        //adaptation de https://social.msdn.microsoft.com/Forums/en-US/37bb082f-27d7-473f-ab76-c6c79d802ba9/drag-and-drop-in-stack-panel?forum=wpf

        public UIElementCollection Items { get { return this.sp.Children; } }

        /// <summary>
        /// Passed to DoDragDrop as the drag source; the element being moved travels in the data
        /// object instead.
        /// </summary>
        private UIElement _dummyDragSource = new UIElement();
        /// <summary>
        /// _isDown holds from a press on a child until the release or the end of the drag.
        /// _isDragging stops a second drag from starting within the same press.
        /// </summary>
        private bool _isDown;

        private bool _isDragging;

        private System.Windows.Point _startPoint;
        private UIElement _realDragSource;

        public delegate void OrderChangedEventHandler(UIElementCollection items);
        public event OrderChangedEventHandler OrderChanged;

        public ucDraggableStackPanel()
        {
            InitializeComponent();
        }

        private void sp_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press on the panel's own background sets nothing, so no drag can start from empty
            // space.
            if (e.Source != sp)
            {
                _isDown = true;
                _startPoint = e.GetPosition(sp);
            }
        }

        private void sp_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _isDown = false;
            _isDragging = false;
            if (_realDragSource != null)
            {
                _realDragSource.ReleaseMouseCapture();
            }
        }

        private void sp_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (_isDown)
            {
                // A drag starts once the movement on either axis exceeds the system threshold.
                // With a horizontal threshold of 4 pixels, a press at (10, 20) and a move to (15,
                // 21) gives 5 > 4 and begins the drag.
                if ((_isDragging == false) && ((Math.Abs(e.GetPosition(sp).X - _startPoint.X) > SystemParameters.MinimumHorizontalDragDistance) || (Math.Abs(e.GetPosition(sp).Y - _startPoint.Y) > SystemParameters.MinimumVerticalDragDistance)))
                {
                    _isDragging = true;
                    _realDragSource = e.Source as UIElement;


                    // The dragged element holds mouse capture, and DoDragDrop returns only when
                    // the drop completes or is cancelled; either way the drag ends here.
                    _realDragSource.CaptureMouse();
                    DragDrop.DoDragDrop(_dummyDragSource, new DataObject("UIElement", e.Source, true), DragDropEffects.Move);
                    _isDown = false;
                    _isDragging = false;
                    _realDragSource.ReleaseMouseCapture();
                }
            }
        }

        private void sp_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("UIElement"))
            {
                // Only data carrying the "UIElement" format is marked as a move.
                e.Effects = DragDropEffects.Move;
            }
        }

        private void sp_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("UIElement"))
            {
                // The dragged element travels in the data object, so a drop from another panel
                // sees that panel's element and not this panel's field.
                _realDragSource = e.Data.GetData("UIElement") as UIElement;
                UIElement droptarget = e.Source as UIElement;
                int droptargetindex = -1;
                int i = 0;
                foreach (UIElement element in sp.Children)
                {
                    if (element.Equals(droptarget))
                    {
                        droptargetindex = i;
                        break;
                    }
                    i++;
                }

                // When the drop target or the dragged element is not a direct child, the order is
                // left as it was, but the save and OrderChanged below still run.
                if (droptargetindex != -1 && sp.Children.Contains(_realDragSource))
                {


                    // Removing before inserting shifts the later indices. With A, B, C, D,
                    // dropping A on C (index 2) gives B, C, A, D, and dropping D on B (index 1)
                    // gives A, D, B, C. Moving down therefore lands after the target, and moving
                    // up lands before it.
                    sp.Children.Remove(_realDragSource);
                    sp.Children.Insert(droptargetindex, _realDragSource);
                    
                }

                _isDown = false;
                _isDragging = false;
                _realDragSource.ReleaseMouseCapture();

                // The order is saved before OrderChanged is raised, so handlers see the stored
                // order already updated.
                this.ReorganiseCaptions();

                if (OrderChanged != null)
                {
                    this.OrderChanged(this.Items);
                }
            }
        }

        private void ReorganiseCaptions()
        {
            // l'objet passé est de type captionVM, mais sans label ni lang_code (pour éviter de trop charger la base et les commections entre multiples connexion sinon)
            // il n'y a que code est familly rempli
            List<CaptionVM> captions = new List<CaptionVM>();


            List< InterrogatoryHeader> headers = new List<InterrogatoryHeader>();
            List< InterrogatoryChild> childs = new List<InterrogatoryChild>();


            List< P7DataCenter.PrescriptionHeader> prescHeader = new List<P7DataCenter.PrescriptionHeader>();
            List<P7DataCenter.PrescriptionLine> prescChild = new List<P7DataCenter.PrescriptionLine>();
            
            // Walks the children in their current order, and each supported type collects its own
            // list. In a mixed panel every list keeps that type's relative order, children of
            // other types are ignored, and the first matching type check wins.
            foreach (UIElement element in sp.Children)
            {
                if (element is CheckableLine)
                {
                    captions.Add(new CaptionVM() { Family = (element as CheckableLine).CaptionFamily, Code = (element as CheckableLine).Code });
                }
                else if (element is CustomCaptionLine)
                {
                    captions.Add(new CaptionVM() { Family = (element as CustomCaptionLine).Family, Code = (element as CustomCaptionLine).Code });
                }
                else if (element is ucDeletableCheckableLine)
                {
                    childs.Add(new InterrogatoryChild() { Inch_ID = (element as ucDeletableCheckableLine).ChildID });
                }
                else if (element is InterrogatoryHeaderLine)
                {
                    headers.Add(new InterrogatoryHeader() { Inhe_ID = (element as InterrogatoryHeaderLine).ObjectID });
                }
                else if (element is PrescriptionHeaderLine)
                {
                    prescHeader.Add(new PrescriptionHeader() { Prhe_ID = (element as PrescriptionHeaderLine).ObjectID });
                }
                else if (element is PrescriptionChildLine)
                {
                    prescChild.Add(new PrescriptionLine() { Prli_ID = (element as PrescriptionChildLine).ChildID });
                }

            }
            // A provider call is made only for types with at least one child. After a caption
            // reorder the shared caption list is reloaded for the current language, so later
            // caption lookups see the new order.
            if (captions.Count > 0)
            {
                PodosatDataProvider.UpdateCaptionOrder(captions);
                Tools.CaptionList = PodosatDataProvider.GetCurrentContent(Tools.CurrentLanguage);
            }

            if (childs.Count > 0)
            {
                PodosatDataProvider.UpdateInterrogatoryChildOrder(childs);
            }

            if (headers.Count >0)
            {
                PodosatDataProvider.UpdateInterrogatoryHeaderOrder(headers);
            }

            if(prescHeader.Count >0)
            {
                PodosatDataProvider.UpdatePrescriptionHeaderOrder(prescHeader);
            }
            if (prescChild.Count >0)
            {
                PodosatDataProvider.UpdatePrescriptionChildOrder(prescChild);
            }

        }

        public void AddItem(UIElement item)
        {
            this.sp.Children.Add(item);
        }

        public void RemoveItem(UIElement item)
        {
            this.sp.Children.Remove(item);
        }

        public void Clear()
        {
            this.sp.Children.Clear();
        }
    }
}
