using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace AlleVo.SecondaryControls.Patient
{
	public class AnamnezLeftMenu : UserControl, IComponentConnector
	{
		public delegate void MenuClickEventHandler(object sender);

		internal StackPanel spIcons;

		internal AlleVo.SecondaryControls.Examinations.MenuItem btnInfo;

		internal AlleVo.SecondaryControls.Examinations.MenuItem btnAnamnez;

		internal AlleVo.SecondaryControls.Examinations.MenuItem btnDivers;

		internal AlleVo.SecondaryControls.Examinations.MenuItem btnMedicalTeam;

		internal AlleVo.SecondaryControls.Examinations.MenuItem btnDocuments;

		internal AlleVo.SecondaryControls.Examinations.MenuItem btnPedicury;

		private bool _contentLoaded;

		public event MenuClickEventHandler MenuClick;

		public AnamnezLeftMenu()
		{
			InitializeComponent();
		}

		private void btnInfo_Click(object sender)
		{
			if (MenuClick != null)
			{
				MenuClick(sender);
			}
		}

		private void btnAnamnez_Click(object sender)
		{
			if (MenuClick != null)
			{
				MenuClick(sender);
			}
		}

		private void btnDivers_Click(object sender)
		{
			if (MenuClick != null)
			{
				MenuClick(sender);
			}
		}

		private void btnMedicalTeam_Click(object sender)
		{
			if (MenuClick != null)
			{
				MenuClick(sender);
			}
		}

		private void btnDocuments_Click(object sender)
		{
			if (MenuClick != null)
			{
				MenuClick(sender);
			}
		}

		private void btnPedicury_Click(object sender)
		{
			if (MenuClick != null)
			{
				MenuClick(sender);
			}
		}

		public void ClickButton(string buttonName)
		{
			foreach (AlleVo.SecondaryControls.Examinations.MenuItem item in spIcons.Children)
			{
				if (item.Name == buttonName)
				{
					MenuClick(item);
					item.On = true;
					break;
				}
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/AlleVo;component/secondarycontrols/patient/anamnezleftmenu.xaml", UriKind.Relative);
				Application.LoadComponent(this, resourceLocator);
			}
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		internal Delegate _CreateDelegate(Type delegateType, string handler)
		{
			return Delegate.CreateDelegate(delegateType, this, handler);
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				spIcons = (StackPanel)target;
				break;
			case 2:
				btnInfo = (AlleVo.SecondaryControls.Examinations.MenuItem)target;
				break;
			case 3:
				btnAnamnez = (AlleVo.SecondaryControls.Examinations.MenuItem)target;
				break;
			case 4:
				btnDivers = (AlleVo.SecondaryControls.Examinations.MenuItem)target;
				break;
			case 5:
				btnMedicalTeam = (AlleVo.SecondaryControls.Examinations.MenuItem)target;
				break;
			case 6:
				btnDocuments = (AlleVo.SecondaryControls.Examinations.MenuItem)target;
				break;
			case 7:
				btnPedicury = (AlleVo.SecondaryControls.Examinations.MenuItem)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
}
