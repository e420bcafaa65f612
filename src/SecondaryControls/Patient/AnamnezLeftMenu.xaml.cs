using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace AlleVo.SecondaryControls.Patient
{
	public partial class AnamnezLeftMenu : UserControl
	{
		public delegate void MenuClickEventHandler(object sender);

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
	}
}
