/*
 * Turns button clicks, timer ticks and posted window messages into tab switches, focus moves,
 * dropdown popups, modal dialogs and find, replace and go-to events for the pane. Most button
 * actions don't run at once: CommonButtonClick and ButtonDelayTimer_OnClick post WM_EAFNOTIFY to
 * dialogHandle with a command string allocated by StringToCoTaskMemUni, and WndProc later reads
 * that string, frees it and dispatches on it. Each popup list is created and wired on first
 * request, kept in a field and reused. The lists share the dirty flag and the screenWorkingHeight
 * field, which decide when a list is refilled. Search commands raise the view's events and then
 * run a ribbon command through AddinModule.CurrentInstance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
	/// <summary>
	/// Find and Replace pane in Word
	/// </summary>
	internal partial class FindAndReplacePane : WordTaskPaneBase<FindAndReplaceModel>, IFindAndReplaceView
	{
		/// <summary>
		/// Private message number used both when posting commands and when matching them in
		/// WndProc. WParam carries a CoTaskMem Unicode string that the receiver must free, and
		/// LParam carries an optional small integer argument.
		/// </summary>
		private const int WM_EAFNOTIFY = 21131;

		/// <summary>
		/// Shared click handler that dispatches on the sender's Tag string. The F12 and ESC tags
		/// step between tabs, and the F1 and F2 tags move focus into a text box. Most other tags
		/// post WM_EAFNOTIFY, so the real work runs later in WndProc on its own message. Only
		/// F3Replace2 and F4ReplaceAll2 raise view events directly.
		/// </summary>
		private void CommonButtonClick(object sender, EventArgs e)
		{
			// With any other sender type, or a null Tag, text matches no case below and the click
			// is ignored.
			string text = string.Empty;
			if (sender is DropdownButton) text = (string)((DropdownButton)sender).Tag;
			if (sender is SharpButton) text = (((SharpButton)sender).Tag == null) ? "" : ((SharpButton)sender).Tag.ToString();

			switch (text)
			{
				// F12 steps forward Find to Replace to GoTo, and ESC steps back GoTo to Replace to
				// Find. BulletsNumberingESC returns to GoTo.
				case "FindF12":
					SetActiveTab(ActiveTabPages.Replace, animationEnabled, false);
					break;
				case "ReplaceF12":
					SetActiveTab(ActiveTabPages.GoTo, animationEnabled, false);
					break;
				case "ReplaceESC":
					SetActiveTab(ActiveTabPages.Find, animationEnabled, false);
					break;
				case "GoToESC":
					SetActiveTab(ActiveTabPages.Replace, animationEnabled, false);
					break;
				case "BulletsNumberingESC":
					SetActiveTab(ActiveTabPages.GoTo, animationEnabled, false);
					break;

				// Each focus case sets ActiveControl and then calls SetFocus and SelectAll on the
				// same box, so the box's whole current text is selected.
				case "F1Find1":
					this.ActiveControl = findText1;
					findText1.SetFocus();
					findText1.SelectAll();
					break;
				case "F3FindNext":
					// The string is allocated in unmanaged memory here and passed in WParam.
					// WndProc frees it after reading it, so each posted command must reach WndProc
					// exactly once.
					this.ActiveControl = F3FindNextButton;
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("FINDNEXT"), IntPtr.Zero);
					break;
				// F5Special and F6Special post the same command, so both open the Special dialog.
				case "F5Special":
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("SPECIAL"), IntPtr.Zero);
					break;
				case "F6Special":
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("SPECIAL"), IntPtr.Zero);
					break;
				case "F4SearchOptions":
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("SEARCHOPTIONS"), IntPtr.Zero);
					break;

				case "F1Find2":
					this.ActiveControl = findText2;
					findText2.SetFocus();
					findText2.SelectAll();
					break;
				case "F2Replace":
					this.ActiveControl = replaceText;
					replaceText.SetFocus();
					replaceText.SelectAll();
					break;
				case "F3Replace":
					this.ActiveControl = F3ReplaceButton;
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("REPLACENEXT"), IntPtr.Zero);
					break;
				case "F4ReplaceAll":
					this.ActiveControl = F4ReplaceAllButton;
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("REPLACEALL"), IntPtr.Zero);
					break;
				case "F5FindNext":
					this.ActiveControl = F5FindNextButton;
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("FINDREPLACENEXT"), IntPtr.Zero);
					break;

				case "F4GotoPrevious":
					this.ActiveControl = F4GotoPreviousButton;
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("GOTOPREVIOUS"), IntPtr.Zero);
					break;
				case "F5GotoNext":
					this.ActiveControl = F5GotoNextButton;
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("GOTONEXT"), IntPtr.Zero);
					break;
				// Both tags open the same go-to action list. That list's own Up and Down buttons
				// are bound to F1 and F2 in GOTOACTIONS.
				case "F1Goto":
				case "F2Goto":
					Win32.PostMessage(this.dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("GOTOACTIONS"), IntPtr.Zero);
					break;

				//Actions for EventHandler
				case "F3Replace2":
					// These two raise the replace events at once instead of posting. Unlike
					// REPLACENEXT and REPLACEALL in WndProc, they don't run the ActivateDocument
					// ribbon command afterwards.
					if (OnReplace != null) OnReplace(this, new EventArgs());
					break;
				case "F4ReplaceAll2":
					if (OnReplaceAll != null) OnReplaceAll(this, new EventArgs());
					break;

				// While goToListOpened is set the click does nothing. Otherwise it focuses the
				// go-to text box and selects its text.
				case "F3GotoDropdown":
					if (!goToListOpened)
					{
						this.ActiveControl = gotoActionText;
						gotoActionText.SetFocus();
						gotoActionText.SelectAll();
					}
					break;
			}
		}

		/// <summary>
		/// Auto-repeat tick for a held button. Control.MouseButtons reports the buttons held at
		/// this moment, so releasing the mouse stops the repeat on the next tick. The first tick
		/// that finds a SharpButton still held sets Interval to 50, so later repeats fire at that
		/// rate whatever the starting interval was. Each tick replays the click through
		/// CommonButtonClick.
		/// </summary>
		private void ButtonRepeatTimer_OnRepeat(object sender, EventArgs e)
		{
			if (Control.MouseButtons == MouseButtons.None)
			{
				buttonRepeatTimer.StopRepeat(); //Here stop repeat.
			}
			else
			{
				if (sender is SharpButton)
				{
					if (buttonRepeatTimer.Interval != 50) buttonRepeatTimer.Interval = 50;
					CommonButtonClick(sender, new EventArgs());
				}
				else buttonRepeatTimer.StopRepeat(); //Here stop repeat.
			}
		}

		/// <summary>
		/// Runs when the delay timer elapses for a button or text box. For the dropdown buttons it
		/// posts a list command whose LParam picks the target. FINDLIST with 1 or 2 chooses
		/// findText1 or findText2, REPLACELIST passes 2, which WndProc does not read, and GOTOLIST
		/// passes zero. For text boxes it only focuses the matching box and selects its text.
		/// </summary>
		private void ButtonDelayTimer_OnClick(object sender, EventArgs e)
		{
			buttonDelayTimer.Reset(); //DelayTimer already stoped!

			if (sender is SharpButton)
			{
				((SharpButton)sender).Highlight(false, EventSource.Mouse); //when tap with left button is this need.
				// The string cast lets a null Tag through, and a null Tag matches no case.
				switch ((string)((SharpButton)sender).Tag) //Name=".ItemName"
				{
					case "F1Find1":
						Win32.PostMessage(dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("FINDLIST"), (IntPtr)1);
						break;
					case "F1Find2":
						Win32.PostMessage(dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("FINDLIST"), (IntPtr)2);
						break;
					case "F2Replace":
						Win32.PostMessage(dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("REPLACELIST"), (IntPtr)2);
						break;
					case "F3GotoDropdown":
						Win32.PostMessage(dialogHandle, WM_EAFNOTIFY, Marshal.StringToCoTaskMemUni("GOTOLIST"), IntPtr.Zero);
						break;
				}
			}
			else if (sender is TextBoxEx)
			{
				// Text boxes carry their own Tag names (FindText1, FindText2, GotoAction), which
				// differ from the button tags above.
				switch ((string)((TextBoxEx)sender).Tag) //Name=".ItemName"
				{
					case "FindText1":
						this.ActiveControl = findText1;
						findText1.SetFocus();
						findText1.SelectAll();
						break;
					case "FindText2":
						this.ActiveControl = findText2;
						findText2.SetFocus();
						findText2.SelectAll();
						break;
					case "GotoAction":
						this.ActiveControl = gotoActionText;
						gotoActionText.SetFocus();
						gotoActionText.SelectAll();
						break;
				}
			}
		}

		private void EnterButton_ClickButtonArea(object sender, MouseEventArgs e)
		{
			// DialogResult is set before Close, so it already reads OK while the pane closes.
			this.DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Fills a solid rectangle of sizeRect, centred on bm, and returns the same bitmap changed
		/// in place. The offsets use integer division: a 16x16 bitmap with a 10x10 rect is filled
		/// from (3,3) through (12,12). If sizeRect is larger than the bitmap, the offsets go
		/// negative and the fill is clipped to the bitmap. A color with the same ARGB value as
		/// Color.Empty skips drawing.
		/// </summary>
		Bitmap FillBitmap(Bitmap bm, Size sizeRect, Color color)
		{
			if (color.ToArgb() != Color.Empty.ToArgb())
			{
				using (Graphics g = Graphics.FromImage(bm))
				{
					Rectangle r = new Rectangle((bm.Width - sizeRect.Width) / 2, (bm.Height - sizeRect.Height) / 2, sizeRect.Width, sizeRect.Height);
					using (Brush rb = new SolidBrush(color))
					{
						g.FillRectangle(rb, r);
					}
				}
			}
			return bm;
		}

		/// <summary>
		/// Handles the commands posted above. WParam is read as a Unicode string and freed right
		/// away, before the dispatch. Every other message goes to the base form.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_EAFNOTIFY:
					string param = Marshal.PtrToStringUni(m.WParam);
					Marshal.FreeCoTaskMem(m.WParam);
					switch (param)
					{
						// ENTER is accepted and does nothing here.
						case "ENTER":
							break;

						#region FIND List
						case "FINDLIST":
							// HourGlass is on while the popup is built and shown, and the finally
							// turns it off even if building or showing throws. Clearing
							// ActiveControl takes focus off the text boxes before the popup opens.
							HourGlass = true;
							this.ActiveControl = null;
							try
							{
								// Created and wired once, on the first request. Later requests
								// only refill the popup or reselect its item.
								if (rollFormFind == null)
								{
									rollFormFind = new RollForm();
									rollFormFind.EnableSelectionHover = true;
									rollFormFind.UpButton.Text = @"F2";
									rollFormFind.UpFKey = Keys.F2;
									rollFormFind.DownButton.Text = @"F3";
									rollFormFind.DownFKey = Keys.F3;
									rollFormFind.Init(this.UIContainer);
									rollFormFind.ApplyTheme(this.theme);
									rollFormFind.OnPopupOpened += new EventHandler(RollFind_OnPopupOpened);
									rollFormFind.OnPopupClosed += new EventHandler(RollFind_OnPopupClosed);
									rollFormFind.OnItemClick += new ItemClick_EventHandler(RollFind_OnItemClick);
								}
								int currentscreenworkingheight = UIContainer.GetScreenWorkingHeight(this);
								// Rebuilds when the data is marked dirty, when the screen's
								// working height has changed, or when the popup was last laid out
								// for the other find box. For example, a request with LParam 2
								// after one with LParam 1 finds Tag "FindText1" and rebuilds
								// anchored to findText2, even with unchanged data.
								if (this.dirty || currentscreenworkingheight != this.screenWorkingHeight ||
									!Equals(rollFormFind.Tag, m.LParam.ToInt32() == 1 ? "FindText1" : "FindText2"))
								{
									this.screenWorkingHeight = UIContainer.GetScreenWorkingHeight(this);

									rollFormFind.RemoveAll(true);
									try
									{
										rollFormFind.BeginLayout();
										rollFormFind.RemoveAll(true);
										PopupTextButton blankItem = null;
										// Adds one PopupTextButton per model string. Each item's
										// text is stored both as its display text and as its Tag.
										string[] items = Model.FindItems;
										int screenItems = this.screenWorkingHeight / rollFormFind.UpButton.Height;
										for (int i = 0; i < items.Length; i++)
										{
											blankItem = new PopupTextButton();
											blankItem.BorderedSelection = true;
											blankItem.ItemText.Text = items[i];
											blankItem.Tag = items[i];
											blankItem.Init(rollFormFind, null);
											blankItem.ApplyTheme(theme);
											rollFormFind.AddItem(blankItem);
										}
									}
									finally
									{
										// EndLayout is in a finally, so a layout that was begun is
										// ended even if adding items throws. It is passed the
										// chosen find box and the negated height of that box.
										if (m.LParam.ToInt32() == 1) rollFormFind.EndLayout(findText1, findText1.Height * -1, -1);
										else if (m.LParam.ToInt32() == 2) rollFormFind.EndLayout(findText2, findText2.Height * -1, -1);
									}
								}
								// Tag is updated after the rebuild check, so the next request
								// compares against the box used this time.
								if (m.LParam.ToInt32() == 1) rollFormFind.Tag = "FindText1";
								else if (m.LParam.ToInt32() == 2) rollFormFind.Tag = "FindText2";

								// The model's current selection is applied on every open, whether
								// the list was rebuilt or not.
								rollFormFind.SelectedItem(Model.CurrentFindSelection);
								rollFormFind.ShowPopup(this);
							}
							finally { HourGlass = false; } //Here should control Cursor.WaitCursor.
							break;
						#endregion

						#region REPLACE List
						case "REPLACELIST":
							HourGlass = true;
							this.ActiveControl = null;
							try
							{
								// The replace popup has only one anchor box, so its Tag is fixed
								// at creation. Its rebuild test therefore omits the Tag comparison
								// used for the find list.
								if (rollFormReplace == null)
								{
									rollFormReplace = new RollForm();
									rollFormReplace.EnableSelectionHover = true;
									rollFormReplace.UpButton.Text = "F3";
									rollFormReplace.UpFKey = Keys.F3;
									rollFormReplace.DownButton.Text = "F4";
									rollFormReplace.DownFKey = Keys.F4;
									rollFormReplace.Tag = "ReplaceText";
									rollFormReplace.Init(UIContainer);
									rollFormReplace.ApplyTheme(theme);
									rollFormReplace.OnPopupOpened += new EventHandler(RollReplace_OnPopupOpened);
									rollFormReplace.OnPopupClosed += new EventHandler(RollReplace_OnPopupClosed);
									rollFormReplace.OnItemClick += new ItemClick_EventHandler(RollReplace_OnItemClick);
								}
								int currentscreenworkingheight = UIContainer.GetScreenWorkingHeight(this);
								if (this.dirty || currentscreenworkingheight != this.screenWorkingHeight)
								{
									this.screenWorkingHeight = UIContainer.GetScreenWorkingHeight(this);

									rollFormReplace.RemoveAll(true);
									try
									{
										rollFormReplace.BeginLayout();
										rollFormReplace.RemoveAll(true);
										PopupTextButton blankItem = null;
										string[] items = Model.ReplaceItems;
										int screenItems = this.screenWorkingHeight / rollFormReplace.UpButton.Height;
										for (int i = 0; i < items.Length; i++)
										{
											blankItem = new PopupTextButton();
											blankItem.BorderedSelection = true;
											blankItem.ItemText.Text = items[i];
											blankItem.Tag = items[i];
											blankItem.Init(rollFormReplace, null);
											blankItem.ApplyTheme(theme);
											rollFormReplace.AddItem(blankItem);
										}
									}
									finally { rollFormReplace.EndLayout(replaceText, replaceText.Height * -1, -1); }
								}
								rollFormReplace.SelectedItem(Model.CurrentReplaceSelection);
								rollFormReplace.ShowPopup(this);
							}
							finally { HourGlass = false; } //Here should control Cursor.WaitCursor.
							break;
						#endregion

						#region GOTO List DropDown
						case "GOTOLIST":
							HourGlass = true; //Here should control Cursor.WaitCursor.
							this.ActiveControl = null;
							try
							{
								// Nothing is shown when the model has no go-to action list. An
								// empty list opens an empty popup with no selection.
								if (Model.CurrentGotoActionsList != null)
								{
									if (rollFormGotoDropdown == null)
									{
										rollFormGotoDropdown = new RollForm();
										rollFormGotoDropdown.EnableSelectionHover = true;
										rollFormGotoDropdown.UpButton.Text = "F4";
										rollFormGotoDropdown.UpFKey = Keys.F4;
										rollFormGotoDropdown.DownButton.Text = "F5";
										rollFormGotoDropdown.DownFKey = Keys.F5;
										rollFormGotoDropdown.Tag = "Goto";
										rollFormGotoDropdown.Init(UIContainer);
										rollFormGotoDropdown.ApplyTheme(theme);
										rollFormGotoDropdown.OnPopupOpened += new EventHandler(RollGotoDropdown_OnPopupOpened);
										rollFormGotoDropdown.OnPopupClosed += new EventHandler(RollGotoDropdown_OnPopupClosed);
										rollFormGotoDropdown.OnItemClick += new ItemClick_EventHandler(RollGotoDropdown_OnItemClick);
									}
									int currentscreenworkingheight = UIContainer.GetScreenWorkingHeight(this);
									if (this.dirty || currentscreenworkingheight != this.screenWorkingHeight)
									{
										this.screenWorkingHeight = UIContainer.GetScreenWorkingHeight(this);

										rollFormGotoDropdown.RemoveAll(true);
										try
										{
											rollFormGotoDropdown.BeginLayout();
											rollFormGotoDropdown.RemoveAll(true);
											PopupTextButton blankItem = null;
											string[] items = Model.CurrentGotoActionsList.ToArray();
											int screenItems = this.screenWorkingHeight / rollFormGotoDropdown.UpButton.Height;
											for (int i = 0; i < items.Length; i++)
											{
												blankItem = new PopupTextButton();
												blankItem.BorderedSelection = true;
												blankItem.ItemText.Text = items[i];
												blankItem.Tag = items[i];
												blankItem.Init(rollFormGotoDropdown, null);
												blankItem.ApplyTheme(theme);
												rollFormGotoDropdown.AddItem(blankItem);
											}
										}
										finally { rollFormGotoDropdown.EndLayout(gotoActionText, gotoActionText.Height * -1, -1); }
									}
									// Selection needs a non-empty list and a non-negative index,
									// so an index of -1 opens the popup with nothing selected.
									if (Model.CurrentGotoActionsList != null &&
										Model.CurrentGotoActionsList.Count > 0 &&
											Model.CurrentGotoActionsIndex >= 0)
									{
										rollFormGotoDropdown.SelectedItem(Model.CurrentGotoActionsList[Model.CurrentGotoActionsIndex]);
									}
									rollFormGotoDropdown.ShowPopup(this);
								}
							}
							finally { HourGlass = false; }
							break;
						#endregion

						#region GOTO List Actions
						// Unlike the other lists, this one ignores the dirty flag. UpdateGotoPopup
						// fills it only while it has no items or after the screen's working height
						// changed, and CurrentGotoActionName is reselected on every open. This
						// case also leaves ActiveControl as it is.
						case "GOTOACTIONS":
							HourGlass = true; //Here should control Cursor.WaitCursor.
							try
							{
								if (rollFormGoto == null)
								{
									rollFormGoto = new RollForm();
									rollFormGoto.EnableSelectionHover = true;
									rollFormGoto.UpButton.Text = "F1";
									rollFormGoto.UpFKey = Keys.F1;
									rollFormGoto.DownButton.Text = "F2";
									rollFormGoto.DownFKey = Keys.F2;
									rollFormGoto.Init(UIContainer);
									rollFormGoto.ApplyTheme(theme);
									rollFormGoto.OnPopupOpened += new EventHandler(RollGoto_OnPopupOpened);
									rollFormGoto.OnPopupClosed += new EventHandler(RollGoto_OnPopupClosed);
									rollFormGoto.OnItemClick += new ItemClick_EventHandler(RollGoto_OnItemClick);
								}
								int currentscreenworkingheight = UIContainer.GetScreenWorkingHeight(this);
								if (rollFormGoto.ItemList.Count == 0 || (currentscreenworkingheight != this.screenWorkingHeight))
								{
									UpdateGotoPopup(Model.GotoActions);
								}
								rollFormGoto.SelectedItem(Model.CurrentGotoActionName);
								rollFormGoto.ShowPopup(this);
							}
							finally { HourGlass = false; }
							break;
						#endregion

						#region Special, Specials
						case "SPECIAL":
							Control currentControl = null;
							if (this.ActiveControl is SimpleTextBox)
							{
								currentControl = ((SimpleTextBox)this.ActiveControl).Owner;
							}
							// A new Special dialog is built for each request, shown modally over
							// UIContainer.Manager and disposed when the using block ends.
							using (SpecialDialog dlg = new SpecialDialog(this))
							{
								dlg.CaptionText = "Special";
								dlg.Init(this.UIContainer);
								dlg.ApplyTheme(this.theme);
								dlg.LoadMenu();
								dlg.SetWindowPosition();
								if (dlg.ShowDialog(this.UIContainer.Manager) == DialogResult.OK)
								{
									bool handled = false;
									string special = string.Empty;
									// SelectedItemIndex picks one Word find code, so index 3 gives
									// ^# and index 21 gives ^w. On the GoTo tab neither branch
									// below runs, and the chosen code is not inserted anywhere.
									switch (dlg.SelectedItemIndex)
									{
										case 0: special += "^p"; break; //Paragraph Mark ^p
										case 1: special += "^t"; break; //Tab character ^t
										case 2: special += "^?"; break; //Any Character ^?
										case 3: special += "^#"; break; //Any Digit ^#
										case 4: special += "^$"; break; //Any Letter ^$
										case 5: special += "^^"; break; //Caret character ^^
										case 6: special += "^%"; break; //Section character ^%
										case 7: special += "^v"; break; //Nonbreaking hyphen
										case 8: special += "^n"; break; //Column break ^n
										case 9: special += "^+"; break; //Em dash ^+
										case 10: special += "^="; break; //En dash ^=
										case 11: special += "^e"; break; //Endnote mark ^e
										case 12: special += "^d"; break; //Field ^d
										case 13: special += "^f"; break; //Footnote mark ^f
										case 14: special += "^g"; break; //Manual Page Break ^g
										case 15: special += "^l"; break; //Line break ^l
										case 16: special += "^m"; break; //Manual Line Break ^m
										case 17: special += "^~"; break; //Non-breaking space ^~
										case 18: special += "^s"; break; //Nonbreaking space ^s
										case 19: special += "^-"; break; //Optional hyphen ^-
										case 20: special += "^b"; break; //Section break ^b
										case 21: special += "^w"; break; //white space ^w
									}
									// The event handler may rewrite special and set handled
									// before the code is appended to the box. On the Replace tab
									// the code goes to the last focused text box, or to findText2
									// if none has been focused.
									if (this.currentActiveTabPage == ActiveTabPages.Find)
									{
										if (OnTextBoxChanged != null) OnTextBoxChanged("FindText1", ref special, ref handled);
										findText1.Text += special;
									}
									else if (this.currentActiveTabPage == ActiveTabPages.Replace)
									{
										if (this.lastActiveTextBox != null)
										{
											if (OnTextBoxChanged != null) OnTextBoxChanged((string)this.lastActiveTextBox.Tag, ref special, ref handled);
											this.lastActiveTextBox.Text += special;
										}
										else
										{
											if (OnTextBoxChanged != null) OnTextBoxChanged("FindText2", ref special, ref handled);
											findText2.Text += special;
										}
									}
								}
							}
							break;
						#endregion

						#region Search Options
						case "SEARCHOPTIONS":
							// The dialog starts with the model's ten current search settings. They
							// are written back only when it closes with OK, so Cancel leaves the
							// model unchanged.
							using (SearchOptionsDialog dlg = new SearchOptionsDialog(this))
							{
								dlg.CaptionText = "Search Options";
								dlg.Init(this.UIContainer);
								dlg.ApplyTheme(this.theme);
								dlg.SetOptions(Model.CurrentSearchDirectionIndex, 
												Model.CurrentMatchCase, 
													Model.CurrentMatchWholeWords, 
														Model.CurrentUseWildcards, 
															Model.CurrentSoundsLike,
                                                                Model.CurrentFindAllWord,
                                                                    Model.CurrentMatchPrefix,
                                                                        Model.CurrentMatchSuffix,
                                                                        Model.CurrentIgnorePunctuations,
                                                                            Model.CurrentIgnoreWhiteSpaces);
                                dlg.SetWindowPosition();
								if (dlg.ShowDialog(this.UIContainer.Manager) == DialogResult.OK)
								{
									Model.CurrentSearchDirectionIndex = dlg.SearchDirectionIndex;
									Model.CurrentMatchCase = dlg.MatchCaseState;
									Model.CurrentMatchWholeWords = dlg.MatchWholeWordsState;
									Model.CurrentUseWildcards = dlg.UseWildcardsState;
									Model.CurrentSoundsLike = dlg.SoundsLikeState;
									Model.CurrentFindAllWord = dlg.FindAllWordState;
									Model.CurrentMatchPrefix = dlg.MatchPrefix;
									Model.CurrentMatchSuffix = dlg.MatchSuffix;
                                    Model.CurrentIgnorePunctuations = dlg.IgnorePunctuations;
                                    Model.CurrentIgnoreWhiteSpaces = dlg.IgnoreWhiteSpaces;
								}
							}
							break;
						#endregion

						#region Find Replace Goto
						//FindNext
						case "FINDNEXT":
							// Each search command raises its view event and then runs the
							// ActivateDocument ribbon command through UIContainer. If no handler
							// is attached, the ribbon command still runs.
							if (OnFindNext != null) OnFindNext(this, new EventArgs());
							AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							break;
						//FindReplaceNext
						case "FINDREPLACENEXT":
							if (OnFindReplaceNext != null) OnFindReplaceNext(this, new EventArgs());
							AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							break;
						//ReplaceNext
						case "REPLACENEXT":
							if (OnReplace != null) OnReplace(this, new EventArgs());
							AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							break;
						//ReplaceAll
						case "REPLACEALL":
							if (OnReplaceAll != null) OnReplaceAll(this, new EventArgs());
							AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							break;
						//GotoPrevious
						case "GOTOPREVIOUS":
							if (OnGotoPrevious != null) OnGotoPrevious(this, new EventArgs());
							AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							break;
						//GotoNext
						case "GOTONEXT":
							if (OnGotoNext != null) OnGotoNext(this, new EventArgs());
							AddinModule.CurrentInstance.WordExecuteRibbonCommand(UIContainer, "BriraLin.Word.ActivateDocument", null, false, null);
							break;
						#endregion
					}
					// Result is set to 1 for every WM_EAFNOTIFY, including strings that match no
					// case, and the base WndProc is not called for this message.
					m.Result = (IntPtr)1;
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}

		/// <summary>
		/// Runs before a tab panel expands or collapses. It cancels the change while an animation
		/// is running or when the panel is already expanded, so an expanded panel never collapses
		/// through this event. Otherwise it makes visible the back panel named by the panel's Tag
		/// and records in prevActiveTab the tab that was expanded before the change.
		/// </summary>
		private void BeforeExpandCollapseHandler(object sender, BeforeExpandCollapseEventArgs e)
		{
			if (this.animationStarted)
			{
				e.Cancel = true;
				return;
			}
			
			ExpandCollapsePanel panel = (ExpandCollapsePanel)sender;
			if (panel.IsExpanded)
			{
				e.Cancel = true;
				return;
			}
			
			//Turn on back panel of control.
			if (panel.Tag is string)
			{
				switch ((string)panel.Tag) //Here is panel name.
				{
					case "Find":
						this.findBackPanel.Visible = true;
						break;
					case "Replace":
						this.replaceBackPanel.Visible = true;
						break;
					case "GoTo":
						this.gotoPanel.Visible = true;
						break;
				}
			}
			
			// This check runs before the new panel expands, so prevActiveTab gets the outgoing
			// tab. If no tab is expanded, prevActiveTab keeps its old value.
			if (findTab.IsExpanded) prevActiveTab = findTab;
			else if (replaceTab.IsExpanded) prevActiveTab = replaceTab;
			else if (gotoTab.IsExpanded) prevActiveTab = gotoTab;
		}
	}
}
