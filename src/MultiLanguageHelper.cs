/*
 * Fills WPF screens with caption text from the shared caption list Tools.CaptionList, where each
 * caption is keyed by a family and a code. InitialiseUserInterface walks a panel's children
 * recursively. It uses each control's Name, or a DataGrid column's Header text, as the code, and
 * writes the matching caption into Content, Text, Uid, Display or Header depending on the control
 * type. When Tools.RealTimeTranslation is set, TextBlocks also get a Ctrl+right-click handler that
 * opens a translation window and then reads the caption again. FillCombobox and FillModuls bind a
 * ComboBox to every caption of one family. Tools.CaptionList must be loaded before any of these
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AlleVo.SecondaryControls;
using System.Windows.Controls;
using AlleVo;
using System.Windows.Input;
using P7DataCenter.CustomClasses;
using PodosatLogManager;
using Telerik.Windows.Controls;
using System.Windows;
using P7DataCenter;
using System.ServiceModel;

namespace AlleVo
{
    /// <summary>
    /// Stateless helpers. All caption data is read from Tools.CaptionList on each call, so a
    /// reloaded list takes effect the next time a screen or combo is filled.
    /// </summary>
    public static class MultiLanguageHelper
    {

        #region Initialise Form UI with new language

        /// <summary>
        /// Each child is matched against the type checks in the order written, and only the first
        /// matching branch runs. Each recursive call has its own try/catch, so an exception inside
        /// a nested panel is logged and ends only that panel's walk, while the outer loop goes on
        /// with its next child. Screen is used only to tag the log entry and is passed down
        /// unchanged.
        /// </summary>
        public static void InitialiseUserInterface(System.Windows.Controls.Panel Layoutroot, string Screen)
        {
            try
            {
                // A null Layoutroot throws here, and the exception is caught and logged under
                // "InitialiseUserInterface_" plus Screen.
                foreach (object child in Layoutroot.Children)
                {

                    // Labels, TextBlocks and CheckBoxes whose Tag is set are left untouched and
                    // keep their own text; the other control types are translated whatever their
                    // Tag holds.
                    if (child is System.Windows.Controls.Label && (child as System.Windows.Controls.Label).Tag == null)
                    {
                        // The lookup uses the "display" family and the control's Name as the code;
                        // the first caption matching both wins.
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as System.Windows.Controls.Label).Name.ToString(), "display");
                        if (item != null)
                            (child as System.Windows.Controls.Label).Content = item.Display;
                    }
                    else if (child is System.Windows.Controls.TextBlock && (child as System.Windows.Controls.TextBlock).Tag == null)
                    {
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as System.Windows.Controls.TextBlock).Name.ToString(), "display");
                        if (item != null)
                            (child as System.Windows.Controls.TextBlock).Text = item.Display;
                        // Each call adds another subscription, because += does not check for an
                        // existing one. Running this twice over the same panel therefore attaches
                        // the handler twice to the same TextBlock.
                        if (Tools.RealTimeTranslation)
                            (child as System.Windows.Controls.TextBlock).MouseRightButtonUp += MultiLanguageHelper_MouseRightButtonUp;
                    }
                    else if (child is System.Windows.Controls.CheckBox && (child as System.Windows.Controls.CheckBox).Tag == null)
                    {
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as System.Windows.Controls.CheckBox).Name.ToString(), "display");
                        if (item != null)
                            (child as System.Windows.Controls.CheckBox).Content = item.Display;
                    }
                    else if (child is System.Windows.Controls.Button)
                    {
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as System.Windows.Controls.Button).Name.ToString(), "display");
                        if (item != null)
                            (child as System.Windows.Controls.Button).Content = item.Display;
                    }
                    else if (child is System.Windows.Controls.TextBox)
                    {
                        // For input controls, the caption is stored in Uid rather than in any
                        // visible property, so the control's displayed value is not changed.
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as System.Windows.Controls.TextBox).Name.ToString(), "display");
                        if (item != null)
                            (child as System.Windows.Controls.TextBox).Uid = item.Display;
                    }
                    else if (child is PasswordBox)
                    {
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as PasswordBox).Name.ToString(), "display");
                        if (item != null)
                            (child as System.Windows.Controls.PasswordBox).Uid = item.Display;
                    }
                    else if (child is TelderexNumericUpDown)
                    {
                        // The custom controls in this chain get the caption in Uid as well.
                        // ucCustomTabItem and PodosatMenuButton are the exception: they take it
                        // through their Display property.
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as TelderexNumericUpDown).Name.ToString(), "display");
                        if (item != null)
                            (child as TelderexNumericUpDown).Uid = item.Display;
                    }

                    else if (child is ucCustomTabItem)
                    {
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as ucCustomTabItem).Name.ToString(), "display");
                        if (item != null)
                            (child as ucCustomTabItem).Display = item.Display;
                    }
                    else if (child is System.Windows.Controls.ComboBox)
                    {
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as System.Windows.Controls.ComboBox).Name.ToString(), "display");
                        if (item != null)
                            (child as System.Windows.Controls.ComboBox).Uid = item.Display;
                    }
                    else if (child is System.Windows.Controls.DatePicker)
                    {
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as System.Windows.Controls.DatePicker).Name.ToString(), "display");
                        if (item != null)
                            (child as System.Windows.Controls.DatePicker).Uid = item.Display;
                    }
                    else if (child is TelderexRadioButton)
                    {
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as TelderexRadioButton).Name.ToString(), "display");
                        if (item != null)
                            (child as TelderexRadioButton).Uid = item.Display;
                    }
                    else if (child is PodosatCheckBox)
                    {
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as PodosatCheckBox).Name.ToString(), "display");
                        if (item != null)
                            (child as PodosatCheckBox).Uid = item.Display;
                    }
                    else if (child is System.Windows.Controls.DataGrid)
                    {
                        // Columns use the "ColumnNames" family, and their current Header text is
                        // the code. After a header is replaced, a second pass looks up the
                        // translated text instead. For example, a header "Date" becomes its
                        // caption, and a rerun then searches for that caption as a code. A null
                        // Header throws on ToString and ends this panel's walk.
                        foreach (System.Windows.Controls.DataGridColumn column in (child as System.Windows.Controls.DataGrid).Columns)
                        {
                            // Only text and template columns are translated; other column kinds
                            // keep their header.
                            if (column is System.Windows.Controls.DataGridTextColumn)
                            {
                                CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (column as System.Windows.Controls.DataGridTextColumn).Header.ToString(), "ColumnNames");
                                if (item != null)
                                    column.Header = item.Display;
                            }
                            else if (column is System.Windows.Controls.DataGridTemplateColumn)
                            {
                                CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (column as System.Windows.Controls.DataGridTemplateColumn).Header.ToString(), "ColumnNames");
                                if (item != null)
                                    column.Header = item.Display;
                            }
                        }
                    }
                    else if (child is PodosatMenuButton)
                    {
                        // Menu buttons use their own "menu-button" family rather than "display".
                        CaptionVM item = ReturnCustomCaption(Tools.CaptionList, (child as PodosatMenuButton).Name.ToString(), "menu-button");
                        if (item != null)
                            (child as PodosatMenuButton).Display = item.Display;
                      
                    }

                    else if (child is System.Windows.Controls.TabControl)
                    {
                        // Every item is cast to TabItem. An item of any other type makes the
                        // foreach throw, which is logged and ends this panel's walk.
                        foreach (System.Windows.Controls.TabItem item in (child as System.Windows.Controls.TabControl).Items)
                        {
                            // A tab's content is walked before its header is set. A ScrollViewer
                            // is followed only when it wraps a StackPanel or a Grid.
                            if (item.Content is System.Windows.Controls.ScrollViewer)
                            {
                                if ((item.Content as System.Windows.Controls.ScrollViewer).Content is System.Windows.Controls.StackPanel)
                                {
                                    InitialiseUserInterface((item.Content as System.Windows.Controls.ScrollViewer).Content as System.Windows.Controls.StackPanel, Screen);
                                }
                                else if ((item.Content as System.Windows.Controls.ScrollViewer).Content is System.Windows.Controls.Grid)
                                {
                                    InitialiseUserInterface((item.Content as System.Windows.Controls.ScrollViewer).Content as System.Windows.Controls.Grid, Screen);
                                }
                            }
                            else if (item.Content is System.Windows.Controls.Panel)
                            {
                                InitialiseUserInterface(item.Content as System.Windows.Controls.Panel, Screen);
                            }
                            // The tab header is looked up in the "display" family, with the
                            // TabItem's Name as the code.
                            CaptionVM captionItem = ReturnCustomCaption(Tools.CaptionList, item.Name.ToString(), "display");
                            if (captionItem != null)
                                item.Header = captionItem.Display;
                        }
                    }

                    else if (child is System.Windows.Controls.Grid)
                    {
                        // Grid, StackPanel, WrapPanel, Canvas and DockPanel are all Panels. Each
                        // branch makes the same recursive call, and Panel types not listed here
                        // are not entered.
                        InitialiseUserInterface(child as System.Windows.Controls.Grid, Screen);
                    }

                    else if (child is System.Windows.Controls.StackPanel)
                    {
                        InitialiseUserInterface(child as System.Windows.Controls.StackPanel, Screen);
                    }

                    else if (child is System.Windows.Controls.WrapPanel)
                    {
                        InitialiseUserInterface(child as System.Windows.Controls.WrapPanel, Screen);
                    }
                    else if (child is System.Windows.Controls.Canvas)
                    {
                        InitialiseUserInterface(child as System.Windows.Controls.Canvas, Screen);
                    }
                    else if (child is System.Windows.Controls.DockPanel)
                    {
                        InitialiseUserInterface(child as System.Windows.Controls.DockPanel, Screen);
                    }
                    else if (child is System.Windows.Controls.Border)
                    {
                        // A Border is followed only when its child is a Grid, StackPanel or
                        // DockPanel; any other child is skipped.
                        if ((child as System.Windows.Controls.Border).Child != null)
                        {
                            if ((child as System.Windows.Controls.Border).Child is System.Windows.Controls.Grid)
                                InitialiseUserInterface((child as System.Windows.Controls.Border).Child as System.Windows.Controls.Grid, Screen);
                            else if ((child as System.Windows.Controls.Border).Child is System.Windows.Controls.StackPanel)
                                InitialiseUserInterface((child as System.Windows.Controls.Border).Child as System.Windows.Controls.StackPanel, Screen);
                            else if ((child as System.Windows.Controls.Border).Child is System.Windows.Controls.DockPanel)
                                InitialiseUserInterface((child as System.Windows.Controls.Border).Child as System.Windows.Controls.DockPanel, Screen);
                        }
                    }
                    else if (child is System.Windows.Controls.ScrollViewer)
                    {
                        // As with tab contents, only a StackPanel or Grid inside a ScrollViewer is
                        // walked; any other content is skipped.
                        if ((child as System.Windows.Controls.ScrollViewer).Content is System.Windows.Controls.StackPanel)
                        {
                            InitialiseUserInterface((child as System.Windows.Controls.ScrollViewer).Content as System.Windows.Controls.StackPanel, Screen);
                        }
                        else if ((child as System.Windows.Controls.ScrollViewer).Content is System.Windows.Controls.Grid)
                        {
                            InitialiseUserInterface((child as System.Windows.Controls.ScrollViewer).Content as System.Windows.Controls.Grid, Screen);
                        }
                    }
                    else if (child is System.Windows.Controls.Viewbox)
                    {
                        // A Viewbox is followed only when its Child is a StackPanel or a Grid.
                        if ((child as System.Windows.Controls.Viewbox).Child is System.Windows.Controls.StackPanel)
                            InitialiseUserInterface((child as System.Windows.Controls.Viewbox).Child as System.Windows.Controls.StackPanel, Screen);
                        else if ((child as System.Windows.Controls.Viewbox).Child is System.Windows.Controls.Grid)
                            InitialiseUserInterface((child as System.Windows.Controls.Viewbox).Child as System.Windows.Controls.Grid, Screen);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged rather than rethrown, so the screen still opens with
                // whatever captions were applied before the failure.
                PodosatLogManager.LogManager.ParseError(ex, "InitialiseUserInterface_" + Screen, false);
            }
        }

        /// <summary>
        /// Handler attached only when Tools.RealTimeTranslation is set. With the left Ctrl key held,
        /// a right click opens the translation of the TextBlock's caption ("display" family, its
        /// Name as the code) and shows the saved text. A TextBlock without a Name has no caption of
        /// its own, so it opens nothing.
        /// </summary>
        private static void MultiLanguageHelper_MouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The handler is attached only to TextBlocks, so the as-cast yields the sender itself.
            System.Windows.Controls.TextBlock textBlock = sender as System.Windows.Controls.TextBlock;
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && textBlock.Name != "")
            {
                PodosatTranslationWindow window = new PodosatTranslationWindow("display", textBlock.Name);
                // The translation window is translated with the same walk before it is shown. If
                // its Content is not a Panel, null is passed in; the resulting exception is logged
                // and the window still opens.
                InitialiseUserInterface(window.Content as System.Windows.Controls.Panel, "TranslationWindow");
                // ShowDialog returns a nullable bool, and only an explicit true refreshes the
                // text. GetCaption returns "Not found" if the code is no longer in the list.
                if (window.ShowDialog() == true)
                    textBlock.Text = GetCaption(Tools.CaptionList, "display", textBlock.Name);
            }
        }

        #endregion

        #region Combo Box Fixtures

        /// <summary>
        /// Builds new CaptionVM objects holding only Display, Code and Order, so Family is not
        /// carried into the combo items. The list is first sorted by Display.
        /// </summary>
        public static void FillCombobox(System.Windows.Controls.ComboBox combo, string family, string value, bool addNone = true,bool orderBy=false)
        { 
            try
            {
                // The "none" entry is the caption with code "none" in the "display" family. If
                // that caption is missing, this is null, and a null entry is inserted at index 0
                // when addNone is set.
                CaptionVM item = ReturnCustomCaption(Tools.CaptionList, "none", "display");
                List<CaptionVM> comboSource = Tools.CaptionList.Where(ro => ro.Family == family).OrderBy(ro => ro.Display).Select(ro => new CaptionVM() { Display = ro.Display, Code = ro.Code, Order = ro.Order }).ToList();
                if (orderBy)
                {
                    // LINQ OrderBy is a stable sort, so captions with equal Order keep their
                    // alphabetical order. For example, (Order 1 "Beta", Order 1 "Alpha", Order 0
                    // "Zed") ends up as Zed, Alpha, Beta.
                    comboSource = comboSource.OrderBy(ro => ro.Order).ToList();
                }
                // The "none" entry is inserted after sorting, so it stays first whatever the sort
                // order.
                if (addNone)
                    comboSource.Insert(0, item);
                combo.ItemsSource = comboSource;
                combo.SelectedValuePath = "Code";
                combo.DisplayMemberPath = "Display";
                // With no value, index 0 is selected: the "none" entry when addNone is set,
                // otherwise the first sorted caption. Any other value is matched against Code,
                // through the SelectedValuePath set just above.
                if (string.IsNullOrEmpty(value))
                    combo.SelectedIndex = 0;
                else
                    combo.SelectedValue = value;
            }
            catch (Exception ex)
            {
                PodosatLogManager.LogManager.ParseError(ex, "FillCombobox", false);
            }
        }
    
        /// <summary>
        /// Builds the same item list as FillCombobox, with the same "none" handling and the same
        /// ordering rules.
        /// </summary>
        public static void FillModuls(System.Windows.Controls.ComboBox combo, string family, string value, bool addNone = true, bool orderBy = false)
        {
            try
            {
                CaptionVM item = ReturnCustomCaption(Tools.CaptionList, "none", "display");
                List<CaptionVM> comboSource = Tools.CaptionList.Where(ro => ro.Family == family).OrderBy(ro => ro.Display).Select(ro => new CaptionVM() { Display = ro.Display, Code = ro.Code, Order = ro.Order }).ToList();

                if (orderBy)
                {
                    comboSource = comboSource.OrderBy(ro => ro.Order).ToList();
                }
                if (addNone)
                    comboSource.Insert(0, item);
                combo.ItemsSource = comboSource;
                // Unlike FillCombobox, the selection is assigned before SelectedValuePath and
                // DisplayMemberPath are set.
                if (string.IsNullOrEmpty(value))
                    combo.SelectedIndex = 0;
                else
                    combo.SelectedValue = value;
                combo.SelectedValuePath = "Code";
                combo.DisplayMemberPath = "Display";
            }
            catch (Exception ex)
            {
                // Errors are logged under the name "FillCombobox", so the log does not tell the
                // two methods apart.
                PodosatLogManager.LogManager.ParseError(ex, "FillCombobox", false);
            }
        }

        #endregion

        #region generic functions

        /// <summary>
        /// The parameters here come in the order family, then code, which is the reverse of
        /// ReturnCustomCaption. Instead of returning null, this returns one of two marker texts:
        /// "Not found" when no caption matches, and "Not initialised" when the list is null. A
        /// caller that displays the result will show those texts.
        /// </summary>
        public static string GetCaption(List<CaptionVM> captionList,string family,string code)
        {
            if (captionList != null)
            {
                // When several captions share the same family and code, the first one in the list
                // wins.
                CaptionVM item = captionList.Where(ro => ro.Family==family && ro.Code == code).FirstOrDefault();
                if (item != null)
                    return item.Display;
                return "Not found";
            }
            return "Not initialised";
        }

        /// <summary>
        /// Reads the caption's text for one language by reflection, from a property named "Capt_"
        /// plus language; for example, language "EN" reads Capt_EN. If no such property exists,
        /// GetProperty returns null and the call throws, since there is no catch here. A null
        /// property value gives an empty string.
        /// </summary>
        public static string GetCaptionCurrentDisplay(P7DataCenter.CustomCaption caption,string language)
        {
            object item = caption.GetType().GetProperty("Capt_" + language).GetValue(caption);
            if (item == null)
                return string.Empty;
            return item.ToString();
        }

        /// <summary>
        /// The arguments are code, then family. A null captionList makes LINQ's Where throw an
        /// ArgumentNullException. The callers in this class pass Tools.CaptionList inside their try
        /// blocks, so that exception is logged there.
        /// </summary>
        private static CaptionVM ReturnCustomCaption(List<CaptionVM> captionList, string code, string family)
        {
            return captionList.Where(ro => ro.Family == family && ro.Code == code).FirstOrDefault();
        }
        #endregion


    }
}
