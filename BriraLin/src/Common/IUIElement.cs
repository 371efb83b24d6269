/*
 * Declares the contract for UI elements: mouse and keyboard locks, binding to an owner through
 * Init (ownerControl defaults to null), size adjustment and theming.
 */
using System.Drawing;
using System.Windows.Forms;

using BriraLin.AppContainer;

namespace BriraLin.Common {
	public interface IUIElement {

		bool MouseLocked { get; set; }
		bool KeyboardLocked { get; set; }

		void Init(IDialogBase ownerForm, ITargetControl ownerControl = null);

		Size AdjustControlSize(bool resize);

		void ApplyTheme(ThemeInfo info);
	}

}
