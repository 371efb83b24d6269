/*
 * Drives a paste-special dialog. On load it stores the form handle for owning error boxes and has
 * the model parse the clipboard. On paste it passes the view's link, format index and icon choices
 * to the model and shows any exception in an error box.
 */
using System;
using System.Windows.Forms;
using BriraLin.MVP;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
	internal class PasteSpecialPresenter : Presenter<IPasteSpecialView>, IWin32Window
	{
		PasteSpecialModel model;
		Form              parentForm = null;
		IntPtr            parentFormHandle = IntPtr.Zero;

		public PasteSpecialPresenter(IPasteSpecialView view)
			: base(view)
		{
			model = new PasteSpecialModel();

			View.Model = model;

			View.OnLoaded += new EventHandler(View_OnLoaded);
			View.OnPaste += new EventHandler(View_OnPaste);

			AppLogger.Debug("PasteSpecialPresenter: created");
		}

		#region IWin32Window Members

		public IntPtr Handle
		{
			get { return parentFormHandle; }
		}

		#endregion
		
		#region View events processing

		private void View_OnLoaded(object sender, EventArgs e)
		{
			AppLogger.Debug("PasteSpecialPresenter: loaded");
			// The sender is cast to Form, so the view must raise OnLoaded with its form as sender.
			parentFormHandle = ((Form)sender).Handle;

			View.Model.ParseClipboard();
		}

		private void View_OnPaste(object sender, EventArgs e)
		{
			try
			{
				this.model.Paste(View.PasteAsLink, View.SelectedFormatIndex, View.DisplayAsIcon);
			}
			catch (Exception exc)
			{
				MessageBox.Show(this, exc.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion
	}
}
