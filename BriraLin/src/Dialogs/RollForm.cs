/*
 * Shows a popup list of PopupItemBase rows as fixed-size pages inside scrollPanel. The user moves
 * through the rows with the up and down arrow buttons, a custom vertical scroll bar, the keyboard
 * and the mouse wheel. The expected order is Init, which creates the button repeat timer, then
 * ApplyTheme, BeginLayout and EndLayout, which stacks the items, sizes the form and hands the rows
 * to a ScrollListManager before ShowPopup. The manager does the actual scrolling, while
 * vScrollBar.Value, startPageIndex and endPageIndex mirror its 1-based scroll position and have to
 * be kept in step by every handler that moves the view. scrollMode records which input moved the
 * list last; CanSelectionHover and the scroll bar handlers read it to decide whether hover may
 * select and whether a running animation may be interrupted.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Design;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;

using BriraLin.Controls;
using BriraLin.Common;
using BriraLin.AppContainer;

namespace BriraLin.Dialogs
{
	public class RollForm : PopupWindowBase
	{
		#region Private vars

		/// <summary>
		/// Filled from the theme in ApplyTheme; the start/end pairs become the two colors of the
		/// arrow buttons' fill blends.
		/// </summary>
		private Color controlBackColorStart;
		private Color controlBackColorEnd;
		private Color controlForeColor;
		private Color controlHighlightedBackColorStart;
		private Color controlHighlightedBackColorEnd;
		private Color controlHighlightedForeColor;
		private Color line3DStartColor;
		private Color line3DEndColor;

		private Color controlInactiveBackColorStart;
		private Color controlInactiveBackColorEnd;
		private Color line3DInactiveStartColor;
		private Color line3DInactiveEndColor;

		/// <summary>
		/// The last theme passed to ApplyTheme.
		/// </summary>
		private AppContainer.ThemeInfo theme = null;
		/// <summary>
		/// Last input source that moved the list; Keyboard and MouseWheel turn hover selection off
		/// in CanSelectionHover, and PageScroll lets a running scroll be stopped by a fresh key
		/// press.
		/// </summary>
		private Common.ScrollMode scrollMode = Common.ScrollMode.None;
        /// <summary>
        /// Baseline row height, taken from the designed scrollPanel height in the constructor and
        /// replaced by EndLayout's itemHeight argument when one is given.
        /// </summary>
        private int defaultItemHeight;


        private ShadowBox UpButtonBox;
		private ShadowBox	DownButtonBox;

		private Controls.ScrollListManager scrollableList = null;

		/// <summary>
		/// Replaced in the constructor by the designed form size; EndLayout then shifts its height
		/// by the row-height change and sets its width to the owner control's width.
		/// </summary>
		private Size defaultSize = new Size(200, 180);
		private Point scrollPanelDefaultLocation = Point.Empty;

		/// <summary>
		/// Rows per page; the setter keeps it within 1..100.
		/// </summary>
		private int itemOnPageCount = 10;

		/// <summary>
		/// True only when the list has more items than one page; most paging branches skip the
		/// manager and the scroll bar when false.
		/// </summary>
		private bool scrollEnabled = false;
		/// <summary>
		/// 1-based first and last visible rows, e.g. 10 rows per page at the top gives 1 and 10;
		/// the arrow handlers compare the selection against them to decide when to shift the view.
		/// </summary>
		private int startPageIndex = 0, endPageIndex = 0;
		/// <summary>
		/// Set from ProcessKeyDown's stillPressed flag, so it is true while a held key
		/// auto-repeats, and cleared on key up.
		/// </summary>
		private bool keyStillPressed = false;
		/// <summary>
		/// Remembered highlight states so that Highlight is called on the buttons only when the
		/// state really changes.
		/// </summary>
		private bool pageUpButtonHighlighted = false;
		private bool pageDownButtonHighlighted = false;
		private bool enableSelectionHover = false;
		
		
		/// <summary>
		/// Created in Init; it has to exist before a button area is pressed, because the
		/// ButtonAreaDown handlers start it.
		/// </summary>
		private KeyRepeater buttonRepeatTimer = null;
		private Keys upFKey = Keys.None;
		private Keys downFKey = Keys.None;
		/// <summary>
		/// Last mouse position seen by ProcessMouseMessage, used to tell real movement from
		/// repeated move messages at the same point.
		/// </summary>
		private Point lastMouseLocation = Point.Empty;
		private bool smoothScrolling = false;
		private bool alwaysShowKeyButtons = false;
		/// <summary>
		/// Set by BeginLayout and cleared at the end of EndLayout; without it EndLayout does
		/// nothing, and while it is set ResizeItems does nothing.
		/// </summary>
		private bool layoutStarted = false;
		/// <summary>
		/// Raised around code that writes vScrollBar.Value itself, so both scroll bar handlers
		/// ignore that change instead of scrolling the list a second time.
		/// </summary>
		private bool lockScrollUpdate = false;

        private DialogPanel scrollPanel;
        public SharpButton UpButton;
        public SharpButton DownButton;
        private DialogPanel BottomPanel;
        private DialogPanel TopPanel;
        private ScrollBarEx vScrollBar;

		#endregion

		#region Private Control Members

		/// <summary>
		/// Internal timer for repeating button click behavior
		/// </summary>
		private class KeyRepeater : System.Windows.Forms.Timer
		{
			#region Constructor

			/// <summary>
			/// Each tick raises OnRepeat with the object given to StartRepeat as the sender, so one
			/// timer can serve both arrow buttons.
			/// </summary>
			public KeyRepeater()
			{
				this.Tick += new EventHandler(KeyRepeater_Tick);
			}

			#endregion

			#region Members

			private object source = null;
			public event EventHandler OnRepeat;

			#endregion

			#region Methods

			private void KeyRepeater_Tick(object sender, EventArgs e)
			{
				// After StopRepeat the source is null, so a tick that is already queued raises
				// nothing.
				if(OnRepeat != null && source != null)
					OnRepeat(this.source, e);
			}

			/// <summary>
			/// The first repeat comes one full Interval after the call; the caller sets that
			/// interval beforehand.
			/// </summary>
			public void StartRepeat(object source)
			{
				this.source = source;
				this.Start();
			}

			public void StopRepeat()
			{
				this.Stop();
				this.source = null;
			}

			#endregion
		}


		#endregion

        private IContainer components = null;

		#region Internal Methods

        /// <summary>
        /// InitializeComponent must run first because the ScrollListManager is built over
        /// scrollPanel and BackPanel, and the defaults below are read from the sizes the designer
        /// laid out.
        /// </summary>
        public RollForm() {
			InitializeComponent();
			// Create scrollable list
			scrollableList = new Controls.ScrollListManager(this, scrollPanel, BackPanel, null);
			scrollableList.OnScrollComplete += new Controls.ScrollCompleteFn(scrollableList_OnScrollComplete);
			scrollableList.OnUpdateView += new EventHandler(scrollableList_OnUpdateView);
			
			
			defaultSize = Size;
			scrollPanelDefaultLocation = scrollPanel.Location;
			// The designed panel height of one row becomes the starting row height that EndLayout
			// compares a new itemHeight against.
			this.defaultItemHeight = this.scrollPanel.Height;
		}




        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The timer is stopped before it is disposed so no further tick reaches
            // ButtonRepeatTimer_OnRepeat, and the list's items are cleared before its manager is
            // disposed.
            if (disposing)
            {
				if(buttonRepeatTimer != null)
				{
					buttonRepeatTimer.Stop();
					buttonRepeatTimer.Dispose();
					buttonRepeatTimer = null;
				}

				if(scrollableList != null)
				{
					scrollableList.ClearItems();
					scrollableList.Dispose();
				}

				if (components != null) 
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Properties

        /// <summary>
        /// Get/Set the function key to toggle the up close
        /// </summary>
        [Browsable(true), Category("BriraLin")]
		public Keys UpFKey
		{
			get { return upFKey; }
			set { upFKey = value; }
		}
		/// <summary>
		/// Get/Set the function key to toggle the down close
		/// </summary>
		[Browsable(true), Category("BriraLin")]
		public Keys DownFKey
		{
			get { return downFKey; }
			set { downFKey = value; }
		}

        /// <summary>
        /// If set to true,the popup form will always show the up and down button
        /// Otherwise, the form only show the 2 buttons when the scroll list is enabled
        /// </summary>
        [Browsable(true), Category("BriraLin")]
		public bool AlwaysShowKeyButtons
		{
			get { return alwaysShowKeyButtons; }
			set { alwaysShowKeyButtons = value; }
		}

		/// <summary>
		/// Get/Set whether to enable the selection highlighting as the mouse hovers over it.
		/// Often used in combo popup window.
		/// </summary>
		[Browsable(true), Category("BriraLin")]
		public bool EnableSelectionHover
		{
			get { return enableSelectionHover; }
			set { enableSelectionHover = value; }
		}

		/// <summary>
		/// Get/Set how many items will be displayed in one page of the list
		/// </summary>
		[Browsable(true), Category("BriraLin")]
		public int ItemOnPageCount
		{
			get { return itemOnPageCount; }
			set 
			{ 
				if (value != itemOnPageCount)
				{
					itemOnPageCount = value; 

					// Out-of-range values fall back to 10, e.g. setting 0 or 150 leaves 10 rows
					// per page.
					if(itemOnPageCount <= 0 || itemOnPageCount > 100)
						itemOnPageCount = 10;
				}
			}
		}

		/// <summary>
		/// Get the value of the selected item
		/// </summary>
		/// <returns></returns>
		public object GetValue()
		{
			// Returns the Tag of the selected item, or null when nothing is selected, the index is
			// past the end, or the entry is null.
			object value = null;

			if(this.SelectedItemIndex >= 0 && this.SelectedItemIndex < this.ItemList.Count)
			{
				Controls.PopupItemBase item = (Controls.PopupItemBase)this.ItemList[SelectedItemIndex];
				if(item != null)
					value = item.Tag;
			}

			return value;
		}

		#endregion

		#region Base Class Overrides

		public override void Init(AppContainer.HostUIContainer container)
		{
			// The base initialisation runs first; the border size and the timer are set up on top
			// of it.
			base.Init(container);

			// Set the back panel into single border mode
			BackPanel.BorderSize = BriraLin.Common.BorderSize.Single;

			// Create key repeater timer
			buttonRepeatTimer = new KeyRepeater();
			// Initial delay before auto-repeat starts; ButtonRepeatTimer_OnRepeat shortens it to
			// 50 ms after the first repeat, and a mouse button release sets it back to 500.
			buttonRepeatTimer.Interval=500;
			this.buttonRepeatTimer.OnRepeat += new EventHandler(ButtonRepeatTimer_OnRepeat);

		}

		public override void ApplyTheme(AppContainer.ThemeInfo info)
		{
			base.ApplyTheme (info);
			// Kept for later lookups; every color and font below is read from it.
			theme = info;

			// Get theme info
			Color popupWindowBackgroundColor = theme.GetColorOf(ThemePartNames.popupWindowBackgroundColor);
			Color popupWindowForegroundColor = theme.GetColorOf(ThemePartNames.popupWindowForegroundColor);

			// Set panels color
			TopPanel.BackColor = popupWindowBackgroundColor;
			TopPanel.ForeColor = popupWindowForegroundColor;

			BottomPanel.BackColor = popupWindowBackgroundColor;
			BottomPanel.ForeColor = popupWindowForegroundColor;

			scrollPanel.BackColor = popupWindowBackgroundColor;

			// Set the background color of the scrollable list
			scrollableList.BackColor = popupWindowBackgroundColor;

			// For normal color
			Color controlBorderOuterColor = theme.GetColorOf(ThemePartNames.dialogControlBorderOuterColor);
			Color controlBorderInnerColor = theme.GetColorOf(ThemePartNames.dialogControlBorderInnerColor);
			controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundStartColor);
			controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlHighlightedBackgroundEndColor);
			controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.dialogControlHighlightedForeColor);
			controlBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlBackgroundStartColor);
			controlBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlBackgroundEndColor);
			controlForeColor = theme.GetColorOf(ThemePartNames.dialogControlForegroundColor);

			// For inactive (dimmed out) color
			controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundStartColor);
			controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.dialogControlInactiveBackgroundEndColor);

			// For Menu 3D Line
			line3DStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineStartColor);
			line3DEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineEndColor);
			line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveStartColor);
			line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.menuActiveLineInactiveEndColor);


			vScrollBar.BorderColor = controlBorderInnerColor;

			// Apply theme to up button
			UpButton.Image = UIContainer.GetSmallImage(Resources.whiteArrowUp);
			// The arrow button text is drawn one point larger than the theme font.
			this.UpButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
			// Index 0 and 1 are the start and end colors of a two-color blend; the designer
			// creates the hover and click blends with exactly two entries.
			UpButton.ColorFillBlend.iColor[0] = controlBackColorStart;
			UpButton.ColorFillBlend.iColor[1] = controlBackColorEnd;
			UpButton.ForeColor = controlForeColor;
			UpButton.BorderColor = controlBorderInnerColor;

			UpButton.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;
			UpButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
			UpButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
			UpButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
			UpButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
			UpButton.Left3DBorderColor1 = line3DStartColor;
			UpButton.Left3DBorderColor2 = line3DEndColor;
			UpButton.UseDisabledText = false;
			// Called after all colors are assigned so the dimmed blends are built from the new
			// ones; scaling comes after the image and font are set.
			UpButton.UpdateDimBlends();
			PopupLayout.ScaleArrowButton(UpButton);
			UpButtonBox.BackColor = popupWindowBackgroundColor;

			// Apply theme to down button
			DownButton.Image = UIContainer.GetSmallImage(Resources.whiteArrowDown);
			this.DownButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
			DownButton.ColorFillBlend.iColor[0] = controlBackColorStart;
			DownButton.ColorFillBlend.iColor[1] = controlBackColorEnd;
			DownButton.ForeColor = controlForeColor;
			DownButton.BorderColor = controlBorderInnerColor;

			DownButton.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.None;
			DownButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
			DownButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
			DownButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
			DownButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
			DownButton.Left3DBorderColor1 = line3DStartColor;
			DownButton.Left3DBorderColor2 = line3DEndColor;
			DownButton.UseDisabledText = false;
			DownButton.UpdateDimBlends();
			PopupLayout.ScaleArrowButton(DownButton);
			DownButtonBox.BackColor = popupWindowBackgroundColor;
		}

		public override void ShowPopup(BriraLin.Common.IDialogBase ownerDialog)
		{

			// Works out the 1-based scroll position that would show the selection and compares it
			// with the scroll bar; the last item and an empty selection fall to the else branch.
			if (SelectedItemIndex >= 0 && SelectedItemIndex < ItemList.Count-1)
			{
				// This local hides the field of the same name, so the field's page range is not
				// changed here. Example with 10 rows per page and 30 items: selection index 14
				// gives 15, then 15/10*10 = 10, which differs from 15 and becomes 11; selection
				// index 19 gives 20, which equals 20/10*10, and 20 - 8 = 12.
				int startPageIndex = SelectedItemIndex + 1;
				if (startPageIndex > itemOnPageCount - 1)
				{
					int checkPageIndex = startPageIndex / itemOnPageCount * itemOnPageCount;
					if (checkPageIndex == startPageIndex)
					{
						if (startPageIndex < ItemList.Count - 1)
							checkPageIndex -= (itemOnPageCount - 2);
						else checkPageIndex -= itemOnPageCount - 1;
					}
					else
					{
						checkPageIndex++;
					}
					startPageIndex = checkPageIndex;
					// Pulls the start back when fewer than a page of rows would remain, so the
					// last page stays full.
					if (ItemList.Count - startPageIndex < this.itemOnPageCount)
						startPageIndex = ItemList.Count - this.itemOnPageCount + 1;
				}
				else
				{
					startPageIndex = 1;
				}

				if (vScrollBar.Value != startPageIndex)
				{
					CheckUIState();
				}
			}
			else
			{
				if (ItemList.Count > 0 && vScrollBar.Value > 1)
				{
					CheckUIState();
				}
			}
			base.ShowPopup (ownerDialog);
		}

		/// <summary>
		/// The scrollable area is detached from the manager before its items are cleared and the
		/// base removes the items.
		/// </summary>
		public override void RemoveAll(bool release = true)
		{	
			// For detach the scorllable area control
			scrollableList.DeAttachList();

			if(scrollableList != null)
				scrollableList.ClearItems();

			base.RemoveAll (release);
		}

		public override void BeginLayout()
		{
			// Arms EndLayout and holds off ResizeItems until EndLayout has finished.
			this.layoutStarted = true;
			base.BeginLayout ();
		}

        public override void SelectedItem(object itemTag) 
        {
            // While a mouse button is still down the page is left alone; on release the view is
            // moved to the selection's page.
            base.SelectedItem(itemTag);

			// Update to current page if mouse is released
			if(!MouseStillPressed)
			{
				UpdatePagePosition(true);
			}

			if(smoothScrolling)
				scrollableList.TakeView();
        }

		public override void EndLayout(Control ownerControl, int overlapping = 0, int itemHeight = -1)
		{
			// Without a matching BeginLayout the call is ignored, so EndLayout runs once per
			// layout pass.
			if(!layoutStarted)
				return;

			if (itemHeight != -1)
			{
				// Shifts the default form height by the row-height change, e.g. a baseline of 30
				// and an itemHeight of 36 adds 6 pixels.
				int dHeight = itemHeight - defaultItemHeight;
				if (dHeight != 0)
					this.defaultSize.Height += dHeight;
				this.defaultItemHeight = itemHeight;
			}

			base.EndLayout (ownerControl, overlapping);

			// An explicit itemHeight is used as is; otherwise the row height comes from the items
			// themselves.
			int maxItemHeight = itemHeight != -1
				? defaultItemHeight
				: PopupLayout.ItemHeightOf(ItemList, defaultItemHeight);
			int selectedIndexAdjusted = -1;

			Stopwatch layoutTimer = Stopwatch.StartNew();
			// View updates are suspended for the whole pass and resumed in the finally block, even
			// when layout throws.
			scrollableList.SuspendViewUpdates();
			bool itemLayoutSuspended = false;
			try
			{
				scrollableList.SetPerPageCount(itemOnPageCount);
				defaultSize.Width = ownerControl.Width;

				// Animated scrolling and idle view capture are used only for lists under 100
				// items.
				smoothScrolling = (ItemList.Count < 100);
				scrollableList.TakeViewsWhenIdle = smoothScrolling;

				if(ItemList.Count > 0)
				{
					// Set default height
					Size = defaultSize;

					// Calculate the max position of the scroll bar
					int scrollMaxPosition = ItemList.Count - itemOnPageCount + 1;
					if (scrollMaxPosition < 1)
						scrollMaxPosition = 1;

					scrollEnabled = (ItemList.Count > itemOnPageCount);
					if (scrollEnabled) scrollableList.Enable();

					// Scroll positions are 1-based first visible rows, e.g. 25 items with 10 rows
					// per page allow positions 1..16, and 16 shows rows 16..25; when everything
					// fits, the range is 0..1.
					vScrollBar.SetValueRange(scrollMaxPosition == 1 ? 0 : 1, scrollMaxPosition, null, null, null);
					vScrollBar.SmallChange = 1;
					vScrollBar.LargeChange = 2;

					int maxItemWidth = 0;
					int itemIndex = 0;
					Size itemSize = Size.Empty;
					int itemX = 0, itemY = 0;
					int itemCurrentHeight = 0;

					scrollableList.SuspendItemLayout();
					itemLayoutSuspended = true;
					foreach (Controls.PopupItemBase item in ItemList)
					{
						if (item.Selected && selectedIndexAdjusted == -1)
							selectedIndexAdjusted = itemIndex;

						scrollableList.AddItem(item);

						// Each item sizes itself; the widest width sets the panel width, and rows
						// are stacked top to bottom by their resulting heights.
						itemSize =  item.AdjustControlSize(true);
						item.Location = new Point(itemX, itemY);
						itemCurrentHeight = item.Height;
						if (itemSize.Width > maxItemWidth)
							maxItemWidth = itemSize.Width;
						itemY += itemCurrentHeight;

						itemIndex++;
					}

					// Attach scrollable list
					scrollableList.AttachList();

					// Panel height is one page of the tallest row height, e.g. 24 px × 10 rows =
					// 240 px.
					scrollPanel.Size = new Size(maxItemWidth, maxItemHeight * itemOnPageCount);

					if (scrollEnabled)
					{
						vScrollBar.Visible = true;
						TopPanel.Visible = true;
						BottomPanel.Visible = true;

						Rectangle backRect = BackPanel.DisplayRectangle;
						// The list starts one pixel below the up-button strip inside the back
						// panel's display area.
						int scrollPanelY = backRect.Top + TopPanel.Height + 1 ;
						scrollPanelDefaultLocation = new Point(this.scrollPanelDefaultLocation.X, scrollPanelY); 
						this.scrollPanel.Location = this.scrollPanelDefaultLocation;

						// Width adds the panel's left margin on both sides, the scroll bar and the
						// form padding.
						int adjustWidth = maxItemWidth + scrollPanel.Left * 2 + vScrollBar.Width + Padding.Left + Padding.Right;
						int adjustHeight = scrollPanelY + scrollPanel.Height + 1 + BottomPanel.Height
							+ (BackPanel.Height - backRect.Bottom) ; // Bottom wall size


						// The back panel's content height plus whatever the form has outside the
						// back panel gives the form height.
						int curFormHeight = adjustHeight + (this.Height - this.BackPanel.Height);
						Size = new Size(Math.Max(adjustWidth, defaultSize.Width), curFormHeight);
					}
					else
					{
						// Hide the scroll bar
						vScrollBar.Visible = false;
						TopPanel.Visible = this.AlwaysShowKeyButtons;
						BottomPanel.Visible = alwaysShowKeyButtons;

						// Reset the bodyPanel position
						int borderSize = BackPanel.BorderAppearance == BorderModes.None
							? 0
							: (BackPanel.BorderSize == BorderSize.Etched ? 2 : 1);
						// Reset the bodyPanel size and position
						scrollPanel.Location = new Point(borderSize + 1, borderSize + 1);
						int adjustWidth = maxItemWidth + borderSize * 2 + Padding.Left + Padding.Right;
						// Height is one page of rows plus both borders, 4 pixels of spacing and
						// the vertical padding.
						int adjustHeight = maxItemHeight * itemOnPageCount + borderSize * 2 + 4 + Padding.Top + Padding.Bottom;

						Size = new Size(Math.Max(adjustWidth, defaultSize.Width), adjustHeight);
					}

					// The page range is reset to the first page because the scroll position is set
					// to 1 below.
					startPageIndex = 1;
					endPageIndex = startPageIndex + this.itemOnPageCount - 1;

				}
				else
				{
					// With no items the scroll bar is hidden with a 0..1 range and the panel is
					// one row tall.
					vScrollBar.Visible = false;
					this.scrollEnabled = false;
					vScrollBar.Minimum = 0;
					vScrollBar.Maximum = 1;
					vScrollBar.SmallChange = 1;
					vScrollBar.LargeChange = 2;
					startPageIndex = 1;
					endPageIndex = startPageIndex + this.itemOnPageCount - 1;
					scrollPanel.Size = new Size(scrollPanel.Width, defaultItemHeight);

                    Size = defaultSize;
					scrollableList.AttachList();
				}

				DpiDiagnostics.LogPopupLayout(
					this, defaultSize, defaultItemHeight, itemOnPageCount, scrollEnabled, ItemList, scrollPanel);

				if(smoothScrolling)
					scrollableList.TakeView();

				// The manager and the scroll bar both start at the top, so they agree on position
				// 1.
				scrollableList.SetScrollPosition(1, false, false, false);
				vScrollBar.Value = 1;

				CheckUIState();

				// Because some events (KeyDown) will check the focused control,
				// we must make our controls container focused since it the owner of all controls
				BackPanel.Select();
			}
			finally
			{
				// Cleared first so that ResizeItems, which does nothing while layoutStarted is
				// true, can run below.
				layoutStarted = false;
				long phaseRows = layoutTimer.ElapsedMilliseconds;
				long phaseItems = 0;
				long phaseResease = 0;
				// Item layout is resumed only if it was suspended, because the empty-list path
				// never suspends it.
				if (itemLayoutSuspended)
				{
					scrollableList.ResumeItemLayout();
					phaseItems = layoutTimer.ElapsedMilliseconds;
					ResizeItems();
				}
				phaseResease = layoutTimer.ElapsedMilliseconds;
				scrollableList.ResumeViewUpdates(smoothScrolling);
				// Logs the total time with the time at the end of row building, after item layout
				// resumed, and after resizing.
				BriraLin.Common.AppLogger.Debug(String.Format("{0}: EndLayout took {1} ms ({2} items): " +
						"rows from {3} ms, to the canvas width at {4}, to the panel width ({5} px, row {6} px) at {7}",
					GetType().Name, layoutTimer.ElapsedMilliseconds, ItemList.Count,
					phaseRows,
					phaseItems,
					scrollPanel.Width, ItemList.Count > 0 ? ((Control)ItemList[0]).Width : 0,
					phaseResease));
			}
		}

		public override bool ProcessKeyUp(Keys keyData)
		{
			// Keys the base class did not handle are all reported as processed; Up, Down and the
			// configured function keys also clear the button highlight.
			bool processed = base.ProcessKeyUp (keyData);

			if(!processed)
			{
				processed = true;

				keyStillPressed = false;
				if(keyData == upFKey || keyData == Keys.Up)
				{
					HighlightPageUpButton(false);
				}
				else if(keyData == downFKey || keyData == Keys.Down)
				{
					HighlightPageDownButton(false);
				}
			}

			return processed;
		}


		public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
		{
			// Call base class implementation
			if(!base.ProcessKeyDown (keyData, stillPressed))
			{
				if( keyData == upFKey || keyData == Keys.Up)
				{
					
					keyStillPressed = stillPressed;
					// A fresh press, not an auto-repeat, stops a running page scroll before the
					// keyboard takes over.
					if (!keyStillPressed && scrollableList.IsScrollInProgress && scrollMode == ScrollMode.PageScroll)
						scrollableList.StopScroll();

					scrollMode = ScrollMode.Keyboard;

					if(!stillPressed)
						HighlightPageUpButton(true);

					// With the button strip visible the button is clicked so it shows feedback;
					// otherwise the click handler is called directly with the same effect on the
					// selection.
					if (this.TopPanel.Visible)
						this.UpButton.PerformClick();
					else this.UpButton_ClickButtonArea(this.UpButton, null);
				}
				else if( keyData == downFKey || keyData == Keys.Down)
				{
					
					keyStillPressed = stillPressed;
					if (!keyStillPressed && scrollableList.IsScrollInProgress && scrollMode == ScrollMode.PageScroll)
						scrollableList.StopScroll();
					scrollMode = ScrollMode.Keyboard;

					if(!stillPressed)
						HighlightPageDownButton(true);
					
					if (this.BottomPanel.Visible)
						this.DownButton.PerformClick();
					else this.DownButton_ClickButtonArea(this.DownButton, null);
				}
				else
				{
					if(keyData == Keys.Return)
					{
						// Posts the item click for the selected index, then closes the popup.
						Win32.PostMessage(Handle, WM_ITEMCLICK, (IntPtr)SelectedItemIndex, (IntPtr)1);
						PostClose(false);
					}
					else if(keyData == Keys.Escape)
					{
						// Escape clears the selection before closing.
						this.SelectedItemIndex = -1;
						PostClose(false);
					}
				}

				return true;
				
			}
			else
				return false;
		}

		public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
		{
			bool lResult = false;

			if(message == Win32.WM_LBUTTONUP || 
				message == Win32.WM_RBUTTONUP)
			{
				// Releasing a mouse button ends auto-repeat and restores the 500 ms first delay
				// for the next press.
				if(buttonRepeatTimer != null && buttonRepeatTimer.Enabled)
				{
					buttonRepeatTimer.Interval = 500;
					buttonRepeatTimer.StopRepeat();
				}
			}

			switch (message)
			{
				case Win32.WM_MOUSEMOVE:  // The mouse has moved
				{
					// Get current hook data
					Win32.MOUSEHOOKSTRUCT MyMouseHookStructure = (Win32.MOUSEHOOKSTRUCT)
						Marshal.PtrToStructure(lParam, typeof(Win32.MOUSEHOOKSTRUCT));

					// The mode switches to mouse tracking only when the pointer really moved from
					// the last recorded point.
					if( MyMouseHookStructure.pt.x != lastMouseLocation.X ||
						MyMouseHookStructure.pt.y != lastMouseLocation.Y )
					{
						scrollMode = ScrollMode.MouseTrack;
						lastMouseLocation.X = MyMouseHookStructure.pt.x;
						lastMouseLocation.Y = MyMouseHookStructure.pt.y;
					}
				} break;
			} 

			if(!base.ProcessMouseMessage (message, wParam, lParam))
			{
			}

			// The value returned is lResult, which stays false on every path.
			return lResult;
		}

		public override bool CanSelectionHover()
		{
			// Hover may move the selection only when it is enabled and the last move did not come
			// from the keyboard or the wheel.
			return (this.enableSelectionHover &&
				(scrollMode != ScrollMode.Keyboard &&
				scrollMode != ScrollMode.MouseWheel));
		}

		public override Point GetPreferedLocation()
		{
			// The owner's bounds are converted to screen coordinates through its parent; the popup
			// is placed at the owner's left edge, Overlapping pixels above its top.
			Rectangle rcOwnerWindow = new Rectangle(
				OwnerControl.Parent.PointToScreen(OwnerControl.Location),
				OwnerControl.Size);
			return new Point(rcOwnerWindow.X, rcOwnerWindow.Y - Overlapping);
		}

		public override Rectangle GetScrollableArea(ref int vScrollPosition)
		{
			// The out parameter receives the manager's canvas offset; the return value is the
			// screen rectangle of the scroll panel.
			vScrollPosition = scrollableList.CanvasLocation.Y;
			return new Rectangle(this.scrollPanel.Parent.PointToScreen(this.scrollPanel.Location), this.scrollPanel.Size);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Update device context when back panel is resized
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BackPanel_Resize(object sender, EventArgs e)
		{
			// Refits the scroll panel to the new back panel size, then restacks the items to the
			// new width.
			if(scrollPanel != null)
			{
				if(scrollEnabled)
				{
					scrollPanel.Location = scrollPanelDefaultLocation;
					// Keeps the stored location and narrows the panel to the bottom strip width
					// less 1.8 × the left margin, e.g. 173 - (int)1.8 = 172 for a margin of 1; the
					// height is left unchanged.
					scrollPanel.Size = new Size(BottomPanel.Width - (int)(scrollPanel.Left * 1.8f), scrollPanel.Height);
				}
				else
				{
					// Reset the bodyPanel position
					int borderSize = BackPanel.BorderAppearance == BorderModes.None
						? 0
						: (BackPanel.BorderSize == BorderSize.Etched ? 2 : 1);

					// When the arrow buttons show without scrolling, the panel starts below the
					// top strip and stops above the bottom strip.
					if (this.alwaysShowKeyButtons)
					{
						scrollPanel.Location = new Point(borderSize + 1
							, TopPanel.Height + borderSize + 1);
						scrollPanel.Size = new Size(BackPanel.Width - borderSize * 2 - 4
							, BackPanel.Height - BottomPanel.Height - borderSize * 2 - 4);
					}
					else
					{
						scrollPanel.Location = new Point(borderSize + 1, borderSize + 1);
						scrollPanel.Size = new Size(BackPanel.Width - borderSize * 2 - 4, BackPanel.Height - borderSize * 2 - 4);
					}
				}
				ResizeItems();
			}
		}

		/// <summary>
		/// This function will adjust the size of all items according to the size of the popup window
		/// </summary>
		private void ResizeItems()
		{
			// Items are laid out by EndLayout while layout is in progress, so restacking waits
			// until it ends.
			if (layoutStarted) return;

			BriraLin.Controls.PopupItemBase item;
			int itemX = 0, itemY = 0, curItemHeight = 0;
			for(int i=0; i<this.ItemList.Count; i++)
			{
				item = (BriraLin.Controls.PopupItemBase)ItemList[i];
				if(item != null)
				{
					item.Location = new Point(itemX, itemY);
					item.Size = new Size(scrollPanel.Width, item.Height);
					curItemHeight = item.Height;
				}

				// A null entry is not moved, and Y still advances by the height of the last
				// non-null item before it.
				itemY += curItemHeight;
			}
		}

		private void RevealSelection()
		{
		    // Moves the view just enough to keep the selection visible, with a one-row margin
		    // above and below where the list allows it.
		    if (!scrollEnabled || SelectedItemIndex < 0)
		        return;

		    // Do not change what we see while the scroll animation is playing
		    if (scrollableList.IsScrollInProgress)
		        return;

		    int itemCount = ItemList.Count;
		    int maxStart = Math.Max(1, itemCount - itemOnPageCount + 1);

		    // Example with 10 rows per page and 30 items: selection index 25 gives 26, bottomStart
		    // 18 and topStart 25, so a view at 1 moves to 18 and shows 18..27; the last item
		    // instead uses bottomStart 21.
		    int selectionIndex = SelectedItemIndex + 1;
		    int currentStart = Math.Min(Math.Max(scrollableList.ScrollPosition, 1), maxStart);

		    // Keep the selection in view; only move when it would leave the visible range
		    int bottomStart = (selectionIndex >= itemCount)
		        ? itemCount - itemOnPageCount + 1
		        : selectionIndex - itemOnPageCount + 2;
		    int topStart = (selectionIndex <= 1)
		        ? 1
		        : selectionIndex - 1;

		    int target = currentStart;
		    if (target < bottomStart)
		        target = bottomStart;
		    else if (target > topStart)
		        target = topStart;
		    // Clamps the result to 1..maxStart, e.g. 1..21 for 30 items and 10 rows per page.
		    target = Math.Min(Math.Max(target, 1), maxStart);

		    if (target != scrollableList.ScrollPosition)
		    {
		        scrollableList.SetScrollPosition(target, false, false, false);
		        // The lock keeps the scroll bar handlers from scrolling the list again for this
		        // change.
		        lockScrollUpdate = true;
		        vScrollBar.Value = target;
		        lockScrollUpdate = false;
		    }

		    // The page range is updated even when the view did not move, so the arrow handlers
		    // compare against the real view.
		    startPageIndex = target;
		    endPageIndex = target + itemOnPageCount - 1;
		}


		private bool AnimateKeyStep
		{
		    // Only single key presses animate; a held key moves the view without animation so it
		    // keeps pace with the key repeat.
		    get { return smoothScrolling && !keyStillPressed; }
		}

		/// <summary>
		/// Clicks, Up keys, wheel steps and repeat ticks all arrive here; the view is first brought
		/// to the selection so the page range used below is current.
		/// </summary>
		private void UpButton_ClickButtonArea(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			scrollMode = ScrollMode.Keyboard;
			RevealSelection();
			if (SelectedItemIndex > 0)
			{
				// No step is taken while a scroll animation is running, so the selection never
				// gets ahead of the view.
				if (!scrollEnabled || (scrollEnabled && !scrollableList.IsScrollInProgress))
				{
					SuspendSelection();
					try
					{
						SelectedItemIndex--;
						if (scrollEnabled)
						{
							if (smoothScrolling)
								scrollableList.TakeView();
						}

						// When the new selection reaches the first visible row and that is not row
						// 1, the view shifts up one row, e.g. start 5 with selection index 5 → 4
						// moves the view to 4..13.
						if (SelectedItemIndex + 1 == startPageIndex && startPageIndex > 1)
						{
							startPageIndex--;
							endPageIndex--;
							if (scrollEnabled)
							{
								bool upStarted = scrollableList.ScrollUp(
									false, false, AnimateKeyStep);
								if (vScrollBar.Value > vScrollBar.Minimum)
									vScrollBar.Value--;
							} // end if(scrollEnabled)
						} // end if(this.selectedItemIndex + 1 == startPageIndex && startPageIndex > 1)
					}
					finally
					{
						ResumeSelection();
					}
				} // end if(!scrollEnabled || (scrollEnabled && !scrollableList.IsScrollInProgress))
			}
			else if(ItemList.Count > 0)
			{
				// With the first row or no row selected, the first row is selected and its page
				// shown.
				SelectedItemIndex = 0;
				UpdatePagePosition(false);
				if (smoothScrolling)
					scrollableList.TakeView();
			}
		}

		private void DownButton_ClickButtonArea(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			scrollMode = ScrollMode.Keyboard;
			RevealSelection();
			if(SelectedItemIndex >= 0)
			{
				if (!scrollEnabled || (scrollEnabled && !scrollableList.IsScrollInProgress))
				{
					if (SelectedItemIndex < ItemList.Count - 1)
					{
						SuspendSelection();
						try
						{
							SelectedItemIndex++;
							if (scrollEnabled)
							{
								if (smoothScrolling)
									scrollableList.TakeView();
							}

							// When the new selection reaches the last visible row and more rows
							// follow, the view shifts down one row, e.g. end 10 with selection
							// index 8 → 9 moves the view to 2..11.
							if (SelectedItemIndex + 1 == endPageIndex && endPageIndex < ItemList.Count)
							{
								startPageIndex++;
								endPageIndex++;
								if (scrollEnabled)
								{
									bool downStarted = scrollableList.ScrollDown(
										false, false, AnimateKeyStep);
									if (vScrollBar.Value < vScrollBar.Maximum)
										vScrollBar.Value++;
								} //end if(scrollEnabled)
							}
						}
						finally
						{
							ResumeSelection();
						}
					} //end if(this.selectedItemIndex < ItemList.Count-1)
				} // end if(!scrollEnabled || (scrollEnabled && !scrollableList.IsScrollInProgress))
			}
			else if(ItemList.Count > 0)
			{
				// With no selection, Down jumps to the last row and its page.
				SelectedItemIndex = ItemList.Count-1;
				UpdatePagePosition(false);
				if (smoothScrolling)
					scrollableList.TakeView();
			}
		}

		private void HighlightPageUpButton(bool state)
		{
			if(pageUpButtonHighlighted != state)
			{
				pageUpButtonHighlighted = state;
				UpButton.Highlight(pageUpButtonHighlighted, EventSource.Keyboard);
			}
		}

		private void HighlightPageDownButton(bool state)
		{
			if(pageDownButtonHighlighted != state)
			{
				pageDownButtonHighlighted = state;
				DownButton.Highlight(pageDownButtonHighlighted, EventSource.Keyboard);
			}
		}

		private void CheckUIState(int activeSelectorPosition = 0)
		{
		}

		protected override void DoItemClick(int itemIndex, bool keyboardPressed)
		{
			base.DoItemClick(itemIndex, keyboardPressed);
		}
		#endregion

		#region Event Handlers

		private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
		{
			// Repeat stops once no mouse button is held, which also covers a release that the hook
			// did not report.
			if(MouseButtons == MouseButtons.None)
			{
				buttonRepeatTimer.StopRepeat();
			}
			else if(sender is SharpButton)
			{
				// After the first 500 ms delay, clicks repeat every 50 ms.
				if(buttonRepeatTimer.Interval != 50 )
					buttonRepeatTimer.Interval = 50;

				// The designer sets each button's Tag to its own name, which selects which button
				// is clicked again.
				switch((string)((SharpButton)sender).Tag)
				{
					case "UpButton": UpButton.PerformClick(); break;
					case "DownButton": DownButton.PerformClick(); break;
				}
			}
			else
				buttonRepeatTimer.StopRepeat();
		}

		private void UpButton_ButtonAreaDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Start repeat for the button
			buttonRepeatTimer.StartRepeat(sender);
		}

        private void DownButton_ButtonAreaDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Start repeat for the button
			buttonRepeatTimer.StartRepeat(sender);
		}

		private void RollForm_VisibleChanged(object sender, EventArgs e)
		{
			// The list is enabled and the wheel handler attached only while the popup is visible;
			// removing a new delegate instance works because delegates compare by target and
			// method.
			if(this.Visible)
			{
				scrollableList.Enable();

				this.MouseWheel += new MouseEventHandler(OnMouseWheel);
			}
			else
			{
				scrollableList.Disable();

				this.MouseWheel -= new MouseEventHandler(OnMouseWheel);
			}
		}

		/// <summary>
		/// Update page position when scroll button reach the boundary
		/// </summary>
		/// <param name="updateScrollPosition"></param>
		private void UpdatePagePosition(bool updateScrollPosition)
		{
			// Marks a page jump, so a later fresh key press can stop the scroll this starts.
			scrollMode = ScrollMode.PageScroll;

		    int scrollPos = scrollableList.ScrollPosition;

		    if (SelectedItemIndex >= 0)
		    {
		        // 1-based index of the page the selection lives on
		        int pageIndex = (SelectedItemIndex / itemOnPageCount) + 1;

		        // On the first page the view is not moved, and the range is taken from the
		        // manager's current position.
		        if (pageIndex > 1)
		        {
		            int entriesBeforeOnPage = (pageIndex - 1) * itemOnPageCount - 1;

		            scrollPos = SelectedItemIndex + 1 - entriesBeforeOnPage +
		                        (pageIndex - 2) * itemOnPageCount;

		            int lastVisibleIndex = scrollPos + itemOnPageCount - 1;
		            if (lastVisibleIndex <= ItemList.Count - 1)
		                scrollPos++;

		            scrollableList.SetScrollPosition(scrollPos, false, false, false);
		            vScrollBar.Value = scrollPos;
		        }
		    }

		    startPageIndex = scrollPos;
		    endPageIndex = startPageIndex + itemOnPageCount - 1;
		    // The last index is capped at Count - 1.
		    if (endPageIndex > ItemList.Count - 1)
		        endPageIndex = ItemList.Count - 1;
		}


		private void RollForm_MouseWheel(object sender, MouseEventArgs e)
		{
			// One wheel notch is a delta of 120, e.g. -120 with 3 lines gives -3; only the sign is
			// used, and each event moves the selection by one row.
			int rolledSteps = e.Delta * SystemInformation.MouseWheelScrollLines / 120;
			if( rolledSteps < 0)
			{
				scrollMode = ScrollMode.MouseWheel;
				this.DownButton.PerformClick();
			}
			else if(rolledSteps > 0)
			{
				scrollMode = ScrollMode.MouseWheel;
				this.UpButton.PerformClick();
			}
		}

		private void vScrollBar_BeforeScroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
		{
			// Changes made by code under the lock pass through untouched.
			if (this.lockScrollUpdate)
				return;

			if (scrollEnabled)
			{
				// Thumb dragging counts as mouse tracking; every other type except the final thumb
				// position counts as a click on the bar.
				if (e.Type == ScrollEventType.ThumbTrack)
					scrollMode = ScrollMode.MouseTrack;
				else if (e.Type != ScrollEventType.ThumbPosition)
					scrollMode = ScrollMode.MouseClick;

				// While an animation runs, a click-driven jump too far from the manager's position
				// is refused by restoring the old value, e.g. the list at 5 and a page step to 10
				// differ by 5 > 4.
				if (e.Type != ScrollEventType.ThumbTrack && scrollableList.IsScrollInProgress)
				{
					if (scrollMode != ScrollMode.MouseWheel)
					{
						if (e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.LargeDecrement)
						{
							if (Math.Abs(e.NewValue - scrollableList.ScrollPosition) > 4)
								e.NewValue = e.OldValue;
						}
						else
						{
							if (Math.Abs(e.NewValue - scrollableList.ScrollPosition) > 2)
								e.NewValue = e.OldValue;
						}
					}
				}
			}


		}

		private void vScrollBar_Scroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
		{
			if (lockScrollUpdate)
				return;
			if (scrollEnabled)
			{
				// The end of a scroll needs no action; the list already moved on the preceding
				// events.
				if (e.Type == ScrollEventType.EndScroll) // Thumb scroll no longer
				{
				}
				else switch (e.Type)
				{
					case ScrollEventType.ThumbTrack:
						// Thumb dragging follows the bar value, animating when smooth scrolling is
						// on, and passes whether a scroll is already running as the last argument.
						scrollableList.SetScrollPosition(vScrollBar.Value,
							smoothScrolling, false, scrollableList.IsScrollInProgress);

						break;
					default:
						// The last argument is true when an animation is running under a held key
						// or the wheel, when the thumb is still held, or after a page jump.
						bool bKeepStartIfStill = (scrollableList.IsScrollInProgress
							&& (this.keyStillPressed || scrollMode == ScrollMode.MouseWheel))
							|| thumbStillPressed
							|| this.scrollMode == ScrollMode.PageScroll;
						scrollableList.SetScrollPosition(vScrollBar.Value,
							smoothScrolling, false, bKeepStartIfStill);
						break;
				}
			}
		}

		private void OnMouseWheel(object sender, MouseEventArgs e)
		{
			// Each wheel event moves the scroll bar one step within Minimum..Maximum, down for a
			// negative delta and up for a positive one.
			int rolledSteps = e.Delta * SystemInformation.MouseWheelScrollLines / 120;
			if( rolledSteps < 0)
			{
				if(vScrollBar.Value < vScrollBar.Maximum)
				{
					scrollMode = ScrollMode.MouseWheel;
					vScrollBar.Value++;
				}
			}
			else if(rolledSteps > 0)
			{
				if (vScrollBar.Value > vScrollBar.Minimum)
				{
					scrollMode = ScrollMode.MouseWheel;
					vScrollBar.Value--;
				}
			}
		}

		private void scrollableList_OnScrollComplete(bool cancelled, int stopPosition)
		{
			// The input mode resets once a scroll finishes, even a cancelled one.
			scrollMode = ScrollMode.None;

			// Make sure the scroll bar is in sync in any case
			if (!cancelled)
			{
				// On normal completion the bar is set to the stop position when it is positive, so
				// the bar and the list agree.
				if (stopPosition > 0)
					vScrollBar.Value = stopPosition;
				CheckUIState();
			}
		}

		private void scrollableList_OnUpdateView(object sender, EventArgs e)
		{
		}
		
		#endregion

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			BriraLin.Controls.cBlendItems blendItems1 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems blendItems2 = new BriraLin.Controls.cBlendItems();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RollForm));
			BriraLin.Controls.cBlendItems blendItems3 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems blendItems4 = new BriraLin.Controls.cBlendItems();
			this.UpButtonBox = new BriraLin.Controls.ShadowBox();
			this.UpButton = new BriraLin.Controls.SharpButton();
			this.DownButtonBox = new BriraLin.Controls.ShadowBox();
			this.DownButton = new BriraLin.Controls.SharpButton();
			this.scrollPanel = new BriraLin.Controls.DialogPanel();
			this.TopPanel = new BriraLin.Controls.DialogPanel();
			this.BottomPanel = new BriraLin.Controls.DialogPanel();
			this.vScrollBar = new BriraLin.Controls.ScrollBarEx();
			this.BackPanel.SuspendLayout();
			this.UpButtonBox.SuspendLayout();
			this.DownButtonBox.SuspendLayout();
			this.TopPanel.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// BackPanel
			// 
			this.BackPanel.Controls.Add(this.BottomPanel);
			this.BackPanel.Controls.Add(this.TopPanel);
			this.BackPanel.Controls.Add(this.scrollPanel);
			this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
			this.BackPanel.Size = new System.Drawing.Size(177, 118);
			this.BackPanel.Resize += new System.EventHandler(this.BackPanel_Resize);
			// 
			// UpButtonBox
			// 
			this.UpButtonBox.Controls.Add(this.UpButton);
			this.UpButtonBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.UpButtonBox.Location = new System.Drawing.Point(0, 0);
			this.UpButtonBox.Name = "UpButtonBox";
			this.UpButtonBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.UpButtonBox.ShadowHeight = 10;
			this.UpButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("UpButtonBox.ShadowOffset")));
			this.UpButtonBox.ShadowOn = true;
			this.UpButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("UpButtonBox.ShadowScale")));
			this.UpButtonBox.Size = new System.Drawing.Size(173, 42);
			this.UpButtonBox.TabIndex = 48;
			// 
			// UpButton
			// 
			blendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			blendItems1.iPoint = new float[] {
        0F,
        1F};
			this.UpButton.ColorClickFillBlend = blendItems1;
			blendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			blendItems2.iPoint = new float[] {
        0F,
        1F};
			this.UpButton.ColorHoverFillBlend = blendItems2;
			this.UpButton.DesignerSelected = false;
			this.UpButton.Dock = System.Windows.Forms.DockStyle.Top;
			this.UpButton.FillTypeAngle = 0F;
			this.UpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UpButton.ImageIndex = 0;
			this.UpButton.Location = new System.Drawing.Point(0, 0);
			this.UpButton.Name = "UpButton";
			this.UpButton.SideImageSize = new System.Drawing.Size(16, 16);
			this.UpButton.Size = new System.Drawing.Size(173, 35);
			this.UpButton.TabIndex = 31;
			this.UpButton.Tag = "UpButton";
			this.UpButton.Text = "Up Button";
			this.UpButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.UpButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.UpButton.TextShadowShow = false;
			this.UpButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.UpButton_ClickButtonArea);
			this.UpButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.UpButton_ButtonAreaDown);
			// 
			// DownButtonBox
			// 
			this.DownButtonBox.Controls.Add(this.DownButton);
			this.DownButtonBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DownButtonBox.Location = new System.Drawing.Point(0, 0);
			this.DownButtonBox.Name = "DownButtonBox";
			this.DownButtonBox.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
			this.DownButtonBox.ShadowHeight = 10;
			this.DownButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DownButtonBox.ShadowOffset")));
			this.DownButtonBox.ShadowOn = true;
			this.DownButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DownButtonBox.ShadowScale")));
			this.DownButtonBox.Size = new System.Drawing.Size(173, 40);
			this.DownButtonBox.TabIndex = 49;
			// 
			// DownButton
			// 
			blendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			blendItems3.iPoint = new float[] {
        0F,
        1F};
			this.DownButton.ColorClickFillBlend = blendItems3;
			blendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			blendItems4.iPoint = new float[] {
        0F,
        1F};
			this.DownButton.ColorHoverFillBlend = blendItems4;
			this.DownButton.DesignerSelected = false;
			this.DownButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.DownButton.FillTypeAngle = 0F;
			this.DownButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DownButton.ImageIndex = 0;
			this.DownButton.Location = new System.Drawing.Point(0, 5);
			this.DownButton.Name = "DownButton";
			this.DownButton.SideImageSize = new System.Drawing.Size(16, 16);
			this.DownButton.Size = new System.Drawing.Size(173, 35);
			this.DownButton.TabIndex = 32;
			this.DownButton.Tag = "DownButton";
			this.DownButton.Text = "Down Button";
			this.DownButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DownButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.DownButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 2, 2);
			this.DownButton.TextShadowShow = false;
			this.DownButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DownButton_ClickButtonArea);
			this.DownButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.DownButton_ButtonAreaDown);
			// 
			// scrollPanel
			// 
			this.scrollPanel.BackColor = System.Drawing.SystemColors.ControlDark;
			this.scrollPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.scrollPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.scrollPanel.Fill.Style = BriraLin.Common.FillStyle.None;
			this.scrollPanel.Location = new System.Drawing.Point(1, 45);
			this.scrollPanel.Name = "scrollPanel";
			this.scrollPanel.Size = new System.Drawing.Size(174, 30);
			this.scrollPanel.TabIndex = 51;
			this.scrollPanel.Tag = "";
			// 
			// TopPanel
			// 
			this.TopPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.TopPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.TopPanel.Controls.Add(this.UpButtonBox);
			this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopPanel.Fill.Style = BriraLin.Common.FillStyle.None;
			this.TopPanel.Location = new System.Drawing.Point(2, 2);
			this.TopPanel.Name = "TopPanel";
			this.TopPanel.Size = new System.Drawing.Size(173, 42);
			this.TopPanel.TabIndex = 52;
			this.TopPanel.Tag = "";
			// 
			// BottomPanel
			// 
			this.BottomPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.BottomPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.BottomPanel.Controls.Add(this.DownButtonBox);
			this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomPanel.Fill.Style = BriraLin.Common.FillStyle.None;
			this.BottomPanel.Location = new System.Drawing.Point(2, 76);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(173, 40);
			this.BottomPanel.TabIndex = 53;
			this.BottomPanel.Tag = "";
			// 
			// vScrollBar
			// 
			this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar.Location = new System.Drawing.Point(177, 0);
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Size = new System.Drawing.Size(23, 118);
			this.vScrollBar.TabIndex = 55;
			this.vScrollBar.Visible = false;
			this.vScrollBar.Scroll += new BriraLin.Controls.ScrollEventHandler2(this.vScrollBar_Scroll);
			this.vScrollBar.BeforeScroll += new BriraLin.Controls.ScrollEventHandler2(this.vScrollBar_BeforeScroll);
			// 
			// RollForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(200, 118);
			this.Controls.Add(this.vScrollBar);
			this.Name = "RollForm";
			this.Text = "DropDownForm";
			this.VisibleChanged += new System.EventHandler(this.RollForm_VisibleChanged);
			this.Controls.SetChildIndex(this.vScrollBar, 0);
			this.Controls.SetChildIndex(this.BackPanel, 0);
			this.BackPanel.ResumeLayout(false);
			this.UpButtonBox.ResumeLayout(false);
			this.DownButtonBox.ResumeLayout(false);
			this.TopPanel.ResumeLayout(false);
			this.BottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

        }
		#endregion

	}
}
