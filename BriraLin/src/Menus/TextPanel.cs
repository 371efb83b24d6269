/*
 * Declares callbacks for text search, function-key presses and focus arrival; two of them report
 * whether focus was restored.
 */
using System;
using System.Windows.Forms;

using Microsoft.VisualBasic;
namespace BriraLin.Menus {
	public delegate void SearchTextCallback(bool focusRestored);
	public delegate void FunctionKeyPressedCallback(Keys key, bool focusRestored);
	public delegate void BeforeGotFocusCallback(IntPtr prevHWnd);
}
