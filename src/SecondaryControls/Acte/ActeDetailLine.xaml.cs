/*
 * A row control showing one act detail line, with buttons to delete it or change its quantity.
 * Each action writes to the data provider first and then raises Deleted, Increased or Decreased so
 * the owner can react to the change.
 */
using P7DataCenter;
using PodosatLogManager;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AlleVo.SecondaryControls.Acte
{
	public partial class ActeDetailLine : UserControl
	{
		/// <summary>
		/// The detail shown by this row, which also supplies the id used by the delete and quantity
		/// calls.
		/// </summary>
		ActeDetail CurrentDetail;

		public ActeDetailLine(ActeDetail _currentDetail)
		{
			this.InitializeComponent();
			this.CurrentDetail = _currentDetail;
		}

		public delegate void DeletedEventHandler(object sender);
		public event ActeDetailLine.DeletedEventHandler Deleted;

		public delegate void IncreasedEventHandler(object sender);
		public event ActeDetailLine.IncreasedEventHandler Increased;

		public delegate void DecreasedEventHandler(object sender);
		public event ActeDetailLine.DecreasedEventHandler Decreased;

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Quantity 2 with a TTC of 12.5 shows "2 x", "12.50 €" and a line total of "25.00 €";
			// the separators follow the current culture.
			this.tbQuantity.Text = string.Format("{0:N0}", this.CurrentDetail.Acde_Quantity) + " x";
			this.tbActe.Text = this.CurrentDetail.Acde_LineDescription;
			this.tbUnitPrice.Text = string.Format("{0:N2}", this.CurrentDetail.Acde_TTC) + " €";

			this.tbPrice.Text = string.Format("{0:N2}", CurrentDetail.Acde_Quantity * CurrentDetail.Acde_TTC) + " €";
		}

		private void imgDelete_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Deletion is only offered when the data provider allows it; otherwise a localized
			// message explains why.
			if (PodosatDataProvider.CanDeleteActe(this.CurrentDetail.Acde_ID))
			{
				if (LogManager.TorravexMessageBox(Tools.DeleteItemMessage, "Cadélio", true) == MessageBoxResult.Yes)
				{
					// The record is deleted before Deleted is raised, so the row stays on screen
					// unless a subscriber removes it.
					PodosatDataProvider.DeleteActeDetail(this.CurrentDetail.Acde_ID, Tools.CurrentPrat.Prac_ID);
					if (this.Deleted != null)
					{
						this.Deleted(this);
						return;
					}
				}
			}
			else
			{
				LogManager.TorravexMessageBox(PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "messages", "acte-can-not-be-deleted"), Tools.ProductName, false);
			}

		}

		/// <summary>
		/// The delete icon is fully opaque under the mouse and drops back to half opacity when the
		/// mouse leaves.
		/// </summary>
		private void imgDelete_MouseEnter(object sender, MouseEventArgs e)
		{
			(sender as Image).Opacity = 1;
		}

		private void imgDelete_MouseLeave(object sender, MouseEventArgs e)
		{
			(sender as Image).Opacity = 0.5;
		}

		private void imgDown_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// The quantity change is saved before Decreased is raised, while the row's own text
			// still shows the old value.
			PodosatDataProvider.ChangeActeQuantity(this.CurrentDetail.Acde_ID, Tools.CurrentPrat.Prac_ID, -1);
			if (Decreased != null)
			{
				Decreased(this);
			}
		}

		private void imgUp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			PodosatDataProvider.ChangeActeQuantity(this.CurrentDetail.Acde_ID, Tools.CurrentPrat.Prac_ID, 1);
			if (Increased != null)
			{
				Increased(this);
			}
		}
	}
}
