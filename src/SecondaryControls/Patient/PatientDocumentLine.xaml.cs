/*
 * Shows one patient document as a row with a month/year label and a description, plus an edit area
 * for choosing a file, a date and a text. The constructor fills the month and year combos. Loaded
 * then either fetches the record by ID or, with no ID, leaves a blank row set to today's month.
 * Save builds or updates CurrentDocument in memory and raises Saved; it calls no data provider
 * itself, so any storing happens in Saved's handler. Delete and Cancel remove the row from a
 * parent StackPanel.
 */
using Microsoft.Win32;
using P7DataCenter;
using P7DataCenter.CustomClasses;
using PodosatLogManager;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace AlleVo.SecondaryControls.Patient;

public partial class PatientDocumentLine : UserControl, IComponentConnector
{
    public delegate void SavedEventHandler(object sender);

    /// <summary>
    /// A null or empty ID marks a new row that has no stored record yet.
    /// </summary>
    private string documentID;

    public Documents CurrentDocument { get; set; }

    public string DocumentPath { get; set; }

    /// <summary>
    /// Set to true only when Loaded finds an existing record.
    /// </summary>
    public bool ToUpdate { get; set; }

    public event SavedEventHandler Saved;

    /// <summary>
    /// InitControls runs here so that the combos already have items when Loaded selects values by
    /// code.
    /// </summary>
    public PatientDocumentLine(string documentID, bool readOnly = false)
    {
        InitializeComponent();
        this.documentID = documentID;
        InitControls();
        if (readOnly)
        {
            grdEdit.Visibility = Visibility.Collapsed;
        }
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        if (string.IsNullOrEmpty(documentID))
        {
            return;
        }
        CurrentDocument = PodosatDataProvider.GetDocumentByID(documentID);
        if (CurrentDocument != null)
        {
            ToUpdate = true;
            DocumentPath = CurrentDocument.Docu_Name;
            // Selection by value needs the month caption codes to be plain month numbers; for
            // example, month 3 selects the item whose code is "3".
            cmbMonth.SelectedValue = CurrentDocument.Docu_Date.Value.Month.ToString();
            cmbYear.SelectedValue = CurrentDocument.Docu_Date.Value.Year.ToString();
            // The display was already cut to three characters in InitControls, so this shortens it
            // only if it is longer.
            CustomItem customItem = cmbMonth.SelectedItem as CustomItem;
            if (customItem.Display.Length > 3)
            {
                customItem.Display = customItem.Display.Substring(0, 3);
            }
            tbEventDate.Text = customItem.Display + " " + CurrentDocument.Docu_Date.Value.Year;
            tbInfo.Text = CurrentDocument.Docu_Description;
            txtInfo.Text = CurrentDocument.Docu_Description;
            imgDelete.Visibility = Visibility.Visible;
            imgPlus.Visibility = Visibility.Visible;
            if (CurrentDocument.Docu_Name != null)
            {
                // The download icon appears only if Docu_Name exists as a file under the patient's
                // UploadedDocuments folder.
                if (File.Exists(Tools.PatientsRoot + Tools.CurrentPatient.Pati_ID + "\\PatientEventDocuments\\UploadedDocuments\\" + CurrentDocument.Docu_Name))
                {
                    imgDownloadDocument.Visibility = Visibility.Visible;
                }
                else
                {
                    imgDownloadDocument.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                imgDownloadDocument.Visibility = Visibility.Collapsed;
            }
        }
        else
        {
            // No record was found for the ID. documentID stays set, so Cancel will not remove this
            // row.
            tbEventDate.Text = "";
            tbInfo.Text = "";
            cmbMonth.SelectedValue = DateTime.Now.Month.ToString();
            cmbYear.SelectedValue = DateTime.Now.Year.ToString();
        }
    }

    private void InitControls()
    {
        // Newest year first, down to 1931, so index 0 is the current year.
        for (int year = DateTime.Now.Year; year > 1930; year--)
        {
            cmbYear.Items.Add(new CustomItem(year.ToString(), year.ToString()));
        }
        foreach (CaptionVM month in PodosatDataProvider.GetCaptionsByFamily(Tools.CurrentLanguage, "months"))
        {
            CustomItem customItem = new CustomItem(month.Code, month.Display);
            if (customItem.Display.Length > 0)
            {
                customItem.Display = customItem.Display.Substring(0, 3);
            }
            cmbMonth.Items.Add(customItem);
        }
        // Index 0 picks whichever month caption the provider returns first.
        cmbMonth.SelectedIndex = 0;
        cmbYear.SelectedIndex = 0;
    }

    private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // Cancel removes only new rows; an existing row is left as it is.
        if (string.IsNullOrEmpty(documentID))
        {
            (base.Parent as StackPanel).Children.Remove(this);
        }
    }

    private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        try
        {
            // Both a description and a chosen file are required. If only the file is missing,
            // nothing visible changes.
            if (txtInfo.Text.Length > 0 && !string.IsNullOrEmpty(DocumentPath))
            {
                if (CurrentDocument == null)
                {
                    // A new record gets a fresh GUID and creator stamps; an existing one gets
                    // updater stamps instead.
                    CurrentDocument = new Documents();
                    CurrentDocument.Docu_CreatedBy = Tools.CurrentPrat.Prac_ID;
                    CurrentDocument.Docu_CreatedDate = DateTime.Now;
                    CurrentDocument.Docu_ID = Guid.NewGuid().ToString();
                    CurrentDocument.Docu_PatientID = Tools.CurrentPatient.Pati_ID;
                }
                else
                {
                    CurrentDocument.Docu_UpdatedBy = Tools.CurrentPrat.Prac_ID;
                    CurrentDocument.Docu_UpdatedDate = DateTime.Now;
                }
                CurrentDocument.Docu_Description = txtInfo.Text;
                // The day is always 1: year and month come from the combos' value strings.
                CurrentDocument.Docu_Date = new DateTime(Convert.ToInt32(cmbYear.SelectedValue), Convert.ToInt32(cmbMonth.SelectedValue), 1);
                tbEventDate.Text = (cmbMonth.SelectedItem as CustomItem).Display.Substring(0, 3) + " " + cmbYear.SelectedValue;
                tbInfo.Text = CurrentDocument.Docu_Description;
                grdEdit.Visibility = Visibility.Collapsed;
                // Saved is raised only after validation passes, and the edit area is already
                // hidden by then.
                if (this.Saved != null)
                {
                    this.Saved(this);
                }
            }
            else if (txtInfo.Text.Length == 0)
            {
                // An empty description marks the box with the active brush, which is not reset
                // here.
                brdInfo.BorderBrush = Tools.BorderActiveBrush;
            }
        }
        catch (Exception ex)
        {
            LogManager.ParseError(ex, "SavePatientDocument", showError: false);
        }
    }

    private void imgEdit_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        grdEdit.Visibility = Visibility.Visible;
        imgPlus.Visibility = Visibility.Visible;
    }

    private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // An unsaved line is removed without confirmation. Removal assumes the parent is a
        // StackPanel, as imgCancel does.
        if (CurrentDocument != null)
        {
            if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Gartelin", true) == MessageBoxResult.Yes)
            {
                PodosatDataProvider.DeleteDocument(CurrentDocument.Docu_ID, Tools.CurrentPrat.Prac_ID);
                (base.Parent as StackPanel).Children.Remove(this);
            }
        }
        else
        {
            (base.Parent as StackPanel).Children.Remove(this);
        }
    }

    private void imgPlus_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        try
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Podosat 7";
            openFileDialog.Multiselect = false;
            // The dialog's result is ignored and FileName is checked instead. If the user cancels,
            // the earlier DocumentPath is kept, yet the icons still switch.
            openFileDialog.ShowDialog();
            if (openFileDialog.FileName.Length > 0)
            {
                DocumentPath = openFileDialog.FileName;
            }
            imgPlus.Visibility = Visibility.Collapsed;
            imgDocument.Visibility = Visibility.Visible;
        }
        catch (Exception ex)
        {
            LogManager.ParseError(ex, "AddDocumentToEvent", showError: false);
        }
    }

    private void Img_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
    }

    private void imgDownloadDocument_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        if (File.Exists(Tools.PatientsRoot + Tools.CurrentPatient.Pati_ID + "\\PatientEventDocuments\\UploadedDocuments\\" + CurrentDocument.Docu_Name))
        {
            // Opens the stored file with the shell's default application for its type.
            Process.Start(new ProcessStartInfo(Tools.PatientsRoot + Tools.CurrentPatient.Pati_ID + "\\PatientEventDocuments\\UploadedDocuments\\" + CurrentDocument.Docu_Name) { UseShellExecute = true });
        }
    }
}
