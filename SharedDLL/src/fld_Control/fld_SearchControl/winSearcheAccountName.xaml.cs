/*فرم ویندوزی دیالوگ گرفتن کدینگ حسابها*/

using System;
using System.Windows;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System.Windows.Input;
using SharedDLL.fld_ControlClass;
using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL.fld_Control.fld_SearchControl
{
	public partial class winSearcheAccountName : Window
	{
		/// <summary>
		/// Stays an empty csCoding unless SelectItem accepts a choice; the caller reads it after
		/// the dialog closes.
		/// </summary>
		public csCoding AccountCoding = new csCoding();
		public winSearcheAccountName()
		{
			try
			{
				int _Width = 430;
				int _Height = 380;
				InitializeComponent();
                new csLanguageManage().ConvertLanguage(this, 2);
                // The window size comes from saved settings under key 104, with 430 by 380 as the
                // values passed in.
                new csSettDevGrid().LoadGridSettingWindow(104, _Width, _Height, out _Width, out _Height);
				this.Width = _Width;
				this.Height = _Height;
				// Makes this window the host, so the embedded control can call SelectItem on it.
				ucParentAccount.frmPass = this;
			}
			catch (Exception ex)
			{
				ClassExceptions.exeption(ex, "");
			}
		
		}
		public void SelectItem()
		{
			// Closes only when the selected coding has a positive ID; otherwise the window stays
			// open.
			if (ucParentAccount.SelectCoding.ID > 0)
			{
				AccountCoding = ucParentAccount.SelectCoding;
				this.Close();
			}

		}
		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				this.Close();
			}
		}
	}
}
