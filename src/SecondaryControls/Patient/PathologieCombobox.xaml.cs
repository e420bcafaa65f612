using P7DataCenter;
using PodosatLogManager;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace AlleVo.SecondaryControls.Patient
{
	public partial class PathologieCombobox : UserControl
{
	public delegate void SelectionChangedEventHandler(object sender, object newValue);

	public delegate void RemovedEventHandler(object sender);

	public string Path_ID
	{
		get
		{
			if (cmbPathology != null)
			{
				if (cmbPathology.SelectedValue != null)
				{
					return cmbPathology.SelectedValue.ToString();
				}
				return string.Empty;
			}
			return null;
		}
		set
		{
			cmbPathology.SelectedValue = value;
		}
	}

	public string Path_Name
	{
		get;
		set;
	}

	public event EventHandler PathChanged;

	public event SelectionChangedEventHandler SelectionChanged;

	public event RemovedEventHandler Removed;

	public PathologieCombobox(bool hideRemoveImage)
	{
		InitializeComponent();
		if (hideRemoveImage)
		{
			imgRemove.Visibility = Visibility.Collapsed;
		}
	}

	private void UserControl_Loaded(object sender, RoutedEventArgs e)
	{
		List<Pathology> pathologies = PodosatDataProvider.GetPathologies(Tools.CurrentPrat.Prac_AgencyID);
		pathologies.Insert(0, new Pathology
		{
			Path_ID = "none",
			Path_Name = MultiLanguageHelper.GetCaption(Tools.CaptionList, "display", "none")
		});
		cmbPathology.ItemsSource = pathologies;
		if (!string.IsNullOrEmpty(Path_ID))
		{
			cmbPathology.SelectedValue = Path_ID;
		}
	}

	private void imgRemove_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		(base.Parent as Panel)?.Children.Remove(this);
		if (this.Removed != null)
		{
			this.Removed(this);
		}
	}

	private void cmbPathology_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (this.SelectionChanged != null)
		{
			object newValue = null;
			if (cmbPathology.SelectedValue != null)
			{
				newValue = cmbPathology.SelectedValue;
			}
			this.SelectionChanged(this, newValue);
		}
	}
}
}
