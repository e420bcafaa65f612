/*
 * A tile that shows a project template's name and image, or an add tile when built with no
 * template, and relays its buttons to its owner as events. Clicking the tile raises Clicked and,
 * for a real template, opens the options border where Apply, Delete and a close button act.
 * ShowAddBorder opens the new-model border, whose name box feeds ModelName and whose save and
 * cancel buttons raise Validated and Cancelled. Every event passes the control itself, so handlers
 * read CurrentTemplate or ModelName from the sender.
 */
using P7DataCenter.Models;
using PodosatLogManager;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace AlleVo.SecondaryControls.Atelier
{
    /// <summary>
    /// Interaction logic for ModelPresenter.xaml
    /// </summary>
    public partial class ModelPresenter : UserControl
    {

        public delegate void ClickedEventHandler(object sender);
        public delegate void ValidatedEventHandler(object sender);
        public delegate void ApplyEventHandler(object sender);
        public delegate void DeleteEventhandler(object sender);
        public delegate void CancelledEventhandler(object sender);
        /// <summary>
        /// Each event is raised with this control as sender, and only when it has subscribers.
        /// </summary>
        public event ClickedEventHandler Clicked;
        public event ValidatedEventHandler Validated;
        public event ApplyEventHandler Applied;
        public event DeleteEventhandler Deleted;
        public event CancelledEventhandler Cancelled;
        public ProjectTemplateVM CurrentTemplate
        {
            get;
            set;
        }
        public string ModelName
        {
            get
            {
                return txtName.Text;
            }
        }
        public ModelPresenter(ProjectTemplateVM currentTemplate)
        {
            InitializeComponent();
            this.CurrentTemplate = currentTemplate;
        }

        private void btnClickMe_Click(object sender, RoutedEventArgs e)
        {
            if (Clicked != null)
            {
                Clicked(this);
            }
            // The add tile has no template, so clicking it fires only Clicked and opens no
            // options.
            if (CurrentTemplate != null)
            {
                brdOptions.Visibility = Visibility.Visible;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Failures while filling the tile are logged and swallowed, so the tile may stay
            // partly filled.
            try
            {
                MultiLanguageHelper.InitialiseUserInterface(Layout, "ModelPresenter");
                if (CurrentTemplate != null)
                {
                    // Names longer than 24 characters are cut to their first 24 plus "...", so a
                    // 30-character name shows as 27 characters; the tooltip keeps the full name.
                    if (CurrentTemplate.Display.Length <= 24)
                    {
                        tbName.Text = CurrentTemplate.Display;
                    }
                    else
                    {
                        tbName.Text = CurrentTemplate.Display.Substring(0, 24) + "...";
                    }
                    ToolTipService.SetToolTip(this.btnClickMe, CurrentTemplate.Display);
                    // The image is loaded only if the file exists under
                    // WorkshopProjectTemplateRoot, so a missing file leaves the image empty
                    // instead of raising an error.
                    if (File.Exists(Tools.WorkshopProjectTemplateRoot + this.CurrentTemplate.ImagePath))
                    {
                        imgPiece.Source = Tools.GetImageSourceWithoutBlocking(Tools.WorkshopProjectTemplateRoot + this.CurrentTemplate.ImagePath);
                    }
                }
                else
                {
                    // With no template the tile becomes the add tile: the plus image is shown, the
                    // piece image and name are hidden, and the border is removed.
                    this.imgPlus.Visibility = Visibility.Visible;
                    this.imgPiece.Visibility = Visibility.Collapsed;
                    this.tbName.Visibility = Visibility.Collapsed;
                    this.Layoutroot.BorderThickness = new Thickness(0);
                }
            }
            catch (Exception err)
            {
                LogManager.ParseError(err, "ModelPresenterLoaded", false);
            }
        }

        private void txtName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // tbModelName shows only while the name box is empty, acting as placeholder text.
            if (txtName.Text.Length == 0)
            {
                tbModelName.Visibility = Visibility.Visible;
            }
            else
            {
                tbModelName.Visibility = Visibility.Collapsed;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Only the new-model border is closed here; the options border is closed by
            // btnCancel1.
            brdNewModel.Visibility = Visibility.Collapsed;
            if (Cancelled != null)
            {
                Cancelled(this);
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Validated carries no name, so the listener reads ModelName from the sender.
            if (this.Validated != null)
            {
                Validated(this);
            }
        }

        public void ShowAddBorder()
        {
            brdNewModel.Visibility = Visibility.Visible;
        }

        private void btnApply_Click(object sender, RoutedEventArgs e)
        {
            if (Applied != null)
            {
                Applied(this);
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (Deleted != null)
            {
                Deleted(this);
            }
        }

        private void btnCancel1_Click(object sender, RoutedEventArgs e)
        {
            this.brdOptions.Visibility = Visibility.Collapsed;
        }
    }
}
