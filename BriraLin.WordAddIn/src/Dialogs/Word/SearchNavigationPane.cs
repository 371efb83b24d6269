/*
 * Runs a docked navigation pane: a search box, three tabs (headings, pages, results), a spin
 * selector stepping through the visible list, and a drop-down menu built from XML. Loading is
 * staged: Load starts a 200 ms timer, its tick runs the presenter's OnLoaded asynchronously, the
 * "firstLoad" completion posts WM_ASYNCALLCOMPLETE, and WndProc then builds the menu. Menu items,
 * F-key buttons, list clicks and the selector post WM_LOCAL_COMMAND to the pane's own handle, and
 * WndProc later raises the view events. Key-down and key-up handlers share three fields so a
 * keyboard-chosen command fires only on release. Search options persist as line pairs in one byte
 * array.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ObroVik.WD;
using BriraLin.Menus;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.Dialogs.Word;
using BriraLin.MVP;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
	/// <summary>
	/// The attribute binds SearchNavigationPresenter to this view. The pane talks to it only
	/// through the ISearchNavigationView events and the public refresh methods; list contents and
	/// search state are read from Model.
	/// </summary>
	[PresenterBinding(typeof(SearchNavigationPresenter))]
	class SearchNavigationPane : WordTaskPaneBase<SearchNavigationModel>, ISearchNavigationView
	{
		#region Indication Control Impl

		public SearchNavigationPane()
		{
			InitializeComponent();
		}

		#endregion

		#region Local Variables

		/// <summary>
		/// Private message id posted by OnAsyncOperationComplete when the "firstLoad" state
		/// completes. WndProc answers it by building the top menu, restoring the selected tab and
		/// scheduling focus on the search box.
		/// </summary>
		const int WM_ASYNCALLCOMPLETE = 21126;
		/// <summary>
		/// Private message id for every deferred command. WParam always holds a CoTaskMem Unicode
		/// command name that WndProc frees after the switch. LParam is a plain integer for
		/// SEARCHOBJECT and ONSEARCH, and a second CoTaskMem string for COMMENTS and the *SELECTED
		/// commands, which free it themselves.
		/// </summary>
		const int WM_LOCAL_COMMAND = 21131;

		/// <summary>
		/// Theme colours cached by ApplyTheme and read later by InitializeButton and the top menu
		/// setup. Until a theme is applied they hold the default Color value.
		/// </summary>
		Color controlHighlightedBackColorStart;
		Color controlHighlightedBackColorEnd;
		Color controlHighlightedForeColor;
		Color controlBackColorStart;
		Color controlBackColorEnd;
		Color controlForeColor;
		Color controlInactiveBackColorStart;
		Color controlInactiveBackColorEnd;
		Color controlInactiveForeColor;
		Color activePanelColor;
		Color inactivePanelColor;
		Color line3DStartColor;
		Color line3DEndColor;
		Color line3DInactiveStartColor;
		Color line3DInactiveEndColor;
		Color controlBorderOuterColor;
		Color controlBorderInnerColor;

#pragma warning disable 67

		/// <summary>
		/// Events the presenter subscribes to. Not every one is raised in this class (OnSearch is
		/// declared, while searches go through OnSearch2), which is why warning 67, "event is never
		/// used", is switched off around them.
		/// </summary>
		public event OnLoadNavigationPane_EventHandler OnLoaded;
		public event EventHandler OnUnloaded;
		public event EventHandler ViewShown;
		public event SearchExecute_EventHandler OnSearch;
		public event SearchExecute2_EventHandler OnSearch2;
		public event EventHandler OnClearSearch;
		public event SearchTabChanged_EventHandler OnSearchTabChanged;
		public event SearchResultSelected_EventHandler OnSearchResultSelected;
		public event SearchResultSelected_EventHandler OnHeadingResultSelected;
		public event SearchResultSelected_EventHandler OnPageResultSelected;
		public event FindTextBoxChanged_EventHandler OnTextBoxChanged;
		public event UpdateSelection_Callback OnUpdateSelection;
		public event DocumentUpdate_EventHandler OnDocumentUpdate;
		public event DocumentComplete_EventHandler OnDocumentComplete;

#pragma warning restore 67

		/// <summary>
		/// Stays null until ApplyTheme runs. The load timer, the list builders and the button
		/// styling dereference it, so ApplyTheme must come before the first load or refresh; only
		/// UpdateFindButtons checks it.
		/// </summary>
		ThemeInfo theme = null;

		/// <summary>
		/// loaded is set by the Load event and paneCreated by the first BeforeTaskPaneShow.
		/// Together they decide whether a later show restarts the load timer.
		/// </summary>
		bool loaded = false;
		bool paneCreated = false;
		/// <summary>
		/// True when the last ExecuteSearch came from the menu (object index 1 to 5). The ONSEARCH
		/// handler passes it to OnRefreshView to grey out the search box.
		/// </summary>
		bool lastSearchViaMenu = false;
		bool useDoubleSeparators = false;

		/// <summary>
		/// Key of the single settings entry that holds the whole options blob in both
		/// OnLoadSettings and OnSaveSettings.
		/// </summary>
		const string RegistryValueName = "SearchNavigationOptions";

		/// <summary>
		/// Written once the window handle exists and used as the target of every PostMessage.
		/// Declared volatile so a read on another thread sees the stored value; before
		/// OnHandleCreated it is IntPtr.Zero.
		/// </summary>
		volatile IntPtr dialogHandle = IntPtr.Zero;

		bool dirty = false;

		/// <summary>
		/// Generates the top menu from "wdSearchNavigationUI.xml". It is disposed and rebuilt on
		/// each InitializeControls, and it can be null before the first load, which is why most
		/// uses check it first.
		/// </summary>
		XmlUIManager uiManager = null;
		MyMenuStrip topMenu = null;

		/// <summary>
		/// True while the top button's drop-down is open. While it is set, the tabs and the
		/// selector receive no keys, and F1 to F11 go to the menu instead of the pane's buttons.
		/// </summary>
		bool selectMoreOptionsActive = false;
		string moreOptionsCommandId = null;
		/// <summary>
		/// A menu command chosen by keyboard is parked here as the function key that chose it, and
		/// ProcessKeyUp posts it on release. Keys.None means nothing is pending; Keys.Return means
		/// the key-up is only swallowed.
		/// </summary>
		Keys lastOptionsKeyPressed = Keys.None;
		/// <summary>
		/// While true, UpdateFindButtons does nothing. It is set around code that assigns
		/// searchText.Text, so the TextChanged event fired by that assignment does not restyle F3
		/// midway.
		/// </summary>
		bool lockControlsUpdate = false;

		/// <summary>
		/// True when the XML menu exists and has focus. Key and mouse handlers then hand input to
		/// the menu first.
		/// </summary>
		public bool IsManagerFocused { get { return uiManager != null && uiManager.Focused; } }

		/// <summary>
		/// Returned by CanSelectionHover and not changed anywhere in this class.
		/// </summary>
		bool enableSelectionHover = true;

		/// <summary>
		/// One-shot 800 ms delay: WM_ASYNCALLCOMPLETE starts it with searchText as the source, and
		/// its tick focuses and selects the search box.
		/// </summary>
		KeyDelay buttonDelayTimer = null;

		/// <summary>
		/// Set only by the options dialog's set-default callback. The next OnSaveSettings writes
		/// the captured states below and clears the flag.
		/// </summary>
		bool updateDefaultSettings = false;

		/// <summary>
		/// Option states captured from the set-default callback; they are written only when
		/// updateDefaultSettings is true.
		/// </summary>
		bool matchCaseState = false;
		bool findWholeWordsState = false;
		bool useWildcardsState = false;
		bool soundsLikeState = false;
		bool findAllWordState = false;
		bool highlightAllState = false;
		bool matchPrefix = false;
		bool matchSuffix = false;
		bool ignorePunctuations = false;
		bool ignoreWhiteSpaces = false;

		/// <summary>
		/// The menu entry whose Id is "_Comments" and its menu item, found in InitializeControls.
		/// The reviewer submenu is rebuilt under them each time the drop-down opens.
		/// </summary>
		UIItemInfo commentsItemInfo = null;
		MyToolStripMenuItem commentsMenuItem = null;

		/// <summary>
		/// Working lists rebuilt on every drop-down open: the reviewer names from Model.Reviewers
		/// and the menu item templates made from them.
		/// </summary>
		List<string> reviewersList = new List<string>();
		List<MenuItemInfo> reviewersItems = new List<MenuItemInfo>();

		/// <summary>
		/// Options as last loaded or saved as defaults. OnSaveSettings writes these unless
		/// set-default was pressed, so options changed only with OK in the dialog update Model but
		/// are not written back.
		/// </summary>
		bool defaultMatchCase = false;
		bool defaultFindWholeWords = false;
		bool defaultUseWildcards = false;
		bool defaultSoundsLike = false;
		bool defaultFindAllWord = false;
		bool defaultHighlightAll = false;
		bool defaultMatchPrefix = false;
		bool defaultMatchSuffix = false;
		bool defaultIgnorePunctuations = false;
		bool defaultIgnoreWhiteSpaces = false;

		/// <summary>
		/// Created in the Load handler with a 200 ms interval. Each tick stops it, and
		/// BeforeTaskPaneShow restarts it, so every later show reloads the pane.
		/// </summary>
		Timer loadTimer = null;

		/// <summary>
		/// Set by the first KeyDown of Escape, Return or F12 and cleared at the top of every KeyUp,
		/// so auto-repeated key-downs of those keys are ignored until release.
		/// </summary>
		bool fkeyTriggered = false;

		int counter = 0;

		/// <summary>
		/// Started by ExecuteSearch and read by the two timing log lines, so the results log can
		/// report time since the search key.
		/// </summary>
		Stopwatch searchTiming = null;

		#endregion

		#region Base Method Overloads

		/// <summary>
		/// Disposes the pane's menu manager and its top menu.
		/// </summary>
		private void DisposeTopMenu()
		{
			// Both references are set to null after disposal, so a repeated call, from Dispose or
			// from a rebuild in InitializeControls, skips objects already released.
			if (uiManager != null)
			{
				uiManager.Dispose();
				uiManager = null;
			}

			if (topMenu != null)
			{
				topMenu.Dispose();
				topMenu = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The delay timer is stopped before disposal so no tick reaches
			// ButtonDelayTimer_OnClick after the pane's controls are gone.
			if (disposing)
			{
				if (buttonDelayTimer != null)
				{
					buttonDelayTimer.Stop();
					buttonDelayTimer.Dispose();
					buttonDelayTimer = null;
				}

				DisposeTopMenu();

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Registers controls with the host container. The tab order set here (0 Heading, 1 Pages,
		/// 2 Results) is the numbering every switch on Model.CurrentSearchTabIndex relies on. F5
		/// cycles the tabs, F6 and F7 step the selector, and the selector starts at 0..0 until
		/// results exist.
		/// </summary>
		public override void Init(HostUIContainer container)
		{
			base.Init(container);

			Model.OnInitialize += Model_OnInitialize;

			searchTabs.Init(this, null);
			searchTabs.AddOptions(new[] { "Heading", "Pages", "Results" });
			searchTabs.FunctionKey = Keys.F5;
			searchTabs.FunctionKeyText = "F5";

			resultsSelector.Init(this, null);
			resultsSelector.FunctionKeyLeft = Keys.F6;
			resultsSelector.FunctionKeyLeftText = "F6";
			resultsSelector.FunctionKeyRight = Keys.F7;
			resultsSelector.FunctionKeyRightText = "F7";
			resultsSelector.MinNumber = 0;
			resultsSelector.MaxNumber = 0;

			buttonDelayTimer = new KeyDelay();
			buttonDelayTimer.Interval = 800;
			buttonDelayTimer.OnClick += ButtonDelayTimer_OnClick;

			headingsListBox.Init(container);
			pagesListBox.Init(container);
			resultsListBox.Init(container);

			// The three lists and the three empty labels all fill the same panel.
			// SetActiveSearchTab keeps only one of the six visible at a time.
			headingsListBox.Dock = DockStyle.Fill;
			resultsListBox.Dock = DockStyle.Fill;
			pagesListBox.Dock = DockStyle.Fill;

			headingsEmptyLabel.Dock = DockStyle.Fill;
			pagesEmptyLabel.Dock = DockStyle.Fill;
			resultsEmptyLabel.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Caches the theme's colours and restyles every child. Text and list items use the theme
		/// font plus 2 points and buttons use plus 1 point bold; for example, a 9 pt theme gives an
		/// 11 pt search box and 10 pt bold buttons. F1 comes out enabled, while F3 and F4 start
		/// disabled until text or results exist.
		/// </summary>
		public override void ApplyTheme(ThemeInfo theme)
		{
			base.ApplyTheme(theme);

			this.theme = theme;

			pagesListBox.BackColor = MainPanel.BackColor;

			useDoubleSeparators = theme.DoubleSizeSeparators;

			Color textFore = theme.GetColorOf(ThemePartNames.BorderInactive);
			Color textBack = theme.GetColorOf(ThemePartNames.ColorInputBackground);
			Color borderError = theme.GetColorOf(ThemePartNames.BorderError);

			this.activePanelColor = theme.GetColorOf(ThemePartNames.ActiveBack);
			this.inactivePanelColor = theme.GetColorOf(ThemePartNames.InactiveBack);

			this.controlHighlightedBackColorStart = theme.GetColorOf(ThemePartNames.ControlActiveBackStart);
			this.controlHighlightedBackColorEnd = theme.GetColorOf(ThemePartNames.ControlActiveBackEnd);
			this.controlHighlightedForeColor = theme.GetColorOf(ThemePartNames.ControlActiveFore);
			this.controlBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackStart);
			this.controlBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackEnd);
			this.controlForeColor = theme.GetColorOf(ThemePartNames.ControlFore);
			this.controlInactiveBackColorStart = theme.GetColorOf(ThemePartNames.ControlBackDimmedStart);
			this.controlInactiveBackColorEnd = theme.GetColorOf(ThemePartNames.ControlBackDimmedEnd);
			this.controlInactiveForeColor = theme.GetColorOf(ThemePartNames.ControlForeDimmed);

			this.controlBorderOuterColor = theme.GetColorOf(ThemePartNames.ControlOuterBorder);
			this.controlBorderInnerColor = theme.GetColorOf(ThemePartNames.ControlInnerBorder);

			this.line3DStartColor = theme.GetColorOf(ThemePartNames.Line3DStart);
			this.line3DEndColor = theme.GetColorOf(ThemePartNames.Line3DEnd);

			this.line3DInactiveStartColor = theme.GetColorOf(ThemePartNames.Line3DDimmedStart);
			this.line3DInactiveEndColor = theme.GetColorOf(ThemePartNames.Line3DDimmedEnd);

			// The manager can be absent here, because ApplyTheme may run before the first load
			// builds the menu.
			if (uiManager != null) uiManager.UpdateColorTheme();

			searchText.ForeColor = textFore;
			searchText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);
			searchText.TextFont = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);

			headingsEmptyLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);
			pagesEmptyLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);
			resultsEmptyLabel.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);

			searchTabs.ApplyTheme(this.theme);
			resultsSelector.ApplyTheme(this.theme);

			headingsListBox.BackColor = MainPanel.BackColor;
			headingsListBox.ApplyTheme(theme);
			headingsListBox.MainPanel.BackColor = MainPanel.BackColor;

			pagesListBox.BackColor = MainPanel.BackColor;
			pagesListBox.ApplyTheme(theme);
			pagesListBox.MainPanel.BackColor = MainPanel.BackColor;

			resultsListBox.BackColor = MainPanel.BackColor;
			resultsListBox.ApplyTheme(theme);
			resultsListBox.MainPanel.BackColor = MainPanel.BackColor;

			InitializeButton(F1SearchButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
			InitializeButton(F3SearchButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
			InitializeButton(F4ClearButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
		}

		/// <summary>
		/// Hover and click fills always use the highlighted blend. Only the resting fill and the
		/// left 3D edge switch between the normal and dimmed colours. UpdateDimBlends and
		/// Invalidate(true) run last so the new colours are painted.
		/// </summary>
		private void InitializeButton(SharpButton button, Font font, bool enabled)
		{
			if (font != null)
			{
				button.Font = font;
			}

			button.ForeColor = this.controlForeColor;

			button.BorderColor = this.controlBorderInnerColor;
			button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.BorderOnHightlighted;

			button.ColorHoverFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
			button.ColorHoverFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

			button.ColorClickFillBlend.iColor[0] = this.controlHighlightedBackColorStart;
			button.ColorClickFillBlend.iColor[1] = this.controlHighlightedBackColorEnd;

			if (enabled)
			{
				button.ColorFillBlend.iColor[0] = this.controlBackColorStart;
				button.ColorFillBlend.iColor[1] = this.controlBackColorEnd;

				button.Left3DBorderColor1 = this.line3DStartColor;
				button.Left3DBorderColor2 = this.line3DEndColor;

				button.UseDisabledText = false;
			}
			else
			{
				button.ColorFillBlend.iColor[0] = this.controlInactiveBackColorStart;
				button.ColorFillBlend.iColor[1] = this.controlInactiveBackColorEnd;

				button.Left3DBorderColor1 = this.line3DInactiveStartColor;
				button.Left3DBorderColor2 = this.line3DInactiveEndColor;

				button.UseDisabledText = false;
			}

			button.Enabled = enabled;

			button.UpdateDimBlends();
			button.Invalidate(true);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			// Stored for PostMessage: every deferred command targets this handle, so nothing can
			// be posted before it exists.
			dialogHandle = this.Handle;
		}

		/// <summary>
		/// Subscribes to host selection and document events while the pane is open. OnDialogClosed
		/// removes exactly these three handlers, so a reopen does not add duplicates.
		/// </summary>
		protected override void OnDialogOpen()
		{
			base.OnDialogOpen();

			if (UIContainer != null)
			{
				dirty = false;

				UIContainer.WindowSelectionChange += Container_WindowSelectionChange;
				UIContainer.DocumentUpdated += Container_DocumentUpdated;
				UIContainer.DocumentCompleted += Container_DocumentCompleted;
			}
		}

		protected override void OnDialogClosed()
		{
			base.OnDialogClosed();

			if (UIContainer != null)
			{
				UIContainer.WindowSelectionChange -= Container_WindowSelectionChange;
				UIContainer.DocumentUpdated -= Container_DocumentUpdated;
				UIContainer.DocumentCompleted -= Container_DocumentCompleted;
			}

			// If an async operation is still running, the model is told to stop and the indication
			// is ended with the "exit" state, the same state OnAsyncOperationComplete answers by
			// hiding the pane. OnUnloaded is raised in either case.
			if (IsAsyncBusy)
			{
				Model.ExitPending = true;
				EndAsyncIndication("exit");
			}

			OnUnloaded?.Invoke(this, EventArgs.Empty);
		}

		public override bool CanSelectionHover()
		{
			return enableSelectionHover;
		}

		/// <summary>
		/// The first load is not run here. A 200 ms timer defers it so the pane can finish showing
		/// first.
		/// </summary>
		private void NavigationTaskPane_Load(object sender, EventArgs e)
		{
			AppLogger.Debug("SearchNavigationPane: loaded");

			loaded = true;

			loadTimer = new Timer();
			loadTimer.Interval = 200;
			loadTimer.Tick += LoadTimer_Tick;
			loadTimer.Start();
		}

		/// <summary>
		/// Stopping the timer first makes each start produce a single load. The presenter's
		/// OnLoaded runs inside an async operation with the 2-point-larger theme font, which needs
		/// theme to be set. The "firstLoad" state passed to RunAsyncOperation is what
		/// OnAsyncOperationComplete turns into WM_ASYNCALLCOMPLETE; the one-second sleep holds the
		/// operation open that long after the load returns.
		/// </summary>
		private void LoadTimer_Tick(object sender, EventArgs e)
		{
			loadTimer.Stop();

			AsyncProcessDelegate process = () =>
			{
				OnLoaded?.Invoke(this, new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular));
				System.Threading.Thread.Sleep(1000);
			};

			RunAsyncOperation(process, "firstLoad");
		}

		/// <summary>
		/// The first show only hides the pane and marks it created. Each later show, once Load has
		/// run, clears any pending menu key, marks the menu closed and restarts the load timer, so
		/// the presenter reloads and the controls are rebuilt.
		/// </summary>
		private void NavigationTaskPane_ADXBeforeTaskPaneShow(object sender, ADXBeforeTaskPaneShowEventArgs e)
		{
			if (!paneCreated)
			{
				this.Visible = false;
				paneCreated = true;
			}
			else
			{
				if (loaded)
				{
					// Show and Initialize Controls
					lastOptionsKeyPressed = Keys.None;
					selectMoreOptionsActive = false;

					loadTimer.Start();
				}
			}
		}

		private void SearchNavigationPane_ADXAfterTaskPaneShow(object sender, ADXAfterTaskPaneShowEventArgs e)
		{
			ViewShown?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Returns an empty rectangle, reporting no scrollable region to the base class and leaving
		/// vScrollPosition unchanged.
		/// </summary>
		public override Rectangle GetScrollableArea(ref int vScrollPosition)
		{
			return Rectangle.Empty;
		}

		private void Model_OnInitialize(object sender, EventArgs e)
		{
		}

		#endregion

		#region Navigation View Impl

		/// <summary>
		/// Refreshes the three lists from the model first, then replaces the top menu. The old
		/// strip is removed from its panel before DisposeTopMenu releases it. The new strip is
		/// docked into topMenuPanel, its first item is styled as the drop-down button and the
		/// "_Comments" entry is located; last, the stored tab index is applied to the tab control
		/// and the visible list. The hourglass is cleared in finally even if a step throws.
		/// </summary>
		private void InitializeControls()
		{
			OnRefreshView(false, false);
			HourGlass = true;

			try
			{
				if (topMenu != null)
				{
					topMenuPanel.Controls.Remove(topMenu);
				}

				DisposeTopMenu();

				uiManager = new XmlUIManager(UIContainer, "wdSearchNavigationUI.xml", "Search");
				uiManager.OnItemInfoAfterExecute += uiManager_OnItemInfoAfterExecute;
				uiManager.GenerateUITree();

				if (uiManager.TopMenuInfo != null && uiManager.TopMenuInfo.UICommand != null)
				{
					topMenu = uiManager.TopMenuInfo.UICommand.Control as MyMenuStrip;

					if (topMenu != null)
					{
						topMenu.Dock = DockStyle.None;
						topMenuPanel.AutoSize = false;
						topMenu.Location = new Point(0, 0);
						topMenu.Dock = DockStyle.Fill;
						topMenu.Padding = new Padding(2, 2, 0, 0);
						topMenuPanel.Controls.Add(topMenu);

						// The first item of the strip serves as the single drop-down button. Its
						// width is the panel width minus 6 px, and its open and close events drive
						// selectMoreOptionsActive.
						MyToolStripMenuItem topButton = topMenu.Items[0] as MyToolStripMenuItem;

						if (topButton != null)
						{
							topButton.AutoSize = false;
							topButton.TextShadowDistance = 1;
							topButton.ShowSelectedItemBorder = false;
							topButton.TextAlign = ContentAlignment.MiddleCenter;
							topButton.Size = new Size(topMenuPanel.Width - 6, topButton.Height);

							topButton.DropDownOpened += Item_DropDownOpened;
							topButton.DropDownClosed += Item_DropDownClosed;

							if (topButton.Tag is TagInfo)
							{
								MenuItemInfo itemInfo = ((TagInfo)topButton.Tag).ItemInfo as MenuItemInfo;

								if (itemInfo != null)
								{
									PopupImpl popupImpl = itemInfo.UICommand as PopupImpl;

									if (popupImpl != null)
									{
										// Selected menu items are drawn 20 levels lighter than the
										// normal button blend; see DimTheColor for the arithmetic.
										popupImpl.MenuItemSelectedStartColor = DimTheColor(controlBackColorStart, 20);
										popupImpl.MenuItemSelectedEndColor = DimTheColor(controlBackColorEnd, 20);
									}
								}
							}
						}

						if (topButton.HasDropDownItems)
						{
							foreach (ToolStripItem item in topButton.DropDownItems)
							{
								if (item.Tag is TagInfo)
								{
									TagInfo tag = (TagInfo)item.Tag;

									// Remembers the first item whose Id is "_Comments"; reviewer
									// entries are later attached under it.
									if (tag.ItemInfo != null && tag.ItemInfo.Id == "_Comments")
									{
										commentsItemInfo = tag.ItemInfo;
										commentsMenuItem = (MyToolStripMenuItem)item;
										break;
									}
								}
							}
						}
						
						topMenuBox.Visible = true;
						// The menu box is shown and the top menu command executed only when a
						// strip was actually produced from the XML.
						uiManager.TopMenuInfo.Execute();
					}
				}

				// Restores the tab from Model, so a reload shows the tab that was active before.
				searchTabs.SelectedItemIndex = Model.CurrentSearchTabIndex;
				SetActiveSearchTab(Model.CurrentSearchTabIndex);
			}
			finally
			{
				HourGlass = false;
			}
		}

		/// <summary>
		/// Adds DimDegree to each of R, G and B and clamps the result to 0..255; a negative degree
		/// darkens. For example, (250, 120, 0) with 20 gives (255, 140, 20). Color.FromArgb with
		/// three values returns an opaque colour, so any alpha is lost. Transparent or a zero
		/// degree returns the input unchanged.
		/// </summary>
		private Color DimTheColor(Color DimColor, int DimDegree)
		{
			if (DimColor == Color.Transparent || DimDegree == 0)
				return DimColor;

			int nR = DimColor.R + DimDegree;
			int nG = DimColor.G + DimDegree;
			int nB = DimColor.B + DimDegree;

			if (nR > 255) nR = 255;
			if (nG > 255) nG = 255;
			if (nB > 255) nB = 255;

			if (nR < 0) nR = 0;
			if (nG < 0) nG = 0;
			if (nB < 0) nB = 0;

			return Color.FromArgb(nR, nG, nB);
		}

		/// <summary>
		/// Maps an executed menu button to a local command. Options, AdvancedFind, Replace and GoTo
		/// are deferred to KeyUp when chosen by keyboard, so the dialog does not open while the key
		/// is still down. With the mouse, they are posted right away. The menu's buttons are its
		/// command items (the menu framework gives an item with a command the Command type).
		/// </summary>
		private void uiManager_OnItemInfoAfterExecute(UIItemInfo info)
		{
			if (info != null && info.InfoType == UIItemInfoTypes.Command)
			{
				if (info is MenuItemInfo)
				{
					MenuItemInfo menuInfo = (MenuItemInfo)info;
					string id = menuInfo.Id;
					string guid = string.Empty;

					// Reviewer items are named "<comments id>_item_<n>". For "_Comments_item_3",
					// splitting on '_' gives "", "Comments", "item", "3", so id becomes "Comments"
					// and the value carried forward is "3". Ids with fewer than four parts are
					// left whole.
					if (id.StartsWith("_Comments_"))
					{
						string[] split = id.Split('_');

						if (split.Length >= 4)
						{
							id = split[1];
							guid = split[3];
						}
					}

					switch (id)
					{
						case "Options":
							{
								// Posting rather than running the command lets the menu handler
								// return first. On the keyboard path nothing is posted until
								// ProcessKeyUp sees the release.
								if (uiManager.LastUserActivityType == UserActivityType.Keyboard)
								{
									lastOptionsKeyPressed = Keys.F1;
								}
								else
								{
									Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("OPTIONS"), IntPtr.Zero);
								}

								break;
							}
						case "AdvancedFind":
							{
								if (uiManager.LastUserActivityType == UserActivityType.Keyboard)
								{
									lastOptionsKeyPressed = Keys.F2;
								}
								else
								{
									Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("ADVANCEDFIND"), IntPtr.Zero);
								}

								break;
							}
						case "Replace":
							{
								if (uiManager.LastUserActivityType == UserActivityType.Keyboard)
								{
									lastOptionsKeyPressed = Keys.F3;
								}
								else
								{
									Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("REPLACE"), IntPtr.Zero);
								}

								break;
							}
						case "GoTo":
							{
								if (uiManager.LastUserActivityType == UserActivityType.Keyboard)
								{
									lastOptionsKeyPressed = Keys.F4;
								}
								else
								{
									Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("GOTO"), IntPtr.Zero);
								}

								break;
							}
						// Graphics, Tables, Equations and Footnotes/Endnotes post SEARCHOBJECT
						// with the object index 1 to 4 as a plain LParam. Comments uses index 5
						// through COMMENTS. ExecuteSearch counts any index from 1 to 5 as a menu
						// search.
						case "Graphics":
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("SEARCHOBJECT"), (IntPtr)1);
							break;
						case "Tables":
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("SEARCHOBJECT"), (IntPtr)2);
							break;
						case "Equations":
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("SEARCHOBJECT"), (IntPtr)3);
							break;
						case "FootnotesEndnotes":
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("SEARCHOBJECT"), (IntPtr)4);
							break;
						case "Comments":
							// The reviewer value travels as a second CoTaskMem string; the
							// COMMENTS handler reads it and frees it.
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("COMMENTS"), Marshal.StringToCoTaskMemUni(guid));
							break;
					}
				}
			}
		}

		/// <summary>
		/// Opening the drop-down blocks key routing to the tabs and the selector, and rebuilds the
		/// reviewer submenu so it reflects the current Model.Reviewers.
		/// </summary>
		private void Item_DropDownOpened(object sender, EventArgs e)
		{
			selectMoreOptionsActive = true;

			// UPDATE REVIEWERS

			UpdateReviewers();
		}

		/// <summary>
		/// The submenu is replaced only if templates were built and the manager created the popup.
		/// Its items are then attached under the Comments menu item. Any exception is logged and
		/// not rethrown, so a failure here does not stop the drop-down opening.
		/// </summary>
		private void UpdateReviewers()
		{
			try
			{
				if (UpdateReviewersList(uiManager))
				{
					if (uiManager.CreatePopupMenu((MenuItemInfo)commentsItemInfo, reviewersItems))
					{
						MyToolStripMenuItem parentMenu = (MyToolStripMenuItem)commentsItemInfo.UICommand.Control;
						CreatePopupItems(commentsItemInfo, parentMenu);
					}
				}
			}
			catch (Exception ex)
			{
				AppLogger.Error("SearchNavigationPane: unhandled exception", ex);
			}
		}

		/// <summary>
		/// Returns false and leaves both lists untouched when the Comments entry has no popup info.
		/// With no reviewers, the lists are cleared and it returns false. Otherwise it builds
		/// button templates with ids "&lt;comments id&gt;_item_&lt;n&gt;" and shortcut keys cycling
		/// F1 to F11 (F11 wraps to F1). A separator follows every ItemsInSection entries but not
		/// the last reviewer. With a section size of 3 and 5 reviewers, the order is 1, 2, 3,
		/// separator, 4, 5. A section size of 0 adds no separators.
		/// </summary>
		private bool UpdateReviewersList(XmlUIManager manager)
		{
			bool itemsUpdated = false;
			PopupInfo parentInfo = commentsItemInfo[commentsItemInfo.CommandId] as PopupInfo;

			if (parentInfo != null)
			{
				reviewersList.Clear();
				reviewersItems.Clear();

				reviewersList.AddRange(Model.Reviewers);

				if (reviewersList.Count > 0)
				{
					Keys commandKey = Keys.F1;

					int itemsPerSection = parentInfo.ItemsInSection;

					int insidePass = 0;
					int outsidePass = 0;
					int sepCounter = 0;

					MenuItemInfo itemInfo = null;
					string text = string.Empty;
					string itemId = string.Empty;

					for (int i = 0; i < reviewersList.Count; i++)
					{
						outsidePass = 0;
						insidePass = 1;

						for (int j = 0; j < 11; j++)
						{
							text = reviewersList[i];
							itemId = commentsItemInfo.Id + "_item_" + (j + 1).ToString();

							itemInfo = manager.GetMenuItemInfoFromTemplate(itemId, commandKey, UIItemInfoTypes.Button, text, "BriraLin.Empty");

							reviewersItems.Add(itemInfo);

							if (i != reviewersList.Count - 1)
							{
								if (insidePass == itemsPerSection)
								{
									outsidePass++;
									insidePass = 0;

									itemInfo = manager.GetSeparatorInfoTemplateXml(commentsItemInfo.Id + "_sep_" + outsidePass.ToString(), false);
									reviewersItems.Add(itemInfo);
								}
								else
								{
									if (j == 11)
									{
										itemInfo = manager.GetSeparatorInfoTemplateXml(itemId + "_sep_", false);
										reviewersItems.Add(itemInfo);
									}
								}
							}

							insidePass++;

							commandKey = commandKey + 1;

							if (commandKey > Keys.F11) commandKey = Keys.F1;

							if (++i >= reviewersList.Count)
							{
								break;
							}
						}
					}

					itemsUpdated = true;
				}
			}

			return itemsUpdated;
		}

		/// <summary>
		/// Walks the popup info and adds each item's ToolStripItem to the parent's drop-down,
		/// skipping infos without one. A nested menu is filled by recursion before it is added
		/// itself. Separators tagged "SingleSep" are drawn single size; other separators keep their
		/// default size.
		/// </summary>
		private void CreatePopupItems(UIItemInfo parentInfo, MyToolStripMenuItem parentItem)
		{
			UIItemInfo info = parentInfo[parentInfo.CommandId];

			if (info != null && info.Items.Count > 0)
			{
				foreach (MenuItemInfo itemInfo in info.Items)
				{
					ToolStripItem item = itemInfo.UICommand.Control as ToolStripItem;

					if (item != null)
					{
						if (itemInfo.InfoType == UIItemInfoTypes.Menu)
						{
							MyToolStripMenuItem menuItem = (MyToolStripMenuItem)itemInfo.UICommand.Control;
							CreatePopupItems(itemInfo, menuItem);
						}
						else if (itemInfo.IsSeparator)
						{
							if((string)itemInfo.Tag.RuntimeTag == "SingleSep")
								((MyToolStripSeparator)itemInfo.UICommand.Control).DoubleSize = false;
						}

						parentItem.DropDownItems.Add(item);
					}
				}
			}
		}

		private void Item_DropDownClosed(object sender, EventArgs e)
		{
			selectMoreOptionsActive = false;
		}

		/// <summary>
		/// The argument is replaced by a fresh dictionary holding only RegistryValueName, which the
		/// base class fills. The stored bytes are read as line pairs, a name followed by its value.
		/// "1" means true and any other text false, and "&lt;empty&gt;" stands for an empty search
		/// string. Each option loaded becomes both the current model value and the saved default;
		/// with no byte[] stored, nothing changes.
		/// </summary>
		public override void OnLoadSettings(Dictionary<string, object> settings = null)
		{
			object valueObject = null;
			settings = new Dictionary<string, object>();

			settings[RegistryValueName] = valueObject;

			base.OnLoadSettings(settings);

			valueObject = settings[RegistryValueName];

			if (valueObject is byte[])
			{
				using (System.IO.MemoryStream memStream = new System.IO.MemoryStream((byte[])valueObject))
				{
					using (System.IO.StreamReader reader = new System.IO.StreamReader(memStream))
					{
						while (!reader.EndOfStream)
						{
							string line = reader.ReadLine();

							switch (line)
							{
								case "LastNavigationSearchValue":
									string value = reader.ReadLine();
									// The lock keeps TextChanged from restyling F3 during the
									// assignment. Once Model holds the value, UpdateFindButtons
									// runs explicitly.
									lockControlsUpdate = true;
									searchText.Text = (value == "<empty>" ? "" : value);
									lockControlsUpdate = false;
									Model.LastFindValue = searchText.Text;
									Model.CurrentFindValue = searchText.Text;
									UpdateFindButtons();
									break;
								case "MatchCaseValue":
									string stmcs = reader.ReadLine();
									Model.CurrentMatchCase = (stmcs == "1" ? true : false);
									defaultMatchCase = Model.CurrentMatchCase;
									break;
								case "FindWholeWords":
									string stfww = reader.ReadLine();
									Model.CurrentFindWholeWords = (stfww == "1" ? true : false);
									defaultFindWholeWords = Model.CurrentFindWholeWords;
									break;
								case "UseWildcards":
									string stwca = reader.ReadLine();
									Model.CurrentUseWildcards = (stwca == "1" ? true : false);
									defaultUseWildcards = Model.CurrentUseWildcards;
									break;
								case "SoundsLike":
									string stsla = reader.ReadLine();
									Model.CurrentSoundsLike = (stsla == "1" ? true : false);
									defaultSoundsLike = Model.CurrentSoundsLike;
									break;
								case "FindAllWord":
									string stfaw = reader.ReadLine();
									Model.CurrentFindAllWord = (stfaw == "1" ? true : false);
									defaultFindAllWord = Model.CurrentFindAllWord;
									break;
								case "HighlightAll":
									string stha = reader.ReadLine();
									Model.CurrentHighlightAll = (stha == "1" ? true : false);
									defaultHighlightAll = Model.CurrentHighlightAll;
									break;
								case "MatchPrefix":
									string stmtp = reader.ReadLine();
									Model.CurrentMatchPrefix = (stmtp == "1" ? true : false);
									defaultMatchPrefix = Model.CurrentMatchPrefix;
									break;
								case "MatchSuffix":
									string stmts = reader.ReadLine();
									Model.CurrentMatchSuffix = (stmts == "1" ? true : false);
									defaultMatchSuffix = Model.CurrentMatchSuffix;
									break;
								case "IgnorePunctuations":
									string stipn = reader.ReadLine();
									Model.CurrentIgnorePunctuations = (stipn == "1" ? true : false);
									defaultIgnorePunctuations = Model.CurrentIgnorePunctuations;
									break;
								case "IgnoreWhiteSpaces":
									string stiws = reader.ReadLine();
									Model.CurrentIgnoreWhiteSpaces = (stiws == "1" ? true : false);
									defaultIgnoreWhiteSpaces = Model.CurrentIgnoreWhiteSpaces;
									break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the same line-pair format OnLoadSettings reads: the last search text (an empty
		/// one as "&lt;empty&gt;"), then ten options as "1" or "0". The writer is disposed before
		/// ToArray so its buffer is flushed into the stream; MemoryStream.ToArray still works after
		/// the stream is closed.
		/// </summary>
		public override void OnSaveSettings(Dictionary<string, object> settings = null)
		{
			using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
			{

				using (System.IO.StreamWriter writer = new System.IO.StreamWriter(memStream))
				{
					writer.WriteLine("LastNavigationSearchValue");
					writer.WriteLine(string.IsNullOrEmpty(Model.LastFindValue) ? "<empty>" : Model.LastFindValue);

					// After set-default, the captured states become the new defaults and are
					// written, and the flag is cleared. Otherwise the previous defaults are
					// written again, whatever the current model options are.
					if (updateDefaultSettings)
					{
						updateDefaultSettings = false;

						defaultMatchCase = matchCaseState;
						defaultFindWholeWords = findWholeWordsState;
						defaultUseWildcards = useWildcardsState;
						defaultSoundsLike = soundsLikeState;
						defaultFindAllWord = findAllWordState;
						defaultHighlightAll = highlightAllState;
						defaultMatchPrefix = matchPrefix;
						defaultMatchSuffix = matchSuffix;
						defaultIgnorePunctuations = ignorePunctuations;
						defaultIgnoreWhiteSpaces = ignoreWhiteSpaces;

						writer.WriteLine("MatchCaseValue");
						writer.WriteLine(matchCaseState ? 1 : 0);
						writer.WriteLine("FindWholeWords");
						writer.WriteLine(findWholeWordsState ? 1 : 0);
						writer.WriteLine("UseWildcards");
						writer.WriteLine(useWildcardsState ? 1 : 0);
						writer.WriteLine("SoundsLike");
						writer.WriteLine(soundsLikeState ? 1 : 0);
						writer.WriteLine("FindAllWord");
						writer.WriteLine(findAllWordState ? 1 : 0);
						writer.WriteLine("HighlightAll");
						writer.WriteLine(highlightAllState ? 1 : 0);
						writer.WriteLine("MatchPrefix");
						writer.WriteLine(matchPrefix ? 1 : 0);
						writer.WriteLine("MatchSuffix");
						writer.WriteLine(matchSuffix ? 1 : 0);
						writer.WriteLine("IgnorePunctuations");
						writer.WriteLine(ignorePunctuations ? 1 : 0);
						writer.WriteLine("IgnoreWhiteSpaces");
						writer.WriteLine(ignoreWhiteSpaces ? 1 : 0);
					}
					else
					{
						writer.WriteLine("MatchCaseValue");
						writer.WriteLine(defaultMatchCase ? 1 : 0);
						writer.WriteLine("FindWholeWords");
						writer.WriteLine(defaultFindWholeWords ? 1 : 0);
						writer.WriteLine("UseWildcards");
						writer.WriteLine(defaultUseWildcards ? 1 : 0);
						writer.WriteLine("SoundsLike");
						writer.WriteLine(defaultSoundsLike ? 1 : 0);
						writer.WriteLine("FindAllWord");
						writer.WriteLine(defaultFindAllWord ? 1 : 0);
						writer.WriteLine("HighlightAll");
						writer.WriteLine(defaultHighlightAll ? 1 : 0);
						writer.WriteLine("MatchPrefix");
						writer.WriteLine(defaultMatchPrefix ? 1 : 0);
						writer.WriteLine("MatchSuffix");
						writer.WriteLine(defaultMatchSuffix ? 1 : 0);
						writer.WriteLine("IgnorePunctuations");
						writer.WriteLine(defaultIgnorePunctuations ? 1 : 0);
						writer.WriteLine("IgnoreWhiteSpaces");
						writer.WriteLine(defaultIgnoreWhiteSpaces ? 1 : 0);
					}
				}

				settings = new Dictionary<string, object>();
				settings[RegistryValueName] = memStream.ToArray();
			}

			base.OnSaveSettings(settings);
		}

		/// <summary>
		/// Rebuilds the three lists from Model with the find buttons locked. With clear, the search
		/// box is emptied and re-enabled and F3 is disabled. Without clear, the Results tab selects
		/// its first row and posts RESULTSELECTED "1:", so the first hit is chosen; the other tabs
		/// use UpdateResultSelector. A menu-driven search greys out the search box.
		/// </summary>
		public void OnRefreshView(bool searchViaMenu, bool clear)
		{
			HourGlass = true;
			lockControlsUpdate = true;

			try
			{
				UpdateHeadings(searchViaMenu);
				UpdatePages(searchViaMenu);
				UpdateResults(searchViaMenu);

				if (clear)
				{
					searchText.Text = string.Empty;

					SetActiveSearchTab(Model.CurrentSearchTabIndex);

					if (!searchText.Enabled)
					{
						searchText.Enabled = true;
						searchText.TextBackColor = Color.White;
					}

					// F3 is disabled here directly, because the lock stops the emptied text from
					// doing it through TextChanged.
					if (F3SearchButton.Enabled) InitializeButton(F3SearchButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
				}
				else
				{
					if (Model.CurrentSearchTabIndex == 2)
					{
						resultsSelector.TargetControl = resultsListBox;

						// The selector is 1-based: with 7 results it runs 1..7, starts at 1 and
						// reads "7 Results". With no results it is set to 0..0 and the list
						// selection is cleared.
						if (Model.Results.Count > 0)
						{
							resultsSelector.LeftLabelText = Model.Results.Count.ToString() + " Results";
							resultsSelector.MaxNumber = Model.Results.Count;
							resultsSelector.MinNumber = 1;
							resultsSelector.Value = 1f;

							resultsListBox.SelectedItemIndex = 0;

							// SELECT RESULT
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("RESULTSELECTED"), Marshal.StringToCoTaskMemUni("1:"));
						}
						else
						{
							resultsSelector.LeftLabelText = "No Results";
							resultsSelector.MaxNumber = 0;
							resultsSelector.MinNumber = 0;
							resultsSelector.Value = 0f;

							resultsListBox.SelectedItemIndex = -1;
						}
					}
					else
					{
						UpdateResultSelector();
					}

					if (searchViaMenu)
					{
						searchText.Enabled = false;
						searchText.TextBackColor = Color.LightGray;
					}
					else
					{
						searchText.Enabled = true;
						searchText.TextBackColor = Color.White;
					}
				}

				Refresh();
			}
			finally
			{
				HourGlass = false;
				lockControlsUpdate = false;
			}
		}

		/// <summary>
		/// Points the selector at the active tab's list and syncs it with that list's selection. A
		/// selected row n out of m sets Value n and reads "Result n of m"; for example, row index 4
		/// of 12 headings gives "Result 5 of 12". With no selection, the minimum and value drop to
		/// 0 and the label shows the total. An empty list disables the selector.
		/// </summary>
		private void UpdateResultSelector()
		{
			switch (Model.CurrentSearchTabIndex)
			{
				case 0:
					resultsSelector.TargetControl = headingsListBox;

					if (Model.Headings.Count > 0)
					{
						if (!resultsSelector.Enabled) resultsSelector.Enabled = true;

						resultsSelector.MaxNumber = Model.Headings.Count;

						// On the Headings tab, the heading that contains the selected search
						// result is selected, so switching tabs keeps the place.
						if (Model.Results.Count > 0)
						{
							if (resultsListBox.SelectedItemIndex >= 0)
							{
								int headingIndex = Model.GetHeadingByResultIndex(resultsListBox.SelectedItemIndex);

								if (headingIndex >= 0)
								{
									headingsListBox.SelectedItem((UserControl)headingsListBox.ItemList[headingIndex]);
								}
							}
						}

						if (headingsListBox.SelectedItemIndex >= 0)
						{
							resultsSelector.MinNumber = 1;
							resultsSelector.Value = headingsListBox.SelectedItemIndex + 1;
							resultsSelector.LeftLabelText = "Result " + resultsSelector.Value.ToString() + " of " + headingsListBox.ItemList.Count.ToString();
						}
						else
						{
							resultsSelector.MinNumber = 0;
							resultsSelector.Value = 0f;
							resultsSelector.LeftLabelText = Model.Headings.Count.ToString() + " Results";
						}
					}
					else
					{
						if (resultsSelector.Enabled) resultsSelector.Enabled = false;
						resultsSelector.LeftLabelText = "No Results";
						resultsSelector.MaxNumber = 0;
						resultsSelector.MinNumber = 0;
						resultsSelector.Value = 0f;

						headingsListBox.SelectedItemIndex = -1;
					}
					break;
				case 1:
					resultsSelector.TargetControl = pagesListBox;

					if (Model.Pages.Length != 0)
					{
						if (!resultsSelector.Enabled) resultsSelector.Enabled = true;

						resultsSelector.MaxNumber = Model.Pages.Length;

						// The page of the current selection is preferred. Only when that gives no
						// valid page index is the page of the selected search result used instead.
						bool selected = false;

						int page = Model.GetCurrentPageNumber();

						if (page >= 1)
						{
							int pageIndex = Model.GetPageIndex(page);

							if (pageIndex >= 0)
							{
								pagesListBox.SelectedItem((UserControl)pagesListBox.ItemList[pageIndex]);
								selected = true;
							}
						}

						if (!selected)
						{
							if (Model.Results.Count > 0)
							{
								if (resultsListBox.SelectedItemIndex >= 0)
								{
									page = Model.GetPageByResultIndex(resultsListBox.SelectedItemIndex);

									if (page >= 1)
									{
										int pageIndex = Model.GetPageIndex(page);

										if (pageIndex >= 0)
										{
											pagesListBox.SelectedItem((UserControl)pagesListBox.ItemList[pageIndex]);
										}
									}
								}
							}
						}

						if (pagesListBox.SelectedItemIndex >= 0)
						{
							resultsSelector.MinNumber = 1;
							resultsSelector.Value = pagesListBox.SelectedItemIndex + 1;
							resultsSelector.LeftLabelText = "Result " + resultsSelector.Value.ToString() + " of " + pagesListBox.ItemList.Count.ToString();
						}
						else
						{
							resultsSelector.MinNumber = 0;
							resultsSelector.Value = 0f;
							resultsSelector.LeftLabelText = Model.Pages.Length.ToString() + " Results";
						}
					}
					else
					{
						if (resultsSelector.Enabled) resultsSelector.Enabled = false;
						resultsSelector.LeftLabelText = "No Results";
						resultsSelector.MaxNumber = 0;
						resultsSelector.MinNumber = 0;
						resultsSelector.Value = 0f;

						pagesListBox.SelectedItemIndex = -1;
					}
					break;
				case 2:
					resultsSelector.TargetControl = resultsListBox;

					if (Model.Results.Count > 0)
					{
						// With results present, Clear is enabled. After a menu search F3 is
						// disabled, since its search box holds a description rather than text to
						// find.
						if (!F4ClearButton.Enabled) InitializeButton(F4ClearButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);

                        if (Model.LastSearchViaMenu)
                        {
                            InitializeButton(F3SearchButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                        }

						if (!resultsSelector.Enabled) resultsSelector.Enabled = true;

						resultsSelector.MaxNumber = Model.Results.Count;

						if (resultsListBox.SelectedItemIndex >= 0)
						{
							resultsSelector.MinNumber = 1;
							resultsSelector.Value = resultsListBox.SelectedItemIndex + 1;
							resultsSelector.LeftLabelText = "Result " + resultsSelector.Value.ToString() + " of " + resultsListBox.ItemList.Count.ToString();
						}
						else
						{
							resultsSelector.MinNumber = 0;
							resultsSelector.Value = 0f;
							resultsSelector.LeftLabelText = Model.Results.Count.ToString() + " Results";
						}

						if (Model.LastSearchViaMenu)
						{
							searchText.Enabled = false;
							searchText.TextBackColor = Color.LightGray;

							// Menu searches show a read-only description. Indices 1 to 4 give
							// "Find: <name>" and index 5 gives "Find: <name> (<value>)", such as a
							// comment search with its reviewer value; index 0 leaves the text as
							// typed.
							switch (Model.LastSearchOptionIndex)
							{
								case 0:
									break;
								case 1:
								case 2:
								case 3:
								case 4:
									searchText.Text = string.Format("Find: {0}", Model.LastSearchOptionName);
									break;
								case 5:
									searchText.Text = string.Format("Find: {0} ({1})", Model.LastSearchOptionName, Model.LastSearchOptionValue);
									break;
								default:
									break;
							}
						}
						else
						{
							searchText.Enabled = true;
							searchText.TextBackColor = Color.White;
						}
					}
					else
					{
						if (!F4ClearButton.Enabled) InitializeButton(F4ClearButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);

						// With no results, F3 is re-enabled only for a typed search whose box is
						// enabled and not empty.
						if(!Model.LastSearchViaMenu && !F3SearchButton.Enabled)
                        {
							if(searchText.Enabled && !string.IsNullOrEmpty(searchText.Text)) InitializeButton(F3SearchButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
						}

						if (resultsSelector.Enabled) resultsSelector.Enabled = false;
						resultsSelector.LeftLabelText = "No Results";
						resultsSelector.MaxNumber = 0;
						resultsSelector.MinNumber = 0;
						resultsSelector.Value = 0f;

						resultsListBox.SelectedItemIndex = -1;
					}
					break;
			}
		}

		/// <summary>
		/// Keys pass first to the base, then (unless the menu is open) to the tabs for F5 and to
		/// the selector for F6 and F7. Only unhandled keys reach the switch below. Tab is
		/// swallowed. Held function keys are swallowed while repeating. On the initial press with
		/// the menu closed, F1, F3 and F4 only highlight their button, because ProcessKeyUp
		/// performs the click.
		/// </summary>
		public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
		{
			bool handled = base.ProcessKeyDown(keyData, stillPressed);

			if (!selectMoreOptionsActive)
			{
				if (!handled) handled = searchTabs.ProcessKeyDown(keyData, stillPressed);
				if (!handled) handled = resultsSelector.ProcessKeyDown(keyData, stillPressed);
			}

			if (!handled)
			{
				switch (keyData)
				{
					case Keys.Tab:
						{
							handled = true;
							break;
						}
					case Keys.Escape:
						{
							// Only the first down event counts. The menu gets the key if it has
							// focus. Otherwise, on a non-repeated press, Escape leaves a focused
							// SimpleTextBox and returns false, or else hides the pane.
							if (!fkeyTriggered)
							{
								fkeyTriggered = true;

								if (IsManagerFocused) uiManager.OnKeyDown(keyData, stillPressed, ref handled);

								if (!handled)
								{
									handled = true;

									if (!stillPressed)
									{
										if (ActiveControl is SimpleTextBox)
										{
											ActiveControl = null;
											return false;
										}

										Visible = false;
									}
								}
							}

							break;
						}
					case Keys.Return:
						{
							if (!fkeyTriggered)
							{
								fkeyTriggered = true;

								if (IsManagerFocused) uiManager.OnKeyDown(keyData, stillPressed, ref handled);

								if (!handled)
								{
									// With the drop-down open, Return is parked so its key-up is
									// swallowed. Otherwise it only takes focus away from a
									// SimpleTextBox. A repeated Return is always reported as
									// handled.
									if (selectMoreOptionsActive)
									{
										lastOptionsKeyPressed = Keys.Return;
									}
									else
									{
										if (ActiveControl is SimpleTextBox)
										{
											ActiveControl = null;
											return true;
										}
									}
								}
							}
							else
							{
								handled = true;
							}

							break;
						}
					case Keys.F1:
					case Keys.F2:
					case Keys.F3:
					case Keys.F4:
					case Keys.F5:
					case Keys.F6:
					case Keys.F7:
					case Keys.F8:
					case Keys.F9:
					case Keys.F10:
					case Keys.F11:
						{
							if (stillPressed)
							{
								handled = true;
							}
							else
							{
								if (!selectMoreOptionsActive)
								{
									handled = true;

									// A focused menu is closed and the text box loses focus before
									// the button highlight, so the key-up click acts on the pane
									// and not on the menu or the text.
									if (IsManagerFocused) uiManager.Close(null, DropDownClosedReason.Keyboard);

									if (ActiveControl is SimpleTextBox) ActiveControl = null;

									switch (keyData)
									{
										case Keys.F1:
											{
												if (!stillPressed)
												{
													F1SearchButton.Highlight(true, EventSource.Keyboard);
												}

												break;
											}
										case Keys.F2:
											{
												if (uiManager != null) uiManager.OnKeyDown(keyData, stillPressed, ref handled);
												break;
											}
										case Keys.F3:
											{
												if (!stillPressed)
												{
													F3SearchButton.Highlight(true, EventSource.Keyboard);
												}

												break;
											}
										case Keys.F4:
											{
												if (!stillPressed)
												{
													F4ClearButton.Highlight(true, EventSource.Keyboard);
												}

												break;
											}
									}
								}
								else
								{
									// With the drop-down open, the menu executes the key, and the
									// key is remembered so ProcessKeyUp can post the command it
									// stands for.
									uiManager.OnKeyDown(keyData, stillPressed, ref handled);
									lastOptionsKeyPressed = keyData;
								}
							}

							break;
						}
					case Keys.F12:
						{
							if (!fkeyTriggered)
							{
								fkeyTriggered = true;

								if (IsManagerFocused) uiManager.OnKeyDown(keyData, stillPressed, ref handled);

								if (!handled)
								{
									handled = true;
								}
							}
							break;
						}
					default:
						{
							if (IsManagerFocused) uiManager.OnKeyDown(keyData, stillPressed, ref handled);
							break;
						}
				}
			}

			return handled;
		}

		/// <summary>
		/// Clears fkeyTriggered first, so the next press of Escape, Return or F12 counts again. A
		/// parked menu key is given to the menu, then mapped on release: F1 Options, F2
		/// AdvancedFind, F3 Replace, F4 GoTo, Return nothing. Any other parked key is left
		/// unhandled and falls through. The parked key and the menu flag are then reset.
		/// </summary>
		public override bool ProcessKeyUp(Keys keyData)
		{
			fkeyTriggered = false;

			bool handled = base.ProcessKeyUp(keyData);

			if (!selectMoreOptionsActive)
			{
				if (!handled) handled = searchTabs.ProcessKeyUp(keyData);
				if (!handled) handled = resultsSelector.ProcessKeyUp(keyData);
			}

			if (!handled)
			{
				if (lastOptionsKeyPressed != Keys.None)
				{
					if (uiManager != null)
					{
						uiManager.OnKeyUp(keyData, ref handled);
					}

					handled = true;

					switch (lastOptionsKeyPressed)
					{
						case Keys.F1:
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("OPTIONS"), IntPtr.Zero);
							break;
						case Keys.F2:
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("ADVANCEDFIND"), IntPtr.Zero);
							break;
						case Keys.F3:
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("REPLACE"), IntPtr.Zero);
							break;
						case Keys.F4:
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("GOTO"), IntPtr.Zero);
							break;
						case Keys.Return:
							break;
						default:
							handled = false;
							break;
					}

					lastOptionsKeyPressed = Keys.None;
					selectMoreOptionsActive = false;
				}

				// Without a parked menu key, releasing F1 focuses the search box, F3 runs a text
				// search and F4 clears, each through the same PerformClick path as a mouse click.
				// Releasing Escape is left unhandled when a SimpleTextBox is active.
				if (!handled)
				{
					switch (keyData)
					{
						case Keys.Escape:
							{
								handled = true;

								if (ActiveControl is SimpleTextBox)
								{
									handled = false;
								}

								break;
							}
						case Keys.Return:
							{
								if (ActiveControl is SimpleTextBox)
								{
									handled = true;
								}

								break;
							}
						case Keys.F1:
							{
								handled = true;

								F1SearchButton.Highlight(false, EventSource.Keyboard);
								F1SearchButton.PerformClick();

								break;
							}
						case Keys.F2:
							{
								handled = true;
								break;
							}
						case Keys.F3:
							{
								handled = true;

								F3SearchButton.Highlight(false, EventSource.Keyboard);
								F3SearchButton.PerformClick();

								break;
							}
						case Keys.F4:
							{
								handled = true;

								F4ClearButton.Highlight(false, EventSource.Keyboard);
								F4ClearButton.PerformClick();

								break;
							}
					}
				}
			}

			return handled;
		}

		/// <summary>
		/// When the menu does not have focus, the base gets the message first. Anything still
		/// unhandled goes to the menu manager, so an open drop-down can react to clicks outside the
		/// base's handling.
		/// </summary>
		public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
		{
			bool handled = false;

			if (!IsManagerFocused) handled = base.ProcessMouseMessage(message, wParam, lParam);

			if (!handled)
			{
				if (uiManager != null) uiManager.OnMouseMessage(message, wParam, lParam, ref handled);
			}

			if (!handled)
			{
				if (!base.ProcessMouseMessage(message, wParam, lParam))
				{
					switch (message)
					{
						case 513: // WM_LBUTTONDOWN
						case 515: // WM_LBUTTONDBLCLK
						case 516: // WM_RBUTTONDOWN
						case 518: // WM_RBUTTONDBLCLK
							Point cursor = System.Windows.Forms.Control.MousePosition;
							Point cursorLocal = this.BackPanel.PointToClient(System.Windows.Forms.Control.MousePosition);
							break;
						case 512: // WM_MOUSEMOVE
							break;
					}
				}
			}

			return handled;
		}

		/// <summary>
		/// WM_ASYNCALLCOMPLETE rebuilds the controls, logging any failure, and then starts the 800
		/// ms delay that focuses the search box. WM_LOCAL_COMMAND dispatches on the command name in
		/// WParam. Both return 1 as the message result; all other messages go to the base.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_ASYNCALLCOMPLETE:
				{
					HourGlass = true;
					
					try
					{
						InitializeControls();
					}
					catch (Exception ex)
					{
						AppLogger.Error("SearchNavigationPane: unhandled exception", ex);
					}
					finally
					{
						HourGlass = false;
					}

					// DELAY EDITING SEARCH VALUE ON load: need time for the TEXT control to become the active control
					buttonDelayTimer.Reset();
					buttonDelayTimer.StartDelay(searchText);

					m.Result = (IntPtr)1;
					break;
				}
				case WM_LOCAL_COMMAND:
				{
					// The CoTaskMem strings allocated for WParam and LParam are freed here once read.
					switch (Marshal.PtrToStringUni(m.WParam))
					{
						case "OPTIONS":
						{
							// Options run in a modal dialog seeded from the model's ten current
							// options. OK copies all ten back to Model. Set-default inside the
							// dialog only captures a snapshot through SearchOptions_OnSetDefault
							// for the next save.
							using (NavigationOptionsDialog dlg = new NavigationOptionsDialog(this))
							{
								dlg.CaptionText = "Search Options";
								dlg.OnSetDefault += SearchOptions_OnSetDefault;
								dlg.Init(UIContainer);
								dlg.ApplyTheme(theme);
								dlg.SetOptions(Model.CurrentMatchCase, Model.CurrentFindWholeWords, Model.CurrentUseWildcards, Model.CurrentSoundsLike, Model.CurrentFindAllWord, Model.CurrentHighlightAll, 
													Model.CurrentMatchPrefix, Model.CurrentMatchSuffix, Model.CurrentIgnorePunctuations, Model.CurrentIgnoreWhiteSpaces);
								dlg.SetWindowPosition();

								if (dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK)
								{
									Model.CurrentMatchCase = dlg.MatchCaseState;
									Model.CurrentFindWholeWords = dlg.FindWholeWordsState;
									Model.CurrentUseWildcards = dlg.UseWildcardsState;
									Model.CurrentSoundsLike = dlg.SoundsLikeState;
									Model.CurrentFindAllWord = dlg.FindAllWordState;
									Model.CurrentHighlightAll = dlg.HighlightAllState;
									Model.CurrentMatchPrefix = dlg.MatchPrefix;
									Model.CurrentMatchSuffix = dlg.MatchSuffix;
									Model.CurrentIgnorePunctuations = dlg.IgnorePunctuations;
									Model.CurrentIgnoreWhiteSpaces = dlg.IgnoreWhiteSpaces;
								}
							}

							lastOptionsKeyPressed = Keys.None;
							break;
						}
						case "ADVANCEDFIND":
						{
							// The pane is hidden first, then the matching separate pane command is
							// started asynchronously through the host manager when one is
							// available.
							Visible = false;

							if (UIContainer != null && UIContainer.Manager != null)
							{
								UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.FindPane", null);
							}

							lastOptionsKeyPressed = Keys.None;
							break;
						}
						case "REPLACE":
						{
							Visible = false;

							if (UIContainer != null && UIContainer.Manager != null)
							{
								UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.ReplacePane", null);
							}

							lastOptionsKeyPressed = Keys.None;
							break;
						}
						case "GOTO":
						{
							Visible = false;

							if (UIContainer != null && UIContainer.Manager != null)
							{
								UIContainer.Manager.ExecuteCommandAsync("BriraLin.Word.GoToPane", null);
							}

							lastOptionsKeyPressed = Keys.None;
							break;
						}
						case "SEARCHOBJECT":
						{
							// Here LParam is the object index itself, not a pointer, so nothing is
							// freed: 0 comes from F3 (typed text) and 1 to 4 from the menu.
							ExecuteSearch((int)m.LParam, null);
							lastOptionsKeyPressed = Keys.None;
							break;
						}
						case "COMMENTS":
						{
							// Comment search is object index 5. LParam, when present, is the
							// reviewer string posted by the menu handler and is freed right after
							// reading.
							ExecuteSearch(5, m.LParam != IntPtr.Zero ? Marshal.PtrToStringUni(m.LParam) : null);
							Marshal.FreeCoTaskMem(m.LParam);
							lastOptionsKeyPressed = Keys.None;
							break;
						}
						case "RESULTSELECTED":
						{
							try
							{
								// The payload is "<index>:" with a 1-based index taken from the
								// clicked row's Tag or the first result. Only the part before ':'
								// is parsed, and the event gets null as its second argument. The
								// finally block reactivates the document even when parsing fails.
								string value = m.LParam != IntPtr.Zero ? Marshal.PtrToStringUni(m.LParam) : null;
								Marshal.FreeCoTaskMem(m.LParam);

								if (!string.IsNullOrEmpty(value))
								{
									int index = 0;
									if (int.TryParse(value.Split(':')[0], out index))
									{
										OnSearchResultSelected?.Invoke(index, null);
									}
								}
							}
							finally
							{
								BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							}

							break;
						}
						case "RESULTSELECTED2":
						{
							try
							{
								// The payload is "<index>:<0|1>" from the selector, for example
								// "3:0". It must split into exactly two parts that both parse; "1"
								// is passed on as true and anything else as false.
								string value = m.LParam != IntPtr.Zero ? Marshal.PtrToStringUni(m.LParam) : null;
								Marshal.FreeCoTaskMem(m.LParam);

								if (!string.IsNullOrEmpty(value))
								{
									string[] split = value.Split(':');

									if (split.Length == 2)
									{
										int index = 0;
										if (int.TryParse(value.Split(':')[0], out index))
										{
											int viaUpdate = 0;
											if (int.TryParse(split[1], out viaUpdate))
											{
												OnSearchResultSelected?.Invoke(index, (viaUpdate == 1 ? true : false));
											}
										}
									}
								}
							}
							finally
							{
								BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							}

							break;
						}
						case "HEADINGSELECTED":
						{
							try
							{
								string value = m.LParam != IntPtr.Zero ? Marshal.PtrToStringUni(m.LParam) : null;
								Marshal.FreeCoTaskMem(m.LParam);

								if (!string.IsNullOrEmpty(value))
								{
									int index = 0;
									if (int.TryParse(value.Split(':')[0], out index))
									{
										OnHeadingResultSelected?.Invoke(index, null);
									}
								}
							}
							finally
							{
								BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							}

							break;
						}
						case "HEADINGSELECTED2":
						{
							try
							{
								string value = m.LParam != IntPtr.Zero ? Marshal.PtrToStringUni(m.LParam) : null;
								Marshal.FreeCoTaskMem(m.LParam);

								if (!string.IsNullOrEmpty(value))
								{
									string[] split = value.Split(':');

									if (split.Length == 2)
									{
										int index = 0;
										if (int.TryParse(value.Split(':')[0], out index))
										{
											int viaUpdate = 0;
											if (int.TryParse(split[1], out viaUpdate))
											{
												OnHeadingResultSelected?.Invoke(index, (viaUpdate == 1 ? true : false));
											}
										}
									}
								}
							}
							finally
							{
								BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							}

							break;
						}
						case "PAGESELECTED":
						{
							try
							{
								string value = m.LParam != IntPtr.Zero ? Marshal.PtrToStringUni(m.LParam) : null;
								Marshal.FreeCoTaskMem(m.LParam);

								if (!string.IsNullOrEmpty(value))
								{
									int index = 0;
									if (int.TryParse(value.Split(':')[0], out index))
									{
										OnPageResultSelected?.Invoke(index, null);
									}
								}
							}
							finally
							{
								BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							}

							break;
						}
						case "PAGESELECTED2":
						{
							try
							{
								string value = m.LParam != IntPtr.Zero ? Marshal.PtrToStringUni(m.LParam) : null;
								Marshal.FreeCoTaskMem(m.LParam);

								if (!string.IsNullOrEmpty(value))
								{
									string[] split = value.Split(':');

									if (split.Length == 2)
									{
										int index = 0;
										if (int.TryParse(value.Split(':')[0], out index))
										{
											int viaUpdate = 0;
											if (int.TryParse(split[1], out viaUpdate))
											{
												OnPageResultSelected?.Invoke(index, (viaUpdate == 1 ? true : false));
											}
										}
									}
								}
							}
							finally
							{
								BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							}

							break;
						}
						case "ONSEARCH":
						{
							// Runs after a search: the lists are rebuilt from the new model state,
							// the Results tab is forced (raising OnSearchTabChanged only if it
							// changes) and made visible. In finally, a search error is shown once
							// the hourglass is cleared, and the document is reactivated.
							HourGlass = true;

							try
							{
								OnRefreshView(lastSearchViaMenu, false);

								if (Model.CurrentSearchTabIndex != 2)
								{
									Model.CurrentSearchTabIndex = 2;
									searchTabs.SelectedItemIndex = Model.CurrentSearchTabIndex;
									OnSearchTabChanged?.Invoke(searchTabs.SelectedItemIndex);
								}

								SetActiveSearchTab(Model.CurrentSearchTabIndex);
							}
							finally
							{
								HourGlass = false;

								if (!string.IsNullOrEmpty(Model.SearchError))
								{
									MessageBox.Show(this, Model.SearchError, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}

								BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							}

							break;
						}
					}
					// Freed for every command name, including one that matched no case.
					Marshal.FreeCoTaskMem(m.WParam);

					m.Result = (IntPtr)1;
					break;
				}
				default:
				{
					base.WndProc(ref m);
					break;
				}
			}
		}

		/// <summary>
		/// Host selection and document changes are not passed on while a SimpleTextBox is the
		/// active control, so refreshes do not run while text is being typed.
		/// </summary>
		private void Container_WindowSelectionChange(object sender, object selectionObject)
		{
			if (!(ActiveControl is SimpleTextBox))
				OnUpdateSelection?.Invoke(this, EventArgs.Empty);
		}

		private void Container_DocumentUpdated(object sender, EventArgs e)
		{
			if (!(ActiveControl is SimpleTextBox))
				OnDocumentUpdate?.Invoke(this, EventArgs.Empty);
		}

		private void Container_DocumentCompleted(object sender, bool clear)
		{
			OnDocumentComplete?.Invoke(this, clear);
		}

		#endregion

		#region Buttons

		/// <summary>
		/// Adapts the button's mouse event to the shared handler.
		/// </summary>
		private void SharpButtonClick(object sender, MouseEventArgs e)
		{
			CommonButtonClick(sender, EventArgs.Empty);
		}

		/// <summary>
		/// Dispatches on the sender's Tag, which the designer sets to "F1Search", "F3Search" and
		/// "F4Clear". F1 only focuses the search box. F3 posts SEARCHOBJECT with LParam 0, which
		/// ExecuteSearch treats as a typed-text search. F4 raises OnClearSearch and then refreshes
		/// with clear set.
		/// </summary>
		private void CommonButtonClick(object sender, EventArgs e)
		{
			string tag = string.Empty;

			if (sender is SharpButton)
				tag = (sender as SharpButton).Tag == null ? "" : (sender as SharpButton).Tag.ToString();
			else if (sender is RadioButtonEx)
				tag = (sender as RadioButtonEx).Tag == null ? "" : (sender as RadioButtonEx).Tag.ToString();

			switch (tag)
			{
				case "F1Search":
				{
					searchText.SetFocus();
					break;
				}
				case "F3Search":
				{
					Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("SEARCHOBJECT"), IntPtr.Zero);
					break;
				}
				case "F4Clear":
				{
					OnClearSearch?.Invoke(this, EventArgs.Empty);
					// The emptied lists, an empty search box that takes text again.
					OnRefreshView(false, true);
					break;
				}
			}
		}

		#endregion

		#region Searching

		/// <summary>
		/// Clears the model, records whether the index came from the menu (1 to 5) or the text box
		/// (0), and refreshes to show the emptied lists. The search then runs synchronously through
		/// OnSearch2 under a wait cursor; exceptions are logged as warnings and not rethrown. The
		/// index, as a string, is handed to OnAsyncOperationComplete, which posts ONSEARCH to
		/// display the results.
		/// </summary>
		private void ExecuteSearch(int objectIndex, string value)
		{
			searchTiming = Stopwatch.StartNew();

			Model.ClearSearch();

			if (objectIndex >= 1 && objectIndex <= 5)
			{ 
				lastSearchViaMenu = true;
			}
			else
			{
				lastSearchViaMenu = false;
			}

			OnRefreshView(lastSearchViaMenu, false);

			Cursor currentCursor = System.Windows.Forms.Cursor.Current;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			try
			{
				OnSearch2?.Invoke(objectIndex, value);
			}
			catch (Exception ex)
			{
				AppLogger.Warn("Suppressed exception", ex);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = currentCursor;
			}

			AppLogger.Debug($"SEARCH TIMING: pane: the search returned {searchTiming.ElapsedMilliseconds} ms after the key");

			OnAsyncOperationComplete(objectIndex.ToString());
		}

		/// <summary>
		/// Maps completion states to actions. "exit" hides the pane, "firstLoad" posts
		/// WM_ASYNCALLCOMPLETE, and "0" to "5" post ONSEARCH with that number as LParam; the parse
		/// always succeeds for those six strings. Any other state, or a non-string, is ignored.
		/// </summary>
		protected override void OnAsyncOperationComplete(object state)
		{
			if (state is string && ((string)state) == "exit")
			{
				Visible = false;
			}
			else if (state is string)
			{
				switch ((string)state)
				{
					case "firstLoad":
					{
						Win32.PostMessage(dialogHandle, WM_ASYNCALLCOMPLETE, IntPtr.Zero, IntPtr.Zero);
						break;
					}
					case "0":
					case "1":
					case "2":
					case "3":
					case "4":
					case "5":
					{
						int value = 0;

						if (int.TryParse((string)state, out value))
						{
							Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("ONSEARCH"), (IntPtr)value);
						}

						break;
					}
				}
			}
		}

		#endregion

		#region Element Events

		/// <summary>
		/// The presenter is notified before the lists are switched, so it can update
		/// Model.CurrentSearchTabIndex first.
		/// </summary>
		private void searchTabs_OnSelectedItemChanged(object sender, int index)
		{
			OnSearchTabChanged?.Invoke(index);
			SetActiveSearchTab(index);
		}

		/// <summary>
		/// Shows the active tab's list, or its empty label when the model has no entries, and hides
		/// the other four controls. The selector is then resynced. An index other than 0 to 2
		/// changes no visibility and only resyncs the selector.
		/// </summary>
		private void SetActiveSearchTab(int index)
		{
			switch (index)
			{
				case 0:
					if (Model.Headings.Count > 0)
					{
						headingsListBox.Visible = true;
						headingsEmptyLabel.Visible = false;
					}
					else
					{
						headingsEmptyLabel.Visible = true;
						headingsListBox.Visible = false;
					}

					pagesListBox.Visible = false;
					resultsListBox.Visible = false;

					pagesEmptyLabel.Visible = false;
					resultsEmptyLabel.Visible = false;
					break;
				case 1:
					if (Model.Pages.Length != 0)
					{
						pagesListBox.Visible = true;
						pagesEmptyLabel.Visible = false;
					}
					else
					{
						pagesEmptyLabel.Visible = true;
						pagesListBox.Visible = false;
					}

					headingsListBox.Visible = false;
					resultsListBox.Visible = false;

					headingsEmptyLabel.Visible = false;
					resultsEmptyLabel.Visible = false;
					break;
				case 2:
					if (Model.Results.Count > 0)
					{
						resultsListBox.Visible = true;
						resultsEmptyLabel.Visible = false;
					}
					else
					{
						resultsEmptyLabel.Visible = true;
						resultsListBox.Visible = false;
					}

					pagesListBox.Visible = false;
					headingsListBox.Visible = false;

					headingsEmptyLabel.Visible = false;
					pagesEmptyLabel.Visible = false;
					break;
			}

			UpdateResultSelector();
		}

		private void resultsSelector_OnValueChanged(object sender, float value, bool forward)
		{
			// The selector's floor is 0 until a row is chosen on a refresh, so a step back below the
			// first item is put back on the first.
			if (value < 1 && resultsSelector.MaxNumber > 0) resultsSelector.Value = value = 1;
			// The payload is "<value>:<1 forward | 0 back>", so stepping forward to 4 posts "4:1"
			// to the active tab's *SELECTED2 command. After the clamp above, a step back from 0
			// with 7 items posts "1:0".
			string button = ((int)value).ToString() + ":" + (forward ? "1" : "0");

			switch (Model.CurrentSearchTabIndex)
			{
				case 0:
					Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("HEADINGSELECTED2"), Marshal.StringToCoTaskMemUni(button));
					break;
				case 1:
					Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("PAGESELECTED2"), Marshal.StringToCoTaskMemUni(button));
					break;
				case 2:
					Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("RESULTSELECTED2"), Marshal.StringToCoTaskMemUni(button));
					break;
			}
		}

		/// <summary>
		/// Called back with the new position: it updates the label to "Result &lt;value&gt; of
		/// &lt;count&gt;" and moves the active list's selection one row in the given direction. The
		/// selector's own Value is not changed here.
		/// </summary>
		public void OnUpdateResultPosition(int value, bool forward)
		{
			switch (Model.CurrentSearchTabIndex)
			{
				case 0:
					resultsSelector.LeftLabelText = "Result " + value.ToString() + " of " + headingsListBox.ItemList.Count.ToString();

					if (forward) headingsListBox.SelectNextItem();
					else headingsListBox.SelectPreviousItem();

					headingsListBox.Invalidate(true);
					break;
				case 1:
					resultsSelector.LeftLabelText = "Result " + value.ToString() + " of " + pagesListBox.ItemList.Count.ToString();

					if (forward) pagesListBox.SelectNextItem();
					else pagesListBox.SelectPreviousItem();

					pagesListBox.Invalidate(true);
					break;
				case 2:
					resultsSelector.LeftLabelText = "Result " + value.ToString() + " of " + resultsListBox.ItemList.Count.ToString();

					if (forward) resultsListBox.SelectNextItem();
					else resultsListBox.SelectPreviousItem();

					resultsListBox.Invalidate(true);
					break;
			}
		}

		/// <summary>
		/// Only captures the states and raises the flag; nothing is written until the next
		/// OnSaveSettings.
		/// </summary>
		private void SearchOptions_OnSetDefault(bool matchCaseState, bool findWholeWordsState, bool useWildcardsState, bool soundsLikeState, bool findAllWordState, bool highlightAllState, 
														bool matchPrefix, bool matchSuffix, bool ignorePunctuations, bool ignoreWhiteSpaces)
		{
			updateDefaultSettings = true;

			this.matchCaseState = matchCaseState;
			this.findWholeWordsState = findWholeWordsState;
			this.useWildcardsState = useWildcardsState;
			this.soundsLikeState = soundsLikeState;
			this.findAllWordState = findAllWordState;
			this.highlightAllState = highlightAllState;
			this.matchPrefix = matchPrefix;
			this.matchSuffix = matchSuffix;
			this.ignorePunctuations = ignorePunctuations;
			this.ignoreWhiteSpaces = ignoreWhiteSpaces;
		}

		/// <summary>
		/// Passes the sender's Tag and the text by reference, so a handler may rewrite the text or
		/// cancel. Cancel marks the pane dirty. Focus is then dropped. If the handler throws, a
		/// TextBoxEx sender is refocused with its text selected so it can be corrected; other
		/// senders just lose focus.
		/// </summary>
		private void ApplyTextClick(object sender, bool textChanged, ref string text)
		{
			try
			{
				bool cancel = false;

				OnTextBoxChanged?.Invoke((string)((Control)sender).Tag, ref text, ref cancel);

				if (cancel)
				{
					switch ((string)((Control)sender).Tag)
					{
						case "SearchText":
							break;
					}

					dirty = true;
				}

				ActiveControl = null;
			}
			catch
			{
				if (sender is TextBoxEx)
				{
					((TextBoxEx)sender).SetFocus();
					((TextBoxEx)sender).SelectAll();
				}
				else
				{
					ActiveControl = null;
				}
			}
		}

		/// <summary>
		/// Focus is dropped from the text box whatever happens in the try block.
		/// </summary>
		private void ResetTextClick(object sender, ref string text)
		{
			try
			{
				string senderTag = (string)((Control)sender).Tag;
			}
			finally
			{
				ActiveControl = null;
			}
		}

		private void searchText_TextChanged(object sender, EventArgs e)
		{
			UpdateFindButtons();
		}

		/// <summary>
		/// F3 is disabled when the box is empty and enabled when it has text, unless the last
		/// search came from the menu. Each button is restyled only when its state actually changes.
		/// Nothing happens while the lock is set or before a theme exists.
		/// </summary>
		private void UpdateFindButtons()
		{
			if (!lockControlsUpdate && theme != null)
			{
				if (string.IsNullOrEmpty(searchText.Text))
				{
					if (F3SearchButton.Enabled) InitializeButton(F3SearchButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
				}
				else
				{
					if (!F3SearchButton.Enabled)
                    {
						if(!Model.LastSearchViaMenu) InitializeButton(F3SearchButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
					}
				}
			}
		}

		#endregion

		#region Result Updates

		/// <summary>
		/// Adds one 40 px button per heading, tagged with its 1-based position so a click can post
		/// it back as "&lt;n&gt;:". BeginLayout and EndLayout bracket the additions, and EndLayout
		/// runs in finally even if building an item fails.
		/// </summary>
		public void UpdateHeadings(bool searchViaMenu)
		{
			headingsListBox.BeginLayout();

			try
			{
				if (Model.Headings.Count > 0)
				{
					for (int i = 0; i < Model.Headings.Count; i++)
					{
						PopupTextButton button = new PopupTextButton();
						button.BorderedSelection = true;

						button.ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);
						button.ItemText.Text = Model.Headings[i];
						button.Tag = i + 1;
						button.Height = 40;

						button.Init(this, headingsListBox);
						button.ApplyTheme(theme);
						button.BackColor = MainPanel.BackColor;

						headingsListBox.AddItem(button);
					}
				}
			}
			finally
			{
				headingsListBox.EndLayout(true);
			}
		}

		/// <summary>
		/// Same as the headings builder, with 50 px rows taken from Model.Pages.
		/// </summary>
		public void UpdatePages(bool searchViaMenu)
		{
			pagesListBox.BeginLayout();

			try
			{
				if (Model.Pages.Length != 0)
				{
					for (int i = 0; i < Model.Pages.Length; i++)
					{
						PopupTextButton button = new PopupTextButton();
						button.BorderedSelection = true;

						button.ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);
						button.ItemText.Text = Model.Pages[i];
						button.Tag = i + 1;
						button.Height = 50;

						button.Init(this, pagesListBox);
						button.ApplyTheme(theme);
						button.BackColor = MainPanel.BackColor;

						pagesListBox.AddItem(button);
					}
				}
			}
			finally
			{
				pagesListBox.EndLayout(true);
			}
		}

		/// <summary>
		/// Each result is RTF text shown in a rich-text button, 50 px high and tagged with its
		/// 1-based index. The log separates item creation from layout: a 120 ms total with items
		/// done at 80 ms reports layout as 40. It also adds the time since the search key when a
		/// search started the timing.
		/// </summary>
		public void UpdateResults(bool searchViaMenu)
		{
			Stopwatch showTiming = Stopwatch.StartNew();
			long itemTiming = 0;

			resultsListBox.BeginLayout();

			try
			{
				if (Model.Results.Count > 0)
				{
					for (int i = 0; i < Model.Results.Count; i++)
					{
						PopupRichTextButton button = new PopupRichTextButton();
						button.BorderedSelection = true;

						button.ItemText.Font = new Font(theme.Font.FontFamily, theme.Font.Size + 2f, FontStyle.Regular);
						button.ItemText.Rtf = Model.Results[i];
						button.Tag = i + 1;
						button.Height = 50;

						button.Init(this, resultsListBox);
						button.ApplyTheme(theme);
						button.BackColor = MainPanel.BackColor;

						resultsListBox.AddItem(button);
					}
				}

				itemTiming = showTiming.ElapsedMilliseconds;
			}
			finally
			{
				resultsListBox.EndLayout(true);
				AppLogger.Debug($"SEARCH TIMING: pane: {Model.Results.Count} results shown in {showTiming.ElapsedMilliseconds} ms (items {itemTiming}, layout {showTiming.ElapsedMilliseconds - itemTiming})" +
								(searchTiming != null ? $", {searchTiming.ElapsedMilliseconds} ms after the key" : ""));
			}
		}
		#endregion

		#region Element Handlers

		/// <summary>
		/// Syncs the selector with the clicked row (Tag n gives "Result n of &lt;count&gt;") and
		/// posts HEADINGSELECTED "&lt;n&gt;:". The keyboardPressed flag is not used.
		/// </summary>
		private void headingsListBox_OnItemClick(object sender, bool keyboardPressed)
		{
			if (sender is PopupTextButton)
			{
				PopupTextButton button = (PopupTextButton)sender;

				if (button.Tag is int)
				{
					resultsSelector.Value = (int)button.Tag;
					resultsSelector.LeftLabelText = "Result " + resultsSelector.Value.ToString() + " of " + headingsListBox.ItemList.Count.ToString();

					string buttonTag = ((int)button.Tag).ToString() + ":";

					Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("HEADINGSELECTED"), Marshal.StringToCoTaskMemUni(buttonTag));
				}
			}
		}

		/// <summary>
		/// Page rows follow the same steps as headings and post PAGESELECTED.
		/// </summary>
		private void thumbPageView_OnItemClick(object sender, bool keyboardPressed)
		{
			if (sender is PopupTextButton)
			{
				PopupTextButton button = (PopupTextButton)sender;

				if (button.Tag is int)
				{
					resultsSelector.Value = (int)button.Tag;
					resultsSelector.LeftLabelText = "Result " + resultsSelector.Value.ToString() + " of " + pagesListBox.ItemList.Count.ToString();

					string buttonTag = ((int)button.Tag).ToString() + ":";

					Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("PAGESELECTED"), Marshal.StringToCoTaskMemUni(buttonTag));
				}
			}
		}

		/// <summary>
		/// Result rows use rich-text buttons and post RESULTSELECTED, whose handler raises
		/// OnSearchResultSelected.
		/// </summary>
		private void resultsListBox_OnItemClick(object sender, bool keyboardPressed)
		{
			if (sender is PopupRichTextButton)
			{
				PopupRichTextButton button = (PopupRichTextButton)sender;

				if (button.Tag is int)
				{
					resultsSelector.Value = (int)button.Tag;
					resultsSelector.LeftLabelText = "Result " + resultsSelector.Value.ToString() + " of " + resultsListBox.ItemList.Count.ToString();

					string buttonTag = ((int)button.Tag).ToString() + ":";

					Win32.PostMessage(dialogHandle, WM_LOCAL_COMMAND, Marshal.StringToCoTaskMemUni("RESULTSELECTED"), Marshal.StringToCoTaskMemUni(buttonTag));
				}
			}
		}
		/// <summary>
		/// Reset stops the timer, so each StartDelay gives one tick. A SearchText source is made
		/// the active control and its text is selected, ready to be replaced by typing.
		/// </summary>
		private void ButtonDelayTimer_OnClick(object sender, EventArgs e)
		{
			buttonDelayTimer.Reset();

			if (sender is SharpButton)
			{
				((SharpButton)sender).Highlight(false, EventSource.Keyboard);

				string senderTag = (string)((Control)sender).Tag;
				switch (senderTag)
				{
					case "":
						break;
				}
			}
			else if (sender is TextBoxEx)
			{
				string senderTag = (string)((Control)sender).Tag;
				switch (senderTag)
				{
					case "SearchText":
						ActiveControl = searchText;
						searchText.SetFocus();
						searchText.SelectAll();
						break;
				}
			}
		}
		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;

		private BriraLin.Controls.DialogPanel MainPanel;
		private BriraLin.Controls.ShadowBox F4ClearBox;
		private BriraLin.Controls.SharpButton F4ClearButton;
		private BriraLin.Controls.TextBoxEx searchText;
		private BriraLin.Controls.ShadowBox F1FindBox1;
		private BriraLin.Controls.SharpButton F1SearchButton;
		private BriraLin.Controls.SpinEditControl resultsSelector;
		private BriraLin.Controls.ShadowBox topMenuBox;
		private BriraLin.Controls.DialogPanel topMenuPanel;
		private BriraLin.Controls.OptionSelectorLeftControl searchTabs;
		private BriraLin.Controls.DialogPanel dialogPanel1;
		private BriraLin.Controls.ShadowBox F3SearchBox;
		private BriraLin.Controls.SharpButton F3SearchButton;
		/// <summary>
		/// The three list boxes share dialogPanel1 with their empty labels, and all six start
		/// hidden until SetActiveSearchTab shows one.
		/// </summary>
		private BriraLin.Controls.ListBox resultsListBox;
		private BriraLin.Controls.ListBox headingsListBox;
		private System.Windows.Forms.Label headingsEmptyLabel;
		private System.Windows.Forms.Label pagesEmptyLabel;
		private System.Windows.Forms.Label resultsEmptyLabel;
		private BriraLin.Controls.ListBox pagesListBox;

		/// <summary>
		/// The designer sets the button Tags that CommonButtonClick switches on and wires the
		/// click, list, tab and selector events to the handlers above. Control sizes here are
		/// replaced at run time wherever Init docks the lists and labels to fill.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchNavigationPane));
			BriraLin.Controls.cBlendItems cBlendItems1 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems2 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems3 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems4 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems5 = new BriraLin.Controls.cBlendItems();
			BriraLin.Controls.cBlendItems cBlendItems6 = new BriraLin.Controls.cBlendItems();
			this.MainPanel = new BriraLin.Controls.DialogPanel();
			this.F3SearchBox = new BriraLin.Controls.ShadowBox();
			this.F3SearchButton = new BriraLin.Controls.SharpButton();
			this.dialogPanel1 = new BriraLin.Controls.DialogPanel();
			this.pagesListBox = new BriraLin.Controls.ListBox();
			this.resultsEmptyLabel = new System.Windows.Forms.Label();
			this.pagesEmptyLabel = new System.Windows.Forms.Label();
			this.headingsEmptyLabel = new System.Windows.Forms.Label();
			this.headingsListBox = new BriraLin.Controls.ListBox();
			this.resultsListBox = new BriraLin.Controls.ListBox();
			this.searchTabs = new BriraLin.Controls.OptionSelectorLeftControl();
			this.topMenuBox = new BriraLin.Controls.ShadowBox();
			this.topMenuPanel = new BriraLin.Controls.DialogPanel();
			this.resultsSelector = new BriraLin.Controls.SpinEditControl();
			this.searchText = new BriraLin.Controls.TextBoxEx();
			this.F1FindBox1 = new BriraLin.Controls.ShadowBox();
			this.F1SearchButton = new BriraLin.Controls.SharpButton();
			this.F4ClearBox = new BriraLin.Controls.ShadowBox();
			this.F4ClearButton = new BriraLin.Controls.SharpButton();
			this.BackPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.F3SearchBox.SuspendLayout();
			this.dialogPanel1.SuspendLayout();
			this.topMenuBox.SuspendLayout();
			this.F1FindBox1.SuspendLayout();
			this.F4ClearBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// BackPanel
			// 
			this.BackPanel.Controls.Add(this.MainPanel);
			this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.BackPanel.Size = new System.Drawing.Size(440, 670);
			this.BackPanel.Controls.SetChildIndex(this.MainPanel, 0);
			// 
			// MainPanel
			// 
			this.MainPanel.BackColor = System.Drawing.Color.FromArgb(255, 255, 203);
			this.MainPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.MainPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.MainPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Inset;
			this.MainPanel.Controls.Add(this.F3SearchBox);
			this.MainPanel.Controls.Add(this.dialogPanel1);
			this.MainPanel.Controls.Add(this.searchTabs);
			this.MainPanel.Controls.Add(this.topMenuBox);
			this.MainPanel.Controls.Add(this.resultsSelector);
			this.MainPanel.Controls.Add(this.searchText);
			this.MainPanel.Controls.Add(this.F1FindBox1);
			this.MainPanel.Controls.Add(this.F4ClearBox);
			this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.MainPanel.Font = new System.Drawing.Font("Arial", 10F);
			this.MainPanel.InnerBorderColor = System.Drawing.Color.DimGray;
			this.MainPanel.Location = new System.Drawing.Point(0, 45);
			this.MainPanel.Name = "MainPanel";
			this.MainPanel.OuterBorderColor = System.Drawing.Color.DimGray;
			this.MainPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.MainPanel.Size = new System.Drawing.Size(440, 625);
			this.MainPanel.TabIndex = 160;
			this.MainPanel.Tag = "";
			// 
			// F3SearchBox
			// 
			this.F3SearchBox.Controls.Add(this.F3SearchButton);
			this.F3SearchBox.Location = new System.Drawing.Point(331, 70);
			this.F3SearchBox.Name = "F3SearchBox";
			this.F3SearchBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.F3SearchBox.ShadowHeight = 10;
			this.F3SearchBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F3SearchBox.ShadowOffset")));
			this.F3SearchBox.ShadowOn = true;
			this.F3SearchBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F3SearchBox.ShadowScale")));
			this.F3SearchBox.Size = new System.Drawing.Size(97, 50);
			this.F3SearchBox.TabIndex = 200;
			// 
			// F3SearchButton
			// 
			this.F3SearchButton.BackColor = System.Drawing.Color.Transparent;
			this.F3SearchButton.BorderDoubleSize = true;
			cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems1.iPoint = new float[] {
        0F,
        1F};
			this.F3SearchButton.ColorClickFillBlend = cBlendItems1;
			cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems2.iPoint = new float[] {
        0F,
        1F};
			this.F3SearchButton.ColorHoverFillBlend = cBlendItems2;
			this.F3SearchButton.DesignerSelected = false;
			this.F3SearchButton.FillTypeAngle = 0F;
			this.F3SearchButton.ImageIndex = 0;
			this.F3SearchButton.Location = new System.Drawing.Point(2, 2);
			this.F3SearchButton.Margin = new System.Windows.Forms.Padding(6);
			this.F3SearchButton.Name = "F3SearchButton";
			this.F3SearchButton.Size = new System.Drawing.Size(88, 40);
			this.F3SearchButton.TabIndex = 151;
			this.F3SearchButton.Tag = "F3Search";
			this.F3SearchButton.Text = "F3 Search";
			this.F3SearchButton.TextMargin = new System.Windows.Forms.Padding(3);
			this.F3SearchButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// dialogPanel1
			// 
			this.dialogPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dialogPanel1.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.dialogPanel1.BackColorStart = System.Drawing.SystemColors.Control;
			this.dialogPanel1.Controls.Add(this.pagesListBox);
			this.dialogPanel1.Controls.Add(this.resultsEmptyLabel);
			this.dialogPanel1.Controls.Add(this.pagesEmptyLabel);
			this.dialogPanel1.Controls.Add(this.headingsEmptyLabel);
			this.dialogPanel1.Controls.Add(this.headingsListBox);
			this.dialogPanel1.Controls.Add(this.resultsListBox);
			this.dialogPanel1.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.dialogPanel1.Location = new System.Drawing.Point(20, 305);
			this.dialogPanel1.Name = "dialogPanel1";
			this.dialogPanel1.Size = new System.Drawing.Size(400, 299);
			this.dialogPanel1.TabIndex = 199;
			// 
			// pagesListBox
			// 
			this.pagesListBox.AllowSmooze = true;
			this.pagesListBox.BackColor = System.Drawing.SystemColors.Control;
			this.pagesListBox.EnableSelectionHover = true;
			this.pagesListBox.ItemOnPageCount = 0;
			this.pagesListBox.KeyboardLocked = false;
			this.pagesListBox.LastItemIndex = -1;
			this.pagesListBox.Location = new System.Drawing.Point(164, 30);
			this.pagesListBox.MouseLocked = false;
			this.pagesListBox.MouseStillPressed = false;
			this.pagesListBox.Name = "pagesListBox";
			this.pagesListBox.SelectedItemIndex = -1;
			this.pagesListBox.ShowRightLeftPadding = true;
			this.pagesListBox.Size = new System.Drawing.Size(99, 62);
			this.pagesListBox.StartItemIndex = 0;
			this.pagesListBox.TabIndex = 7;
			this.pagesListBox.Visible = false;
			this.pagesListBox.OnItemClick += new BriraLin.Common.ItemClick_EventHandler(this.thumbPageView_OnItemClick);
			// 
			// resultsEmptyLabel
			// 
			this.resultsEmptyLabel.BackColor = System.Drawing.Color.Transparent;
			this.resultsEmptyLabel.Location = new System.Drawing.Point(270, 162);
			this.resultsEmptyLabel.Name = "resultsEmptyLabel";
			this.resultsEmptyLabel.Size = new System.Drawing.Size(84, 102);
			this.resultsEmptyLabel.TabIndex = 6;
			this.resultsEmptyLabel.Text = "\r\nText, comments, pictures... Word can find just about\r\nanything in your document.\r\n\r\nUse the search box for text or the More menu for\r\neverything else.";
			this.resultsEmptyLabel.Visible = false;
			// 
			// pagesEmptyLabel
			// 
			this.pagesEmptyLabel.BackColor = System.Drawing.Color.Transparent;
			this.pagesEmptyLabel.Location = new System.Drawing.Point(138, 162);
			this.pagesEmptyLabel.Name = "pagesEmptyLabel";
			this.pagesEmptyLabel.Size = new System.Drawing.Size(84, 102);
			this.pagesEmptyLabel.TabIndex = 5;
			this.pagesEmptyLabel.Text = "No pages available yet.";
			this.pagesEmptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.pagesEmptyLabel.Visible = false;
			// 
			// headingsEmptyLabel
			// 
			this.headingsEmptyLabel.BackColor = System.Drawing.Color.Transparent;
			this.headingsEmptyLabel.Location = new System.Drawing.Point(19, 162);
			this.headingsEmptyLabel.Name = "headingsEmptyLabel";
			this.headingsEmptyLabel.Size = new System.Drawing.Size(84, 102);
			this.headingsEmptyLabel.TabIndex = 4;
			this.headingsEmptyLabel.Text = resources.GetString("headingsEmptyLabel.Text");
			this.headingsEmptyLabel.Visible = false;
			// 
			// headingsListBox
			// 
			this.headingsListBox.AllowSmooze = true;
			this.headingsListBox.BackColor = System.Drawing.SystemColors.Control;
			this.headingsListBox.EnableSelectionHover = true;
			this.headingsListBox.ItemOnPageCount = 0;
			this.headingsListBox.KeyboardLocked = false;
			this.headingsListBox.LastItemIndex = -1;
			this.headingsListBox.Location = new System.Drawing.Point(22, 30);
			this.headingsListBox.MouseLocked = false;
			this.headingsListBox.MouseStillPressed = false;
			this.headingsListBox.Name = "headingsListBox";
			this.headingsListBox.SelectedItemIndex = -1;
			this.headingsListBox.ShowRightLeftPadding = true;
			this.headingsListBox.Size = new System.Drawing.Size(99, 62);
			this.headingsListBox.StartItemIndex = 0;
			this.headingsListBox.TabIndex = 2;
			this.headingsListBox.Visible = false;
			this.headingsListBox.OnItemClick += new BriraLin.Common.ItemClick_EventHandler(this.headingsListBox_OnItemClick);
			// 
			// resultsListBox
			// 
			this.resultsListBox.AllowSmooze = true;
			this.resultsListBox.BackColor = System.Drawing.SystemColors.Control;
			this.resultsListBox.EnableSelectionHover = false;
			this.resultsListBox.ItemOnPageCount = 0;
			this.resultsListBox.KeyboardLocked = false;
			this.resultsListBox.LastItemIndex = -1;
			this.resultsListBox.Location = new System.Drawing.Point(311, 25);
			this.resultsListBox.MouseLocked = false;
			this.resultsListBox.MouseStillPressed = false;
			this.resultsListBox.Name = "resultsListBox";
			this.resultsListBox.SelectedItemIndex = -1;
			this.resultsListBox.ShowRightLeftPadding = true;
			this.resultsListBox.Size = new System.Drawing.Size(74, 67);
			this.resultsListBox.StartItemIndex = 0;
			this.resultsListBox.TabIndex = 0;
			this.resultsListBox.Visible = false;
			this.resultsListBox.OnItemClick += new BriraLin.Common.ItemClick_EventHandler(this.resultsListBox_OnItemClick);
			// 
			// searchTabs
			// 
			this.searchTabs.BackColor = System.Drawing.SystemColors.Control;
			this.searchTabs.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.searchTabs.FunctionKey = System.Windows.Forms.Keys.None;
			this.searchTabs.FunctionKeyText = "F";
			this.searchTabs.KeyboardLocked = false;
			this.searchTabs.Location = new System.Drawing.Point(12, 128);
			this.searchTabs.MouseLocked = false;
			this.searchTabs.MouseStillPressed = false;
			this.searchTabs.Name = "searchTabs";
			this.searchTabs.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.searchTabs.SelectedItemIndex = -1;
			this.searchTabs.Size = new System.Drawing.Size(230, 87);
			this.searchTabs.TabIndex = 198;
			this.searchTabs.OnSelectedItemChanged += new BriraLin.Controls.OptionSelectorLeftControl.SelectedItem_Changed(this.searchTabs_OnSelectedItemChanged);
			// 
			// topMenuBox
			// 
			this.topMenuBox.Controls.Add(this.topMenuPanel);
			this.topMenuBox.Location = new System.Drawing.Point(129, 20);
			this.topMenuBox.Name = "topMenuBox";
			this.topMenuBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.topMenuBox.ShadowHeight = 10;
			this.topMenuBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("topMenuBox.ShadowOffset")));
			this.topMenuBox.ShadowOn = true;
			this.topMenuBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("topMenuBox.ShadowScale")));
			this.topMenuBox.Size = new System.Drawing.Size(98, 49);
			this.topMenuBox.TabIndex = 197;
			this.topMenuBox.Visible = false;
			// 
			// topMenuPanel
			// 
			this.topMenuPanel.BackColorEnd = System.Drawing.SystemColors.ControlDark;
			this.topMenuPanel.BackColorStart = System.Drawing.SystemColors.Control;
			this.topMenuPanel.BorderAppearance = BriraLin.Common.BorderAppearance.Solid;
			this.topMenuPanel.BorderSize = BriraLin.Common.BorderSize.Single;
			this.topMenuPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
			this.topMenuPanel.InnerBorderColor = System.Drawing.Color.Black;
			this.topMenuPanel.Location = new System.Drawing.Point(1, 1);
			this.topMenuPanel.Name = "topMenuPanel";
			this.topMenuPanel.OuterBorderColor = System.Drawing.Color.Black;
			this.topMenuPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
			this.topMenuPanel.Size = new System.Drawing.Size(88, 40);
			this.topMenuPanel.TabIndex = 139;
			this.topMenuPanel.Tag = "";
			// 
			// resultsSelector
			// 
			this.resultsSelector.BackColor = System.Drawing.SystemColors.Control;
			this.resultsSelector.Enabled = false;
			this.resultsSelector.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.resultsSelector.FunctionKeyLeft = System.Windows.Forms.Keys.None;
			this.resultsSelector.FunctionKeyLeftText = "Fn";
			this.resultsSelector.FunctionKeyRight = System.Windows.Forms.Keys.None;
			this.resultsSelector.FunctionKeyRightText = "Fn";
			this.resultsSelector.KeyboardLocked = false;
			this.resultsSelector.LeftLabelText = "No Results";
			this.resultsSelector.Location = new System.Drawing.Point(282, 205);
			this.resultsSelector.MouseLocked = false;
			this.resultsSelector.MouseStillPressed = false;
			this.resultsSelector.Name = "resultsSelector";
			this.resultsSelector.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.resultsSelector.ShowEditBox = false;
			this.resultsSelector.Size = new System.Drawing.Size(146, 87);
			this.resultsSelector.TabIndex = 196;
			this.resultsSelector.TargetControl = null;
			this.resultsSelector.TextMaxLength = 3;
			this.resultsSelector.Value = 0F;
			this.resultsSelector.OnValueChanged += new BriraLin.Controls.SpinEditControl.SpinEditValue_Changed(this.resultsSelector_OnValueChanged);
			// 
			// searchText
			// 
			this.searchText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.searchText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			this.searchText.BorderColor = System.Drawing.Color.Black;
			this.searchText.Location = new System.Drawing.Point(23, 73);
			this.searchText.Name = "searchText";
			this.searchText.NumbersOnly = false;
			this.searchText.Padding = new System.Windows.Forms.Padding(2);
			this.searchText.Size = new System.Drawing.Size(302, 40);
			this.searchText.TabIndex = 193;
			this.searchText.Tag = "SearchText";
			this.searchText.TextBackColor = System.Drawing.SystemColors.Window;
			this.searchText.TextFont = new System.Drawing.Font("Arial", 9F);
			this.searchText.TextForeColor = System.Drawing.SystemColors.WindowText;
			this.searchText.TextMaxLength = 255;
			this.searchText.TextChanged += new System.EventHandler(this.searchText_TextChanged);
			this.searchText.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.ApplyTextClick);
			this.searchText.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.ResetTextClick);
			// 
			// F1FindBox1
			// 
			this.F1FindBox1.Controls.Add(this.F1SearchButton);
			this.F1FindBox1.Location = new System.Drawing.Point(23, 19);
			this.F1FindBox1.Name = "F1FindBox1";
			this.F1FindBox1.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.F1FindBox1.ShadowHeight = 10;
			this.F1FindBox1.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F1FindBox1.ShadowOffset")));
			this.F1FindBox1.ShadowOn = true;
			this.F1FindBox1.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F1FindBox1.ShadowScale")));
			this.F1FindBox1.Size = new System.Drawing.Size(100, 50);
			this.F1FindBox1.TabIndex = 192;
			// 
			// F1SearchButton
			// 
			this.F1SearchButton.BackColor = System.Drawing.Color.Transparent;
			this.F1SearchButton.BorderDoubleSize = true;
			cBlendItems3.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems3.iPoint = new float[] {
        0F,
        1F};
			this.F1SearchButton.ColorClickFillBlend = cBlendItems3;
			cBlendItems4.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems4.iPoint = new float[] {
        0F,
        1F};
			this.F1SearchButton.ColorHoverFillBlend = cBlendItems4;
			this.F1SearchButton.DesignerSelected = false;
			this.F1SearchButton.FillTypeAngle = 0F;
			this.F1SearchButton.ImageIndex = 0;
			this.F1SearchButton.Location = new System.Drawing.Point(2, 2);
			this.F1SearchButton.Margin = new System.Windows.Forms.Padding(6);
			this.F1SearchButton.Name = "F1SearchButton";
			this.F1SearchButton.SideImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.F1SearchButton.SideImageSize = new System.Drawing.Size(11, 11);
			this.F1SearchButton.Size = new System.Drawing.Size(88, 40);
			this.F1SearchButton.TabIndex = 151;
			this.F1SearchButton.Tag = "F1Search";
			this.F1SearchButton.Text = "F1 Search";
			this.F1SearchButton.TextMargin = new System.Windows.Forms.Padding(3);
			this.F1SearchButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// F4ClearBox
			// 
			this.F4ClearBox.Controls.Add(this.F4ClearButton);
			this.F4ClearBox.Location = new System.Drawing.Point(331, 126);
			this.F4ClearBox.Name = "F4ClearBox";
			this.F4ClearBox.ShadowColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.F4ClearBox.ShadowHeight = 10;
			this.F4ClearBox.ShadowOffset = ((System.Drawing.PointF)(resources.GetObject("F4ClearBox.ShadowOffset")));
			this.F4ClearBox.ShadowOn = true;
			this.F4ClearBox.ShadowScale = ((System.Drawing.PointF)(resources.GetObject("F4ClearBox.ShadowScale")));
			this.F4ClearBox.Size = new System.Drawing.Size(98, 50);
			this.F4ClearBox.TabIndex = 155;
			// 
			// F4ClearButton
			// 
			this.F4ClearButton.BackColor = System.Drawing.Color.Transparent;
			this.F4ClearButton.BorderDoubleSize = true;
			cBlendItems5.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems5.iPoint = new float[] {
        0F,
        1F};
			this.F4ClearButton.ColorClickFillBlend = cBlendItems5;
			cBlendItems6.iColor = new System.Drawing.Color[] {
        System.Drawing.SystemColors.ControlDark,
        System.Drawing.SystemColors.ControlLight};
			cBlendItems6.iPoint = new float[] {
        0F,
        1F};
			this.F4ClearButton.ColorHoverFillBlend = cBlendItems6;
			this.F4ClearButton.DesignerSelected = false;
			this.F4ClearButton.FillTypeAngle = 0F;
			this.F4ClearButton.ImageIndex = 0;
			this.F4ClearButton.Location = new System.Drawing.Point(2, 2);
			this.F4ClearButton.Margin = new System.Windows.Forms.Padding(6);
			this.F4ClearButton.Name = "F4ClearButton";
			this.F4ClearButton.Size = new System.Drawing.Size(88, 40);
			this.F4ClearButton.TabIndex = 151;
			this.F4ClearButton.Tag = "F4Clear";
			this.F4ClearButton.Text = "F4 Clear";
			this.F4ClearButton.TextMargin = new System.Windows.Forms.Padding(3);
			this.F4ClearButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
			// 
			// SearchNavigationPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.CaptionText = "Navigation";
			this.ClientSize = new System.Drawing.Size(440, 670);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "SearchNavigationPane";
			this.ShowLogo = false;
			this.Text = "Navigation";
			this.ADXBeforeTaskPaneShow += new ObroVik.WD.ADXBeforeTaskPaneShowEventHandler(this.NavigationTaskPane_ADXBeforeTaskPaneShow);
			this.ADXAfterTaskPaneShow += new ObroVik.WD.ADXAfterTaskPaneShowEventHandler(this.SearchNavigationPane_ADXAfterTaskPaneShow);
			this.Load += new System.EventHandler(this.NavigationTaskPane_Load);
			this.BackPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.F3SearchBox.ResumeLayout(false);
			this.dialogPanel1.ResumeLayout(false);
			this.topMenuBox.ResumeLayout(false);
			this.F1FindBox1.ResumeLayout(false);
			this.F4ClearBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region KeyDelay Class

		/// <summary>
		/// A WinForms timer that remembers a source object and raises OnClick with it on every tick
		/// until Reset clears it. A tick with no source or no subscriber does nothing. Ticks arrive
		/// on the UI thread, so handlers can touch controls directly.
		/// </summary>
		class KeyDelay : Timer
		{
			public event EventHandler OnClick;

			object source = null;

			public KeyDelay() : base()
			{
				this.Tick += KeyRepeater_Tick;
			}

			private void KeyRepeater_Tick(object sender, EventArgs e)
			{
				if (OnClick != null && source != null) OnClick(source, e);
			}

			public void StartDelay(object source)
			{
				this.source = source;
				this.Start();
			}

			public void Reset()
			{
				this.Stop();
				this.source = null;
			}
		}

		#endregion
        /// <summary>
        /// Maps the MVP view's Load event onto the control's own Load event, so the presenter's
        /// subscriptions fire when the pane loads.
        /// </summary>
        event EventHandler BriraLin.MVP.IView.Load
        {
            add
            {
                this.Load += value;
            }

            remove
            {
                this.Load -= value;
            }
        }
    }
}
