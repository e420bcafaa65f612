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
	public partial class HealthCardPatient : UserControl
{
	public delegate void ClickedEventHandler(object sender);

	private bool _active;

	public static readonly DependencyProperty PatientTypeProperty = DependencyProperty.Register("PatientType", typeof(string), typeof(HealthCardPatient), new PropertyMetadata(""));

	public static readonly DependencyProperty PatientNameProperty = DependencyProperty.Register("PatientName", typeof(string), typeof(HealthCardPatient), new PropertyMetadata(""));

	public static readonly DependencyProperty BirthDateProperty = DependencyProperty.Register("BirthDate", typeof(string), typeof(HealthCardPatient), new PropertyMetadata(""));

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
			return GetValue(BirthDateProperty) as string;
		}
		set
		{
			SetValue(BirthDateProperty, value);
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
}
}
