using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace AlleVo.SecondaryControls.Patient
{
	public class AssociatedTemplatesView : UserControl, IComponentConnector
	{
		internal TextBlock lblShoeSize;

		internal TextBlock Pati_ShoeSize;

		internal TextBlock lblTemplate;

		internal TextBlock Pati_Template;

		private bool _contentLoaded;

		public AssociatedTemplatesView(string size, string template)
		{
			InitializeComponent();
			Pati_ShoeSize.Text = size;
			Pati_Template.Text = template;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri("/AlleVo;component/secondarycontrols/patient/associatedtemplatesview.xaml", UriKind.Relative);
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
				lblShoeSize = (TextBlock)target;
				break;
			case 2:
				Pati_ShoeSize = (TextBlock)target;
				break;
			case 3:
				lblTemplate = (TextBlock)target;
				break;
			case 4:
				Pati_Template = (TextBlock)target;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
}
