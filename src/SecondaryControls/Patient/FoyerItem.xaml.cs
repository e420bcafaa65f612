using P7DataCenter;
using P7DataCenter.CustomClasses;
using PodosatLogManager;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;

namespace AlleVo.SecondaryControls.Patient
{
	public partial class FoyerItem : UserControl
{
	public delegate void RefreshNeededEventHandler(object sender);

	private DispatcherTimer timer;

	private List<PatientVM> patientSource = new List<PatientVM>();

	public Foyer CurrentFoyer
	{
		get;
		set;
	}

	public event RefreshNeededEventHandler RefreshNeeded;

	public FoyerItem(Foyer foyer, bool _readOnly = false)
	{
		InitializeComponent();
		CurrentFoyer = foyer;
		timer = new DispatcherTimer();
		timer.Interval = new TimeSpan(0, 0, 1);
		timer.Tick += Timer_Tick;
		if (_readOnly)
		{
			grdNewPatient.Visibility = Visibility.Collapsed;
			imgDelete.Visibility = Visibility.Collapsed;
			txtFirstLastName.Margin = new Thickness(10.0);
			txtFirstLastName.IsEnabled = false;
			cmbRole.IsEnabled = false;
			txtRole.Visibility = Visibility.Visible;
			cmbRole.Visibility = Visibility.Collapsed;
		}
		else
		{
			txtRole.Visibility = Visibility.Collapsed;
		}
	}

	private void Timer_Tick(object sender, EventArgs e)
	{
		Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(delegate
		{
			timer.Stop();
			prgWait.Visibility = Visibility.Collapsed;
			StartSearch();
		}));
	}

	private void StartSearch()
	{
		try
		{
			if (cmbPatient.Text.Length <= 2)
			{
				cmbPatient.IsDropDownOpen = false;
				cmbPatient.ItemsSource = null;
			}
			else
			{
				patientSource = PodosatDataProvider.GetPatientsByFilter(cmbPatient.Text);
				cmbPatient.ItemsSource = patientSource;
				cmbPatient.IsDropDownOpen = true;
				if (cmbPatient.Template.FindName("PART_EditableTextBox", cmbPatient) is TextBox textBox && textBox.Text.Length > 0)
				{
					textBox.CaretIndex = textBox.Text.Length;
				}
			}
		}
		catch (Exception e)
		{
			PodosatLogManager.LogManager.ParseError(e, "PatientKeyup");
		}
	}

	private void UserControl_Loaded(object sender, RoutedEventArgs e)
	{
		if (CurrentFoyer.Foy_MemberID == Tools.CurrentPatient.Pati_ID)
		{
			imgDelete.Visibility = Visibility.Collapsed;
			txtFirstLastName.Margin = new Thickness(10.0);
		}
		if (!string.IsNullOrEmpty(CurrentFoyer.Foy_MemberID))
		{
			grdNewPatient.Visibility = Visibility.Collapsed;
			P7DataCenter.Patient patientByID = PodosatDataProvider.GetPatientByID(CurrentFoyer.Foy_MemberID);
			if (patientByID != null)
			{
				txtFirstLastName.Text = patientByID.Pati_FullName;
			}
			MultiLanguageHelper.FillCombobox(cmbRole, "Foyer_Role", CurrentFoyer.Foy_Role);
			if (!string.IsNullOrEmpty(CurrentFoyer.Foy_Role))
			{
				cmbRole.SelectedValue = CurrentFoyer.Foy_Role;
				txtRole.Text = cmbRole.Text;
			}
		}
		else
		{
			MultiLanguageHelper.FillCombobox(cmbNewRole, "Foyer_Role", "");
		}
	}

	private void cmbRole_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (cmbRole.SelectedValue != null)
		{
			PodosatDataProvider.UpdateFoyer(CurrentFoyer.Foy_ID, cmbRole.SelectedValue.ToString());
		}
	}

	private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		if (PodosatLogManager.LogManager.TorravexMessageBox(Tools.DeleteItemMessage, Tools.ProductName, true) == MessageBoxResult.Yes)
		{
			PodosatDataProvider.DeleteFoyer(CurrentFoyer.Foy_ID);
			(base.Parent as Panel)?.Children.Remove(this);
			if (this.RefreshNeeded != null)
			{
				this.RefreshNeeded(this);
			}
		}
	}

	private void imgRemove_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		(base.Parent as Panel)?.Children.Remove(this);
	}

	private void cmbPatient_KeyDown(object sender, KeyEventArgs e)
	{
		timer.Stop();
	}

	private void imgValidate_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		if (cmbPatient.SelectedItem == null)
		{
			return;
		}
		string role = "";
		if (cmbNewRole.SelectedValue != null && cmbNewRole.SelectedIndex > 0)
		{
			role = cmbNewRole.SelectedValue.ToString();
		}
		string patientID = (cmbPatient.SelectedItem as PatientVM).Pati_ID;
		if (PodosatDataProvider.InsertFoyer(Tools.CurrentPatient.Pati_ID, patientID, role))
		{
			if (this.RefreshNeeded != null)
			{
				this.RefreshNeeded(this);
			}
		}
		else
		{
			PodosatLogManager.LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "FoyerExits"), "Cadélio");
		}
	}

	private void cmbPatient_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (cmbPatient.SelectedItem != null)
		{
			imgValidate.Visibility = Visibility.Visible;
		}
		else
		{
			imgValidate.Visibility = Visibility.Collapsed;
		}
	}

	private void cmbPatient_KeyUp(object sender, KeyEventArgs e)
	{
		if (cmbPatient.Text.Length > 2)
		{
			PatientVM patientVM = patientSource.FirstOrDefault((PatientVM ro) => ro.Display == cmbPatient.Text);
			if (patientVM != null)
			{
				cmbPatient.SelectedItem = patientVM;
				prgWait.Visibility = Visibility.Collapsed;
				timer.Stop();
			}
			else
			{
				prgWait.Visibility = Visibility.Visible;
				timer.Start();
			}
		}
		else
		{
			timer.Stop();
			prgWait.Visibility = Visibility.Collapsed;
		}
	}
}
}
