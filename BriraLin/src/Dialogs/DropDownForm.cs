/*
 * Implements a drop-down popup that shows its items in pages of up to eleven rows, where each
 * visible row answers to a function key from F1 to F11. Escape and F12, the ESC/F12 buttons,
 * PageUp/PageDown, the arrow keys, the wheel and a vertical scrollbar all move the view.
 * BeginLayout and EndLayout must bracket the filling of ItemList: EndLayout stacks and sizes the
 * rows, hands them to a ScrollListManager, sizes the form and resets the view to the top.
 * Scrollbar value, the manager's scroll position and the 1-based visible range are kept in step,
 * and the manager's completion and view-update events relabel the function keys through
 * UpdateFKeys. Keys highlight on key down and act on key up, where an item click is posted to the
 * window as a message.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs
{
    /// <summary>
    /// Besides its own designer controls, the class relies on inherited members such as BackPanel,
    /// ItemList, SelectedItemIndex, OwnerControl, PostClose and WM_ITEMCLICK.
    /// </summary>
    public class DropDownForm : PopupWindowBase
    {
        #region member variables
        /// <summary>
        /// Holds the last theme given to ApplyTheme and stays null until the first call.
        /// </summary>
        private AppContainer.ThemeInfo theme = null;
        /// <summary>
        /// These colours are cached by ApplyTheme so that CheckUIState can switch DownButton
        /// between its active and inactive look without reading the theme again.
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
        /// Records which input started the current scroll. BeforeScroll and Scroll read it, and it
        /// is reset to None when the manager reports the scroll complete.
        /// </summary>
        private ScrollMode scrollMode = ScrollMode.None;
        private ScrollListManager scrollableList = null;

        /// <summary>
        /// The initializer value is replaced in the constructor by the designer size. EndLayout
        /// restores the form to this size and uses its width as the minimum width.
        /// </summary>
        private Size defaultSize = new Size(200, 180);
        /// <summary>
        /// EndLayout rewrites the Y value so the panel sits under TopPanel, and BackPanel_Resize
        /// puts the panel back here whenever scrolling is on.
        /// </summary>
        private Point scrollPanelDefaultLocation = Point.Empty;
        /// <summary>
        /// This is the designer height of scrollPanel. It is passed to PopupLayout.ItemHeightOf and
        /// restores the panel height when the list is empty.
        /// </summary>
        private int defaultItemHeight = 0;
        /// <summary>
        /// Rows per page, which is also the number of function keys in use. It lies between 1 and
        /// 11 once EndLayout has run.
        /// </summary>
        private int itemOnPageCount = 0;
        /// <summary>
        /// True only when there are more items than fit on one page; every scrolling path checks it
        /// first.
        /// </summary>
        private bool scrollEnabled = false;
        /// <summary>
        /// Together with endItemIndex this forms the 1-based, inclusive range of visible rows.
        /// Function key offset k selects the 0-based item startItemIndex - 1 + k.
        /// </summary>
        private int startItemIndex = 0;
        private int endItemIndex = 0;

        /// <summary>
        /// Set from key auto-repeat. While it is set, PrevPage and NextPage move one row instead of
        /// a whole page. Any key up that the base does not consume clears it.
        /// </summary>
        private bool keyStillPressed = false;
        /// <summary>
        /// The Escape or F12 key now held down. Tracking it lets the release tell a tap, which
        /// steps a page, from a hold, which has already stepped row by row.
        /// </summary>
        private Keys pressedPageKey = Keys.None;
        private bool pressedPageKeyRepeated = false;

        /// <summary>
        /// These cached highlight states ensure the buttons' Highlight method is called only when
        /// the state actually changes.
        /// </summary>
        private bool pageUpButtonHighlighted = false;
        private bool pageDownButtonHighlighted = false;
        private bool enableSelectionHover = false;
        /// <summary>
        /// Set by BeginLayout. EndLayout does nothing unless it is set, and ResizeItems skips its
        /// work while it is set.
        /// </summary>
        private bool layoutStarted = false;
        #endregion
        #region constructor
        /// <summary>
        /// InitializeComponent has to run first because the manager is given scrollPanel and
        /// BackPanel, and the defaults below are read from the designer values.
        /// </summary>
        public DropDownForm()
        {
            InitializeComponent();

            scrollableList = new ScrollListManager(this, scrollPanel, BackPanel, null);
            scrollableList.OnScrollComplete += new ScrollCompleteFn(scrollableList_OnScrollComplete);
            scrollableList.OnUpdateView += new EventHandler(scrollableList_OnUpdateView);

            // These capture the designer layout so EndLayout and BackPanel_Resize have a baseline
            // to restore.
            defaultSize = Size;
            scrollPanelDefaultLocation = scrollPanel.Location;
            defaultItemHeight = scrollPanel.Height;
        }
        /// <summary>
        /// The manager's items are cleared before the manager itself is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (scrollableList != null)
                {
                    scrollableList.ClearItems();
                    scrollableList.Dispose();
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region properties
        /// <summary>
        /// Exposed in the designer. CanSelectionHover returns this value.
        /// </summary>
        [Browsable(true), Category("BriraLin")]
        public bool EnableSelectionHover
        {
            get { return enableSelectionHover; }
            set { enableSelectionHover = value; }
        }
        #endregion

        #region public methods
        public override void Init(AppContainer.HostUIContainer container)
        {
            base.Init(container);
        }
        /// <summary>
        /// Calls the base first and then caches the theme colours. Those colours paint the bars,
        /// the panel and the two page buttons here, and CheckUIState reuses them later.
        /// </summary>
        public override void ApplyTheme(AppContainer.ThemeInfo info)
        {
            base.ApplyTheme(info);
            theme = info;

            // The popup background colour is shared by the top and bottom bars, the scroll panel,
            // the list and both button boxes.
            Color popupWindowBackColor = theme.GetColorOf(AppContainer.ThemePartNames.popupWindowBackgroundColor);
            Color popupWindowForeColor = theme.GetColorOf(AppContainer.ThemePartNames.popupWindowForegroundColor);
            TopPanel.BackColor = popupWindowBackColor;
            TopPanel.ForeColor = popupWindowForeColor;
            BottomPanel.BackColor = popupWindowBackColor;
            BottomPanel.ForeColor = popupWindowForeColor;

            scrollPanel.BackColor = popupWindowBackColor;
            scrollableList.BackColor = popupWindowBackColor;

            Color controlBorderOuterColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlBorderOuterColor);
            Color controlBorderInnerColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlBorderInnerColor);
            // Hover and click fills share the highlighted colour pair, so a button looks the same
            // whether pressed by mouse or by key.
            controlHighlightedBackColorStart = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlHighlightedForeColor);
            controlBackColorStart = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlBackgroundStartColor);
            controlBackColorEnd = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlBackgroundEndColor);
            controlForeColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlForegroundColor);
            controlInactiveBackColorStart = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlInactiveBackgroundStartColor);
            controlInactiveBackColorEnd = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlInactiveBackgroundEndColor);
            // The active line pair draws the left 3D border. The inactive pairs are used only when
            // CheckUIState disables DownButton.
            line3DStartColor = theme.GetColorOf(AppContainer.ThemePartNames.menuActiveLineStartColor);
            line3DEndColor = theme.GetColorOf(AppContainer.ThemePartNames.menuActiveLineEndColor);
            line3DInactiveStartColor = theme.GetColorOf(AppContainer.ThemePartNames.menuActiveLineInactiveStartColor);
            line3DInactiveEndColor = theme.GetColorOf(AppContainer.ThemePartNames.menuActiveLineInactiveEndColor);

            vScrollBar.BorderColor = controlBorderInnerColor;

            // The button font is one point larger than the theme font, and a new Font is created
            // on every call.
            UpButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            // Writes into the two-entry iColor arrays that the designer created for each blend.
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

            // UpdateDimBlends is called after the blend colours change.
            UpButton.UpdateDimBlends();

            UpButtonBox.BackColor = popupWindowBackColor;

            // DownButton receives exactly the same styling as UpButton.
            DownButton.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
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

            DownButtonBox.BackColor = popupWindowBackColor;
        }

        public override void ShowPopup(IDialogBase ownerDialog)
        {
            // Brings the selected row onto the first visible page that holds it. Without a
            // selection the view scrolls back to the top.
            if (SelectedItemIndex >= 0 && SelectedItemIndex < ItemList.Count)
            {
                // newTopIndex is the selected row as a 1-based position. Past the first page it is
                // rounded to the start of its page (1, n+1, 2n+1, ...) and then pulled back so the
                // last page is full. Example with 11 rows per page and 20 items: index 14 gives
                // 15, and 15/11*11 = 11, which is not equal, so the start becomes 12. Since 20 -
                // 12 = 8 < 11, the top becomes 10 and rows 10 to 20 show.
                int newTopIndex = SelectedItemIndex + 1;
                if (newTopIndex > itemOnPageCount)
                {
                    int newTopRemainder = newTopIndex / itemOnPageCount * itemOnPageCount;
                    // When the row is the last one on its page, for example 22 with 11 per page,
                    // integer division returns 22 itself, so the page start is 22 - 10 = 12.
                    if (newTopRemainder == newTopIndex)
                        newTopRemainder -= (itemOnPageCount - 1);
                    else
                        newTopRemainder++;

                    newTopIndex = newTopRemainder;
                    // This keeps the top at or below Count - n + 1, which is the scrollbar maximum
                    // that EndLayout sets.
                    if (ItemList.Count - newTopIndex < itemOnPageCount)
                        newTopIndex = ItemList.Count - itemOnPageCount + 1;
                }
                else
                    newTopIndex = 1;

                // The manager, the scrollbar and the key labels are touched only when the top
                // actually changes. UpdateFKeys receives the last visible row, top + n - 1.
                if (vScrollBar.Value != newTopIndex)
                {
                    scrollableList.SetScrollPosition(newTopIndex,false,false,false);
                    vScrollBar.Value = newTopIndex;
                    UpdateFKeys(vScrollBar.Value + itemOnPageCount - 1);
                    CheckUIState(0);
                }
            }
            else
            {
                // With no valid selection the view returns to row 1, but only if it is not already
                // there.
                if (ItemList.Count > 0 && vScrollBar.Value > 1)
                {
                    scrollableList.SetScrollPosition(1, false,false, false);
                    vScrollBar.Value = 1;
                    UpdateFKeys(vScrollBar.Value + itemOnPageCount - 1);
                    CheckUIState(0);
                }
            }
            // The base shows the popup only after the scroll position is set, so it opens on the
            // right page.
            base.ShowPopup(ownerDialog);
        }
        /// <summary>
        /// Detaches the list from the manager and clears its items before the base removes the
        /// entries of ItemList.
        /// </summary>
        public override void RemoveAll(bool release = true)
        {
            scrollableList.DeAttachList();
            if (scrollableList != null)
                scrollableList.ClearItems();

            base.RemoveAll(release);
        }

        public override void BeginLayout()
        {
            layoutStarted = true;
            base.BeginLayout();
        }

        /// <summary>
        /// Returns at once unless BeginLayout ran. The work runs with the manager's view updates,
        /// and later its item layout, suspended; the finally block resumes both, stretches the rows
        /// and logs the timings.
        /// </summary>
        public override void EndLayout(Control ownerControl, int overlapping = 0, int itemHeight = -1)
        {
            if (!layoutStarted)
                return;

            base.EndLayout(ownerControl, overlapping);
            int selectedIndex = -1;

            Stopwatch sw = Stopwatch.StartNew();
            scrollableList.SuspendViewUpdates();
            string extraInfo = string.Empty;
            bool itemLayoutSuspended = false;

            try
            {
                // The page count starts at 1, so an empty list still leaves the manager with one
                // row per page and endItemIndex at 1.
                itemOnPageCount = 1;
                scrollableList.SetPerPageCount(itemOnPageCount);

                if (ItemList.Count > 0)
                {
                    Size = defaultSize;
                    // The page is capped at 11 rows because only F1 to F11 select items; F12 is
                    // used for paging.
                    itemOnPageCount = System.Math.Min(ItemList.Count, 11);
                    scrollableList.SetPerPageCount(itemOnPageCount);

                    // Example: 20 items with 11 per page give a range of 10, so the scrollbar runs
                    // from 1 to 10. With 11 items or fewer the range is 1 and the scrollbar is set
                    // to 0..1.
                    int vScrollRange = ItemList.Count - itemOnPageCount + 1;
                    if (vScrollRange < 1)
                        vScrollRange = 1;

                    scrollEnabled = (ItemList.Count > itemOnPageCount);
                    // Re-enable scroll list manager after any prior scroll abort
                    if (scrollEnabled)
                        scrollableList.Enable();
                    vScrollBar.SetValueRange(vScrollRange == 1 ? 0 : 1, vScrollRange);
                    vScrollBar.SmallChange = 1;
                    vScrollBar.LargeChange = 2;

                    int maxItemWidth = 0;
                    int itemIndex = 0;
                    Keys nextFKey = Keys.F1;
                    Size ctrlSize = Size.Empty;
                    int newLocationX = 0;
                    int newLocationY = 0;

                    Stopwatch swAddItem = new Stopwatch();
                    Stopwatch swAdjustSize = new Stopwatch();
                    scrollableList.SuspendItemLayout();
                    itemLayoutSuspended = true;
                    // For each item this labels a function key, remembers the first selected item,
                    // adds the item to the manager, measures it, and places it directly below the
                    // previous one.
                    foreach (PopupItemBase itemCtrl in ItemList)
                    {
                        itemCtrl.FKeyControl.Text = nextFKey.ToString();

                        if (itemCtrl.Selected && selectedIndex == -1)
                            selectedIndex = itemIndex;

                        swAddItem.Start();
                        scrollableList.AddItem(itemCtrl);
                        swAddItem.Stop();

                        swAdjustSize.Start();
                        ctrlSize = itemCtrl.AdjustControlSize(true);
                        swAdjustSize.Stop();

                        if (ctrlSize.Width > maxItemWidth)
                            maxItemWidth = ctrlSize.Width;
                            
                        itemCtrl.Location = new Point(newLocationX, newLocationY);
                        newLocationY += itemCtrl.Height;

                        // Labels cycle through the page. With 5 per page, incrementing past F5
                        // gives an offset of 5, which resets to F1, so rows read F1..F5, F1..F5.
                        // UpdateFKeys later rewrites the labels relative to the real view.
                        nextFKey++;
                        itemIndex++;
                        if ((int)nextFKey - (int)Keys.F1 >= itemOnPageCount)
                            nextFKey = Keys.F1;
                    }

                    // The time to create the rows is taken before AttachList so that attaching
                    // shows up as a separate figure in the debug log.
                    long itemCreateMs = sw.ElapsedMilliseconds;
                    scrollableList.AttachList();

                    extraInfo = string.Format(" rows {0} ms (AddItem {1}, AdjustControlSize {2}), attached at {3}",
                                              itemCreateMs, swAddItem.ElapsedMilliseconds,
                                              swAdjustSize.ElapsedMilliseconds,
                                              sw.ElapsedMilliseconds);

                    // PopupLayout derives the row height, with defaultItemHeight as its fallback.
                    // The panel holds exactly one page of rows, minus one pixel.
                    int maxItemHeight = PopupLayout.ItemHeightOf(ItemList, defaultItemHeight);
                    scrollPanel.Size = new Size(maxItemWidth, maxItemHeight * itemOnPageCount - 1);
                    // In scroll mode the panel sits one pixel under TopPanel. Form width adds the
                    // panel's left margin on both sides, the scrollbar and the padding. Form
                    // height adds BottomPanel, the BackPanel's bottom inset, and whatever the form
                    // has beyond BackPanel's height.
                    if (scrollEnabled)
                    {
                        vScrollBar.Visible = true;
                        TopPanel.Visible = true;
                        BottomPanel.Visible = true;

                        Rectangle rect = BackPanel.DisplayRectangle;
                        int newTop = rect.Top + TopPanel.Height + 1;
                        scrollPanelDefaultLocation = new Point(scrollPanelDefaultLocation.X, newTop);
                        scrollPanel.Location = scrollPanelDefaultLocation;

                        int newWidth = maxItemWidth + scrollPanel.Left * 2 +
                                   vScrollBar.Width + Padding.Left + Padding.Right;
                        int newHeight = newTop + scrollPanel.Height + 1 + 
                                        BottomPanel.Height + (BackPanel.Height - rect.Bottom);
                        int extraHeight = Height - BackPanel.Height;

                        newHeight += extraHeight;
                        Size = new Size(System.Math.Max(newWidth, defaultSize.Width), newHeight);
                    }
                    else
                    {
                        vScrollBar.Visible = false;
                        TopPanel.Visible = false;
                        BottomPanel.Visible = false;

                        // The border width is 0 with no border, 2 for an etched border and 1
                        // otherwise. BackPanel_Resize uses the same rule.
                        int borderWidth = (BackPanel.BorderAppearance ==
                                             BriraLin.Common.BorderAppearance.NoBorder) ? 0 :
                                                (BackPanel.BorderSize == BorderSize.Etched) ? 2 : 1;

                        scrollPanel.Location = new Point(borderWidth + 1, borderWidth + 1);
                        int newWidth = maxItemWidth + borderWidth * 2 + Padding.Left + Padding.Right;
                        // Example with a hypothetical 5 rows of 24 pixels, an etched border and no
                        // padding: 120 + 4 + 4 = 128 pixels. The same 4-pixel allowance appears in
                        // BackPanel_Resize.
                        int newHeight = maxItemHeight * itemOnPageCount + borderWidth * 2 + 4 +
                                        Padding.Top + Padding.Bottom;
                        Size = new Size(System.Math.Max(newWidth, defaultSize.Width), newHeight);
                    }

                    // Resets the visible range to the first page, rows 1 to n.
                    startItemIndex = 1;
                    endItemIndex = startItemIndex + itemOnPageCount - 1;
                }
                else
                {
                    // if no items shown, then hide any potential scrollbar
                    vScrollBar.Visible = false;
                    TopPanel.Visible = false;
                    BottomPanel.Visible = false;
                    scrollEnabled = false;
                    // An empty list gets a scrollbar range of 0..1, and the visible range becomes
                    // rows 1 to 1.
                    vScrollBar.Minimum = 0;
                    vScrollBar.Maximum = 1;
                    vScrollBar.SmallChange = 1;
                    vScrollBar.LargeChange = 2;

                    startItemIndex = 1;
                    endItemIndex = startItemIndex + itemOnPageCount - 1;

                    // restore scrollpanel to the original size
                    scrollPanel.Size = new Size(scrollPanel.Width, defaultItemHeight);

                    // restore dropdown form to the default size
                    Size = defaultSize;

                    // The list is attached even when it is empty.
                    scrollableList.AttachList();
                }

                // Make sure dropdown is at least as wide as the parent element
                if (Size.Width < OwnerControl.Parent.Width)
                    Size = new Size(OwnerControl.Parent.Width, Size.Height);

                // Logs the computed sizes and counts for DPI diagnostics.
                DpiDiagnostics.LogPopupLayout(this, defaultSize, defaultItemHeight, itemOnPageCount,
                                              scrollEnabled, ItemList, scrollPanel);

                extraInfo += string.Format(", sized at {0}", sw.ElapsedMilliseconds);

                // The manager takes the view and scrolls to row 1 before the scrollbar is set.
                // UpdateFKeys(endItemIndex) then leaves startItemIndex at 1, because the end index
                // has not changed.
                scrollableList.TakeView();
                scrollableList.SetScrollPosition(1, false, false, false);
                vScrollBar.Value = 1;
                UpdateFKeys(endItemIndex);
                CheckUIState(0);
                BackPanel.Select();

                extraInfo += string.Format(", keys at {0}", sw.ElapsedMilliseconds);

            }
            finally
            {
                // layoutStarted must be cleared before ResizeItems, which returns early while it
                // is set. Item layout is resumed before the rows are stretched to the panel width,
                // and view updates are resumed last.
                layoutStarted = false;
                if (itemLayoutSuspended)
                {
                    scrollableList.ResumeItemLayout();
                    ResizeItems();
                    extraInfo += string.Format(", rows sized at {0}", sw.ElapsedMilliseconds);
                }
                scrollableList.ResumeViewUpdates(true);
                AppLogger.Debug(string.Format("{0}: EndLayout took {1} ms ({2} items):{3}",
                                              GetType().Name, sw.ElapsedMilliseconds, ItemList.Count, extraInfo));
            }
        }

        /// <summary>
        /// Takes the last visible 1-based row, clamps it to 1..Count, and derives the first visible
        /// row as n - 1 rows above it, never below 1. Visible rows get consecutive keys from F1
        /// with matching Tags and unlocked mouse input. Hidden rows are mouse-locked and show the
        /// key they would have on their own page.
        /// </summary>
        private void UpdateFKeys(int lastVisibleIndex)
        {
            if (ItemList.Count > 0)
            {
                Keys nextFKey = Keys.F1;
                if (lastVisibleIndex < 1)
                    lastVisibleIndex = 1;
                else if (lastVisibleIndex > ItemList.Count)
                    lastVisibleIndex = ItemList.Count;

                // The start is recomputed only when the end has changed; otherwise the current
                // start is kept.
                if (endItemIndex != lastVisibleIndex)
                {
                    startItemIndex = lastVisibleIndex - itemOnPageCount + 1;
                    if (startItemIndex < 1)
                        startItemIndex = 1;

                    endItemIndex = lastVisibleIndex;
                }

                PopupItemBase ctrl;
                for (int i = 0; i < ItemList.Count; i++)
                {
                    ctrl = (PopupItemBase)ItemList[i];

                    if (i >= startItemIndex - 1 && i <= endItemIndex - 1)
                    {
                        ctrl.FKeyControl.Text = nextFKey.ToString();
                        ctrl.FKeyControl.Tag = nextFKey;
                        ctrl.MouseLocked = false;
                        nextFKey = (Keys)((int)nextFKey + 1);
                    }
                    else
                    {
                        ctrl.MouseLocked = true;
                        if (itemOnPageCount > 0)
                        {
                            // The C# remainder keeps the sign of the dividend, so n is added back
                            // for rows above the view. Example with start 10 and n 11: i = 2 gives
                            // (2 - 9) % 11 = -7, which becomes 4, so the label is F5.
                            int index = (i - (startItemIndex - 1)) % itemOnPageCount;
                            if (index < 0)
                                index += itemOnPageCount;

                            ctrl.FKeyControl.Text = (Keys.F1 + index).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lets the base try first. Every key up it leaves is treated as handled and clears
        /// keyStillPressed before the page-key release runs, so a tapped Escape or F12 moves a full
        /// page.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            bool retVal = base.ProcessKeyUp(keyData);

            if (!retVal)
            {
                retVal = true;
                keyStillPressed = false;

                if (keyData >= Keys.F1 && keyData <= Keys.F11)
                {
                    // Example: F3 with startItemIndex 12 gives 2 + 11 = 13, the 0-based index of
                    // the third visible row. Keys past the page size are ignored.
                    int index = (int)keyData - (int)Keys.F1;
                    if (index < itemOnPageCount)
                    {
                        index = index + (startItemIndex - 1);
                        if (index >= 0 && index < ItemList.Count)
                        {
                            PopupItemBase ctrl = (PopupItemBase)ItemList[index];
                            if (ctrl.Enabled)
                            {
                                ctrl.HighlightFKeyButton(false, EventSource.Keyboard);
                                // The click is posted to the window with the item index as wParam,
                                // so it is processed after this key handling returns.
                                Win32.PostMessage(Handle, WM_ITEMCLICK, (IntPtr)index, IntPtr.Zero);
                            }
                        }
                    }
                }
                else
                {
                    // When the released key is not the held page key, both page button highlights
                    // are cleared.
                    if (!ReleasePageKey(keyData))
                    {
                        HighlightPageUpButton(false);
                        HighlightPageDownButton(false);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true only when keyData matches the held page key. A tap steps once on release,
        /// while a hold has already stepped row by row and does nothing more. A tapped Escape
        /// closes the popup when PrevPage returns false, which happens when scrolling is off or the
        /// view is already at the top. PrevPage returns true when it only stops a running scroll,
        /// so that case does not close.
        /// </summary>
        private bool ReleasePageKey(Keys keyData)
        {
            if (keyData == pressedPageKey)
            {
                bool wasRepeated = pressedPageKeyRepeated;

                pressedPageKey = Keys.None;
                pressedPageKeyRepeated = false;
                HighlightPageUpButton(false);
                HighlightPageDownButton(false);
                if (!wasRepeated)
                {
                    if (keyData == Keys.Escape)
                    {
						if (!PrevPage(false))
							PostClose(false);
                    }
					else
					{
						NextPage(false);
					}
				}
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every key the base does not consume is reported as handled.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if (!base.ProcessKeyDown(keyData, stillPressed))
            {
                if (keyData >= Keys.F1 && keyData <= Keys.F11)
                {
                    // On the first press only, an enabled visible item is highlighted and becomes
                    // SelectedItemIndex. The click itself waits for key up.
                    if (!stillPressed)
                    {
                        int index = (int)keyData - (int)Keys.F1;
                        if (index < itemOnPageCount)
                        {
                            index = index + (startItemIndex - 1);
                            if (index >= 0 && index < ItemList.Count)
                            {
                                PopupItemBase ctrl = (PopupItemBase)ItemList[index];
                                if (ctrl.Enabled)
                                {
                                    ctrl.HighlightFKeyButton(true, EventSource.Keyboard);
                                    SelectedItemIndex = index;
                                }
                            }
                        }
                    }
                }
                else if (keyData == Keys.Escape || keyData == Keys.F12)
                {
                    if (!stillPressed)
                    {
                        // The first press of Escape or F12 only records the key and highlights its
                        // button; movement comes on release or on repeat.
                        pressedPageKey = keyData;
                        pressedPageKeyRepeated = false;
                        if (keyData == Keys.Escape)
                            HighlightPageUpButton(true);
                        else
                            HighlightPageDownButton(true);
                    }
                    else if (pressedPageKey == keyData)
                    {
                        // Auto-repeat marks the key as held, so each repeat moves one row.
                        pressedPageKeyRepeated = true;
                        keyStillPressed = true;
                        if (keyData == Keys.Escape)
                            PrevPage(true);
                        else
                            NextPage(true);
                    }
                }
                else if (keyData == Keys.Prior)
                {
                    // PageUp and PageDown take keyStillPressed from the repeat flag. A first press
                    // moves a page, or stops a page scroll already running, and repeats move one
                    // row at a time.
                    keyStillPressed = stillPressed;
                    PrevPage(true);
                }
                else if (keyData == Keys.Next)
                {
                    keyStillPressed = stillPressed;
                    NextPage(true);
                }
                else if (keyData == Keys.Up)
                {
                    if (scrollEnabled)
                    {
                        keyStillPressed = stillPressed;
                        // A fresh Up or Down press stops a page scroll still in progress. The
                        // value change then drives the list through the scrollbar's scroll events.
                        if (!keyStillPressed && scrollableList.IsScrollInProgress && scrollMode == ScrollMode.PageScroll)
                            scrollableList.StopScroll();

                        scrollMode = ScrollMode.Keyboard;
                        if (vScrollBar.Value > vScrollBar.Minimum)
                            vScrollBar.Value--;
                    }
                }
                else if (keyData == Keys.Down)
                {
                    if (scrollEnabled)
                    {
                        keyStillPressed = stillPressed;
                        if (!keyStillPressed && scrollableList.IsScrollInProgress && scrollMode == ScrollMode.PageScroll)
                            scrollableList.StopScroll();

                        scrollMode = ScrollMode.Keyboard;
                        if (vScrollBar.Value < vScrollBar.Maximum)
                            vScrollBar.Value++;
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Lets the base handle the message and returns false in every case.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool retVal = false;
            if (!base.ProcessMouseMessage(message, wParam, lParam))
            {
            }
            return retVal;
        }
        public override bool CanSelectionHover()
        {
            return enableSelectionHover;
        }
        #endregion
        #region private methods
        /// <summary>
        /// Returns true when it moved the view or stopped a running scroll, and false when
        /// scrolling is off or the view is already at the minimum. Callers close the popup on
        /// false.
        /// </summary>
        public bool PrevPage(bool keyboard)
        {
            bool retVal = false;
            if (scrollEnabled)
            {
                scrollMode = ScrollMode.PageScroll;
                if (!keyStillPressed && scrollableList.IsScrollInProgress)
                {
                    scrollableList.StopScroll();
                    retVal = true;
                }
                else
                {
                    if (vScrollBar.Value > vScrollBar.Minimum)
                    {
                        int newValue = 0;
                        // A held key moves one row; otherwise the view moves a page, clamped to
                        // the minimum. Examples with n = 11 and minimum 1: a value of 15 becomes
                        // 4, and a value of 5 gives -6, which clamps to 1.
                        if (keyStillPressed)
                        {
                            newValue = vScrollBar.Value - 1;
                        }
                        else
                        {
                            newValue = vScrollBar.Value - itemOnPageCount;
                            if (newValue < vScrollBar.Minimum)
                                newValue = vScrollBar.Minimum;
                        }
                        vScrollBar.Value = newValue;
                        retVal = true;
                    }
                }

                // The highlight stays on until key up clears it in ReleasePageKey or ProcessKeyUp.
                if (keyboard)
                {
                    HighlightPageUpButton(true);
                }
            }

            return retVal;
        }
        /// <summary>
        /// Mirrors PrevPage toward the maximum. Example with maximum 10 and n = 11: 1 + 11 = 12,
        /// which clamps to 10.
        /// </summary>
        public bool NextPage(bool keyboard)
        {
            bool retVal = false;
            if (scrollEnabled)
            {
                scrollMode = ScrollMode.PageScroll;
                if (!keyStillPressed && scrollableList.IsScrollInProgress)
                {
                    scrollableList.StopScroll();
                    retVal = true;
                }
                else
                {
                    if (vScrollBar.Value < vScrollBar.Maximum)
                    {
                        int newValue = 0;
                        if (keyStillPressed)
                        {
                            newValue = vScrollBar.Value + 1;
                        }
                        else
                        {
                            newValue = vScrollBar.Value + itemOnPageCount;
                            if (newValue > vScrollBar.Maximum)
                                newValue = vScrollBar.Maximum;
                        }
                        vScrollBar.Value = newValue;
                        retVal = true;
                    }
                }

                if (keyboard)
                {
                    HighlightPageDownButton(true);
                }
            }
            return retVal;
        }

        /// <summary>
        /// In scroll mode the panel returns to its saved location and takes the width of
        /// BottomPanel less 1.8 times its left margin; for example a margin of 3 gives 5.4,
        /// truncated to 5, so 173 becomes 168. Otherwise the panel fills BackPanel inside the
        /// border with the same 4-pixel allowance EndLayout uses.
        /// </summary>
        private void BackPanel_Resize(object sender, EventArgs e)
        {
            if (scrollPanel != null)
            {
                if (scrollEnabled)
                {
                    scrollPanel.Location = scrollPanelDefaultLocation;
                    scrollPanel.Size = new Size(BottomPanel.Width - (int)(scrollPanel.Left * 1.8f),
                                                scrollPanel.Height);
                }
                else
                {
                    int borderWidth = (BackPanel.BorderAppearance ==
                                         BriraLin.Common.BorderAppearance.NoBorder) ? 0 :
                                            (BackPanel.BorderSize == BorderSize.Etched) ? 2 : 1;
                    scrollPanel.Location = new Point(borderWidth + 1, borderWidth + 1);
                    scrollPanel.Size = new Size(BackPanel.Width - (borderWidth * 2) - 4,
                                                BackPanel.Height - (borderWidth * 2) - 4);
                }
                ResizeItems();
            }
        }
        /// <summary>
        /// Stacks the items from the top and stretches each to the panel width. It does nothing
        /// during a layout pass, where EndLayout calls it from its finally block instead.
        /// </summary>
        private void ResizeItems()
        {
            if (layoutStarted)
                return;

            PopupItemBase ctrl;
            int polX = 0;
            int polY = 0;
            for (int i = 0; i < ItemList.Count; i++)
            {
                ctrl = (PopupItemBase)ItemList[i];
                ctrl.Location = new Point(polX, polY);
                ctrl.Size = new Size(scrollPanel.Width, ctrl.Height);
                polY += ctrl.Height;
            }
        }

        /// <summary>
        /// Acts like a tapped Escape: it moves up a page or, failing that, closes the popup.
        /// </summary>
        private void UpButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            if (!PrevPage(false))
            {
                PostClose(false);
            }
        }
        private void DownButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            NextPage(false);
        }

        /// <summary>
        /// Sets scrollMode from the event type; a ThumbPosition event keeps the previous mode.
        /// While the manager is still scrolling, any non-track move too far from its current
        /// position is undone. For example, with the position at 5, a large step to 10 differs by
        /// 5, which exceeds 4, so NewValue reverts to OldValue. The MouseWheel exemption can only
        /// apply to ThumbPosition, since other types have just set MouseClick.
        /// </summary>
        private void vScrollBar_BeforeScroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
        {
            if (scrollEnabled)
            {
                if (e.Type == ScrollEventType.ThumbTrack)
                    scrollMode = ScrollMode.MouseTrack;
                else if (e.Type != ScrollEventType.ThumbPosition)
                    scrollMode = ScrollMode.MouseClick;

                if (e.Type != ScrollEventType.ThumbTrack && scrollableList.IsScrollInProgress)
                {
                    if (scrollMode != ScrollMode.MouseWheel)
                    {
                        if (e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.LargeDecrement)
                        {
                            if (System.Math.Abs(e.NewValue - scrollableList.ScrollPosition) > 4)
                                e.NewValue = e.OldValue;
                        }
                        else
                        {
                            if (System.Math.Abs(e.NewValue - scrollableList.ScrollPosition) > 2)
                                e.NewValue = e.OldValue;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// EndScroll is ignored. Thumb dragging passes the scrollbar value straight to the manager.
        /// Other moves pass a flag that is true for page scrolls, a pressed thumb, or a running
        /// scroll driven by a held key or the wheel.
        /// </summary>
        private void vScrollBar_Scroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
        {
            if (scrollEnabled)
            {
                if (e.Type == ScrollEventType.EndScroll)
                {
                    // do nothing here
                    return;
                }

                switch (e.Type)
                {
                    case ScrollEventType.ThumbTrack:
                        scrollableList.SetScrollPosition(vScrollBar.Value, true,false, scrollableList.IsScrollInProgress);
                        break;
                    default:
                        bool userInitiated = (scrollableList.IsScrollInProgress &&
                                              (keyStillPressed || scrollMode == ScrollMode.MouseWheel)) ||
                                              thumbStillPressed || scrollMode == ScrollMode.PageScroll;

                        scrollableList.SetScrollPosition(vScrollBar.Value, true,false, userInitiated);
                        break;
                }
            }
        }
        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            // adjust the value of vscroll which 
            // will generate vscroll event
            int delta = (e.Delta * SystemInformation.MouseWheelScrollLines) / 120;
            // Only the sign of delta matters, so each wheel event moves exactly one row. Example:
            // one notch of -120 with 3 scroll lines gives -3, which moves down one row. A partial
            // delta of 30 gives 30 * 3 / 120 = 0, which is ignored.
            if (delta < 0)	// element to be displayed is downwards
            {
                if (vScrollBar.Value < vScrollBar.Maximum)
                {
                    scrollMode = ScrollMode.MouseWheel;
                    vScrollBar.Value++;
                }
            }
            else if (delta > 0)	// element to be displayed is upwards
            {
                if (vScrollBar.Value > vScrollBar.Minimum)
                {
                    scrollMode = ScrollMode.MouseWheel;
                    vScrollBar.Value--;
                }
            }
        }

        /// <summary>
        /// The scrollbar is synced to stopPosition only when the scroll finished and stopPosition
        /// is positive. The key labels are refreshed from the manager's position even when the
        /// scroll was cancelled.
        /// </summary>
        void scrollableList_OnScrollComplete(bool cancelled, int stopPosition)
        {
            scrollMode = ScrollMode.None;
            if (!cancelled)
            {
                if (stopPosition > 0)
                    vScrollBar.Value = stopPosition;
                CheckUIState(0);
            }
            UpdateFKeys(scrollableList.ScrollPosition + itemOnPageCount - 1);
        }
        /// <summary>
        /// Relabels the function keys whenever the manager moves the view, so they follow the
        /// visible page while it scrolls.
        /// </summary>
        void scrollableList_OnUpdateView(object sender, EventArgs e)
        {
            UpdateFKeys(scrollableList.ScrollPosition + itemOnPageCount - 1);
        }

        /// <summary>
        /// The manager is enabled and the wheel handler attached only while the form is visible.
        /// Removing a new delegate works because delegates compare by target and method.
        /// </summary>
        private void DropDownForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                scrollableList.Enable();
                MouseWheel += new MouseEventHandler(OnMouseWheel);
            }
            else
            {
                scrollableList.Disable();
                MouseWheel -= new MouseEventHandler(OnMouseWheel);
            }
        }
        /// <summary>
        /// Calls Highlight only when the state changes, which avoids repeated redraws while a key
        /// auto-repeats.
        /// </summary>
        private void HighlightPageUpButton(bool state)
        {
            if (pageUpButtonHighlighted != state)
            {
                pageUpButtonHighlighted = state;
                UpButton.Highlight(pageUpButtonHighlighted, EventSource.Keyboard);
            }
        }
        private void HighlightPageDownButton(bool state)
        {
            if (pageDownButtonHighlighted != state)
            {
                pageDownButtonHighlighted = state;
                DownButton.Highlight(pageDownButtonHighlighted, EventSource.Keyboard);
            }
        }
        /// <summary>
        /// Turns DownButton off, with the inactive colours, when scrolling is off or the view is at
        /// the last page. UpButton is not changed here, and its click still closes the popup when
        /// there is no earlier page.
        /// </summary>
        private void CheckUIState(int activeSelectorPosition = 0)
        {
            bool downEnabled = (vScrollBar.Value < vScrollBar.Maximum) && scrollEnabled;
            if (downEnabled)
            {
                DownButton.ColorFillBlend.iColor[0] = controlBackColorStart;
                DownButton.ColorFillBlend.iColor[1] = controlBackColorEnd;
                DownButton.Left3DBorderColor1 = line3DStartColor;
                DownButton.Left3DBorderColor2 = line3DEndColor;
                DownButton.UpdateDimBlends();
                DownButton.Enabled = true;
            }
            else
            {
                DownButton.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                DownButton.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                DownButton.Left3DBorderColor1 = line3DInactiveStartColor;
                DownButton.Left3DBorderColor2 = line3DInactiveEndColor;
                DownButton.UpdateDimBlends();
                DownButton.Enabled = false;
            }
        }

        /// <summary>
        /// A check item flips its box before the base handles the click.
        /// </summary>
        protected override void DoItemClick(int itemIndex, bool keyboardPressed)
        {
            PopupItemBase itemClicked = (PopupItemBase)ItemList[itemIndex];
            if (itemClicked is PopupCheckButton)
            {
                PopupCheckButton popChkBtn = (PopupCheckButton)itemClicked;
                popChkBtn.CheckButton.Checked = !popChkBtn.CheckButton.Checked;
            }
            base.DoItemClick(itemIndex, keyboardPressed);
        }
        #endregion
        #region public methods
        /// <summary>
        /// Reports the scroll panel's screen rectangle and leaves vScrollPosition unchanged.
        /// </summary>
        public override Rectangle GetScrollableArea(ref int vScrollPosition)
        {
            return new Rectangle(scrollPanel.Parent.PointToScreen(scrollPanel.Location),scrollPanel.Size);
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private ScrollBarEx vScrollBar;
        private ShadowBox UpButtonBox;
        private SharpButton UpButton;
        private ShadowBox DownButtonBox;
        private SharpButton DownButton;
        /// <summary>
        /// This panel's screen rectangle is what GetScrollableArea reports, and ResizeItems sizes
        /// the rows to its width.
        /// </summary>
        private DialogPanel scrollPanel;
        private DialogPanel BottomPanel;
        private DialogPanel TopPanel;

        /// <summary>
        /// Builds the scrollbar, the ESC and F12 page buttons in their shadow boxes, the scroll
        /// panel, and the docked top and bottom bars inside the inherited BackPanel. It also wires
        /// the resize, scroll, click and visibility handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DropDownForm));
            BriraLin.Controls.cBlendItems cBlendItems3 = new BriraLin.Controls.cBlendItems();
            BriraLin.Controls.cBlendItems cBlendItems4 = new BriraLin.Controls.cBlendItems();
            this.vScrollBar = new BriraLin.Controls.ScrollBarEx();
            this.UpButtonBox = new BriraLin.Controls.ShadowBox();
            this.UpButton = new BriraLin.Controls.SharpButton();
            this.DownButtonBox = new BriraLin.Controls.ShadowBox();
            this.DownButton = new BriraLin.Controls.SharpButton();
            this.scrollPanel = new BriraLin.Controls.DialogPanel();
            this.TopPanel = new BriraLin.Controls.DialogPanel();
            this.BottomPanel = new BriraLin.Controls.DialogPanel();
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
            this.BackPanel.Controls.Add(this.vScrollBar);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.BackPanel.Size = new System.Drawing.Size(200, 166);
            this.BackPanel.Resize += new System.EventHandler(this.BackPanel_Resize);
            // 
            // vScrollBar
            // 
            this.vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar.Location = new System.Drawing.Point(175, 2);
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.Size = new System.Drawing.Size(23, 162);
            this.vScrollBar.TabIndex = 47;
            this.vScrollBar.Scroll += new BriraLin.Controls.ScrollEventHandler2(this.vScrollBar_Scroll);
            this.vScrollBar.BeforeScroll += new BriraLin.Controls.ScrollEventHandler2(this.vScrollBar_BeforeScroll);
            // 
            // UpButtonBox
            // 
            this.UpButtonBox.Controls.Add(this.UpButton);
            this.UpButtonBox.Location = new System.Drawing.Point(0, 4);
            this.UpButtonBox.Name = "UpButtonBox";
            this.UpButtonBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.UpButtonBox.ShadowHeight = 10;
            this.UpButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("UpButtonBox.ShadowOffset")));
            this.UpButtonBox.ShadowOn = true;
            this.UpButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("UpButtonBox.ShadowScale")));
            this.UpButtonBox.Size = new System.Drawing.Size(52, 48);
            this.UpButtonBox.TabIndex = 48;
            // 
            // UpButton
            // 
            this.UpButton.BackColor = System.Drawing.Color.Transparent;
            this.UpButton.BorderDoubleSize = true;
            cBlendItems1.iColor = new System.Drawing.Color[] {
                System.Drawing.SystemColors.ControlDark,
                System.Drawing.SystemColors.ControlLight};
            cBlendItems1.iPoint = new float[] { 0F, 1F };
            this.UpButton.ColorClickFillBlend = cBlendItems1;
            cBlendItems2.iColor = new System.Drawing.Color[] {
                System.Drawing.SystemColors.ControlDark,
                System.Drawing.SystemColors.ControlLight};
            cBlendItems2.iPoint = new float[] { 0F, 1F };
            this.UpButton.ColorHoverFillBlend = cBlendItems2;
            this.UpButton.DesignerSelected = false;
            this.UpButton.FillTypeAngle = 0F;
            this.UpButton.ImageIndex = 0;
            this.UpButton.Location = new System.Drawing.Point(4, 1);
            this.UpButton.Name = "UpButton";
            this.UpButton.Shape = BriraLin.Controls.ButtonBase.eShape.SharpButtonUp;
            this.UpButton.Size = new System.Drawing.Size(40, 40);
            this.UpButton.TabIndex = 0;
            this.UpButton.Text = "ESC";
            this.UpButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.UpButton.TextMargin = new System.Windows.Forms.Padding(2, 2, 0, 8);
            this.UpButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.UpButton_ClickButtonArea);
            // 
            // DownButtonBox
            // 
            this.DownButtonBox.Controls.Add(this.DownButton);
            this.DownButtonBox.Location = new System.Drawing.Point(0, 5);
            this.DownButtonBox.Name = "DownButtonBox";
            this.DownButtonBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.DownButtonBox.ShadowHeight = 10;
            this.DownButtonBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("DownButtonBox.ShadowOffset")));
            this.DownButtonBox.ShadowOn = true;
            this.DownButtonBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("DownButtonBox.ShadowScale")));
            this.DownButtonBox.Size = new System.Drawing.Size(52, 48);
            this.DownButtonBox.TabIndex = 49;
            // 
            // DownButton
            // 
            this.DownButton.BackColor = System.Drawing.Color.Transparent;
            this.DownButton.BorderDoubleSize = true;
            cBlendItems3.iColor = new System.Drawing.Color[] {
                System.Drawing.SystemColors.ControlDark,
                System.Drawing.SystemColors.ControlLight};
            cBlendItems3.iPoint = new float[] { 0F, 1F };
            this.DownButton.ColorClickFillBlend = cBlendItems3;
            cBlendItems4.iColor = new System.Drawing.Color[] {
                System.Drawing.SystemColors.ControlDark,
                System.Drawing.SystemColors.ControlLight};
            cBlendItems4.iPoint = new float[] { 0F, 1F };
            this.DownButton.ColorHoverFillBlend = cBlendItems4;
            this.DownButton.DesignerSelected = false;
            this.DownButton.FillTypeAngle = 0F;
            this.DownButton.ImageIndex = 0;
            this.DownButton.Location = new System.Drawing.Point(4, 1);
            this.DownButton.Name = "DownButton";
            this.DownButton.Shape = BriraLin.Controls.ButtonBase.eShape.SharpButtonDown;
            this.DownButton.Size = new System.Drawing.Size(40, 40);
            this.DownButton.TabIndex = 0;
            this.DownButton.Text = "F12";
            this.DownButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.DownButton.TextMargin = new System.Windows.Forms.Padding(2, 10, 0, 2);
            this.DownButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.DownButton_ClickButtonArea);
            // 
            // scrollPanel
            // 
            this.scrollPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.scrollPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
            this.scrollPanel.BackColorStart = System.Drawing.SystemColors.Control;
            this.scrollPanel.Fill.Style = BriraLin.Common.FillStyle.None;
            this.scrollPanel.Location = new System.Drawing.Point(3, 57);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(166, 50);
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
            this.TopPanel.Size = new System.Drawing.Size(173, 54);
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
            this.BottomPanel.Location = new System.Drawing.Point(2, 108);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(173, 56);
            this.BottomPanel.TabIndex = 53;
            this.BottomPanel.Tag = "";
            // 
            // DropDownForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(200, 166);
            this.Name = "DropDownForm";
            this.Text = "DropDownForm";
            this.VisibleChanged += new System.EventHandler(this.DropDownForm_VisibleChanged);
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
