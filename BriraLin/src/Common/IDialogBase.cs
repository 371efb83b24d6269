/*
 * Declares the contracts that link dialogs, the popup items they host and the controls that own
 * those items, plus the delegate types their events use. A dialog exposes key and mouse input both
 * as methods returning bool and as events whose handlers get a by-ref handled flag. Popup items
 * and UI elements are bound to a dialog and a target control through Init. Both IDialogBase and
 * ITargetControl expose an ItemList of untyped objects and a SelectedItem callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.Dialogs;
using BriraLin.AppContainer;

namespace BriraLin.Common {
	public interface IDialogBase {

		/// <summary>
		/// These events take the same arguments as ProcessKeyUp, ProcessKeyDown and
		/// ProcessMouseMessage below, plus the handled flag of their delegates.
		/// </summary>
		event ProcessKeyUp_EventHandler OnProcessKeyUp;
		event ProcessKeyDown_EventHandler OnProcessKeyDown;
		event ProcessMouseMessage_EventHandler OnProcessMouseMessage;

		IntPtr WindowHandle { get; }
		ScrollMode ScrollMode { get; }

		object WindowTag { get; set; }
		HostUIContainer UIContainer { get; }
		string CaptionText { get; set; }

		bool ShowBorder { get; set; }
		bool MouseStillPressed { get; set; }

		List<object> ItemList { get; }

		void Init(HostUIContainer container);
		void ApplyTheme(ThemeInfo info);

		void PostClose(bool force = false);

		bool ProcessKeyUp(Keys keyData);
		bool ProcessKeyDown(Keys keyData, bool stillPressed);
		bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam);
		void SetWindowPosition();

		IUIHighlightedElement GetHighlightedControl();
		void SetHighlightedControl(IUIHighlightedElement control);

		bool ExecuteAction(string actionId, object[] args);

		//Form Status Info
		bool CanClose();
		bool Modeless();
		bool CanSelectionHover();
		void SelectedItem(object item);
		/// <summary>
		/// vScrollPosition is passed by ref, so an implementation can read the caller's position
		/// and hand back a changed one along with the rectangle.
		/// </summary>
		Rectangle GetScrollableArea(ref int vScrollPosition);
	}

	public interface IEscapeCaptionDialog {
		DialogCaption EscapeCaption { get; }
	}

	public interface ILayoutSupport {
		bool LayoutLocked { get; set; }
		bool TransparencyLocked { get; set; }
	}

	public interface IPopupItemBase {

		event EventHandler OnFKeyClicked;

		object Tag { get; set; }
		Control FKeyControl { get; }
		Font FButtonFont { get; }
		string FButtonText { get; }

		bool ShowFButton { get; set; }
		bool Enabled { get; set; }

		IDialogBase OwnerDialog { get; }

		bool MouseLocked { get; set; }
		bool Selected { get; set; }

		/// <summary>
		/// OwnerDialog has only a getter in this interface, so Init is the only member here through
		/// which the owning dialog arrives.
		/// </summary>
		void Init(IDialogBase ownerForm, ITargetControl ownerControl);

		Size AdjustControlSize(bool resize);
		void ApplyTheme(ThemeInfo theme);

		bool HighlightItem(bool state, EventSource source);
		bool HighlightFKeyButton(bool state, EventSource source);

		void PerformClick();
	}

	public interface ITargetControl {

		bool IsScrollInProgress { get; }

		bool MouseStillPressed { get; set; }

		List<object> ItemList { get; }

		bool IsControlAvailable { get; }

		void SelectedItem(UserControl item);
	}

	public interface IUIHighlightedElement {
		void HighlightFKey(bool state);
		void HighlightItem(bool state);
	}

	public delegate void ItemClick_EventHandler(object sender, bool keyboardPressed);
	public delegate void ItemSelected_EventHandler(object sender, int selectedIndex);

	/// <summary>
	/// handled is passed by ref, so with several subscribers each one sees the value left by the
	/// one before it, and the raiser reads the last.
	/// </summary>
	public delegate void ProcessKeyUp_EventHandler(Keys keyData, ref bool handled);
	public delegate void ProcessKeyDown_EventHandler(Keys keyData, bool stillPressed, ref bool handled);
	public delegate void ProcessMouseMessage_EventHandler(int message, IntPtr wParam, IntPtr lParam, ref bool handled);

}
