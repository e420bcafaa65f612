using P7DataCenter;
using P7DataCenter.CustomClasses;
using TelderexLogManager;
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
	public class FoyerItem : UserControl, IComponentConnector
{
	public delegate void RefreshNeededEventHandler(object sender);

	private DispatcherTimer timer;

	private List<PatientVM> patientSource = new List<PatientVM>();

	internal TextBox txtFirstLastName;

	internal ComboBox cmbRole;

	internal Image imgDelete;

	internal Grid grdNewPatient;

	internal Image imgRemove;

	internal ComboBox cmbPatient;

	internal ProgressBar prgWait;

	internal Image imgValidate;

	internal ComboBox cmbNewRole;

	internal TextBox txtRole;

	private bool _contentLoaded;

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
				patientSource = TelderexDataProvider.GetPatientsByFilter(cmbPatient.Text);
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
			TelderexLogManager.LogManager.ParseError(e, "PatientKeyup");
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
			P7DataCenter.Patient patientByID = TelderexDataProvider.GetPatientByID(CurrentFoyer.Foy_MemberID);
			if (patientByID != null)
			{
				txtFirstLastName.Text = patientByID.Pati_FullName;
			}
			MultiLanguageHelper.FillCombobox(cmbRole, "Foyer_Role");
			if (!string.IsNullOrEmpty(CurrentFoyer.Foy_Role))
			{
				cmbRole.SelectedValue = CurrentFoyer.Foy_Role;
				txtRole.Text = cmbRole.Text;
			}
		}
		else
		{
			MultiLanguageHelper.FillCombobox(cmbNewRole, "Foyer_Role");
		}
	}

	private void cmbRole_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (cmbRole.SelectedValue != null)
		{
			TelderexDataProvider.UpdateFoyer(CurrentFoyer.Foy_ID, cmbRole.SelectedValue.ToString());
		}
	}

	private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
	{
		if (TelderexLogManager.LogManager.TorravexMessageBox(Tools.DeleteItemMessage, Tools.ProductName) == MessageBoxResult.Yes)
		{
			TelderexDataProvider.DeleteFoyer(CurrentFoyer.Foy_ID);
			(base.Parent as Panel)?.Children.Remove(this);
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
		if (TelderexDataProvider.InsertFoyer(Tools.CurrentPatient.Pati_ID, patientID, role))
		{
			if (this.RefreshNeeded != null)
			{
				this.RefreshNeeded(this);
			}
		}
		else
		{
			TelderexLogManager.LogManager.TorravexMessageBox(TelderexDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "FoyerExits"), "Cadélio");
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

	[DebuggerNonUserCode]
	[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
	public void InitializeComponent()
	{
		if (!_contentLoaded)
		{
			_contentLoaded = true;
			Uri resourceLocator = new Uri("/AlleVo;component/secondarycontrols/patient/foyeritem.xaml", UriKind.Relative);
			Application.LoadComponent(this, resourceLocator);
		}
	}

	[DebuggerNonUserCode]
	[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void IComponentConnector.Connect(int connectionId, object target)
	{
		switch (connectionId)
		{
		case 1:
			((FoyerItem)target).Loaded += UserControl_Loaded;
			break;
		case 2:
			txtFirstLastName = (TextBox)target;
			break;
		case 3:
			cmbRole = (ComboBox)target;
			cmbRole.SelectionChanged += cmbRole_SelectionChanged;
			break;
		case 4:
			imgDelete = (Image)target;
			imgDelete.MouseLeftButtonUp += imgDelete_MouseLeftButtonUp;
			break;
		case 5:
			grdNewPatient = (Grid)target;
			break;
		case 6:
			imgRemove = (Image)target;
			imgRemove.MouseLeftButtonUp += imgRemove_MouseLeftButtonUp;
			break;
		case 7:
			cmbPatient = (ComboBox)target;
			cmbPatient.KeyDown += cmbPatient_KeyDown;
			cmbPatient.SelectionChanged += cmbPatient_SelectionChanged;
			cmbPatient.KeyUp += cmbPatient_KeyUp;
			break;
		case 8:
			prgWait = (ProgressBar)target;
			break;
		case 9:
			imgValidate = (Image)target;
			imgValidate.MouseLeftButtonUp += imgValidate_MouseLeftButtonUp;
			break;
		case 10:
			cmbNewRole = (ComboBox)target;
			break;
		case 11:
			txtRole = (TextBox)target;
			break;
		default:
			_contentLoaded = true;
			break;
		}
	}
}
}
