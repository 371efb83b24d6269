using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Controls;

namespace BriraLin.Common
{
	/// <summary>
	/// Base of the keyboard-driven popup lists (DropDownForm, ListForm, RollForm and the context
	/// popups of the panes): a borderless window that does not take the activation from its owner,
	/// holding its rows in ItemList on a themed BackPanel.
	///
	/// Use: Init, ApplyTheme, BeginLayout, RemoveAll, AddItem…, EndLayout(owner control, overlap),
	/// then ShowPopup(owner dialog). Rows report a click by posting <see cref="WM_ITEMCLICK"/>
	/// (wParam = row index, lParam = 1 when the keyboard chose it) to the window, which selects
	/// the row, closes the popup and raises OnItemClick with the row as sender.
	/// </summary>
	public class PopupWindowBase : Form, IDialogBase, ITargetControl
	{
		/// <summary>
		/// Private message a row posts to its popup when it is clicked.
		/// </summary>
		public const int WM_ITEMCLICK = 21125;

		#region Events

		public event ProcessKeyUp_EventHandler OnProcessKeyUp;
		public event ProcessKeyDown_EventHandler OnProcessKeyDown;
		public event ProcessMouseMessage_EventHandler OnProcessMouseMessage;

		public event EventHandler OnPopupOpened;
		public event EventHandler OnPopupClosed;
		public event ItemClick_EventHandler OnItemClick;
		public event ItemSelected_EventHandler OnItemSelected;

		#endregion

		#region Fields

		protected DialogPanel BackPanel;

		private readonly List<IPopupItemBase> itemList = new List<IPopupItemBase>();
		private HostUIContainer uiContainer = null;
		private ThemeInfo theme = null;
		private IDialogBase ownerDialog = null;
		private IDialogBase previousDialog = null;
		private Control ownerControl = null;
		private int overlapping = 0;
		private int selectedItemIndex = -1;
		private bool mouseStillPressed = false;
		private Keys keyDown = Keys.None;
		private bool keyboardEnabled = true;
		private bool closeAllowed = true;
		private bool layoutSuspended = false;
		private object windowTag = null;
		private IUIHighlightedElement highlightedControl = null;
		private bool popupOpen = false;
		private int selectionSuspendCount = 0;
		private bool selectionChangePending = false;

		#endregion

		public PopupWindowBase()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			KeyPreview = true;

			BackPanel = new DialogPanel();
			BackPanel.Name = "BackPanel";
			BackPanel.Dock = DockStyle.Fill;
			BackPanel.BorderAppearance = BorderAppearance.All;
			BackPanel.BorderSize = BorderSize.Single;
			Controls.Add(BackPanel);
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		protected override CreateParams CreateParams
		{
			get
			{
				const int WS_EX_TOOLWINDOW = 0x00000080;
				const int WS_EX_TOPMOST = 0x00000008;
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= WS_EX_TOOLWINDOW | WS_EX_TOPMOST;
				return cp;
			}
		}

		#region Properties

		[Browsable(false)]
		public IntPtr WindowHandle
		{
			get { return Handle; }
		}

		[Browsable(false)]
		public virtual ScrollMode ScrollMode
		{
			get { return ScrollMode.None; }
		}

		[Browsable(false)]
		public object WindowTag
		{
			get { return windowTag; }
			set { windowTag = value; }
		}

		[Browsable(false)]
		public HostUIContainer UIContainer
		{
			get { return uiContainer; }
		}

		/// <summary>
		/// The theme given to ApplyTheme, or null.
		/// </summary>
		[Browsable(false)]
		protected ThemeInfo Theme
		{
			get { return theme; }
		}

		[Browsable(false)]
		public string CaptionText
		{
			get { return Text; }
			set { Text = value; }
		}

		[Browsable(false)]
		public bool ShowBorder
		{
			get { return BackPanel.BorderAppearance != BorderAppearance.None; }
			set { BackPanel.BorderAppearance = value ? BorderAppearance.All : BorderAppearance.None; }
		}

		[Browsable(false)]
		public bool MouseStillPressed
		{
			get { return mouseStillPressed; }
			set { mouseStillPressed = value; }
		}

		/// <summary>
		/// The rows, in display order.
		/// </summary>
		[Browsable(false)]
		public List<IPopupItemBase> ItemList
		{
			get { return itemList; }
		}

		/// <summary>
		/// The rows as IDialogBase/ITargetControl expose them (a snapshot, for IndexOf and Count).
		/// </summary>
		List<object> IDialogBase.ItemList
		{
			get { return itemList.ConvertAll<object>(item => item); }
		}

		List<object> ITargetControl.ItemList
		{
			get { return itemList.ConvertAll<object>(item => item); }
		}

		/// <summary>
		/// The dialog that opened the popup (ShowPopup), or null.
		/// </summary>
		[Browsable(false)]
		public IDialogBase OwnerDialog
		{
			get { return ownerDialog; }
		}

		/// <summary>
		/// The control the popup is laid out against (EndLayout).
		/// </summary>
		[Browsable(false)]
		public Control OwnerControl
		{
			get { return ownerControl; }
		}

		/// <summary>
		/// Pixels by which the popup overlaps its owner control vertically (EndLayout).
		/// </summary>
		[Browsable(false)]
		public int Overlapping
		{
			get { return overlapping; }
		}

		/// <summary>
		/// Index of the selected row, -1 for none. Setting it highlights that row, clears the
		/// previous one and raises OnItemSelected.
		/// </summary>
		[Browsable(false)]
		public virtual int SelectedItemIndex
		{
			get { return selectedItemIndex; }
			set
			{
				int index = (value >= 0 && value < itemList.Count) ? value : -1;
				if (index == selectedItemIndex)
					return;

				SetRowSelected(selectedItemIndex, false);
				selectedItemIndex = index;
				SetRowSelected(selectedItemIndex, true);

				if (selectionSuspendCount > 0)
					selectionChangePending = true;
				else
					RaiseItemSelected();
			}
		}

		private void RaiseItemSelected()
		{
			selectionChangePending = false;
			ItemSelected_EventHandler handler = OnItemSelected;
			if (handler != null)
				handler(this, selectedItemIndex);
		}

		/// <summary>
		/// Holds back OnItemSelected while the selection is moved in several steps; the matching
		/// ResumeSelection raises it once if the selection changed.
		/// </summary>
		protected void SuspendSelection()
		{
			selectionSuspendCount++;
		}

		protected void ResumeSelection()
		{
			if (selectionSuspendCount > 0)
				selectionSuspendCount--;
			if (selectionSuspendCount == 0 && selectionChangePending)
				RaiseItemSelected();
		}

		/// <summary>
		/// When false the popup swallows every key.
		/// </summary>
		[Browsable(false)]
		public bool KeyboardEnabled
		{
			get { return keyboardEnabled; }
			set { keyboardEnabled = value; }
		}

		/// <summary>
		/// When false, PostClose without force leaves the popup open.
		/// </summary>
		[Browsable(false)]
		public bool CloseAllowed
		{
			get { return closeAllowed; }
			set { closeAllowed = value; }
		}

		[Browsable(false)]
		public bool IsScrollInProgress
		{
			get { return false; }
		}

		[Browsable(false)]
		public bool IsControlAvailable
		{
			get { return !IsDisposed && Visible; }
		}

		#endregion

		#region Setup and layout

		public virtual void Init(HostUIContainer container)
		{
			uiContainer = container;
		}

		public virtual void ApplyTheme(ThemeInfo info)
		{
			theme = info;
			if (info == null)
				return;

			if (info.Font != null)
				Font = info.Font;
			Color back = info.GetColorOf(ThemePartNames.popupWindowBackgroundColor);
			BackColor = back;
			ForeColor = info.GetColorOf(ThemePartNames.popupWindowForegroundColor);
			BackPanel.BackColor = back;
			BackPanel.OuterBorderColor = info.GetColorOf(ThemePartNames.popupWindowBorderColor);
			BackPanel.InnerBorderColor = info.GetColorOf(ThemePartNames.popupItemBorderInnerColor);
		}

		public virtual void BeginLayout()
		{
			if (!layoutSuspended)
			{
				layoutSuspended = true;
				SuspendLayout();
				BackPanel.SuspendLayout();
			}
		}

		/// <summary>
		/// Ends a BeginLayout: records the owner control and the overlap used to place the popup.
		/// itemHeight, when not -1, is the row height subclasses lay out with.
		/// </summary>
		public virtual void EndLayout(Control ownerControl, int overlapping = 0, int itemHeight = -1)
		{
			this.ownerControl = ownerControl;
			this.overlapping = overlapping;
			if (layoutSuspended)
			{
				layoutSuspended = false;
				BackPanel.ResumeLayout(false);
				ResumeLayout(false);
			}
			if (selectedItemIndex >= itemList.Count)
				selectedItemIndex = -1;
		}

		/// <summary>
		/// Adds a row. Rows are laid out by the subclass in EndLayout.
		/// </summary>
		public virtual void AddItem(IPopupItemBase item)
		{
			if (item == null)
				return;
			itemList.Add(item);
			if (item.Selected && selectedItemIndex < 0)
				selectedItemIndex = itemList.Count - 1;
		}

		/// <summary>
		/// Removes every row; release also disposes them.
		/// </summary>
		public virtual void RemoveAll(bool release = true)
		{
			foreach (IPopupItemBase item in itemList)
			{
				Control control = item as Control;
				if (control == null)
					continue;
				if (control.Parent != null)
					control.Parent.Controls.Remove(control);
				if (release)
					control.Dispose();
			}
			itemList.Clear();
			selectedItemIndex = -1;
		}

		private void SetRowSelected(int index, bool state)
		{
			if (index < 0 || index >= itemList.Count)
				return;
			IPopupItemBase row = itemList[index];
			row.Selected = state;
			row.HighlightItem(state, EventSource.Keyboard);
		}

		#endregion

		#region Showing and closing

		/// <summary>
		/// Where the popup opens: under the owner control, raised by Overlapping, kept on the
		/// owner's screen.
		/// </summary>
		public virtual Point GetPreferedLocation()
		{
			if (ownerControl == null)
				return Location;

			Point pt = ownerControl.Parent != null
				? ownerControl.Parent.PointToScreen(new Point(ownerControl.Left, ownerControl.Bottom))
				: ownerControl.PointToScreen(new Point(0, ownerControl.Height));
			pt.Y -= overlapping;

			Rectangle screen = Screen.FromControl(ownerControl).WorkingArea;
			if (pt.X + Width > screen.Right)
				pt.X = Math.Max(screen.Left, screen.Right - Width);
			if (pt.Y + Height > screen.Bottom)
			{
				Point above = ownerControl.Parent != null
					? ownerControl.Parent.PointToScreen(ownerControl.Location)
					: ownerControl.PointToScreen(Point.Empty);
				pt.Y = Math.Max(screen.Top, above.Y - Height);
			}
			return pt;
		}

		public virtual void SetWindowPosition()
		{
			Location = GetPreferedLocation();
		}

		/// <summary>
		/// Places the popup and shows it over the owner dialog; raises OnPopupOpened.
		/// </summary>
		public virtual void ShowPopup(IDialogBase ownerDialog)
		{
			this.ownerDialog = ownerDialog;
			SetWindowPosition();
			Open(ownerDialog as IWin32Window);
		}

		/// <summary>
		/// Shows the popup at a screen location for the container itself (no owner dialog);
		/// raises OnPopupOpened.
		/// </summary>
		public virtual void ShowPopup(HostUIContainer container, Point location)
		{
			if (uiContainer == null)
				uiContainer = container;
			ownerDialog = null;
			Location = location;
			Open(container != null ? container.FindForm() : null);
		}

		private void Open(IWin32Window owner)
		{
			if (!Visible)
			{
				if (owner != null)
					Show(owner);
				else
					Show();
			}
			BringToFront();

			// While open the popup takes the container's keys, as a dialog does (MyFormBase.OnShown).
			if (uiContainer != null && uiContainer.ActiveDialog != this)
			{
				previousDialog = uiContainer.ActiveDialog;
				uiContainer.ActiveDialog = this;
			}

			if (!popupOpen)
			{
				popupOpen = true;
				EventHandler handler = OnPopupOpened;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		public virtual bool CanClose()
		{
			return closeAllowed;
		}

		/// <summary>
		/// Whether the popup may be hidden when its owner loses the focus.
		/// </summary>
		public virtual bool CanBeHidden()
		{
			return true;
		}

		public virtual bool Modeless()
		{
			return false;
		}

		/// <summary>
		/// Hides the popup (unless CanClose refuses and force is false) and raises OnPopupClosed.
		/// The popup stays alive to be shown again.
		/// </summary>
		public virtual void PostClose(bool force = false)
		{
			if (!force && !CanClose())
				return;

			mouseStillPressed = false;
			if (Visible)
				Hide();
			// The key that closed the popup is released to it, not to the dialog under it: its
			// key-up gives the keys back (ProcessKeyUp).
			if (keyDown == Keys.None)
				GiveBackKeys();

			if (popupOpen)
			{
				popupOpen = false;
				EventHandler handler = OnPopupClosed;
				if (handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The container's keys go back to the dialog that had them before the popup opened.
		/// </summary>
		private void GiveBackKeys()
		{
			if (uiContainer != null && uiContainer.ActiveDialog == this)
				uiContainer.ActiveDialog = previousDialog;
			previousDialog = null;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			GiveBackKeys();
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Called before the popup gives up the focus; closes it.
		/// </summary>
		protected virtual void OnBeforeFocusLeave()
		{
			PostClose(false);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			if (Visible)
				OnBeforeFocusLeave();
		}

		#endregion

		#region Selection and clicks

		/// <summary>
		/// Selects a row given the row itself or its Tag.
		/// </summary>
		public virtual void SelectedItem(object item)
		{
			int index = item is IPopupItemBase ? itemList.IndexOf((IPopupItemBase)item) : -1;
			if (index < 0 && item != null)
			{
				for (int i = 0; i < itemList.Count; i++)
				{
					if (Equals(itemList[i].Tag, item))
					{
						index = i;
						break;
					}
				}
			}
			if (index >= 0)
				SelectedItemIndex = index;
		}

		void ITargetControl.SelectedItem(UserControl item)
		{
			SelectedItem((object)item);
		}

		public virtual bool CanSelectionHover()
		{
			return true;
		}

		/// <summary>
		/// A row was chosen: select it, close the popup and raise OnItemClick with the row.
		/// </summary>
		protected virtual void DoItemClick(int itemIndex, bool keyboardPressed)
		{
			if (itemIndex < 0 || itemIndex >= itemList.Count)
				return;

			IPopupItemBase item = itemList[itemIndex];
			if (!item.Enabled)
				return;

			SelectedItemIndex = itemIndex;
			// A pick gives the keys back at once: the owner takes the release of the key that picked.
			keyDown = Keys.None;
			PostClose(true);

			ItemClick_EventHandler handler = OnItemClick;
			if (handler != null)
				handler(item, keyboardPressed);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_ITEMCLICK)
			{
				DoItemClick(m.WParam.ToInt32(), m.LParam != IntPtr.Zero);
				m.Result = IntPtr.Zero;
				return;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Screen rectangle in which rows react to the mouse; the current scroll position is
		/// written back through vScrollPosition.
		/// </summary>
		public virtual Rectangle GetScrollableArea(ref int vScrollPosition)
		{
			return RectangleToScreen(BackPanel.Bounds);
		}

		public IUIHighlightedElement GetHighlightedControl()
		{
			return highlightedControl;
		}

		public void SetHighlightedControl(IUIHighlightedElement control)
		{
			if (highlightedControl == control)
				return;
			if (highlightedControl != null)
				highlightedControl.HighlightItem(false);
			highlightedControl = control;
			if (highlightedControl != null)
				highlightedControl.HighlightItem(true);
		}

		public virtual bool ExecuteAction(string actionId, object[] args)
		{
			return false;
		}

		#endregion

		#region Input

		/// <summary>
		/// Offers the key to OnProcessKeyUp handlers. Returns true when it was consumed (by a
		/// handler, or because the keyboard is disabled); false lets the subclass handle it.
		/// </summary>
		public virtual bool ProcessKeyUp(Keys keyData)
		{
			if ((keyData & Keys.KeyCode) == (keyDown & Keys.KeyCode))
			{
				keyDown = Keys.None;
				if (!Visible)
				{
					GiveBackKeys();
					return true;
				}
			}
			bool handled = false;
			ProcessKeyUp_EventHandler handler = OnProcessKeyUp;
			if (handler != null)
				handler(keyData, ref handled);
			return handled || !keyboardEnabled;
		}

		/// <summary>
		/// Offers the key to OnProcessKeyDown handlers. Returns true when it was consumed (by a
		/// handler, or because the keyboard is disabled); false lets the subclass handle it.
		/// </summary>
		public virtual bool ProcessKeyDown(Keys keyData, bool stillPressed)
		{
			keyDown = keyData;
			bool handled = false;
			ProcessKeyDown_EventHandler handler = OnProcessKeyDown;
			if (handler != null)
				handler(keyData, stillPressed, ref handled);
			return handled || !keyboardEnabled;
		}

		/// <summary>
		/// Offers a hooked mouse message to the rows (OnProcessMouseMessage). A button release
		/// ends a held press. Returns true when a handler consumed it.
		/// </summary>
		public virtual bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
		{
			bool handled = false;
			ProcessMouseMessage_EventHandler handler = OnProcessMouseMessage;
			if (handler != null)
				handler(message, wParam, lParam, ref handled);

			if (message == Win32.WM_LBUTTONUP || message == Win32.WM_RBUTTONUP)
				mouseStillPressed = false;
			return handled;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			const int WM_KEYDOWN = 0x0100, WM_SYSKEYDOWN = 0x0104;
			if (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN)
			{
				bool repeated = ((msg.LParam.ToInt64() >> 30) & 1) == 1;
				if (ProcessKeyDown(keyData, repeated))
					return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (ProcessKeyUp(e.KeyData))
				e.Handled = true;
			base.OnKeyUp(e);
		}

		#endregion
	}
}
