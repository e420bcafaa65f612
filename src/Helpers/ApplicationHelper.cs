/*
 * Reads three per-practitioner settings from the data provider and copies them into Tools, seeding
 * a stored default for any that is missing, and maps shoe sizes to piece size bands.
 * CheckParameters needs Tools.CurrentPrat to be set, since every lookup and insert is keyed on
 * that practitioner and agency.
 */
using System;

namespace AlleVo.Helpers
{
	public static class ApplicationHelper
	{
		public static void CheckParameters()
		{
			// When no reminder mode is stored, "day-view" is saved and also applied to Tools at
			// once.
			var rm = P7DataCenter.PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, "reminder-mode");

			if (rm == null)
			{
				P7DataCenter.PodosatDataProvider.InsertOrUpdateParameter(new P7DataCenter.Parameter() { Param_CreatedBy = Tools.CurrentPrat.Prac_ID, Param_CreatedDate = DateTime.Now, Param_ID = Guid.NewGuid().ToString(), Param_Name = "reminder-mode", Param_Value = "day-view", Param_PractitionerID = Tools.CurrentPrat.Prac_ID, Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID });
				Tools.ReminderMod = "day-view";
			}
			else
				Tools.ReminderMod = rm.Param_Value;

			// When "hide-prices" is missing, "0" is saved but Tools.HidePrices keeps its current
			// value for this run; a stored value must be an integer text, so "1" gives true and
			// "0" gives false.
			var hp = P7DataCenter.PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, "hide-prices");

			if (hp == null)
			{
				P7DataCenter.PodosatDataProvider.InsertOrUpdateParameter(new P7DataCenter.Parameter() { Param_CreatedBy = Tools.CurrentPrat.Prac_ID, Param_CreatedDate = DateTime.Now, Param_ID = Guid.NewGuid().ToString(), Param_Name = "hide-prices", Param_Value = "0", Param_PractitionerID = Tools.CurrentPrat.Prac_ID, Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID });
			}
			else
				Tools.HidePrices = Convert.ToBoolean(Int32.Parse(hp.Param_Value));

			// As with hide-prices, saving the "NewProject" default leaves
			// Tools.WorkshopStartupScreen as it was until the next call.
			var wsp = P7DataCenter.PodosatDataProvider.GetParameter(Tools.CurrentPrat.Prac_ID, "workshop-startup-page");
			if (wsp == null)
			{
				P7DataCenter.PodosatDataProvider.InsertOrUpdateParameter(new P7DataCenter.Parameter() { Param_CreatedBy = Tools.CurrentPrat.Prac_ID, Param_CreatedDate = DateTime.Now, Param_ID = Guid.NewGuid().ToString(), Param_Name = "workshop-startup-page", Param_Value = "NewProject", Param_PractitionerID = Tools.CurrentPrat.Prac_ID, Param_AgencyID = Tools.CurrentPrat.Prac_AgencyID });
			}
			else
			{
				Tools.WorkshopStartupScreen = wsp.Param_Value;
			}
		}

		/// <summary>
		/// Gives the element the "tooltips" caption of its name.
		/// </summary>
		public static void SetToolTip(System.Windows.FrameworkElement element)
		{
			System.Windows.Controls.ToolTipService.SetToolTip(element, P7DataCenter.PodosatDataProvider.GetCaptionByFamilyAndCode(Tools.CurrentLanguage, "tooltips", element.Name));
		}

		/// <summary>
		/// Sizes fall into bands three wide starting at 23: below 23 is "T1", 23 to 25 is "T2", up
		/// to 41 to 43 as "T8", and 44 or more is "T9"; 37, for example, fails every test up to
		/// "&lt; 38" and gives "T6".
		/// </summary>
		public static string GetPieceSizeStringFromShoeSize(int shoeSize)
		{
			if (shoeSize < 23)
			{
				return "T1";
			}
			else if (shoeSize < 26)
			{
				return "T2";
			}
			else if (shoeSize < 29)
			{
				return "T3";
			}
			else if (shoeSize < 32)
			{
				return "T4";
			}
			else if (shoeSize < 35)
			{
				return "T5";
			}
			else if (shoeSize < 38)
			{
				return "T6";
			}
			else if (shoeSize < 41)
			{
				return "T7";
			}
			else if (shoeSize < 44)
			{
				return "T8";
			}
			else
			{
				return "T9";
			}
		}

		/// <summary>
		/// Uses the same bands as GetPieceSizeStringFromShoeSize but returns the number alone, so
		/// 37 gives 6; the two methods must be changed together to stay in step.
		/// </summary>
		public static int GetPieceSizeFromShoeSize(int shoeSize)
		{
			if (shoeSize < 23)
			{
				return 1;
			}
			else if (shoeSize < 26)
			{
				return 2;
			}
			else if (shoeSize < 29)
			{
				return 3;
			}
			else if (shoeSize < 32)
			{
				return 4;
			}
			else if (shoeSize < 35)
			{
				return 5;
			}
			else if (shoeSize < 38)
			{
				return 6;
			}
			else if (shoeSize < 41)
			{
				return 7;
			}
			else if (shoeSize < 44)
			{
				return 8;
			}
			else
			{
				return 9;
			}
		}
	}
}
