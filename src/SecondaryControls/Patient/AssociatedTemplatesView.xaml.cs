using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace AlleVo.SecondaryControls.Patient
{
	public partial class AssociatedTemplatesView : UserControl
	{
		public AssociatedTemplatesView(string size, string template)
		{
			InitializeComponent();
			Pati_ShoeSize.Text = size;
			Pati_Template.Text = template;
		}
	}
}
