/*
 * Declares a callback that builds the popup item for a given index and hands it back through an
 * out parameter, which each handler must assign.
 */
using BriraLin.Controls;
using BriraLin.Common;

namespace BriraLin.Dialogs {
	public delegate void RollFormItemCreate_EventHandler(int index, out IPopupItemBase item);
}
