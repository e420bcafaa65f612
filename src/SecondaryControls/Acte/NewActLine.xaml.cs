/*
 * A row for entering a new act with a description and price; saving inserts it and raises
 * Validated, while cancelling removes the row from its parent panel.
 */
using P7DataCenter;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo.SecondaryControls.Acte
{
	public partial class NewActLine : UserControl
	{
		public delegate void ValidatedEventHandler( object sender);

		public event ValidatedEventHandler Validated;

		public NewActLine()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Assumes the row sits directly inside a Panel.
		/// </summary>
		private void imgCancel_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			(this.Parent as Panel).Children.Remove(this);
		}

		private void imgSave_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// The border is reset first so that a previous empty-text warning clears once valid
			// text is saved.
			brdTextbox.BorderBrush = Tools.BorderInactiveBrush;
			if (txtDisplay.Text.Length > 0)
			{
				// A missing price is stored as 0 rather than blocking the save.
				if (!this.rnuPrice.Value.HasValue)
				{
					this.rnuPrice.Value = 0;
				}
				PodosatDataProvider.InsertActe(new P7DataCenter.Acte()
				{
					Acte_CreatedBy = Tools.CurrentPrat.Prac_ID,
					Acte_CreatedDate = DateTime.Now,
					Acte_Description = txtDisplay.Text,
					Acte_TTC = Convert.ToDecimal(this.rnuPrice.Value)
				});
				if (Validated != null)
				{
					Validated(this);
				}
			}
			else
			{
				brdTextbox.BorderBrush = Tools.BorderActiveBrush;
			}
		}
	}
}
