/*
 * A dialog that shows quick command bar selectors in a paged, scrollable panel. The user can check
 * them, reorder them, edit or delete them, and create new ones, using F keys, arrow keys, the
 * mouse wheel and on-screen buttons. Load takes a snapshot of the check states, and
 * ScrollListManager lays out, scrolls and animates the selectors, reporting scroll and move
 * results back through events. An edit works on a cloned selector recorded in qcbModifiedIdList,
 * and a deletion parks the original in qcbDeletedList. Apply publishes a copy of the working list
 * to UIContainer, while closing a changed dialog without applying rebuilds from UIContainer and
 * restores the snapshot. Edit and create requests are posted to the form's own window as a private
 * message, so they run after the current key or click handler has returned.
 */
using BriraLin.Common;
using BriraLin.Controls;
using ButtonBase = BriraLin.Controls.ButtonBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriraLin.Dialogs
{
    public class QCBSelectForm : MyFormBase<QCBSelectModel>, IQCBSelectView
    {
        #region Local Member Properties

        /// <summary>
        /// Kept from ApplyTheme so that selectors built later, by CreateNewQCB and CloneQCB, get
        /// the same theme as the ones already shown.
        /// </summary>
        private AppContainer.ThemeInfo theme = null;
        /// <summary>
        /// Owns the placement, paging and move animation of the selector controls inside
        /// scrollPanel. Its events (scroll complete, update view, before and after move) feed the
        /// page, selection and scroll bar state back into this form.
        /// </summary>
        private ScrollListManager scrollableList = null;
        /// <summary>
        /// Working list in display order. RefreshContent always makes it a new list copied from
        /// UIContainer.QCBSelectorList, and Apply publishes a copy, so reordering here never
        /// touches the container's list until Apply. After a finished move it is rebuilt from the
        /// scroll list's order.
        /// </summary>
        private List<QCBSelector> qcbSelectorList = new List<QCBSelector>();
        /// <summary>
        /// Ids of bars deleted in this session, handed out by GetDeletedIdQCBs. Load clears it, so
        /// it only covers the current opening of the dialog.
        /// </summary>
        private List<string> qcbDeletedIdList = new List<string>();
        /// <summary>
        /// Original selectors taken out of the working list by a delete. They stay alive so a
        /// cancel can show them again; only Apply disposes them.
        /// </summary>
        private List<QCBSelector> qcbDeletedList = new List<QCBSelector>();
        /// <summary>
        /// Check state of each selector as it was when the dialog was loaded.
        /// </summary>
        private Dictionary<QCBSelector, bool> qcbCheckStates = new Dictionary<QCBSelector, bool>();
        /// <summary>
        /// Cloned MenuInfo keyed by Id for each bar edited or created in this session. An Id being
        /// present means the selector now in the working list is already a private clone, so
        /// ActivateEditMode edits it in place instead of cloning a second time; Apply and
        /// FormClosed use it to find which selectors to dispose.
        /// </summary>
        private Dictionary<string, AppContainer.MenuInfo> qcbModifiedIdList =
            new Dictionary<string, AppContainer.MenuInfo>();
        private bool useDoubleSeparators = false;
        /// <summary>
        /// Set only after Load has finished, by a check change, a move, an edit, a delete or a
        /// create. It decides whether Apply reports OK or Cancel, and whether closing asks for
        /// confirmation.
        /// </summary>
        private bool dirty = false;
        /// <summary>
        /// Set only by Apply when there were changes. FormClosed rolls back only when this is false
        /// and dirty is true.
        /// </summary>
        private bool applyChanges = false;
        /// <summary>
        /// False while Load runs and after FormClosed. During that time selector check changes
        /// don't mark the dialog dirty and scroll bar events are ignored. ScaleWidthForm only
        /// reports a scale change while it is true.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// startQCBIndex and endQCBIndex are 1-based positions of the first and last selector on
        /// the current page, and F1 maps to startQCBIndex. For example, with start 5, F3 picks list
        /// index 2 + 5 - 1 = 6, which is the seventh selector.
        /// </summary>
        private int startQCBIndex = -1;
        private int endQCBIndex = -1;
        /// <summary>
        /// The selected selector, if any. While it is set, IsActiveFrame is true, and Up, Down and
        /// the mouse wheel move this selector instead of scrolling the list.
        /// </summary>
        private QCBSelector activeSelector = null;
        /// <summary>
        /// True only while ActivateEditMode runs. ProcessKeyDown ignores every key and WndProc
        /// ignores further edit requests until it is reset in that method's finally block.
        /// </summary>
        private bool editMode = false;
        private bool moving = false; // used this flag to prevent from setting the active chiclet accidentally 
                                     // when vertical scroll value is changed programmatically
        private bool hasCustomQCBTemplate = false;
        /// <summary>
        /// Latches the first press of an F key or Escape, so that auto-repeat key-downs don't
        /// repeat the action or post a second edit request. It is cleared on every key up and after
        /// edit mode ends.
        /// </summary>
        private bool fkeyTriggered = false;
        private object moveUpSelector = null;
        private object moveDownSelector = null;
        /// <summary>
        /// Number of selectors on one page, and also the size of the F-key range. F1..Fn pick
        /// selectors and the next key creates a bar, so with 6 per page and at least 6 bars, F7 is
        /// the create key.
        /// </summary>
        private int qcbOnPageCount = 1;
        /// <summary>
        /// True only when there are more selectors than fit on one page. PrevPage and NextPage do
        /// nothing while it is false.
        /// </summary>
        private bool scrollEnabled = false;
        /// <summary>
        /// Auto-repeat flag of the last key-down. While a key is held, paging steps one position at
        /// a time, and scrolling and moving continue their animation instead of restarting it.
        /// </summary>
        private bool keyStillPressed = false;
        /// <summary>
        /// Which input started the current scroll. vScrollBar_Scroll uses it to choose animation
        /// and vScrollBar_BeforeScroll uses it to limit jumps. The scroll-complete event resets it
        /// to None.
        /// </summary>
        private ScrollMode scrollMode = ScrollMode.None;
        /// <summary>
        /// Which input started the current selector move. MouseClick lets MoveUp and MoveDown start
        /// the repeat timer at a page edge. Keyboard and MouseWheel make OnBeforeMove light the
        /// matching move button.
        /// </summary>
        private MoveMode moveMode = MoveMode.None;
        /// <summary>
        /// Overlay with Move Up and Move Down buttons that moveForm_OnBeforeShow places over the
        /// active selector's menu strip.
        /// </summary>
        private QCBMoveForm moveForm = null;
        /// <summary>
        /// These four flags remember the current highlight state, so the Highlight methods only
        /// recolor and repaint when the state actually changes.
        /// </summary>
        private bool pageUpButtonHighlighted = false;
        private bool pageDownButtonHighlighted = false;
        private bool moveUpButtonHighlighted = false;
        private bool moveDownButtonHighlighted = false;
        /// <summary>
        /// Timer that keeps moving the selected bar while the left mouse button stays down on a
        /// move button at the page edge.
        /// </summary>
        private MoveRepeater moveRepeater = null;
        /// <summary>
        /// When true, the next Load recomputes the form width from the selectors. It starts true
        /// and is set again by Apply and by the rollback in RefreshContent(false).
        /// </summary>
        private bool requiresScaleWidthForm = true;
        /// <summary>
        /// Width last passed to ScaleWidthForm. The edit and create paths compare against it so the
        /// form is only resized when the needed width changes.
        /// </summary>
        private int lastMaxQCBWidth = 0;
        /// <summary>
        /// Set by a screen resolution change or through RefreshPending. The next Load then rebuilds
        /// the page layout from UIContainer before showing.
        /// </summary>
        private bool refreshContent = false;
        /// <summary>
        /// Exposed as IsScaleChanged. It is set when the form width changes after loading or when a
        /// move finishes, and reset at the end of every Load.
        /// </summary>
        private bool refreshMenuScale = false;
        /// <summary>
        /// Set only after the user confirms losing changes. It lets FormClosing pass a Cancel close
        /// that it would otherwise stop.
        /// </summary>
        private bool forceCancel = false;
        /// <summary>
        /// These three defaults are replaced before use: the form and scroll panel heights by the
        /// constructor from the designer values, the selector height by Init from a measured
        /// selector.
        /// </summary>
        private int defaultFormHeight = 340;
        private int defaultSelectorHeight = 90;
        private int defaultScrollPanelHeight = 90;
        #endregion

        /// <summary>
        /// Wires the move overlay and the scroll list manager to this form's handlers, and creates
        /// the repeat timer with the same 200 ms first delay that StartMove uses. The default
        /// heights are read after InitializeComponent and before any scaling, so they are the
        /// designer sizes that ScaleHeightForm and RefreshContent build on.
        /// </summary>
        public QCBSelectForm()
        {
            InitializeComponent();
            moveForm = new QCBMoveForm();
            moveForm.OnBeforeShow += moveForm_OnBeforeShow;
            moveForm.OnSelectorMove += moveForm_OnSelectorMove;
            scrollableList = new ScrollListManager(this, scrollPanel, BackPanel, moveForm);
            scrollableList.OnScrollComplete += scrollableList_OnScrollComplete;
            scrollableList.OnScrollProgress += scrollableList_OnScrollProgress;
            scrollableList.OnUpdateView += scrollableList_OnUpdateView;
            scrollableList.OnBeforeMove += scrollableList_OnBeforeMove;
            scrollableList.OnAfterMove += scrollableList_OnAfterMove;
            moveRepeater = new MoveRepeater();
            moveRepeater.Interval = 200;
            moveRepeater.Tick += moveRepeater_Tick;
            defaultFormHeight = Height;
            defaultScrollPanelHeight = scrollPanel.Height;
            MouseWheel += QCBSelectForm_MouseWheel;
        }

        /// <summary>
        /// The scroll list manager's items are cleared before it is disposed, and the repeat timer
        /// is stopped first so no Tick runs against a disposed form.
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
                if (moveRepeater != null)
                {
                    moveRepeater.Stop();
                    moveRepeater.Dispose();
                    moveRepeater = null;
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Publuc Member Properties

        public bool IsEditMode
        {
            get
            {
                return editMode;
            }
        }

        /// <summary>
        /// Load reads this flag. Setting it to true makes the next opening rebuild the selectors
        /// from UIContainer and recompute the page count and width.
        /// </summary>
        public bool RefreshPending
        {
            get
            {
                return refreshContent;
            }
            set
            {
                refreshContent = value;
            }
        }

        public bool IsActiveFrame
        {
            get
            {
                return activeSelector != null;
            }
        }

        public bool IsScaleChanged
        {
            get { return refreshMenuScale; }
        }

        /// <summary>
        /// Returns the live working list, not a copy, so callers see moves and deletions made in
        /// this session.
        /// </summary>
        public List<QCBSelector> SelectorList
        {
            get
            {
                return qcbSelectorList;
            }
        }
        #endregion

        #region Public Member Methods

        /// <summary>
        /// Ids in the current working order. Any selector whose Tag is not a MenuInfo is skipped,
        /// so the result can be shorter than the list.
        /// </summary>
        public List<string> GetQCBsOrder()
        {
            List<string> qcbOrder = new List<string>();
            foreach (QCBSelector qcb in qcbSelectorList)
            {
                if (qcb.Tag is AppContainer.MenuInfo)
                {
                    AppContainer.MenuInfo menuInfo = (AppContainer.MenuInfo)qcb.Tag;
                    qcbOrder.Add(menuInfo.Id);
                }
            }
            return qcbOrder;
        }

        /// <summary>
        /// Ids of the checked selectors, in display order, again only for selectors whose Tag is a
        /// MenuInfo.
        /// </summary>
        public List<string> GetSelectedQCBs()
        {
            List<string> selectedQCBs = new List<string>();
            foreach (QCBSelector qcb in qcbSelectorList)
            {
                if (qcb.Tag is AppContainer.MenuInfo && qcb.IsChecked)
                {
                    AppContainer.MenuInfo menuInfo = (AppContainer.MenuInfo)qcb.Tag;
                    selectedQCBs.Add(menuInfo.Id);
                }
            }
            return selectedQCBs;
        }

        /// <summary>
        /// Returns the internal list itself, which the next Load clears.
        /// </summary>
        public List<string> GetDeletedIdQCBs()
        {
            return qcbDeletedIdList;
        }

        /// <summary>
        /// A new list of the cloned MenuInfo objects for every bar edited or created in this
        /// session, in dictionary order.
        /// </summary>
        public List<AppContainer.MenuInfo> GetModifiedIdQCBs()
        {
            return qcbModifiedIdList.Values.ToList();
        }
		#endregion

        /// <summary>
        /// The create key works only when the manager has a custom bar template. The selector
        /// height is measured on a throwaway QCBSelector before RefreshContent, because
        /// RefreshContent and ScaleHeightForm derive the page count from it.
        /// </summary>
        public override void Init(AppContainer.HostUIContainer container)
        {
            base.Init(container);

            hasCustomQCBTemplate = container.Manager.QCBTemplateInfo != null;

            DisplayCreateQCBKeyButton.Init(this, null);
            DisplayCreateQCBPanel.Enabled = hasCustomQCBTemplate;

            using (QCBSelector selector = new QCBSelector())
            {
                defaultSelectorHeight = selector.Height;
            }
            RefreshContent(true);
        }

        /// <summary>
        /// The highlighted and menu colors are stored in fields, not locals, because the Highlight
        /// methods later swap each button's fill blend between these two pairs to show key presses.
        /// </summary>
        public override void ApplyTheme(AppContainer.ThemeInfo theme)
        {
            base.ApplyTheme(theme);
            this.theme = theme;

            useDoubleSeparators = theme.DoubleSizeSeparators;

            Color foreColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogForegroundColor);
            Color backColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogBackgroundColor);

            BottomPanel.BackColor = backColor;
            BottomPanel.ForeColor = foreColor;

            scrollPanel.BackColor = backColor;
            scrollableList.BackColor = backColor;

            Color outerBorderColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlBorderOuterColor);
            Color innerBorderColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlBorderInnerColor);

            controlHighlightedBackColorStart = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlHighlightedBackgroundStartColor);
            controlHighlightedBackColorEnd = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlHighlightedBackgroundEndColor);
            controlHighlightedForeColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlHighlightedForeColor);

            Color backColorStart = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlBackgroundStartColor);
            Color backColorEnd = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlBackgroundEndColor);
            Color controlForeColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlForegroundColor);

            menuBackColorStart = theme.GetColorOf(AppContainer.ThemePartNames.menuBackgroundStartColorActive);
            menuBackColorEnd = theme.GetColorOf(AppContainer.ThemePartNames.menuBackgroundEndColorActive);
            menuForeColor = theme.GetColorOf(AppContainer.ThemePartNames.menuForegroundColor);

            Color activeLineStartColor = theme.GetColorOf(AppContainer.ThemePartNames.menuActiveLineStartColor);
            Color activeLineEndColor = theme.GetColorOf(AppContainer.ThemePartNames.menuActiveLineEndColor);

            vScrollBar.BorderColor = innerBorderColor;

            // Enter Button
            EnterButton.Font = new Font(this.theme.Font.FontFamily, this.theme.Font.Size + 2f);
            // Index 0 and 1 of each blend are the start and end colors of the button's gradient
            // fill. The same pattern repeats for every button below.
            EnterButton.ColorFillBlend.iColor[0] = menuBackColorStart;
            EnterButton.ColorFillBlend.iColor[1] = menuBackColorEnd;
            EnterButton.ForeColor = controlForeColor;
            EnterButton.BorderColor = innerBorderColor;
            EnterButton.ShowFocus = ButtonBase.eFocus.None;
            EnterButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            EnterButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            EnterButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            EnterButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            EnterButton.Left3DBorderColor1 = activeLineStartColor;
            EnterButton.Left3DBorderColor2 = activeLineEndColor;
            EnterButton.UpdateDimBlends();
            EnterButtonBox.BackColor = backColor;

            // Up button
            UpButton.Font = this.theme.Font;
            UpButton.ColorFillBlend.iColor[0] = menuBackColorStart;
            UpButton.ColorFillBlend.iColor[1] = menuBackColorEnd;
            UpButton.ForeColor = controlForeColor;
            UpButton.BorderColor = innerBorderColor;
            UpButton.ShowFocus = ButtonBase.eFocus.None;
            UpButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            UpButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            UpButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            UpButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            UpButton.Left3DBorderColor1 = activeLineStartColor;
            UpButton.Left3DBorderColor2 = activeLineEndColor;
            UpButton.UpdateDimBlends();
            UpButtonBox.BackColor = backColor;

            // Down button
            DownButton.Font = this.theme.Font;
            DownButton.ColorFillBlend.iColor[0] = menuBackColorStart;
            DownButton.ColorFillBlend.iColor[1] = menuBackColorEnd;
            DownButton.ForeColor = controlForeColor;
            DownButton.BorderColor = innerBorderColor;
            DownButton.ShowFocus = ButtonBase.eFocus.None;
            DownButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            DownButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            DownButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            DownButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            DownButton.Left3DBorderColor1 = activeLineStartColor;
            DownButton.Left3DBorderColor2 = activeLineEndColor;
            DownButton.UpdateDimBlends();
            DownButtonBox.BackColor = backColor;

            DisplayCreateQCBKeyButton.ApplyTheme(this.theme);

            // move form
            moveForm.BackColor = backColor;

            // Up button of move form
            moveForm.MoveUpButton.TextAlign = ContentAlignment.BottomCenter;
            // The move overlay's captions, alignment and shape are set here rather than in its own
            // designer, together with its colors.
            moveForm.MoveUpButton.Text = "Up Arrow -\r\nMove Up";
            moveForm.MoveUpButton.Shape = ButtonBase.eShape.SharpButtonUp;
            moveForm.MoveUpButton.Font = this.theme.Font;
            moveForm.MoveUpButton.ColorFillBlend.iColor[0] = menuBackColorStart;
            moveForm.MoveUpButton.ColorFillBlend.iColor[1] = menuBackColorEnd;
            moveForm.MoveUpButton.ForeColor = menuForeColor;
            moveForm.MoveUpButton.BorderColor = innerBorderColor;
            moveForm.MoveUpButton.ShowFocus = ButtonBase.eFocus.None;
            moveForm.MoveUpButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            moveForm.MoveUpButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            moveForm.MoveUpButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            moveForm.MoveUpButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            moveForm.MoveUpButton.Left3DBorderColor1 = activeLineStartColor;
            moveForm.MoveUpButton.Left3DBorderColor2 = activeLineEndColor;
            moveForm.MoveUpButton.UpdateDimBlends();

            // Down button of move form
            moveForm.MoveDownButton.Text = "Down Arrow -\r\nMove Down";
            moveForm.MoveDownButton.TextAlign = ContentAlignment.TopCenter;
            moveForm.MoveDownButton.Shape = ButtonBase.eShape.SharpButtonDown;
            moveForm.MoveDownButton.Font = this.theme.Font;
            moveForm.MoveDownButton.ColorFillBlend.iColor[0] = menuBackColorStart;
            moveForm.MoveDownButton.ColorFillBlend.iColor[1] = menuBackColorEnd;
            moveForm.MoveDownButton.ForeColor = menuForeColor;
            moveForm.MoveDownButton.BorderColor = innerBorderColor;
            moveForm.MoveDownButton.ShowFocus = ButtonBase.eFocus.None;
            moveForm.MoveDownButton.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            moveForm.MoveDownButton.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            moveForm.MoveDownButton.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            moveForm.MoveDownButton.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            moveForm.MoveDownButton.Left3DBorderColor1 = activeLineStartColor;
            moveForm.MoveDownButton.Left3DBorderColor2 = activeLineEndColor;
            moveForm.MoveDownButton.UpdateDimBlends();
        }

        public void PreLoadResources()
        {
        }

        /// <summary>
        /// Resets the session state, rebuilds the content if a refresh is pending, fixes the width,
        /// and snapshots each selector's check state for a later rollback. It then shows the first
        /// page. loaded stays false until the finally block, so SetCheckState calls made by the
        /// rebuild don't mark the dialog dirty.
        /// </summary>
        private void QCBSelectForm_Load(object sender, EventArgs e)
        {
            dirty = false;
            loaded = false;
            applyChanges = false;
            forceCancel = false;
            qcbDeletedIdList.Clear();
            qcbModifiedIdList.Clear();
            try
            {
                if (refreshContent)
                    RefreshContent(true);

                if (qcbSelectorList.Count > 0)
                {
                    // Width is only recomputed after a rebuild or when Apply or a rollback asked
                    // for it, so an unchanged reopening keeps its size.
                    if (refreshContent || requiresScaleWidthForm)
                    {
                        requiresScaleWidthForm = false;
                        bool scaleRequired = false;
                        int maxQcbWidth = 0;
                        int preferedWidth = GetPreferedQCBSelectorWidth();
                        foreach (QCBSelector selector in qcbSelectorList)
                        {
                            // check whether main menu needs to be scaled
                            if (selector.ScaleQCBWidth(preferedWidth, ref maxQcbWidth))
                                scaleRequired = true;
                        }
                        // scale form
                        ScaleWidthForm(scaleRequired ? preferedWidth : maxQcbWidth, true);
                    }
                }
                else
                {
                    // With no selectors, the scroll bar collapses to the range 0..1.
                    if (vScrollBar.Maximum > 1)
                    {
                        vScrollBar.Minimum = 0;
                        vScrollBar.Maximum = 1;
                        vScrollBar.SmallChange = 1;
                        vScrollBar.LargeChange = 2;
                    }
                }
                refreshContent = false;
                // This snapshot is keyed by the selectors shown now, which are the container's own
                // selectors. FormClosed restores their check states from it when changes are
                // discarded.
                qcbCheckStates.Clear();
                foreach (QCBSelector selector in qcbSelectorList)
                    qcbCheckStates[selector] = selector.IsChecked;
                // Scroll position 1 is the first page. The list is reset without animation, and
                // the bar is set to match.
                scrollableList.SetScrollPosition(1, false, false, false);
                vScrollBar.Value = 1;
                // Passing qcbOnPageCount as the last visible index labels the first page's
                // selectors F1 onward.
                ShowQCB(qcbOnPageCount);
                BackPanel.Select();
            }
            finally
            {
                loaded = true;
                refreshMenuScale = false;
                // Runs even if the refresh throws, so the dialog is still marked loaded and
                // positioned.
                SetWindowPosition();
            }
        }

        /// <summary>
        /// complete=true is the full rebuild used by Init and by Load after a refresh request. It
        /// recomputes the page count and initializes every selector. complete=false is the rollback
        /// from FormClosed: it takes the container's selectors again and only lays them out,
        /// without reinitializing them, and asks the next Load to recompute the width.
        /// </summary>
        private void RefreshContent(bool complete)
        {
            if (complete)
            {
                startQCBIndex = -1;
                endQCBIndex = -1;
                activeSelector = null;
                qcbOnPageCount = 1;
                scrollableList.SetPerPageCount(1);
                
                // The page count grows while the form height stays under 95 % of the working area.
                // With a working height of 1000, maxHeight is 10 * 95 = 950. Adding 90 per
                // selector to 340 gives 430, 520, 610, 700, 790 and 880, which raises the count to
                // 7, and 970 ends the loop. ScaleHeightForm may then lower the count.
                int maxHeight = (UIContainer.GetScreenWorkingHeight() / 100) * 95;
                int _height = defaultFormHeight;
                while (_height < maxHeight)
                {
                    _height += defaultSelectorHeight;
                    if (_height < maxHeight)
                    {
                        qcbOnPageCount++;
                        scrollableList.SetPerPageCount(qcbOnPageCount);
                    }
                }
                scrollableList.ClearItems();
                // Copies the container's list so that reordering in the dialog can't change it
                // before Apply.
                qcbSelectorList = new List<QCBSelector>(UIContainer.QCBSelectorList);

                // ScaleHeightForm can reduce qcbOnPageCount, so the scroll range below must be
                // computed after it.
                ScaleHeightForm(qcbSelectorList.Count);

                if (UIContainer != null)
                {
                    if (qcbSelectorList.Count > 0)
                    {
                        // initialize vertical scroll bar
                        int maximum = qcbSelectorList.Count - qcbOnPageCount + 1;
                        // Each scroll position is the 1-based index of the first visible selector.
                        // With 10 selectors and 4 per page the maximum is 7, whose page shows
                        // selectors 7..10. When everything fits, the range becomes 0..1.
                        if (maximum < 1)
                            maximum = 1;
                        scrollEnabled = qcbSelectorList.Count > qcbOnPageCount;
                        vScrollBar.SetValueRange(maximum == 1 ? 0 : 1, maximum, null, null);
                        vScrollBar.SmallChange = 1;
                        vScrollBar.LargeChange = 2;

                        // init QCB pool
                        InitializeQCBs();
                        // The first page is selected: positions 1 through qcbOnPageCount.
                        startQCBIndex = 1;
                        endQCBIndex = startQCBIndex + qcbOnPageCount - 1;
                    }
                    else
                    {
                        // there are no qcbs available
                        scrollEnabled = false;
                        vScrollBar.Minimum = 0;
                        vScrollBar.Maximum = 1;
                        vScrollBar.SmallChange = 1;
                        vScrollBar.LargeChange = 2;
                        startQCBIndex = 1;
                        endQCBIndex = startQCBIndex + qcbOnPageCount - 1;
                        // Attaching an empty list leaves the manager with no items but in a usable
                        // state.
                        scrollableList.AttachList();
                    }
                }
                // The create key is the one after the last selector key on a page. With 6 per page
                // and only 3 bars it is F4, because F keys are consecutive in the Keys enum. The
                // guard only hides the create panel if the count were zero or less.
                if (qcbOnPageCount > 0)
                    DisplayCreateQCBKeyButton.FKeyButton.Text = (Keys.F1 + Math.Min(qcbOnPageCount, qcbSelectorList.Count)).ToString();
                else
                    DisplayCreateQCBPanel.Visible = false;
                scrollableList.TakeView();
            }
            else
            {
                // The rollback path reuses the selectors already initialized earlier, so it does
                // not hook their events again. It only stacks them from the top at the panel
                // width.
                requiresScaleWidthForm = true;
                // Clearing is safe because the working list is always a separate copy, never the
                // container's own list.
                qcbSelectorList.Clear();
                scrollableList.ClearItems();
                qcbSelectorList = new List<QCBSelector>(UIContainer.QCBSelectorList);

                ScaleHeightForm(qcbSelectorList.Count);

                if (UIContainer != null)
                {
                    if (qcbSelectorList.Count > 0)
                    {
                        // initialize vertical scroll bar
                        int maximum = qcbSelectorList.Count - qcbOnPageCount + 1;
                        if (maximum < 1)
                            maximum = 1;
                        scrollEnabled = qcbSelectorList.Count > qcbOnPageCount;
                        vScrollBar.SetValueRange(maximum == 1 ? 0 : 1, maximum, null, null);
                        vScrollBar.SmallChange = 1;
                        vScrollBar.LargeChange = 2;

                        // init QCB pool
                        Keys fkey = Keys.F1;
                        int left = 0;
                        int top = 0;
                        foreach (QCBSelector selector in qcbSelectorList)
                        {
                            scrollableList.AddItem(selector);
                            selector.Location = new Point(left, top);
                            selector.Size = new Size(scrollPanel.Width, selector.Height);
                            top += selector.Height;
                            fkey++;
                            if (fkey - Keys.F1 >= qcbOnPageCount)
                                fkey = Keys.F1;
                        }
                        startQCBIndex = 1;
                        endQCBIndex = startQCBIndex + qcbOnPageCount - 1;
                    }
                    else
                    {
                        // there are no qcbs available
                        scrollEnabled = false;
                        vScrollBar.Minimum = 0;
                        vScrollBar.Maximum = 1;
                        vScrollBar.SmallChange = 1;
                        vScrollBar.LargeChange = 2;
                        startQCBIndex = 1;
                        endQCBIndex = startQCBIndex + qcbOnPageCount - 1;
                        scrollableList.AttachList();
                    }
                }
                // Same create-key label rule as in the complete rebuild.
                DisplayCreateQCBKeyButton.FKeyButton.Text = (Keys.F1 + Math.Min(qcbOnPageCount, qcbSelectorList.Count)).ToString();
                scrollableList.TakeView();
            }
        }

        /// <summary>
        /// Hooks this form's handlers to every selector, gives each one its F-key label and title,
        /// sets its initial check from the menu flags, and stacks it under the previous one.
        /// DeAttachList and AttachList bracket the additions so the manager takes them in as one
        /// batch.
        /// </summary>
        private void InitializeQCBs()
        {
            AppContainer.MenuInfo menuInfo;
            Keys fkey = Keys.F1;
            int left = 0;
            int top = 0;

            int maxQcbWidth = GetPreferedQCBSelectorWidth();

            // init QCB pool
            scrollableList.DeAttachList();
            // init qcb selectors
            foreach (QCBSelector selector in qcbSelectorList)
            {
                // Every selector from the container must carry a MenuInfo Tag. A null Tag passes
                // the cast but fails at Title below.
                menuInfo = (AppContainer.MenuInfo)selector.Tag;
                selector.FunctionKey = fkey.ToString();
                selector.HoldDownLabel.Text = string.Format("Hold down {0} to edit or delete", fkey.ToString());
                // '=' characters are dropped from the title before it is shown as the selector's
                // function text.
                selector.FunctionText = menuInfo.Title.Replace("=", string.Empty);

                selector.OnCheckedChanged += selector_OnCheckedChanged;
                selector.OnSelectionChanged += selector_OnSelectionChanged;
                selector.OnEditButtonClicked += selector_OnEditButtonClicked;
                selector.OnHeightLayoutChanged += selector_OnHeightLayoutChanged;

                selector.Init(this, null);

                // A bar starts checked only if it is a QCB and visible in the menu. Because loaded
                // is false here, this call doesn't set dirty.
                if (menuInfo.IsQCB && menuInfo.VisibleInMenu)
                    selector.SetCheckState(true);
                else
                    selector.SetCheckState(false);

                // scrollable list manager
                scrollableList.AddItem(selector);
                selector.Location = new Point(left, top);
                selector.Size = new Size(scrollPanel.Width, selector.Height);
                selector.Visible = true;

                top += selector.Height;
                fkey++;
                // Keys repeat every page, so with 4 per page the bars are labelled F1, F2, F3, F4,
                // F1, and so on. ShowQCB relabels them after scrolling.
                if (fkey - Keys.F1 >= qcbOnPageCount)
                    fkey = Keys.F1;
            }
            scrollableList.AttachList();
        }

        /// <summary>
        /// Relabels the page that ends at lastVisibleIndex (1-based), starting from F1, and updates
        /// the page bounds. For example, with 10 selectors, 4 per page and lastVisibleIndex 6, the
        /// bounds are 3..6 and list[2..5] get F1..F4. An index of 2 gives a start of -1, which is
        /// clamped to 1, so only two selectors are labelled.
        /// </summary>
        private void ShowQCB(int lastVisibleIndex)
        {
            if (qcbSelectorList.Count > 0)
            {
                Keys fkey = Keys.F1;
                if (lastVisibleIndex < 1)
                    lastVisibleIndex = 1;
                else if (lastVisibleIndex > qcbSelectorList.Count)
                    lastVisibleIndex = qcbSelectorList.Count;

                startQCBIndex = lastVisibleIndex - qcbOnPageCount + 1;
                if (startQCBIndex < 1)
                    startQCBIndex = 1;
                endQCBIndex = lastVisibleIndex;

                QCBSelector selector;
                for (int i = startQCBIndex - 1; i <= endQCBIndex - 1; i++)
                {
                    selector = qcbSelectorList[i];
                    selector.FunctionKey = fkey.ToString();
                    selector.HoldDownLabel.Text = string.Format("Hold down {0} to edit or delete", fkey.ToString());
                    selector.Visible = true;
                    fkey++;
                }
                // The create key follows the last selector key on the page. With no selectors it
                // is F1.
                DisplayCreateQCBKeyButton.FKeyButton.Text = (Keys.F1 + Math.Min(qcbOnPageCount, qcbSelectorList.Count)).ToString();
            }
            else
            {
                DisplayCreateQCBKeyButton.FKeyButton.Text = Keys.F1.ToString();
            }
        }

        /// <summary>
        /// Scrolls one page back and returns true if it acted. A fresh press while an animation
        /// runs only stops that animation. A held key steps one position, and a new press steps a
        /// whole page, clamped at the top. For example, with 4 per page, value 7 becomes 3 and
        /// value 2 becomes 1. Returns false at the top, which lets Escape close the dialog.
        /// </summary>
        public bool PrevPage(bool keyboard)
        {
            bool result = false;
            if (scrollEnabled)
            {
                scrollMode = ScrollMode.PageScroll;
                if (!keyStillPressed && scrollableList.IsScrollInProgress)
                {
                    scrollableList.StopScroll();
                    result = true;
                }
                else
                {
                    if (vScrollBar.Value > vScrollBar.Minimum)
                    {
                        // stepby 1
                        int newValue;
                        if (keyStillPressed)
                        {
                            newValue = vScrollBar.Value - 1;
                        }
                        else
                        {
                            newValue = vScrollBar.Value - qcbOnPageCount;
                            if (newValue < vScrollBar.Minimum)
                                newValue = vScrollBar.Minimum;
                        }
                        vScrollBar.Value = newValue;
                        result = true;
                    }
                }
                // Only keyboard paging lights the on-screen button. ProcessKeyUp turns it off
                // again.
                if (keyboard)
                    HighlightPageUpButton(true);
            }
            return result;
        }

        /// <summary>
        /// Mirror of PrevPage towards the end: with a maximum of 7 and 4 per page, value 5 becomes
        /// 7 and value 3 becomes 7 instead of 7 by step. Returns false at the bottom or when
        /// everything fits on one page.
        /// </summary>
        public bool NextPage(bool keyboard)
        {
            bool result = false;
            if (scrollEnabled)
            {
                scrollMode = ScrollMode.PageScroll;
                if (!keyStillPressed && scrollableList.IsScrollInProgress)
                {
                    scrollableList.StopScroll();
                    result = true;
                }
                else
                {
                    if (vScrollBar.Value < vScrollBar.Maximum)
                    {
                        int newValue;
                        if (keyStillPressed)
                        {
                            newValue = vScrollBar.Value + 1;
                        }
                        else
                        {
                            newValue = vScrollBar.Value + qcbOnPageCount;
                            if (newValue > vScrollBar.Maximum)
                                newValue = vScrollBar.Maximum;
                        }
                        vScrollBar.Value = newValue;
                        result = true;
                    }
                }
                

                if (keyboard)
                    HighlightPageDownButton(true);
            }
            return result;
        }

        /// <summary>
        /// Reports OK only if something changed. Even when it reports Cancel, an earlier Apply in
        /// the same session may have left applyChanges set. When applying, it publishes the working
        /// order to the container and disposes the selectors that are no longer used.
        /// </summary>
        public void Apply()
        {
            if (dirty)
            {
                applyChanges = true;
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            if (applyChanges)
            {
                requiresScaleWidthForm = true;
                // delete unused
                AppContainer.MenuInfo srcMenuInfo;
                // For each edited or created Id, any selector in the container list with that Id
                // that is not in the working list is the original replaced by its clone, so it is
                // disposed here.
                foreach (KeyValuePair<string, AppContainer.MenuInfo> kvp in qcbModifiedIdList)
                {
                    srcMenuInfo = kvp.Value;
                    foreach (QCBSelector selector in UIContainer.QCBSelectorList)
                    {
                        if (selector.Tag is AppContainer.MenuInfo)
                        {
                            if (((AppContainer.MenuInfo)selector.Tag).Id == srcMenuInfo.Id)
                            {
                                if (!qcbSelectorList.Contains(selector))
                                    selector.Dispose();
                            }
                        }
                    }
                }
                // The container gets its own copy of the working list, so the two lists stay
                // independent after Apply.
                UIContainer.QCBSelectorList = new List<QCBSelector>(qcbSelectorList);
                if (qcbDeletedList.Count > 0)
                {
                    // Deleted originals are disposed only now; a cancelled session keeps them
                    // alive for the rollback.
                    foreach (QCBSelector selector in qcbDeletedList)
                        selector.Dispose();
                    qcbDeletedList.Clear();
                }

            }
        }

        /// <summary>
        /// Ends each key press. Releasing a selector's F key toggles that selector's check state if
        /// it is selected by then, and ProcessKeyDown selects it on the press. Releasing the other
        /// handled keys clears the held-key state and the button highlights that the press turned
        /// on.
        /// </summary>
        public override bool ProcessKeyUp(Keys keyData)
        {
            fkeyTriggered = false;
            // Releasing Enter runs the Enter button's action in the base: the key is used.
            bool handled = base.ProcessKeyUp(keyData);
            if (!handled)
            {
                Keys fKey = Keys.F1;
                Keys keyLimit = fKey + qcbOnPageCount - 1;
                if (keyData >= fKey && keyData <= keyLimit)
                {
                    keyStillPressed = false;
                    // Maps the key to a 0-based list index on the current page. With startQCBIndex
                    // 3, releasing F2 gives 1 + 3 - 1 = index 3.
                    int qcbIndex = (int)keyData - (int)fKey + startQCBIndex - 1;
                    if (qcbIndex >= 0 && qcbIndex < qcbSelectorList.Count)
                    {
                        if (qcbIndex >= 0 && qcbIndex < qcbSelectorList.Count)
                        {
                            QCBSelector selector = qcbSelectorList[qcbIndex];
                            if (selector.IsSelected)
                            {
                                selector.SetCheckState(!selector.IsChecked);
                            }
                            selector.HighlightFKeyButton(false, true);
                        }
                    }
                    return true;
                }
                else if (keyData == (keyLimit + 1)) // create custom qcb key F7
                {
                    keyStillPressed = false;
                    DisplayCreateQCBKeyButton.HighlightFKeyButton(false, AppContainer.UserActivityType.Keyboard);
                    return true;
                }
                else if (keyData == Keys.Escape)
                {
                    keyStillPressed = false;
                    HighlightPageUpButton(false);
                    HighlightPageDownButton(false);
                    return true;
                }
                else if (keyData == Keys.PageUp)
                {
                    keyStillPressed = false;
                    HighlightPageUpButton(false);
                    HighlightPageDownButton(false);
                    return true;
                }
                else if (keyData == Keys.F12 || keyData == Keys.PageDown)
                {
                    keyStillPressed = false;
                    HighlightPageUpButton(false);
                    HighlightPageDownButton(false);
                    return true;
                }
                else if (keyData == Keys.Up)
                {
                    keyStillPressed = false;
                    HighlightMoveUpButton(false);
                    HighlightMoveDownButton(false);
                    return true;
                }
                else if (keyData == Keys.Down)
                {
                    keyStillPressed = false;
                    HighlightMoveUpButton(false);
                    HighlightMoveDownButton(false);
                    return true;
                }
            }
            return handled;
        }

        /// <summary>
        /// ESC is the dialog's own (ProcessKeyDown): it drops the selection and pages up before
        /// it closes.
        /// </summary>
        public override DialogCaption EscapeCaption
        {
            get { return null; }
        }

        /// <summary>
        /// All keys are ignored while an editor is open. F1 up to the last selector on the page
        /// selects a bar, and holding that key opens its editor. The next key creates a bar. Escape
        /// deselects, pages up or closes. PageUp, PageDown and F12 page through the list. Enter
        /// applies and closes. Up and Down move the selected bar or scroll by one.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            bool result = false;
            if (!base.ProcessKeyDown(keyData, stillPressed))
            {
                if (!editMode)
                {
                    Keys fKey = Keys.F1;
                    // The key range stops at the number of bars when the page isn't full. With 3
                    // bars and 6 per page, F1..F3 select and F4 creates.
                    Keys keyLimit = fKey + Math.Min(qcbOnPageCount, qcbSelectorList.Count) - 1;
                    if (keyData >= fKey && keyData <= keyLimit)  // QCB contol selection
                    {
                        result = true;
                        keyStillPressed = stillPressed;
                        if (!fkeyTriggered)
                        {
                            int qcbIndex = (int)keyData - (int)fKey + startQCBIndex - 1;
                            if (qcbIndex >= 0 && qcbIndex < qcbSelectorList.Count)
                            {
                                QCBSelector qcbSelector = qcbSelectorList[qcbIndex];
                                // An auto-repeat press means the key is being held. Edit mode is
                                // requested by posting WM_SETEDITMODE with the key and source
                                // value 2, so the editor opens after this key handler has
                                // returned. fkeyTriggered stops repeats from posting again.
                                if (stillPressed) // for edit mode
                                {
                                    fkeyTriggered = true;
                                    if (qcbSelector.Editable)
                                    {
                                        Win32.PostMessage(Handle, WM_SETEDITMODE, (IntPtr)(int)keyData, (IntPtr)2);
                                    }
                                }
                                else
                                {
                                    qcbSelector.HighlightFKeyButton(true, true);
                                    if (!qcbSelector.IsSelected)
                                    {
                                        ActivateQCB(qcbSelector, true);
                                    }
                                }
                            }
                        }
                    }
                    else if (keyData == (keyLimit + 1)) // create custom qcb key F7
                    {
                        result = true;
                        keyStillPressed = stillPressed;
                        if (!fkeyTriggered)
                        {
                            fkeyTriggered = true;
                            if (hasCustomQCBTemplate)
                            {
                                DisplayCreateQCBKeyButton.HighlightFKeyButton(true, AppContainer.UserActivityType.Keyboard);
                                // A WParam of zero tells WndProc to create a new bar instead of
                                // editing one.
                                Win32.PostMessage(Handle, WM_SETEDITMODE, IntPtr.Zero, (IntPtr)2);
                            }
                        }
                    }
                    else if (keyData == Keys.Escape)
                    {
                        result = true;
                        keyStillPressed = stillPressed;
                        // The first press of Escape only drops the selection. Without a selection
                        // it pages up, and only at the top of the list does a fresh press set
                        // Cancel and post message 0x0010 to the form. FormClosing may still stop
                        // the close if there are changes.
                        if (IsActiveFrame)
                        {
                            if (!fkeyTriggered)
                            {
                                fkeyTriggered = true;
                                if (activeSelector != null)
                                {
                                    scrollableList.SelectPosition(-1);
                                    activeSelector.SetSelection(false);
                                    activeSelector = null;
                                }
                            }
                        }
                        else
                        {
                            if (!PrevPage(true))
                            {
                                if (!stillPressed)
                                {
                                    DialogResult = DialogResult.Cancel;
                                    Win32.PostMessage(Handle, 0x0010, IntPtr.Zero, IntPtr.Zero);
                                }
                            }
                        }
                    }
                    else if (keyData == Keys.PageUp)
                    {
                        result = true;
                        keyStillPressed = stillPressed;
                        PrevPage(true); // page up
                    }
                    else if (keyData == Keys.F12 || keyData == Keys.PageDown)
                    {
                        result = true;
                        keyStillPressed = stillPressed;
                        NextPage(true); // page down
                    }
                    else if (keyData == Keys.Enter)
                    {
                        result = true;
                        keyStillPressed = stillPressed;
                        if (!stillPressed)
                        {
                            // PressEnterButton from the base class is given the action to run.
                            // Apply sets DialogResult before the same posted message used by the
                            // Enter button click.
                            PressEnterButton(EnterButton, () =>
                            {
                                Apply();
                                Win32.PostMessage(Handle, 0x0010, IntPtr.Zero, IntPtr.Zero);
                            });
                        }
                    }
                    else if (keyData == Keys.Up)
                    {
                        result = true;
                        keyStillPressed = stillPressed;
                        if (IsActiveFrame)
                        {
                            moveMode = MoveMode.Keyboard;
                            MoveUp(); // move up QCB
                        }
                        else
                        {
                            // A fresh arrow press cancels a running page animation first; a held
                            // key lets it continue.
                            if (!keyStillPressed && scrollableList.IsScrollInProgress && scrollMode == ScrollMode.PageScroll)
                                scrollableList.StopScroll();
                            scrollMode = ScrollMode.Keyboard;
                            if (vScrollBar.Value > vScrollBar.Minimum)
                                vScrollBar.Value--;
                        }
                    }
                    else if (keyData == Keys.Down)
                    {
                        result = true;
                        keyStillPressed = stillPressed;
                        if (IsActiveFrame)
                        {
                            moveMode = MoveMode.Keyboard;
                            MoveDown();  // move down QCB
                        }
                        else
                        {
                            if (!keyStillPressed && scrollableList.IsScrollInProgress && scrollMode == ScrollMode.PageScroll)
                                scrollableList.StopScroll();
                            scrollMode = ScrollMode.Keyboard;
                            if (vScrollBar.Value < vScrollBar.Maximum)
                                vScrollBar.Value++;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Swaps the Up button's gradient between the highlighted and normal theme colors and
        /// repaints it, but only when the requested state differs from the current one.
        /// </summary>
        private void HighlightPageUpButton(bool state)
        {
            if (pageUpButtonHighlighted != state)
            {
                pageUpButtonHighlighted = state;
                if (pageUpButtonHighlighted)
                {
                    UpButton.ColorFillBlend.iColor[0] = controlHighlightedBackColorStart;
                    UpButton.ColorFillBlend.iColor[1] = controlHighlightedBackColorEnd;
                }
                else
                {
                    UpButton.ColorFillBlend.iColor[0] = menuBackColorStart;
                    UpButton.ColorFillBlend.iColor[1] = menuBackColorEnd;
                }
                UpButton.Refresh();
            }
        }

        private void HighlightPageDownButton(bool state)
        {
            if (pageDownButtonHighlighted != state)
            {
                pageDownButtonHighlighted = state;
                if (pageDownButtonHighlighted)
                {
                    DownButton.ColorFillBlend.iColor[0] = controlHighlightedBackColorStart;
                    DownButton.ColorFillBlend.iColor[1] = controlHighlightedBackColorEnd;
                }
                else
                {
                    DownButton.ColorFillBlend.iColor[0] = menuBackColorStart;
                    DownButton.ColorFillBlend.iColor[1] = menuBackColorEnd;
                }
                DownButton.Refresh();
            }
        }

        /// <summary>
        /// Same as the page buttons, but for the overlay's Move Up button. Button.Highlight is
        /// called as well, and the overlay view is taken so the change shows. An explicit Refresh
        /// is only done when the highlight is removed.
        /// </summary>
        private void HighlightMoveUpButton(bool state)
        {
            if (moveUpButtonHighlighted != state)
            {
                moveUpButtonHighlighted = state;
                if (moveUpButtonHighlighted)
                {
                    moveForm.MoveUpButton.ColorFillBlend.iColor[0] = controlHighlightedBackColorStart;
                    moveForm.MoveUpButton.ColorFillBlend.iColor[1] = controlHighlightedBackColorEnd;
                    moveForm.MoveUpButton.Highlight(true, EventSource.Keyboard);
                }
                else
                {
                    moveForm.MoveUpButton.ColorFillBlend.iColor[0] = menuBackColorStart;
                    moveForm.MoveUpButton.ColorFillBlend.iColor[1] = menuBackColorEnd;
                    moveForm.MoveUpButton.Highlight(false, EventSource.Keyboard);
                }
                if (!state)
                    moveForm.MoveUpButton.Refresh();
                scrollableList.TakeMoveView();
            }
        }

        private void HighlightMoveDownButton(bool state)
        {
            if (moveDownButtonHighlighted != state)
            {
                moveDownButtonHighlighted = state;
                if (moveDownButtonHighlighted)
                {
                    moveForm.MoveDownButton.ColorFillBlend.iColor[0] = controlHighlightedBackColorStart;
                    moveForm.MoveDownButton.ColorFillBlend.iColor[1] = controlHighlightedBackColorEnd;
                    moveForm.MoveDownButton.Highlight(true, EventSource.Keyboard);
                }
                else
                {
                    moveForm.MoveDownButton.ColorFillBlend.iColor[0] = menuBackColorStart;
                    moveForm.MoveDownButton.ColorFillBlend.iColor[1] = menuBackColorEnd;
                    moveForm.MoveDownButton.Highlight(false, EventSource.Keyboard);
                }
                if (!state)
                    moveForm.MoveDownButton.Refresh();
                scrollableList.TakeMoveView();
            }
        }

        /// <summary>
        /// The base class gets the message, and this override returns false in every case.
        /// </summary>
        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            bool result = false;
            base.ProcessMouseMessage(message, wParam, lParam);
            return result;
        }

        /// <summary>
        /// Only the sign of the wheel delta matters: each wheel event moves or scrolls by one step.
        /// For example, with a delta of -120 and 3 lines per notch, the value is -3, so the
        /// selected bar moves down, or the list scrolls down one position.
        /// </summary>
        private void QCBSelectForm_MouseWheel(object sender, MouseEventArgs e)
        {
            int delta = (e.Delta * SystemInformation.MouseWheelScrollLines / 120);
            if (delta < 0)
            {
                if (IsActiveFrame)
                {
                    moveMode = MoveMode.MouseWheel;
                    MoveDown(); // move down QCB
                }
                else
                {
                    if (vScrollBar.Value < vScrollBar.Maximum)
                    {
                        scrollMode = ScrollMode.MouseWheel;
                        vScrollBar.Value++;
                    }
                }
            }
            else if (delta > 0)
            {
                if (IsActiveFrame)
                {
                    moveMode = MoveMode.MouseWheel;
                    MoveUp(); // move up QCB
                }
                else
                {
                    if (vScrollBar.Value > vScrollBar.Minimum)
                    {
                        scrollMode = ScrollMode.MouseWheel;
                        vScrollBar.Value--;
                    }
                }
            }
        }

        /// <summary>
        /// Clicks on the page buttons pass keyboard=false, so they don't leave the button
        /// highlighted.
        /// </summary>
        private void UpButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            PrevPage(false);
        }

        private void DownButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            NextPage(false);
        }

        /// <summary>
        /// Shows the page buttons only where scrolling is possible in that direction. When a
        /// 1-based selected position is given, it also shows the move buttons. For example, with 10
        /// bars, 4 per page, value 7 and position 10, Up is shown; Down is hidden because 6 &lt; 6
        /// and 10 &lt; 10 are both false.
        /// </summary>
        private void CheckUIState(int activeSelectorPosition = 0)
        {
            // Up and Down buttons UI show/hide
            UpButtonBox.Visible = vScrollBar.Value > vScrollBar.Minimum && scrollEnabled;
            DownButtonBox.Visible = vScrollBar.Value < vScrollBar.Maximum && scrollEnabled;
            if (activeSelectorPosition > 0)
            {
                // move buttons Up and Down UI show/hide
                bool upButtonVisible = false;
                bool downButtonVisible = false;
                if (qcbSelectorList.Count > 0)
                {
                    if (activeSelectorPosition > 1) upButtonVisible = true;
                    if ((vScrollBar.Value - 1) < (qcbSelectorList.Count - qcbOnPageCount) ||
                        activeSelectorPosition < qcbSelectorList.Count) downButtonVisible = true;
                }
                // The overlay view is only retaken when SetButtonsVisibility returns true.
                if (moveForm.SetButtonsVisibility(downButtonVisible, upButtonVisible))
                {
                    scrollableList.TakeMoveView();
                }
            }
        }

        /// <summary>
        /// Changes made while loaded is false come from setup or rollback and are not counted.
        /// Otherwise the dialog becomes dirty and the view is redrawn.
        /// </summary>
        private void selector_OnCheckedChanged(object sender, bool state)
        {
            if (loaded)
            {
                dirty = true;
                scrollableList.TakeView();
            }
        }

        /// <summary>
        /// Selecting a selector first clears the previous one's selection. Deselecting clears the
        /// list's selected position with -1 and redraws both the parent view and the list.
        /// </summary>
        private void selector_OnSelectionChanged(object sender, bool state)
        {
            if (state)
            {
                if (activeSelector != null)
                    activeSelector.SetSelection(false);
                ActivateQCB((QCBSelector)sender, false);
            }
            else
            {
                scrollableList.SelectPosition(-1);
                scrollableList.TakeParentView();
                scrollableList.TakeView();
                activeSelector = null;
            }
        }

        private void ResetMoveHighlighting()
        {
            moveUpSelector = null;
            moveDownSelector = null;
        }

        /// <summary>
        /// Converts the active selector's menu strip panel position to screen coordinates and then
        /// to the overlay's client coordinates, so the move buttons are placed on the overlay in
        /// line with that panel.
        /// </summary>
        private void moveForm_OnBeforeShow(object sender, EventArgs e)
        {

            if (activeSelector != null)
            {
                Rectangle activeSelectorArea = new Rectangle();
                activeSelectorArea.Location = activeSelector.MenuStripBox.PointToScreen(activeSelector.MenuStripPanel.Location);
                activeSelectorArea.Location = moveForm.PointToClient(activeSelectorArea.Location);
                activeSelectorArea.Size = new Size(activeSelector.MenuStripPanel.Width, activeSelector.MenuStripPanel.Height);
                moveForm.SetButtonsLocation(activeSelectorArea, 2);
            }
        }

        /// <summary>
        /// Always clears the old selection first, so a null target just deselects everything. The
        /// list's selected position is 1-based, and -1 means none; CheckUIState then shows the move
        /// buttons that fit that position.
        /// </summary>
        private void ActivateQCB(QCBSelector targetSelector, bool keyboard)
        {
            if (activeSelector != null)
            {
                activeSelector.SetSelection(false);
                activeSelector = null;
            }
            scrollableList.SelectPosition(-1);
            if (targetSelector == null)
                return;
            activeSelector = targetSelector;
            int position = qcbSelectorList.IndexOf(activeSelector);
            if (position >= 0) // add 1 to convert to base 1
            {
                scrollableList.SelectPosition(position + 1);
                CheckUIState(position + 1);
            }
            activeSelector.SetSelection(true);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Keeps the scroll panel width tied to the bottom panel: with a Left of 11 the panel is 16
        /// pixels narrower (int of 16.5). It then lays the selectors out again at the new width.
        /// </summary>
        private void QCBSelectForm_Resize(object sender, EventArgs e)
        {
            if (scrollPanel != null)
            {
                scrollPanel.Size = new Size(BottomPanel.Width - (int)(scrollPanel.Left * 1.5f), scrollPanel.Height);
                // resize each QCB selector
                ResizeQCBs();
            }
        }

        /// <summary>
        /// Stacks every selector from the top of the panel in list order at the full panel width.
        /// Deletion and resizing depend on this to close gaps.
        /// </summary>
        private void ResizeQCBs()
        {
            QCBSelector selector;
            int left = 0;
            int top = 0;
            for (int index = 0; index < qcbSelectorList.Count; index++)
            {
                selector = qcbSelectorList[index];
                selector.Location = new Point(left, top);
                selector.Size = new Size(scrollPanel.Width, selector.Height);
                top += selector.Height;
            }
        }

        /// <summary>
        /// The overlay buttons are told apart only by Tag: "MoveUp" moves up, and any other button
        /// moves down.
        /// </summary>
        private void moveForm_OnSelectorMove(object sender, EventArgs e)
        {
            moveMode = MoveMode.MouseClick;
            SharpButton button = (SharpButton)sender;
            if ((string)button.Tag == "MoveUp")
            {
                MoveUp();
            }
            else
            {
                MoveDown();
            }
        }

        /// <summary>
        /// Moves the selected bar one place up, if it isn't first. When a mouse click moves the bar
        /// that sits at the top of the page, the repeat timer starts so the list keeps scrolling
        /// while the button is held. For example, with startQCBIndex 5, list index 4 is the top of
        /// the page. A held key or wheel turns a running move into a continuation.
        /// </summary>
        private void MoveUp()
        {
            if (activeSelector != null)
            {
                int position = qcbSelectorList.IndexOf(activeSelector);
                if (position > 0)
                {
                    HighlightMoveUpButton(true);
                    if (moveMode == MoveMode.MouseClick)
                    {
                        if (position == startQCBIndex - 1)
                            moveRepeater.StartMove(false);
                    }
                    bool inProgress = scrollableList.IsMoveInProgress && (keyStillPressed || moveMode == MoveMode.MouseWheel);
                    if (scrollableList.MoveUp(inProgress))
                    {
                        dirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of MoveUp. The last bar can't move down, and the repeat timer starts when a mouse
        /// click moves the bar at the bottom of the page (list index endQCBIndex - 1).
        /// </summary>
        private void MoveDown()
        {
            if (activeSelector != null)
            {
                int position = qcbSelectorList.IndexOf(activeSelector);
                if (position >= 0 && position < qcbSelectorList.Count - 1)
                {
                    HighlightMoveDownButton(true);
                    if (moveMode == MoveMode.MouseClick)
                    {
                        if (position == endQCBIndex - 1)
                            moveRepeater.StartMove(true);
                    }
                    bool inProgress = scrollableList.IsMoveInProgress && (keyStillPressed || moveMode == MoveMode.MouseWheel);
                    if (scrollableList.MoveDown(inProgress))
                    {
                        dirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps repeating only while the left button is down. The first step waits the 200 ms set
        /// by StartMove, and later steps come every 10 ms.
        /// </summary>
        private void moveRepeater_Tick(object sender, EventArgs e)
        {
            if (Control.MouseButtons != MouseButtons.Left)
            {
                moveRepeater.StopMove();
                return;
            }
            if (moveRepeater.MoveForward)
            {
                scrollableList.MoveDown(true);
            }
            else
            {
                scrollableList.MoveUp(true);
            }
            moveRepeater.Interval = 10;
        }

        private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
        {
            Apply();
            Win32.PostMessage(Handle, 0x0010, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Always resets scrolling and selection. When the dialog closes with changes that were not
        /// applied, it disposes every clone in the working list, takes the container's selectors
        /// back through RefreshContent(false), restores the check states recorded at Load, and
        /// forgets the deletions. The deleted originals are still in the container, so they are not
        /// disposed.
        /// </summary>
        private void QCBSelectForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            loaded = false;
            scrollableList.SetScrollPosition(1, false, false, false);
            if (activeSelector != null)
            {
                scrollableList.SelectPosition(-1);
                activeSelector.SetSelection(false);
                scrollableList.TakeParentView();
                activeSelector = null;
            }
            if (!applyChanges && dirty)
            {
                // delete unused
                if (qcbModifiedIdList.Count > 0)
                {
                    AppContainer.MenuInfo srcMenuInfo;
                    foreach (KeyValuePair<string, AppContainer.MenuInfo> kvp in qcbModifiedIdList)
                    {
                        srcMenuInfo = kvp.Value;
                        foreach (QCBSelector selector in qcbSelectorList)
                        {
                            if (selector.Tag is AppContainer.MenuInfo)
                            {
                                // An Id in qcbModifiedIdList means the working selector with that
                                // Id is a clone made or created in this session, never an original
                                // from the container.
                                if (((AppContainer.MenuInfo)selector.Tag).Id == srcMenuInfo.Id)
                                    selector.Dispose();
                            }
                        }
                    }
                }

                RefreshContent(false);
                foreach (KeyValuePair<QCBSelector, bool> kvp in qcbCheckStates)
                    kvp.Key.SetCheckState(kvp.Value);
                qcbDeletedList.Clear();
            }
        }

        /// <summary>
        /// index -1 creates a bar. Otherwise the selector at index is edited. On its first edit in
        /// a session it is cloned, so cancelling or discarding leaves the original untouched.
        /// SetEditMode returns whether the editor was confirmed, and then the clone holds either a
        /// delete request or new items.
        /// </summary>
        private void ActivateEditMode(int index, AppContainer.UserActivityType source)
        {
            editMode = true;
            try
            {
                if (index == -1)
                {
                    CreateNewQCB(source);
                }
                else
                {
                    bool clonning = false;
                    QCBSelector oldSelector = qcbSelectorList[index];
                    AppContainer.MenuInfo srcMenuInfo = oldSelector.Tag as AppContainer.MenuInfo;
                    if (srcMenuInfo != null)
                    {
                        QCBSelector qcbSelector = oldSelector;
                        if (!qcbModifiedIdList.ContainsKey(srcMenuInfo.Id))
                        {
                            qcbSelector = CloneQCB(qcbSelector);
                            clonning = true;
                        }
                        if (qcbSelector.SetEditMode(this))
                        {
                            if (qcbSelector.IsDeleted)
                            {
                                dirty = true;
                                if (clonning)
                                    qcbSelector.Dispose();
                                // The original leaves the working list for qcbDeletedList and its
                                // Id is recorded. Any earlier clone entry is dropped so Apply
                                // won't treat it as edited.
                                qcbDeletedList.Add(qcbSelectorList[index]);
                                qcbSelectorList.RemoveAt(index);
                                if (oldSelector.Tag is AppContainer.MenuInfo)
                                {
                                    string Id = ((AppContainer.MenuInfo)oldSelector.Tag).Id;
                                    qcbDeletedIdList.Add(Id);
                                    if (qcbModifiedIdList.ContainsKey(Id))
                                        qcbModifiedIdList.Remove(Id);
                                }
                                scrollableList.RemoveItem(oldSelector);
                                if (activeSelector != null)
                                {
                                    scrollableList.SelectPosition(-1);
                                    activeSelector.SetSelection(false);
                                    activeSelector = null;
                                }

                                // vertical scroller maximum
                                endQCBIndex = startQCBIndex + qcbOnPageCount - 1;
                                // initialize vertical scroll bar
                                int maximum = qcbSelectorList.Count - qcbOnPageCount + 1;
                                if (maximum < 1)
                                    maximum = 1;
                                scrollEnabled = qcbSelectorList.Count > qcbOnPageCount;
                                vScrollBar.SetValueRange(maximum == 1 ? 0 : 1, maximum, null, null);
                                ResizeQCBs();
                                if (scrollEnabled)
                                {
                                    if (index > (qcbSelectorList.Count - 1))
                                        vScrollBar.Value = vScrollBar.Maximum;
                                }
                                int maxQcbWidth = 0;
                                bool scaleRequired = false;
                                int preferedWidth = GetPreferedQCBSelectorWidth();
                                foreach (QCBSelector selector in qcbSelectorList)
                                {
                                    // The width is recomputed from the remaining selectors, and
                                    // the form is resized only if the result differs from
                                    // lastMaxQCBWidth.
                                    if (selector != qcbSelector)
                                    {
                                        // check whether main menu needs to be scaled
                                        if (selector.ScaleQCBWidth(preferedWidth, ref maxQcbWidth))
                                            scaleRequired = true;
                                    }
                                }
                                if (maxQcbWidth > 0)
                                {
                                    int width = scaleRequired ? preferedWidth : maxQcbWidth;
                                    if (lastMaxQCBWidth != width)
                                        ScaleWidthForm(width, true);
                                }
                                scrollableList.TakeParentView();
                                scrollableList.TakeView();
                                ShowQCB(endQCBIndex);
                            }
                            else if (qcbSelector.QCBItems.Count > 0)
                            {
                                // basic update info
                                dirty = true;
                                // On the first edit, the clone's MenuInfo is registered and the
                                // clone takes the original's place in both lists. On later edits,
                                // the registered clone's MenuInfo is updated.
                                if (clonning)
                                {
                                    srcMenuInfo = (AppContainer.MenuInfo)qcbSelector.Tag;
                                    qcbModifiedIdList.Add(srcMenuInfo.Id, srcMenuInfo); // already cloned
                                    qcbSelectorList[index] = qcbSelector;
                                    scrollableList.ReplaceItem(index, qcbSelector);
                                }
                                else
                                {
                                    srcMenuInfo = qcbModifiedIdList[srcMenuInfo.Id];
                                }
                                // clear items
                                srcMenuInfo.RemoveAllChildren(false);
                                // set new items
                                foreach (KeyValuePair<string, AppContainer.UIItemInfo> kvp in qcbSelector.QCBItems)
                                {
                                    AppContainer.UIItemInfo itemInfo = kvp.Value;
                                    if (itemInfo is AppContainer.MenuInfo)
                                    {
                                        srcMenuInfo.Title = ((AppContainer.MenuInfo)itemInfo).Title;
                                        qcbSelector.FunctionText = srcMenuInfo.Title.Replace("=", string.Empty);
                                    }
                                    else if (itemInfo is AppContainer.MenuItemInfo)
                                    {
                                        if (!((AppContainer.MenuItemInfo)itemInfo).IsSeparator)// do not add menuInfo Title
                                        {
                                            srcMenuInfo.AddItem(itemInfo, true);
                                        }
                                    }


                                }
                                // The edited bar is set active, then deselected and rescaled, and
                                // finally selected again through ActivateQCB so the move buttons
                                // match its position.
                                activeSelector = qcbSelector;
                                scrollableList.SelectPosition(-1);
                                activeSelector.SetSelection(false);
                                int maxQcbWidth = 0;
                                bool scaleRequired = false;
                                int preferedWidth = GetPreferedQCBSelectorWidth();
                                foreach (QCBSelector selector in qcbSelectorList)
                                {
                                    // check whether main menu needs to be scaled
                                    if (selector.ScaleQCBWidth(preferedWidth, ref maxQcbWidth))
                                        scaleRequired = true;
                                }
                                if (maxQcbWidth > 0)
                                {
                                    int width = scaleRequired ? preferedWidth : maxQcbWidth;
                                    if (lastMaxQCBWidth != width)
                                        ScaleWidthForm(width, true);
                                }
                                scrollableList.TakeParentView();
                                scrollableList.TakeView();
                                ShowQCB(endQCBIndex);
                                ActivateQCB(qcbSelector, false);
                            }
                        }
                        else
                        {
                            // A cancelled editor leaves nothing behind: a clone made for it is
                            // disposed.
                            if (clonning)
                                qcbSelector.Dispose();
                        }
                    }
                }
            }
            finally
            {
                // Reset even if editing throws, so keys and later edit requests work again.
                editMode = false;
                fkeyTriggered = false;
            }
        }

        /// <summary>
        /// Builds a hidden custom selector and makes it active while its editor runs, remembering
        /// the previous selection. If the editor is confirmed with items, the selector is wired up,
        /// its commands are attached, it is registered as a clone, appended to the end and scrolled
        /// into view. On every other path the previous selection comes back and the new selector is
        /// disposed.
        /// </summary>
        private void CreateNewQCB(AppContainer.UserActivityType source)
        {
            try
            {
                QCBSelector qcbSelector = new QCBSelector(UIContainer, true);
                qcbSelector.Visible = false;
                qcbSelector.Init(this, null);
                qcbSelector.ApplyTheme(theme);
                QCBSelector baseSelector = activeSelector;
                activeSelector = qcbSelector;

                if (qcbSelector.SetCreateMode(this))
                {
                    if (qcbSelector.QCBItems.Count > 0)
                    {
                        dirty = true;

                        qcbSelector.OnCheckedChanged += selector_OnCheckedChanged;
                        qcbSelector.OnSelectionChanged += selector_OnSelectionChanged;
                        qcbSelector.OnEditButtonClicked += selector_OnEditButtonClicked;
                        qcbSelector.OnHeightLayoutChanged += selector_OnHeightLayoutChanged;

                        AppContainer.TagInfo newTag;
                        AppContainer.MenuInfo srcMenuInfo;
                        AppContainer.UIItemInfo itemInfo;

                        AppContainer.UIItemInfo parentItemInfo = null;
                        if (qcbSelector.Tag is AppContainer.MenuInfo)
                        {
                            // The title item gets the "qcb" command bound to the new selector's
                            // menu strip. It becomes the parent of every item attached below.
                            AppContainer.TagInfo newMenuTag = ((AppContainer.MenuInfo)qcbSelector.Tag).Tag.Clone(false);
                            newMenuTag.ItemInfo.AttachCommand(UIContainer.Manager, null, UIContainer.Commands["qcb"], qcbSelector.MenuStrip);
                            parentItemInfo = newMenuTag.ItemInfo;
                        }

                        foreach (KeyValuePair<string, AppContainer.UIItemInfo> kvp in qcbSelector.QCBItems)
                        {
                            itemInfo = kvp.Value;
                            if (itemInfo.InfoType == AppContainer.UIItemInfoTypes.Menu)
                            {
                                srcMenuInfo = (AppContainer.MenuInfo)itemInfo;
                                if (!string.IsNullOrEmpty(srcMenuInfo.Title))
                                {
                                    newTag = srcMenuInfo.Tag.Clone(false);
                                    newTag.ItemInfo.AttachCommand(UIContainer.Manager, parentItemInfo, UIContainer.Commands["qcb"], qcbSelector.MenuStrip);
                                    qcbSelector.AddTitle(newTag);
                                    qcbSelector.FunctionText = srcMenuInfo.Title.Replace("=", string.Empty);
                                }
                            }
                            else
                            {
                                newTag = itemInfo.Tag.Clone(false);
                                if (itemInfo is AppContainer.MenuItemInfo)
                                {
                                    if (((AppContainer.MenuItemInfo)itemInfo).IsSeparator)
                                    {
                                        itemInfo.AttachCommand(UIContainer.Manager, parentItemInfo, UIContainer.Commands["menuSeparator"], null);
                                        qcbSelector.AddButton((ToolStripItem)itemInfo.UICommand.Control);
                                    }
                                    else
                                    {
                                        // Popups use the "popupMenu" command, separators use
                                        // "menuSeparator", and other items use their own CommandId
                                        // from UIContainer.Commands.
                                        if (itemInfo.InfoType == AppContainer.UIItemInfoTypes.Popup)
                                            itemInfo.AttachCommand(UIContainer.Manager, parentItemInfo, UIContainer.Commands["popupMenu"], null);
                                        else
                                            itemInfo.AttachCommand(UIContainer.Manager, parentItemInfo, UIContainer.Commands[itemInfo.CommandId], null);
                                        qcbSelector.AddButton((ToolStripItem)itemInfo.UICommand.Control);
                                    }
                                }
                            }


                        }

                        qcbSelector.ApplyTheme(theme);

                        srcMenuInfo = (AppContainer.MenuInfo)qcbSelector.Tag;
                        if (srcMenuInfo != null)
                        {
                            // A clone of the selector's MenuInfo with only the non-separator items
                            // added is recorded under its Id. Apply and FormClosed then treat the
                            // new bar like an edited one.
                            srcMenuInfo = (AppContainer.MenuInfo)srcMenuInfo.Clone(null, false);
                            qcbModifiedIdList.Add(srcMenuInfo.Id, srcMenuInfo); // already cloned
                            // set new items
                            foreach (KeyValuePair<string, AppContainer.UIItemInfo> kvp in qcbSelector.QCBItems)
                            {
                                itemInfo = kvp.Value;
                                if (itemInfo is AppContainer.MenuItemInfo)
                                {
                                    if (((AppContainer.MenuItemInfo)itemInfo).IsSeparator == false) // do not add menuInfo Title
                                        srcMenuInfo.AddItem(itemInfo, true);
                                }
                            }
                            qcbSelector.Tag = srcMenuInfo;

                            qcbSelectorList.Add(qcbSelector);
                            scrollableList.AddItem(qcbSelector);
                            qcbSelector.Visible = true;
                            int qcbWidth = 0;
                            int preferedWidth = GetPreferedQCBSelectorWidth();
                            // The form widens to the preferred width if the new bar needs it, or
                            // to the new bar's width if that is wider than the last width used.
                            if (qcbSelector.ScaleQCBWidth(preferedWidth, ref qcbWidth))
                            {
                                ScaleWidthForm(preferedWidth, true);
                            }
                            else if (qcbWidth > 0)
                            {
                                if (lastMaxQCBWidth < qcbWidth)
                                    ScaleWidthForm(qcbWidth, true);
                            } 
                            // The last page is shown: with 8 bars and 4 per page, the bounds
                            // become 5..8.
                            startQCBIndex = qcbSelectorList.Count - qcbOnPageCount + 1;
                            endQCBIndex = startQCBIndex + qcbOnPageCount - 1;

                            // initialize vertical scroll bar
                            int maximum = qcbSelectorList.Count - qcbOnPageCount + 1;
                            if (maximum < 1)
                                maximum = 1;
                            scrollEnabled = qcbSelectorList.Count > qcbOnPageCount;
                            vScrollBar.SetValueRange(maximum == 1 ? 0 : 1, maximum, null, null);
                            if (scrollEnabled)
                            {
                                // moving makes vScrollBar_Scroll only sync the list, so this
                                // programmatic jump doesn't clear the selection that follows.
                                moving = true;
                                vScrollBar.Value = vScrollBar.Maximum;
                                moving = false;
                            }
                            ShowQCB(endQCBIndex);
                            scrollableList.TakeParentView();
                            scrollableList.TakeView();
                            if (baseSelector != null)
                                baseSelector.SetSelection(false);
                            ActivateQCB(qcbSelector, false);
                            return;
                        }
                    }
                }
                activeSelector = baseSelector;
                qcbSelector.Dispose();

            }
            finally
            {
                DisplayCreateQCBKeyButton.HighlightFKeyButton(false, source);
            }
        }

        /// <summary>
        /// Builds an independent copy of a selector: a cloned MenuInfo (Clone(null, false)),
        /// freshly attached commands for each menu strip item except ESC and next-QCB items, and
        /// then the title. Labels, check state, position and size are copied, and the copy is
        /// selected. Separators get a button but are not added to the menu info's items. Returns
        /// null when the source Tag is null.
        /// </summary>
        private QCBSelector CloneQCB(QCBSelector srcSelector)
        {
            AppContainer.TagInfo tag;
            QCBSelector dstSelector = null;
            AppContainer.MenuInfo srcMenuInfo = (AppContainer.MenuInfo)srcSelector.Tag;
            if (srcMenuInfo != null)
            {
                dstSelector = new QCBSelector(UIContainer, srcMenuInfo.IsCustomMenu);
                AppContainer.MenuInfo dstMenuInfo = (AppContainer.MenuInfo)srcMenuInfo.Clone(null, false);
                dstSelector.Tag = dstMenuInfo;


                AppContainer.MenuItemInfo tagMenuItemInfo;
                foreach (ToolStripItem item in srcSelector.MenuStrip.Items)
                {
                    if (item.Tag is AppContainer.TagInfo)
                    {
                        tagMenuItemInfo = ((AppContainer.TagInfo)item.Tag).ItemInfo as AppContainer.MenuItemInfo;
                        if (tagMenuItemInfo != null && !tagMenuItemInfo.IsESC && !tagMenuItemInfo.IsNextQCB)
                        {
                            tag = tagMenuItemInfo.Tag.Clone(false);
                            if (tag.ItemInfo is AppContainer.MenuItemInfo)
                            {
                                if (((AppContainer.MenuItemInfo)tag.ItemInfo).IsSeparator)
                                {
                                    tag.ItemInfo.AttachCommand(UIContainer.Manager, null, UIContainer.Commands["menuSeparator"], null);
                                    dstSelector.AddButton((ToolStripItem)tag.ItemInfo.UICommand.Control);
                                }
                                else
                                {
                                    if (tag.ItemInfo.InfoType == AppContainer.UIItemInfoTypes.Popup)
                                        tag.ItemInfo.AttachCommand(UIContainer.Manager, null, UIContainer.Commands["popupMenu"], null);
                                    else
                                        tag.ItemInfo.AttachCommand(UIContainer.Manager, null, UIContainer.Commands[tag.ItemInfo.CommandId], null);
                                    dstSelector.AddButton((ToolStripItem)tag.ItemInfo.UICommand.Control);
                                    dstMenuInfo.AddItem(tag.ItemInfo, true);
                                }
                            }
                        }
                    }
                }
                // prpare qcb title
                if (!string.IsNullOrEmpty(dstMenuInfo.Title))
                {
                    tag = dstMenuInfo.Tag.Clone(false);
                    tag.ItemInfo.AttachCommand(UIContainer.Manager, null, UIContainer.Commands["qcb"], dstSelector.MenuStrip);
                    dstSelector.AddTitle(tag);
                }

                dstSelector.FunctionKey = srcSelector.FunctionKey;
                dstSelector.HoldDownLabel.Text = srcSelector.HoldDownLabel.Text;
                dstSelector.FunctionText = srcSelector.FunctionText;
                dstSelector.Init(this, null);
                dstSelector.ApplyTheme(theme);
                // The check state is copied before this form's handlers are attached, so copying
                // it doesn't mark the dialog dirty.
                dstSelector.SetCheckState(srcSelector.GetCheckState());
                dstSelector.SetSelection(true);

                dstSelector.OnCheckedChanged += selector_OnCheckedChanged;
                dstSelector.OnSelectionChanged += selector_OnSelectionChanged;
                dstSelector.OnEditButtonClicked += selector_OnEditButtonClicked;
                dstSelector.OnHeightLayoutChanged += selector_OnHeightLayoutChanged;

                dstSelector.Location = srcSelector.Location;
                dstSelector.Size = srcSelector.Size;
                dstSelector.Visible = true;

            }
            return dstSelector;
        }

        private void CreateCustomQCB_Click(object sender, EventArgs e)
        {
            // Same path as the create key: WParam -1 is not above zero, so WndProc creates a bar.
            // Source value 1 is used for mouse-triggered requests.
            Win32.PostMessage(Handle, WM_SETEDITMODE, (IntPtr)(-1), (IntPtr)1);
        }

        /// <summary>
        /// Sets scrollMode to MouseTrack when the thumb is dragged and to MouseClick for bar
        /// clicks. While an animation runs, a click that asks for a position too far from the
        /// current animated position is ignored. For example, animating at 3, a page click to 8 is
        /// off by 5 &gt; 4, so the old value is kept; small steps allow 2.
        /// </summary>
        private void vScrollBar_BeforeScroll(object sender, bool stillPressed, bool directionChanged, ScrollEventArgs e)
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

        /// <summary>
        /// Ignored until Load completes. Programmatic changes made while moving is set only sync
        /// the list without animation and keep the selection. Any other scroll drops the selection.
        /// Dragging the thumb follows at once, and other changes animate for page scrolls, a held
        /// thumb, or when continuing a running scroll with a held key or the wheel.
        /// </summary>
        private void vScrollBar_Scroll(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e)
        {
            if (loaded)
            {
                if (moving)
                {
                    scrollableList.SetScrollPosition(vScrollBar.Value, false, false, false);
                    return;
                }
                else
                {
                    if (activeSelector != null)
                        activeSelector.SetSelection(false);
                    activeSelector = null;
                }

                if (e.Type == ScrollEventType.EndScroll)
                    return;
                switch (e.Type)
                {
                    case ScrollEventType.ThumbTrack:
                        scrollableList.SetScrollPosition(vScrollBar.Value, true, false, scrollableList.IsScrollInProgress);
                        break;
                    default:
                        // && binds tighter than ||, so a page scroll or a pressed thumb animates
                        // even when no scroll is in progress.
                        bool hasAnimation = scrollableList.IsScrollInProgress && (keyStillPressed ||
                            scrollMode == ScrollMode.MouseWheel) ||
                            thumbStillPressed || scrollMode == ScrollMode.PageScroll;

                        scrollableList.SetScrollPosition(vScrollBar.Value, true, false, hasAnimation);
                        break;
                }
            }
        }

        /// <summary>
        /// When an animation finishes normally, the scroll bar takes the position where it stopped
        /// (if above zero) and the page buttons are updated. A cancelled scroll leaves the bar
        /// alone.
        /// </summary>
        private void scrollableList_OnScrollComplete(bool cancelled, int stopPosition)
        {
            scrollMode = ScrollMode.None;
            if (!cancelled)
            {
                if (stopPosition > 0)
                    vScrollBar.Value = stopPosition;
                CheckUIState();
            }
        }

        /// <summary>
        /// Relabels the page whose first bar is the scroll value. For example, value 3 with 4 per
        /// page calls ShowQCB(6).
        /// </summary>
        private void scrollableList_OnUpdateView(object sender, EventArgs e)
        {
            ShowQCB(vScrollBar.Value + qcbOnPageCount - 1);
        }

        private void scrollableList_OnScrollProgress(int canvasPosition, int progressPercentage, bool nextPositionPending)
        {
        }
        /// <summary>
        /// Lights the move button in the direction of travel only for keyboard and wheel moves;
        /// mouse clicks already show the pressed button.
        /// </summary>
        private void scrollableList_OnBeforeMove(bool moveForward)
        {
            if (moveMode == MoveMode.Keyboard || moveMode == MoveMode.MouseWheel)
            {
                if (moveForward)
                    HighlightMoveDownButton(true);
                else
                    HighlightMoveUpButton(true);
            }
        }

        /// <summary>
        /// While a move is still running, this only syncs the scroll bar (under moving, so the
        /// selection survives) and the move buttons. When it ends, the scroll list's order becomes
        /// the working order and the page labels are redone. Then it decides whether the repeat
        /// timer keeps running.
        /// </summary>
        private void scrollableList_OnAfterMove(int scrollPosition, int selectedPosition, Control moveFromControl,
            Control moveToControl, bool moveForward, bool movingInProgress)
        {
            if (movingInProgress)
            {
                if (vScrollBar.Value != scrollPosition)
                {
                    moving = true;
                    vScrollBar.Value = scrollPosition;
                    moving = false;
                }
                CheckUIState(selectedPosition);
            }
            else
            {
                moveMode = MoveMode.None;
                refreshMenuScale = true;
                qcbSelectorList.Clear();
                foreach (Control item in scrollableList.GetItemList())
                    qcbSelectorList.Add((QCBSelector)item);
                moving = true;
                vScrollBar.Value = scrollableList.Position;
                moving = false;
                ShowQCB(vScrollBar.Value + qcbOnPageCount - 1);
                if (moveRepeater.Enabled)
                {
                    bool isMouseClick = true;
                    if (moveForward)
                    {
                        // Forward repeating continues only while the left button is down and the
                        // page is away from both ends. With 10 bars and 4 per page, that means
                        // values 2..5.
                        if (vScrollBar.Value > 1 && vScrollBar.Value < qcbSelectorList.Count - qcbOnPageCount)
                        {
                            if (Control.MouseButtons == MouseButtons.Left)
                            {
                                moveMode = MoveMode.MouseClick;
                                isMouseClick = false;
                            }
                        }
                    }
                    else
                    {
                        if (vScrollBar.Value > 1)
                        {
                            if (Control.MouseButtons == MouseButtons.Left)
                            {
                                moveMode = MoveMode.MouseClick;
                                isMouseClick = false;
                            }
                        }

                    }
                    if (isMouseClick)
                        moveRepeater.StopMove();
                }
                // The move highlights are turned off only when neither a held key nor the repeat
                // timer will move again.
                if (!keyStillPressed && !moveRepeater.Enabled)
                {
                    HighlightMoveDownButton(false);
                    HighlightMoveUpButton(false);
                }
                CheckUIState(selectedPosition);
            }
        }

        /// <summary>
        /// Posts the selector's key with source value 1, so its editor opens after the click has
        /// been processed.
        /// </summary>
        private void selector_OnEditButtonClicked(object sender, Keys fkey)
        {
            Win32.PostMessage(Handle, WM_SETEDITMODE, (IntPtr)((int)fkey), (IntPtr)1);
        }

        /// <summary>
        /// A click on the caption drops the selection, but not while a move or scroll animation is
        /// running.
        /// </summary>
        protected override void OnCaptionMouseClick(MouseEventArgs e)
        {
            if (activeSelector != null &&
                !scrollableList.IsMoveInProgress && !scrollableList.IsScrollInProgress)
            {
                scrollableList.SelectPosition(-1);
                activeSelector.SetSelection(false);
                scrollableList.TakeParentView();
                activeSelector = null;
            }
        }
        /// <summary>
        /// The layout is not rebuilt now; the next Load does it, because of refreshContent.
        /// </summary>
        protected override void OnScreenResolutionChanged(int screenWidth, int screenHeight)
        {
            base.OnScreenResolutionChanged(screenWidth, screenHeight);
            refreshContent = true;
        }
        /// <summary>
        /// Handles this form's private messages. WM_SETEDITMODE carries a key in WParam (any value
        /// of zero or less means create) and the source in LParam, and it is ignored while an
        /// editor is open. WM_THUMBTRACK carries a scroll position and whether the thumb is still
        /// moving. WM_BEFORE_CLOSE asks whether to discard changes and closes again if confirmed.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SETEDITMODE)
            {
                if (!editMode)
                {
                    AppContainer.UserActivityType source = (AppContainer.UserActivityType)m.LParam.ToInt32();
                    // f key were pressed
                    if (m.WParam.ToInt32() > 0)
                    {
                        Keys fKey = Keys.F1;
                        Keys vk = (Keys)m.WParam.ToInt32();
                        // The same key-to-index mapping as the key handlers, so the request edits
                        // the bar the key labels on the current page, and only if it is editable.
                        int qcbIndex = (int)vk - (int)fKey + startQCBIndex - 1;
                        if (qcbIndex >= 0 && qcbIndex < qcbSelectorList.Count)
                        {
                            QCBSelector selector = qcbSelectorList[qcbIndex];
                            if (selector.Editable)
                            {
                                AppContainer.UserActivityType selectSource =
                                    (AppContainer.UserActivityType)m.LParam.ToInt32();
                                selector.HighlightFKeyButton(true, selectSource == AppContainer.UserActivityType.Keyboard);
                                ActivateQCB(selector, true);
                                ActivateEditMode(qcbIndex, source);
                                selector.HighlightFKeyButton(false, selectSource == AppContainer.UserActivityType.Keyboard);
                            }
                        }
                    }
                    else
                    {
                        ActivateEditMode(-1, source);
                    }
                }
                m.Result = (IntPtr)1;
            }
            else if (m.Msg == WM_THUMBTRACK)
            {
                int scrollPosition = m.WParam.ToInt32();
                bool trackInMotion = m.LParam.ToInt32() > 0;
                scrollableList.SetScrollPosition(scrollPosition, true, !trackInMotion, trackInMotion);
                m.Result = (IntPtr)1;
            }
            else if (m.Msg == WM_BEFORE_CLOSE)
            {
                if (MessageBoxForm.ShowMessageBox(this, 
                    "Lose all changes?", string.Empty) == DialogResult.OK)
                {
                    forceCancel = true;
                    Win32.PostMessage(Handle, 0x0010, IntPtr.Zero, IntPtr.Zero);
                }
                m.Result = (IntPtr)1;
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Caps the page at 10 bars, then removes rows until the form fits 50 pixels under the
        /// working height, and never goes below 1. For example, with a height of 1000 and 7 per
        /// page, 340 + 630 = 970 &gt; 950, so the count drops to 6. The (count - 1) term treats one
        /// row as already included in the default form height, giving 340 + 450 = 790.
        /// </summary>
        private void ScaleHeightForm(int qcbTotal)
        {
            int screenHeight = UIContainer.GetScreenWorkingHeight();
            int qcbHeight = defaultSelectorHeight;

            // there is a limit to the number of per page that still makes the form readable
            if (qcbOnPageCount > 10)
            {
                qcbOnPageCount = 10;
                scrollableList.SetPerPageCount(qcbOnPageCount);
            }
            int formHeight = defaultFormHeight + qcbHeight * qcbOnPageCount;
            if (formHeight > screenHeight - 50)
            {
                while (formHeight > screenHeight - 50)
                {
                    formHeight -= qcbHeight;
                    qcbOnPageCount--;
                    scrollableList.SetPerPageCount(qcbOnPageCount);
                }
            }

            if (qcbOnPageCount < 1)
            {
                qcbOnPageCount = 1;
                scrollableList.SetPerPageCount(qcbOnPageCount);
            }
            scrollPanel.Size = new Size(scrollPanel.Width, qcbHeight * qcbOnPageCount);
            Size = new Size(Width, defaultFormHeight + qcbHeight * (qcbOnPageCount - 1));
        }

        /// <summary>
        /// Widest selector that still fits: 95 % of the working width, minus 50 and the space
        /// around the panel (its left margin, the gap to the scroll bar, the scroll bar and the
        /// padding). With a width of 1920, 95 % is 1920 - 19 * 5 = 1825.
        /// </summary>
        internal int GetPreferedQCBSelectorWidth()
        {
            int width = UIContainer.GetScreenWorkingWidth();
            width = width - (width / 100 * 5); // apply a max of 5% margin
            return width - 50 - (scrollPanel.Left + 
                (vScrollBar.Left - scrollPanel.Right) + vScrollBar.Width + Padding.Left + Padding.Right);
        }

        /// <summary>
        /// Inverse of GetPreferedQCBSelectorWidth: adds the same surrounding space to the selector
        /// width and caps the result at 95 % of the working width. A width of zero skips resizing
        /// but can still reposition. After loading, an actual width change is reported through
        /// refreshMenuScale.
        /// </summary>
        private void ScaleWidthForm(int qcbWidth, bool setWindowPosition)
        {
            if (qcbWidth != 0)
            {
                lastMaxQCBWidth = qcbWidth;
                int width = qcbWidth + scrollPanel.Left + (vScrollBar.Left - scrollPanel.Right) + 
                    vScrollBar.Width + Padding.Left + Padding.Right;
                int screenWidth = UIContainer.GetScreenWorkingWidth();
                screenWidth = screenWidth - (screenWidth / 100 * 5); // apply a max of 5% margin
                if (width > screenWidth)
                    width = screenWidth;
                if (loaded)
                {
                    if (width != Size.Width)
                        refreshMenuScale = true;
                }
                ClientSize = new Size(width, Height);
            }
            if (setWindowPosition)
                SetWindowPosition();
        }

        private void selector_OnHeightLayoutChanged(object sender, int delta)
        {
        }

        /// <summary>
        /// The static Opened flag follows whether a dialog is visible, and the scroll list manager
        /// is only enabled while it is.
        /// </summary>
        private void QCBSelectForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                scrollableList.Enable();
                Opened = true;
            }
            else
            {
                scrollableList.Disable();
                Opened = false;
            }
        }

        /// <summary>
        /// A Cancel close with changes is stopped, and the discard question is posted for after
        /// this event. Confirming sets forceCancel so the next close passes. Apply with changes
        /// sets OK, so it is never stopped here.
        /// </summary>
        private void QCBSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dirty)
            {
                if (DialogResult == DialogResult.Cancel && !forceCancel)
                {
                    e.Cancel = true;
                    Win32.PostMessage(Handle, WM_BEFORE_CLOSE, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Designer layout: the page buttons show their keys (ESC, F12), the bottom panel holds
        /// Enter, create and page-down, and the scroll bar is docked on the right. Later sizes and
        /// colors come from ApplyTheme and the scale methods.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            cBlendItems upClickBlend = new cBlendItems();
            cBlendItems upHoverBlend = new cBlendItems();
            cBlendItems downClickBlend = new cBlendItems();
            cBlendItems downHoverBlend = new cBlendItems();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QCBSelectForm));
            cBlendItems enterClickBlend = new cBlendItems();
            cBlendItems enterHoverBlend = new cBlendItems();
            UpButton = new SharpButton();
            DownButton = new SharpButton();
            DownButtonBox = new ShadowBox();
            UpButtonBox = new ShadowBox();
            DisplayCreateQCBPanel = new ShadowBox();
            DisplayCreateQCBKeyButton = new WideButton();
            vScrollBar = new ScrollBarEx();
            EnterButtonBox = new ShadowBox();
            EnterButton = new SharpButton();
            BottomPanel = new DialogPanel();
            scrollPanel = new DialogPanel();
            BackPanel.SuspendLayout();
            DownButtonBox.SuspendLayout();
            UpButtonBox.SuspendLayout();
            DisplayCreateQCBPanel.SuspendLayout();
            EnterButtonBox.SuspendLayout();
            BottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // BackPanel
            // 
            BackPanel.BorderAppearance = BorderAppearance.None;
            BackPanel.BorderSize = BorderSize.Single;
            BackPanel.Controls.Add(scrollPanel);
            BackPanel.Controls.Add(BottomPanel);
            BackPanel.Controls.Add(UpButtonBox);
            BackPanel.Size = new Size(733, 291);
            // 
            // UpButton
            // 
            UpButton.BackColor = Color.Transparent;
            UpButton.BorderDoubleSize = true;
            upClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            upClickBlend.iPoint = new float[] { 0F, 1F };
            UpButton.ColorClickFillBlend = upClickBlend;
            upHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            upHoverBlend.iPoint = new float[] { 0F, 1F };
            UpButton.ColorHoverFillBlend = upHoverBlend;
            UpButton.DesignerSelected = false;
            UpButton.ImageIndex = 0;
            UpButton.Location = new Point(4, 1);
            UpButton.Name = "UpButton";
            UpButton.Shape = ButtonBase.eShape.SharpButtonUp;
            UpButton.Size = new Size(40, 40);
            UpButton.TabIndex = 0;
            UpButton.Text = "ESC";
            UpButton.TextAlign = ContentAlignment.BottomCenter;
            UpButton.TextMargin = new Padding(2, 2, 0, 8);
            UpButton.ClickButtonArea += new ClickButtonArea_EventHandler(UpButton_ClickButtonArea);
            // 
            // DownButton
            // 
            DownButton.BackColor = Color.Transparent;
            DownButton.BorderDoubleSize = true;
            downClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            downClickBlend.iPoint = new float[] { 0F, 1F };
            DownButton.ColorClickFillBlend = downClickBlend;
            downHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            downHoverBlend.iPoint = new float[] { 0F, 1F };
            DownButton.ColorHoverFillBlend = downHoverBlend;
            DownButton.DesignerSelected = false;
            DownButton.ImageIndex = 0;
            DownButton.Location = new Point(4, 1);
            DownButton.Name = "DownButton";
            DownButton.Shape = ButtonBase.eShape.SharpButtonDown;
            DownButton.Size = new Size(40, 40);
            DownButton.TabIndex = 0;
            DownButton.Text = "F12";
            DownButton.TextAlign = ContentAlignment.TopCenter;
            DownButton.TextMargin = new Padding(2, 10, 0, 2);
            DownButton.ClickButtonArea += new ClickButtonArea_EventHandler(DownButton_ClickButtonArea);
            // 
            // DownButtonBox
            // 
            DownButtonBox.Controls.Add(DownButton);
            DownButtonBox.Location = new Point(12, 80);
            DownButtonBox.Name = "DownButtonBox";
            DownButtonBox.ShadowColor = Color.FromArgb(32, 32, 32);
            DownButtonBox.ShadowHeight = 10;
            DownButtonBox.ShadowOffset = (PointF)resources.GetObject("DownButtonBox.ShadowOffset");
            DownButtonBox.ShadowOn = true;
            DownButtonBox.ShadowScale = (PointF)resources.GetObject("DownButtonBox.ShadowScale");
            DownButtonBox.Size = new Size(52, 50);
            DownButtonBox.TabIndex = 39;
            // 
            // UpButtonBox
            // 
            UpButtonBox.Controls.Add(UpButton);
            UpButtonBox.Location = new Point(12, 6);
            UpButtonBox.Name = "UpButtonBox";
            UpButtonBox.ShadowColor = Color.FromArgb(32, 32, 32);
            UpButtonBox.ShadowHeight = 10;
            UpButtonBox.ShadowOffset = (PointF)resources.GetObject("UpButtonBox.ShadowOffset");
            UpButtonBox.ShadowOn = true;
            UpButtonBox.ShadowScale = (PointF)resources.GetObject("UpButtonBox.ShadowScale");
            UpButtonBox.Size = new Size(52, 50);
            UpButtonBox.TabIndex = 40;
            // 
            // DisplayCreateQCBPanel
            // 
            DisplayCreateQCBPanel.Controls.Add(DisplayCreateQCBKeyButton);
            DisplayCreateQCBPanel.Location = new Point(16, 19);
            DisplayCreateQCBPanel.Name = "DisplayCreateQCBPanel";
            DisplayCreateQCBPanel.ShadowColor = Color.FromArgb(32, 32, 32);
            DisplayCreateQCBPanel.ShadowHeight = 10;
            DisplayCreateQCBPanel.ShadowOffset = (PointF)resources.GetObject("DisplayCreateQCBPanel.ShadowOffset");
            DisplayCreateQCBPanel.ShadowOn = true;
            DisplayCreateQCBPanel.ShadowScale = (PointF)resources.GetObject("DisplayCreateQCBPanel.ShadowScale");
            DisplayCreateQCBPanel.Size = new Size(278, 43);
            DisplayCreateQCBPanel.TabIndex = 44;
            // 
            // DisplayCreateQCBKeyButton
            // 
            DisplayCreateQCBKeyButton.BackColor = SystemColors.Control;
            DisplayCreateQCBKeyButton.BorderAppearance = BorderAppearance.Left | BorderAppearance.Right | BorderAppearance.Top | BorderAppearance.Bottom;
            DisplayCreateQCBKeyButton.BorderSize = BorderSize.Etched;
            DisplayCreateQCBKeyButton.FKeyText = "F7";
            DisplayCreateQCBKeyButton.LabelText = "Create Custom Quick Command Bar";
            DisplayCreateQCBKeyButton.Location = new Point(0, 0);
            DisplayCreateQCBKeyButton.Name = "DisplayCreateQCBKeyButton";
            DisplayCreateQCBKeyButton.Padding = new Padding(0, 0, 0, 0);
            DisplayCreateQCBKeyButton.Size = new Size(268, 35);
            DisplayCreateQCBKeyButton.TabIndex = 49;
            DisplayCreateQCBKeyButton.Tag = "";
            DisplayCreateQCBKeyButton.OnFKeyClicked += new EventHandler(CreateCustomQCB_Click);
            // 
            // vScrollBar
            // 
            vScrollBar.Dock = DockStyle.Right;
            vScrollBar.Location = new Point(735, 47);
            vScrollBar.Name = "vScrollBar";
            vScrollBar.Size = new Size(23, 291);
            vScrollBar.TabIndex = 46;
            vScrollBar.Scroll += new ScrollEventHandler2(vScrollBar_Scroll);
            vScrollBar.BeforeScroll += new ScrollEventHandler2(vScrollBar_BeforeScroll);
            // 
            // EnterButtonBox
            // 
            EnterButtonBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            EnterButtonBox.Controls.Add(EnterButton);
            EnterButtonBox.Location = new Point(614, 68);
            EnterButtonBox.Name = "EnterButtonBox";
            EnterButtonBox.ShadowColor = Color.FromArgb(32, 32, 32);
            EnterButtonBox.ShadowHeight = 10;
            EnterButtonBox.ShadowOffset = (PointF)resources.GetObject("EnterButtonBox.ShadowOffset");
            EnterButtonBox.ShadowOn = true;
            EnterButtonBox.ShadowScale = (PointF)resources.GetObject("EnterButtonBox.ShadowScale");
            EnterButtonBox.Size = new Size(110, 58);
            EnterButtonBox.TabIndex = 48;
            // 
            // EnterButton
            // 
            EnterButton.BackColor = Color.Transparent;
            EnterButton.BorderDoubleSize = true;
            enterClickBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            enterClickBlend.iPoint = new float[] { 0F, 1F };
            EnterButton.ColorClickFillBlend = enterClickBlend;
            enterHoverBlend.iColor = new Color[] { SystemColors.ControlDark, SystemColors.ControlLight };
            enterHoverBlend.iPoint = new float[] { 0F, 1F };
            EnterButton.ColorHoverFillBlend = enterHoverBlend;
            EnterButton.DesignerSelected = false;
            EnterButton.ImageIndex = 0;
            EnterButton.Location = new Point(4, 1);
            EnterButton.Name = "EnterButton";
            EnterButton.Shape = ButtonBase.eShape.SharpButtonRight;
            EnterButton.Size = new Size(100, 45);
            EnterButton.TabIndex = 29;
            EnterButton.Text = "Enter";
            EnterButton.TextAlign = ContentAlignment.MiddleLeft;
            EnterButton.TextMargin = new Padding(22, 2, 2, 2);
            EnterButton.ClickButtonArea += new ClickButtonArea_EventHandler(EnterButton_ClickButtonArea);
            // 
            // BottomPanel
            // 
            BottomPanel.Controls.Add(EnterButtonBox);
            BottomPanel.Controls.Add(DisplayCreateQCBPanel);
            BottomPanel.Controls.Add(DownButtonBox);
            BottomPanel.Dock = DockStyle.Bottom;
            BottomPanel.InnerBorderColor = SystemColors.Window;
            BottomPanel.Location = new Point(0, 153);
            BottomPanel.Name = "BottomPanel";
            BottomPanel.OuterBorderColor = SystemColors.ControlDark;
            BottomPanel.Size = new Size(733, 138);
            BottomPanel.TabIndex = 49;
            BottomPanel.Tag = "";
            // 
            // scrollPanel
            // 
            scrollPanel.BackColor = SystemColors.ControlDark;
            scrollPanel.Location = new Point(11, 62);
            scrollPanel.Name = "scrollPanel";
            scrollPanel.Size = new Size(726, 90);
            scrollPanel.TabIndex = 50;
            scrollPanel.Tag = "";
            // 
            // QCBSelectForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(760, 340);
            Controls.Add(vScrollBar);
            Name = "QCBSelectForm";
            FormClosing += new FormClosingEventHandler(QCBSelectForm_FormClosing);
            FormClosed += new FormClosedEventHandler(QCBSelectForm_FormClosed);
            Load += new EventHandler(QCBSelectForm_Load);
            VisibleChanged += new EventHandler(QCBSelectForm_VisibleChanged);
            Resize += new EventHandler(QCBSelectForm_Resize);
            Controls.SetChildIndex(vScrollBar, 0);
            Controls.SetChildIndex(BackPanel, 0);
            BackPanel.ResumeLayout(false);
            DownButtonBox.ResumeLayout(false);
            UpButtonBox.ResumeLayout(false);
            DisplayCreateQCBPanel.ResumeLayout(false);
            EnterButtonBox.ResumeLayout(false);
            BottomPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Shared by all instances; VisibleChanged sets it.
        /// </summary>
        public static bool Opened = false;

        private SharpButton UpButton;
        private SharpButton DownButton;
        private ShadowBox DownButtonBox;
        private ShadowBox UpButtonBox;
        private ShadowBox DisplayCreateQCBPanel;
        private ScrollBarEx vScrollBar;
        private ShadowBox EnterButtonBox;
        private SharpButton EnterButton;
        private WideButton DisplayCreateQCBKeyButton;
        private DialogPanel BottomPanel;
        private DialogPanel scrollPanel;
        private IContainer components = null;
        private Color controlHighlightedBackColorStart;
        private Color controlHighlightedBackColorEnd;
        private Color controlHighlightedForeColor;
        private Color menuBackColorStart;
        private Color menuBackColorEnd;
        private Color menuForeColor;
        const int WM_USER = 0x400;
        /// <summary>
        /// These private messages are posted to the form's own handle, so the work they start runs
        /// after the handler that posted them has returned.
        /// </summary>
        const int WM_SETEDITMODE = WM_USER + 100; // 1124
        const int WM_THUMBTRACK = WM_SETEDITMODE + 1; // 1125
        const int WM_BEFORE_CLOSE = WM_THUMBTRACK + 1; // 1126

        /// <summary>
        /// One-shot delayed call on the UI thread: the timer fires after 100 ms, stops, runs the
        /// callback with the stored arguments, and disposes itself. The static Executors list keeps
        /// each pending instance reachable until it fires. Exceptions from the callback are logged
        /// as warnings and suppressed, and the callback's bool result is not used.
        /// </summary>
        private class AsyncActionExecutor : Timer, IDisposable
        {
            public static List<AsyncActionExecutor> Executors = new List<AsyncActionExecutor>();
            
            private object[] args;
            private Predicate<object[]> callback;

            private AsyncActionExecutor(object[] args, Predicate<object[]> callback)
            {
                this.args = args;
                this.callback = callback;
                this.Interval = 100;
                this.Tick += AsyncActionExecutor_Tick;
                Start();
            }

            /// <summary>
            /// Hides the base Dispose instead of overriding it, so this version runs only when
            /// called through this type. The timer tick calls it that way.
            /// </summary>
            public new void Dispose()
            {
                Executors.RemoveAll(e => e.Equals(this));
                base.Dispose();
            }

            private void AsyncActionExecutor_Tick(object sender, EventArgs e)
            {
                Stop();
                try
                {
                    if (callback != null)
                    {
                        callback.Invoke(args);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Warn("Suppressed exception", ex);
                }
                finally
                {
                    Dispose();
                }
            }

            public static void New(object[] args, Predicate<object[]> callback)
            {
                Executors.Add(new AsyncActionExecutor(args, callback));
            }
        }
        
        /// <summary>
        /// Timer that remembers the direction of a held-button move. StartMove sets the interval
        /// back to 200 ms so each new hold waits before repeating, and the Tick handler shortens it
        /// afterwards.
        /// </summary>
        private class MoveRepeater : Timer
        {
            private bool moveForward = true;

            public MoveRepeater()
            {
            }

            public bool MoveForward => moveForward;

            public void StartMove(bool moveForward)
            {
                this.moveForward = moveForward;
                this.Interval = 200;
                this.Start();
            }

            public void StopMove()
            {
                this.Stop();
            }
        }
    }
}
