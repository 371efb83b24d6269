/*
 * Event data with one CloseForm flag that starts as true and stays so unless a handler clears it;
 * disposing it does nothing.
 */
using System;

namespace ObroVik.Extensions
{
	#region ADXCloseButtonClickEventArgsInternal Class

	internal class ADXCloseButtonClickEventArgsInternal : EventArgs, IDisposable
	{
		private bool fCloseForm = true;

		internal ADXCloseButtonClickEventArgsInternal()
		{
			fCloseForm = true;
		}

		public bool CloseForm
		{
			get { return fCloseForm; }
			set 
			{ 
				if (value != fCloseForm)
					fCloseForm = value;
			}
		}

		#region IDisposable Members

		void IDisposable.Dispose()
		{
		}

		#endregion
	}

	#endregion
}
