using P7DataCenter;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace AlleVo.SecondaryControls.Patient
{
	public class HealthCardPatient : UserControl, IComponentConnector
{
	public delegate void ClickedEventHandler(object sender);

	private bool _active;

	public static readonly DependencyProperty PatientTypeProperty = DependencyProperty.Register("PatientType", typeof(string), typeof(HealthCardPatient), new PropertyMetadata(""));

	public static readonly DependencyProperty PatientNameProperty = DependencyProperty.Register("PatientName", typeof(string), typeof(HealthCardPatient), new PropertyMetadata(""));

	public static readonly DependencyProperty BirthDateNameProperty = DependencyProperty.Register("BirthDate", typeof(string), typeof(HealthCardPatient), new PropertyMetadata(""));

	internal HealthCardPatient ucCard;

	internal Grid Layoutroot;

	internal Border brd1;

	internal TextBlock tbBirthDate;

	internal TextBlock tbPatientName;

	internal Border brd2;

	internal TextBlock tbPatientType;

	internal Button btnClickMe;

	private bool _contentLoaded;

	public P7DataCenter.Patient CardPatient
	{
		get;
		set;
	}

	public string PatientType
	{
		get
		{
			return GetValue(PatientTypeProperty) as string;
		}
		set
		{
			SetValue(PatientTypeProperty, value);
		}
	}

	public string PatientName
	{
		get
		{
			return GetValue(PatientNameProperty) as string;
		}
		set
		{
			SetValue(PatientNameProperty, value);
		}
	}

	public string BirthDate
	{
		get
		{
			return GetValue(BirthDateNameProperty) as string;
		}
		set
		{
			SetValue(BirthDateNameProperty, value);
		}
	}

	public bool Active
	{
		get
		{
			return _active;
		}
		set
		{
			_active = value;
			if (value)
			{
				brd1.BorderBrush = Tools.BorderActiveBrush;
				brd2.BorderBrush = Tools.BorderActiveBrush;
			}
			else
			{
				brd1.BorderBrush = tbPatientName.Foreground;
				brd2.BorderBrush = tbPatientName.Foreground;
			}
		}
	}

	public event ClickedEventHandler Clicked;

	public HealthCardPatient()
	{
		InitializeComponent();
	}

	private void btnClickMe_Click(object sender, RoutedEventArgs e)
	{
		if (this.Clicked != null && !Active)
		{
			foreach (HealthCardPatient child in (base.Parent as Panel).Children)
			{
				child.Active = false;
			}
			this.Clicked(this);
			Active = true;
		}
	}

	private void UserControl_Loaded(object sender, RoutedEventArgs e)
	{
	}

	[DebuggerNonUserCode]
	[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
	public void InitializeComponent()
	{
		if (!_contentLoaded)
		{
			_contentLoaded = true;
			Uri resourceLocator = new Uri("/AlleVo;component/secondarycontrols/patient/healthcardpatient.xaml", UriKind.Relative);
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
			ucCard = (HealthCardPatient)target;
			ucCard.Loaded += UserControl_Loaded;
			break;
		case 2:
			Layoutroot = (Grid)target;
			break;
		case 3:
			brd1 = (Border)target;
			break;
		case 4:
			tbBirthDate = (TextBlock)target;
			break;
		case 5:
			tbPatientName = (TextBlock)target;
			break;
		case 6:
			brd2 = (Border)target;
			break;
		case 7:
			tbPatientType = (TextBlock)target;
			break;
		case 8:
			btnClickMe = (Button)target;
			btnClickMe.Click += btnClickMe_Click;
			break;
		default:
			_contentLoaded = true;
			break;
		}
	}
}
}
