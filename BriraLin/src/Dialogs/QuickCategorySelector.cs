/*
 * Declares event delegates for selection, check, edit-button and height-layout changes; the edit
 * button passes the pressed key as a Keys value, and height changes pass a delta.
 */
using BriraLin.Common;
using BriraLin.Controls;


namespace BriraLin.Dialogs {
	public delegate void QCBSelector_SelectionChanged(object sender, bool state);
	public delegate void QCBSelector_CheckedChanged(object sender, bool state);
	public delegate void QCBSelector_EditButtonClicked(object sender, System.Windows.Forms.Keys fkey);
	public delegate void QCBSelector_OnHeightLayoutChanged(object sender, int delta);
}
