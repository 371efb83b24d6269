/*
 * Part of the font dialog that handles the visual state of its four collapsible tab pages and the
 * controls on them. UI events are turned into the dialog's own events (OnFontSelected,
 * OnDecrementFont, OnIncrementFont, OnCharacterCaseChanged, OnFontEffectStateChanged). Where a
 * label is refreshed afterwards, it reads its value back from Model rather than using the value
 * that was passed on. Several flags shared across methods drive how the select-font button looks
 * and whether work is skipped: loaded, selectFontKeyPressed, selectFontMenuOpen and
 * lockControlsUpdate. A timer fades the active tab colors in over a few ticks, and custom paint
 * handlers draw a looping arrow around two buttons.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.Menus;
using BriraLin.MVP;
using Timer = System.Windows.Forms.Timer;
using System.Threading;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    ///   a dialog form for choosing last font used in Word 
	/// </summary>
    internal partial class FontDialog : MyFormBase<FontsModel>, IFontsView
    {

		#region Tab Pages States
		/// <summary>
		/// The active branch picks the back panel from tabPage and the header from tabIndex in two
		/// independent switches, so callers pass matching pairs, as BackColorTimer_Tick does with
		/// 0/FontStyle and 1/TextEffects. The inactive branch ignores tabPage and only restyles the
		/// header.
		/// </summary>
		private void SetTabState(int tabIndex, ActiveTabPages tabPage, bool active)
		{
			if (active)
			{
				switch (tabPage)
				{
					case ActiveTabPages.FontStyle:
						fontStyleBackPanel.BackColor = activePanelColor;
						SetActiveControl(fontStyleBackPanel);
						break;
					case ActiveTabPages.TextEffects:
						textEffectsBackPanel.BackColor = activePanelColor;
						SetActiveControl(textEffectsBackPanel);
						break;
   					case ActiveTabPages.CharacterSpacing:
						characterSpacingBackPanel.BackColor = activePanelColor;
						SetActiveControl(characterSpacingBackPanel);
						break;
					case ActiveTabPages.OpenTypeFeatures:
						openTypeFeaturesBackPanel.BackColor = activePanelColor;
						SetActiveControl(openTypeFeaturesBackPanel);
						break;
				}

				switch (tabIndex)
				{
					case 0: //FontStyleTab
						// Only this header forces alpha 255, so while the timer raises
						// activePanelColor's alpha, the font style header stays opaque and only
						// its back panel visibly fades in.
						fontStyleTab.HeaderControl.BackColor = Color.FromArgb(255, activePanelColor);
						fontStyleTab.HeaderControl.BackColorStart = controlBackColorStart;
						fontStyleTab.HeaderControl.BackColorEnd = controlBackColorStart;
						fontStyleTab.HeaderControl.EnableShadow = false;
						break;
					case 1: //TextEffectsTab
						textEffectsTab.HeaderControl.BackColor = activePanelColor;
						textEffectsTab.HeaderControl.BackColorStart = controlBackColorStart;
						textEffectsTab.HeaderControl.BackColorEnd = controlBackColorStart;
						textEffectsTab.HeaderControl.EnableShadow = false;
						break;
					case 2: //CharacterSpacingTab
						characterSpacingTab.HeaderControl.BackColor = activePanelColor;
						characterSpacingTab.HeaderControl.BackColorStart = controlBackColorStart;
						characterSpacingTab.HeaderControl.BackColorEnd = controlBackColorStart;
						characterSpacingTab.HeaderControl.EnableShadow = false;
						break;
					case 3: //OpenTypeFeaturesTab
						openTypeFeaturesTab.HeaderControl.BackColor = activePanelColor;
						openTypeFeaturesTab.HeaderControl.BackColorStart = controlBackColorStart;
						openTypeFeaturesTab.HeaderControl.BackColorEnd = controlBackColorStart;
						openTypeFeaturesTab.HeaderControl.EnableShadow = false;
						break;

				}
			}
			else //InActive
			{
				switch (tabIndex)
				{
					case 0: //FontStyleTab
						// Inactive headers take inactivePanelColor with a black start and end,
						// replacing the controlBackColorStart values set by the active branch.
						fontStyleTab.HeaderControl.BackColor = inactivePanelColor;
						fontStyleTab.HeaderControl.BackColorStart = Color.Black;
						fontStyleTab.HeaderControl.BackColorEnd = Color.Black;
						fontStyleTab.HeaderControl.EnableShadow = false;
						break;
					case 1: //TextEffectsTab
						textEffectsTab.HeaderControl.BackColor = inactivePanelColor;
						textEffectsTab.HeaderControl.BackColorStart = Color.Black;
						textEffectsTab.HeaderControl.BackColorEnd = Color.Black;
						textEffectsTab.HeaderControl.EnableShadow = false;
						break;
					case 2: //CharacterSpacingTab
						characterSpacingTab.HeaderControl.BackColor = inactivePanelColor;
						characterSpacingTab.HeaderControl.BackColorStart = Color.Black;
						characterSpacingTab.HeaderControl.BackColorEnd = Color.Black;
						characterSpacingTab.HeaderControl.EnableShadow = false;
						break;
					case 3: //OpenTypeFeaturesTab
						openTypeFeaturesTab.HeaderControl.BackColor = inactivePanelColor;
						openTypeFeaturesTab.HeaderControl.BackColorStart = Color.Black;
						openTypeFeaturesTab.HeaderControl.BackColorEnd = Color.Black;
						openTypeFeaturesTab.HeaderControl.EnableShadow = false;
						break;
				}
			}
		}


		/// <summary>
		/// Any exception from assigning ActiveControl is logged as a warning and swallowed, so a
		/// focus change that fails never stops the tab restyling that called it.
		/// </summary>
		private void SetActiveControl(Control control)
		{
			try
			{
				this.ActiveControl = control;
			}
			catch (Exception ex)
			{
				AppLogger.Warn("Suppressed exception", ex);
			}
		}

		
		/// <summary>
		/// Both branches write the two fill-blend colors and both left border colors before calling
		/// UpdateDimBlends, then set Enabled last; the disabled branch uses the inactive color
		/// fields throughout.
		/// </summary>
		private void SetButtonState(SharpButton button, bool state)
		{
			if (state)
			{
				button.ColorFillBlend.iColor[0] = controlBackColorStart;
				button.ColorFillBlend.iColor[1] = controlBackColorEnd;
				button.Left3DBorderColor1 = line3DStartColor;
				button.Left3DBorderColor2 = line3DEndColor;
				button.UpdateDimBlends();
				button.Enabled = true;
			}
			else
			{
				button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
				button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
				button.Left3DBorderColor1 = line3DInactiveStartColor;
				button.Left3DBorderColor2 = line3DInactiveEndColor;
				button.UpdateDimBlends();
				button.Enabled = false;
			}
		}

		/// <summary>
		/// Fades the active tab colors in by adding 70 to activePanelColor's alpha per tick,
		/// clamped at 255, and giving inactivePanelColor that same alpha. Starting from 0 the steps
		/// are 70, 140, 210, 255, and the timer stops on the fourth tick. Only FontStyle and
		/// TextEffects animate; any other page stops the timer on its first tick.
		/// </summary>
		private void BackColorTimer_Tick(object sender, EventArgs e)
        {
			if (currentActiveTabPage == ActiveTabPages.FontStyle)
			{
				int alpha = (int)activePanelColor.A;
				alpha += 70;

				if (alpha > 255)
					alpha = 255;

				activePanelColor = Color.FromArgb(alpha, activePanelColor);
				inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);

				// Reapplying the active state on every tick pushes the new alpha onto the back
				// panel and header so each step is drawn.
				SetTabState(0, ActiveTabPages.FontStyle, true);

				if (alpha >= 255)
					backColorTimer.Stop();
			}
			else if (currentActiveTabPage == ActiveTabPages.TextEffects)
			{
				int alpha = (int)activePanelColor.A;
				alpha += 70;

				if (alpha > 255)
					alpha = 255;

				activePanelColor = Color.FromArgb(alpha, activePanelColor);
				inactivePanelColor = Color.FromArgb(alpha, inactivePanelColor);

				SetTabState(1, ActiveTabPages.TextEffects, true);

				if (alpha >= 255)
					backColorTimer.Stop();
			}
			else
				backColorTimer.Stop();
		}
        #endregion
		
		#region Text Effects Tab Collapsing
		/// <summary>
		/// Both Layout and Resize route to the same sizing method, so the panel bounds follow the
		/// tab whichever event fires.
		/// </summary>
		private void textEffectsTab_Layout(object sender, LayoutEventArgs e)
		{
			ResizeTextEffectsTab();
		}
		
		private void textEffectsTab_Resize(object sender, EventArgs e)
		{
			ResizeTextEffectsTab();
		}
		
		/// <summary>
		/// Does nothing until loaded is true, so layout events raised while the form is being built
		/// are ignored. Places the back panel and image just under the collapsed header,
		/// overlapping it by 2 pixels, with the height of the expandable part. For example,
		/// CollapsedHeight 30 and ExpandedHeight 200 give location (2, 28) and size
		/// (DisplayRectangle.Width, 170). Both controls get identical bounds, and each is assigned
		/// only when either control differs.
		/// </summary>
		private void ResizeTextEffectsTab()
		{
			if (loaded)
			{
				Point newLocation = new Point(2, textEffectsTab.CollapsedHeight - 2);
				Size newSize = new Size(textEffectsTab.DisplayRectangle.Width, textEffectsTab.ExpandedHeight - textEffectsTab.CollapsedHeight);
			
				if (newLocation != textEffectsBackPanel.Location || newLocation != textEffectsTabImage.Location)
				{
					textEffectsBackPanel.Location = newLocation;
					textEffectsTabImage.Location = newLocation;
				}
				
				if (newSize != textEffectsBackPanel.Size || newSize != textEffectsTabImage.Size)
				{
					textEffectsBackPanel.Size = newSize;
					textEffectsTabImage.Size = newSize;
				}
			}
		}
        #endregion
        
		#region Font Style Tab Collapsing
		private void fontStyleTab_Layout(object sender, LayoutEventArgs e)
		{
			ResizeFontStyleTab();
		}

		/// <summary>
		/// Despite its name, this Resize handler recomputes the font style tab's panel bounds.
		/// </summary>
		private void marginsTab_Resize(object sender, EventArgs e)
		{
			ResizeFontStyleTab();
		}
		
		/// <summary>
		/// Same bounds rule as ResizeTextEffectsTab, applied to the font style back panel and
		/// image.
		/// </summary>
		private void ResizeFontStyleTab()
		{
			if (loaded)
			{
				Point newLocation = new Point(2, fontStyleTab.CollapsedHeight - 2);
				Size newSize = new Size(fontStyleTab.DisplayRectangle.Width, fontStyleTab.ExpandedHeight - fontStyleTab.CollapsedHeight);
			
				if (newLocation != fontStyleBackPanel.Location || newLocation != fontStyleTabImage.Location)
				{
					fontStyleBackPanel.Location = newLocation;
					fontStyleTabImage.Location = newLocation;
				}
				
				if (newSize != fontStyleBackPanel.Size || newSize != fontStyleTabImage.Size)
				{
					fontStyleBackPanel.Size = newSize;
					fontStyleTabImage.Size = newSize;
				}
			}
		}
		#endregion


		#region Character Spacing Tab Collapsing
		private void characterSpacingTab_Layout(object sender, LayoutEventArgs e)
		{
			ResizeCharacterSpacingTab();
		}
		
		private void characterSpacingTab_Resize(object sender, EventArgs e)
		{
			ResizeCharacterSpacingTab();
		}
		
		/// <summary>
		/// Same bounds rule as ResizeTextEffectsTab, applied to the character spacing back panel
		/// and image.
		/// </summary>
		private void ResizeCharacterSpacingTab()
		{
			if (loaded)
			{
				Point newLocation = new Point(2, characterSpacingTab.CollapsedHeight - 2);
				Size newSize = new Size(characterSpacingTab.DisplayRectangle.Width, characterSpacingTab.ExpandedHeight - characterSpacingTab.CollapsedHeight);
			
				if (newLocation != characterSpacingBackPanel.Location || newLocation != characterSpacingTabImage.Location)
				{
					characterSpacingBackPanel.Location = newLocation;
					characterSpacingTabImage.Location = newLocation;
				}
				
				if (newSize != characterSpacingBackPanel.Size || newSize != characterSpacingTabImage.Size)
				{
					characterSpacingBackPanel.Size = newSize;
					characterSpacingTabImage.Size = newSize;
				}
			}
		}
		#endregion
		
		#region OpenType Features Tab Collapsing
		private void openTypeFeaturesTab_Layout(object sender, LayoutEventArgs e)
		{
			ResizeOpenTypeFeaturesTab();
		}
		
		private void openTypeFeaturesTab_Resize(object sender, EventArgs e)
		{
			ResizeOpenTypeFeaturesTab();
		}
		
		/// <summary>
		/// Same bounds rule as ResizeTextEffectsTab, applied to the OpenType features back panel
		/// and image.
		/// </summary>
		private void ResizeOpenTypeFeaturesTab()
		{
			if (loaded)
			{
				Point newLocation = new Point(2, openTypeFeaturesTab.CollapsedHeight - 2);
				Size newSize = new Size(openTypeFeaturesTab.DisplayRectangle.Width, openTypeFeaturesTab.ExpandedHeight - openTypeFeaturesTab.CollapsedHeight);
			
				if (newLocation != openTypeFeaturesBackPanel.Location || newLocation != openTypeFeaturesTabImage.Location)
				{
					openTypeFeaturesBackPanel.Location = newLocation;
					openTypeFeaturesTabImage.Location = newLocation;
				}
				
				if (newSize != openTypeFeaturesBackPanel.Size || newSize != openTypeFeaturesTabImage.Size)
				{
					openTypeFeaturesBackPanel.Size = newSize;
					openTypeFeaturesTabImage.Size = newSize;
				}
			}
		}
        #endregion
        
        #region Select Font Menu
        /// <summary>
        /// Anchors the drop-down at the screen point of topMenuPanel's bottom-left corner, so it
        /// opens below the panel whichever item raised it; senders that are not MyToolStripMenuItem
        /// are ignored.
        /// </summary>
        private void Item_DropDownOpening(object sender, EventArgs e)
		{
			MyToolStripMenuItem item = sender as MyToolStripMenuItem;
			if (item != null)
				item.AlignDropDownTo(topMenuPanel.PointToScreen(new Point(0, topMenuPanel.Height)));
		}
		
		/// <summary>
		/// Opening the menu enters select-font mode and moves the radio pair to FontSelectButton;
		/// selectFontMenuOpen makes the button look pressed.
		/// </summary>
		private void Item_DropDownOpened(object sender, EventArgs e)
		{
			selectFontModeActive = true;
			LastUsedFontButton.Checked = false;
			FontSelectButton.Checked = true;
			selectFontMenuOpen = true;
			UpdateSelectFontButtonLook();
		}
		
		/// <summary>
		/// The open flag is cleared before the look is refreshed so the button pops back up, and
		/// selectFontModeActive stays true until after focus has returned to FontSelectButton.
		/// </summary>
		private void Item_DropDownClosed(object sender, EventArgs e)
		{
			selectFontMenuOpen = false;
			UpdateSelectFontButtonLook();
			FontSelectButton.Select();
			selectFontModeActive = false;
		}

		private void Item_MousePressedChanged(object sender, EventArgs e)
		{
			UpdateSelectFontButtonLook();
		}

		/// <summary>
		/// Marks the select-font key as held so the button shows pressed until ReleaseSelectFontKey
		/// runs.
		/// </summary>
		private void PressSelectFontKey()
		{
			selectFontKeyPressed = true;
			UpdateSelectFontButtonLook();
		}

		/// <summary>
		/// Returns false and changes nothing if no press is pending, so extra releases are
		/// harmless. When openMenu is set and uiManager exists, it sends F1 to uiManager to open
		/// the menu and ignores whether anything handled it. Returns true once a pending press has
		/// been consumed.
		/// </summary>
		private bool ReleaseSelectFontKey(bool openMenu)
		{
			if (!selectFontKeyPressed)
				return false;

			selectFontKeyPressed = false;
			if (openMenu && uiManager != null)
			{
				bool found = false;
				uiManager.OnKeyDown(Keys.F1, false, ref found);
			}
			UpdateSelectFontButtonLook();

			return true;
		}
		
		/// <summary>
		/// The caption counts as pressed if the key is held, the menu is open or the item reports a
		/// mouse press. The shadow on F2DiffOddEvenBox is the inverse of pressed and is only
		/// assigned when it currently equals pressed, that is, when it needs flipping.
		/// </summary>
		private void UpdateSelectFontButtonLook()
		{
			bool pressed = selectFontKeyPressed || selectFontMenuOpen ||
				(selectFontItem != null && selectFontItem.MousePressed);

			if (selectFontItem != null)
				selectFontItem.CaptionPressed = pressed;

			if (F2DiffOddEvenBox.ShadowOn == pressed)
				F2DiffOddEvenBox.ShadowOn = !pressed;
		}
        #endregion
        
        #region Last Used Fonts
		/// <summary>
		/// Releasing without opening the menu keeps a held select-font key from leaving the button
		/// stuck pressed after the form loses focus.
		/// </summary>
		protected override void OnDeactivate(EventArgs e)
		{
			ReleaseSelectFontKey(false);

			base.OnDeactivate(e);
		}

		/// <summary>
		/// Only button-type infos that are MenuItemInfo reach the switch on Id; null and other info
		/// types return at once.
		/// </summary>
		private void uiManager_OnItemInfoAfterExecute(UIItemInfo info)
		{
			if (info == null || info.InfoType != UIItemInfoTypes.Button)
				return;
			if (info is MenuItemInfo)
			{
				MenuItemInfo mi = (MenuItemInfo)info;
				switch (mi.Id)
				{
					case "":
						break;
				}
			}
		}

		/// <summary>
		/// Handles only the select-font action: args[0] must be a string (or null), or the cast
		/// throws. The label shows Model.CurrentFontName after the event, not args[0], and the
		/// last-used highlights are cleared because the font came from the menu. Returns false in
		/// every case, including this one.
		/// </summary>
		public override bool ExecuteAction(string actionId, object[] args)
		{
			if (actionId == "BriraLin.Word.SelectFont")
			{
				OnFontSelected?.Invoke((string)args[0]);
				selectedFontLabel.Text = Model.CurrentFontName;
				SelectLastUsedFont(true, -1);
			}
			return false;
		}

		/// <summary>
		/// With reset, all four slots are cleared and the index becomes -1 without raising any
		/// event. Otherwise nothing happens when the model has no last fonts. An index at or above
		/// LastFontsCount falls back to 0; for example, count 2 and index 3 highlight slot 1 and
		/// raise its label text. A negative index, or one of 4 or more, matches no case: all
		/// highlights clear and no event is raised.
		/// </summary>
		private void SelectLastUsedFont(bool reset, int lastUsedFontIndex)
		{
			if (reset)
			{
				lastUsedFontPanel1.BackColor = lastUsedFontPanel.BackColor;
				lastUsedFontPanel2.BackColor = lastUsedFontPanel.BackColor;
				lastUsedFontPanel3.BackColor = lastUsedFontPanel.BackColor;
				lastUsedFontPanel4.BackColor = lastUsedFontPanel.BackColor;
				lastUsedFontLabel1.ShowBorder = false;
				lastUsedFontLabel2.ShowBorder = false;
				lastUsedFontLabel3.ShowBorder = false;
				lastUsedFontLabel4.ShowBorder = false;
				currentLastUsedFontIndex = -1;
			}
			else
			{
 				if (Model.LastFontsCount > 0)
				{
					if (lastUsedFontIndex < Model.LastFontsCount)
						currentLastUsedFontIndex = lastUsedFontIndex;
					else
						currentLastUsedFontIndex = 0;
					
					lastUsedFontPanel1.BackColor = lastUsedFontPanel.BackColor;
					lastUsedFontPanel2.BackColor = lastUsedFontPanel.BackColor;
					lastUsedFontPanel3.BackColor = lastUsedFontPanel.BackColor;
					lastUsedFontPanel4.BackColor = lastUsedFontPanel.BackColor;
					lastUsedFontLabel1.ShowBorder = false;
					lastUsedFontLabel2.ShowBorder = false;
					lastUsedFontLabel3.ShowBorder = false;
					lastUsedFontLabel4.ShowBorder = false;

					switch (currentLastUsedFontIndex)
					{
						case 0:
							lastUsedFontPanel1.BackColor = Color.Yellow;
							lastUsedFontLabel1.ShowBorder = true;
							// The font name raised is the slot label's text, and the label below
							// is then refreshed from the model after handlers have run.
							OnFontSelected?.Invoke(lastUsedFontLabel1.Text);
							selectedFontLabel.Text = Model.CurrentFontName;
							break;
						case 1:
							lastUsedFontPanel2.BackColor = Color.Yellow;
							lastUsedFontLabel2.ShowBorder = true;
							OnFontSelected?.Invoke(lastUsedFontLabel2.Text);
							selectedFontLabel.Text = Model.CurrentFontName;
							break;
						case 2:
							lastUsedFontPanel3.BackColor = Color.Yellow;
							lastUsedFontLabel3.ShowBorder = true;
							OnFontSelected?.Invoke(lastUsedFontLabel3.Text);
							selectedFontLabel.Text = Model.CurrentFontName;
							break;
						case 3:
							lastUsedFontPanel4.BackColor = Color.Yellow;
							lastUsedFontLabel4.ShowBorder = true;
							OnFontSelected?.Invoke(lastUsedFontLabel4.Text);
							selectedFontLabel.Text = Model.CurrentFontName;
							break;
					}//switch
				}//if
			}//else
		}

		/// <summary>
		/// Draws a black loop arrow around F2LastUsedFontsButton: a stub down from the bottom
		/// center, a bar left, a tall bar up the left side, a bar right along the top, and a short
		/// stub down. A triangle with its tip at the button's top-center point caps the loop. If
		/// the scaled sizes are 12 and 4 and the button is at (100, 50) with size 40x20, the bottom
		/// stub spans y 70–82 and meets the bottom bar at y 78–82. The left bar spans y 38–82, and
		/// the triangle's base at y 44 meets the top stub, which ends at y 45.
		/// </summary>
		private void F2LastUsedFontsBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
		{
			int btnWidth = F2LastUsedFontsButton.Width;
			int btnHeight = F2LastUsedFontsButton.Height;
			int penSize = HostUIContainer.ScaleToDpi(12);
			int penLength = HostUIContainer.ScaleToDpi(4);

			g.FillRectangle(Brushes.Black, F2LastUsedFontsButton.Left + btnWidth / 2, F2LastUsedFontsButton.Top + btnHeight, penLength, penSize);
			g.FillRectangle(Brushes.Black, F2LastUsedFontsButton.Left - penSize, F2LastUsedFontsButton.Top + F2LastUsedFontsButton.Height + (penSize - penLength), btnWidth / 2 + penSize, penLength);
			g.FillRectangle(Brushes.Black, F2LastUsedFontsButton.Left - penSize, F2LastUsedFontsButton.Top - penSize, penLength, F2LastUsedFontsButton.Height + penSize * 2);
			g.FillRectangle(Brushes.Black, F2LastUsedFontsButton.Left - penSize, F2LastUsedFontsButton.Top - penSize, btnWidth / 2 + penSize, penLength);
			g.FillRectangle(Brushes.Black, F2LastUsedFontsButton.Left + btnWidth / 2, F2LastUsedFontsButton.Top - penSize,
			                                   penLength, penSize - HostUIContainer.ScaleToDpi(5));
			PointF[] trianglePoints = new PointF[3];
			trianglePoints[0] = new PointF(F2LastUsedFontsButton.Left + btnWidth / 2 - HostUIContainer.ScaleToDpi(4), F2LastUsedFontsButton.Top - penSize / 2); //left
			trianglePoints[1] = new PointF(F2LastUsedFontsButton.Left + btnWidth / 2 + penLength + HostUIContainer.ScaleToDpi(4), F2LastUsedFontsButton.Top - penSize / 2);//right
			trianglePoints[2] = new PointF(F2LastUsedFontsButton.Left + btnWidth / 2 + penLength / 2, F2LastUsedFontsButton.Top);//top
			using (GraphicsPath gp = new GraphicsPath())
			{
				gp.AddLines(trianglePoints);
				g.FillPath(Brushes.Black, gp);
			}
		}

		/// <summary>
		/// A label's Tag holds its slot index and goes through Convert.ToInt32, so numeric strings
		/// or numbers work; labels without a Tag are ignored. The radio pair switches to
		/// LastUsedFontButton before the slot is selected.
		/// </summary>
		private void LastUsedFontClick(object sender, EventArgs e)
		{
			SimpleLabel lbl = sender as SimpleLabel;
			if(lbl != null)
			{
				if(lbl.Tag != null)
				{
					LastUsedFontButton.Checked = true;
					FontSelectButton.Checked = false;
					SelectLastUsedFont(false, Convert.ToInt32(lbl.Tag));
				}
			}
		}

		/// <summary>
		/// The sender's Tag must be a string. For "FontSelect", F1 is sent to uiManager only when
		/// FontSelectButton is not already checked, and the radio pair changes only if that key was
		/// reported as found. For "LastUsedFont", an unchecked radio is handled as a click on
		/// F2LastUsedFontsButton through CommonButtonClick.
		/// </summary>
		private void LastUsedFontRadioClick(object sender, EventArgs e)
		{
			switch ((string)((Control) sender).Tag)
			{
				case "FontSelect":
					if (!FontSelectButton.Checked)
					{
						bool found = false;
						uiManager.OnKeyDown(Keys.F1, false, ref found);
						if (found)
						{
							LastUsedFontButton.Checked = false;
							FontSelectButton.Checked = true;
						}
					}
					break;
				case "LastUsedFont":
					if (LastUsedFontButton.Checked == false)
					{
						CommonButtonClick(F2LastUsedFontsButton, EventArgs.Empty);
					}
					break;
			}
		}
		#endregion
		#region Font Size

		/// <summary>
		/// The Tag picks the direction: F3 decrements and F4 increments. The event is raised once
		/// only if IsButtonPressed, but the sender goes to buttonRepeatTimer.StartRepeat either
		/// way; unknown tags do nothing.
		/// </summary>
		private void FontSizeButtonDown(object sender, MouseEventArgs e)
		{
			SharpButton button = (SharpButton)sender;
			switch ((string)button.Tag)
			{
				case "F3FontSize":
					if (button.IsButtonPressed)
						OnDecrementFont?.Invoke(this, EventArgs.Empty);
					buttonRepeatTimer.StartRepeat(sender);
					break;
				case "F4FontSize":
					if (button.IsButtonPressed)
						OnIncrementFont?.Invoke(this, EventArgs.Empty);
					buttonRepeatTimer.StartRepeat(sender);
					break;
			}
		}

		/// <summary>
		/// Refreshes the size text box from Model.CurrentFontSize using its default ToString
		/// formatting.
		/// </summary>
		public void UpdateFontSize()
		{
			textBoxFontSize.Text = Model.CurrentFontSize.ToString();
		}
		#endregion
		#region Change Character Case

		/// <summary>
		/// Same loop-arrow drawing as F2LastUsedFontsBox_OnBeforePaint, measured from
		/// F5ChangeCaseButton instead.
		/// </summary>
		private void F5ChangeCaseBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
		{
			int btnWidth = F5ChangeCaseButton.Width;
			int btnHeight = F5ChangeCaseButton.Height;
			int penSize = HostUIContainer.ScaleToDpi(12);
			int penLength = HostUIContainer.ScaleToDpi(4);

			g.FillRectangle(Brushes.Black, F5ChangeCaseButton.Left + btnWidth / 2, F5ChangeCaseButton.Top + btnHeight, penLength, penSize);
			g.FillRectangle(Brushes.Black, F5ChangeCaseButton.Left - penSize, F5ChangeCaseButton.Top + F5ChangeCaseButton.Height + (penSize - penLength), btnWidth / 2 + penSize, penLength);
			g.FillRectangle(Brushes.Black, F5ChangeCaseButton.Left - penSize, F5ChangeCaseButton.Top - penSize, penLength, F5ChangeCaseButton.Height + penSize * 2);
			g.FillRectangle(Brushes.Black, F5ChangeCaseButton.Left - penSize, F5ChangeCaseButton.Top - penSize, btnWidth / 2 + penSize, penLength);
			g.FillRectangle(Brushes.Black, F5ChangeCaseButton.Left + btnWidth / 2, F5ChangeCaseButton.Top - penSize,
								   penLength, penSize - HostUIContainer.ScaleToDpi(5));
			PointF[] trianglePoints = new PointF[3];
			trianglePoints[0] = new PointF(F5ChangeCaseButton.Left + btnWidth / 2 - HostUIContainer.ScaleToDpi(4), F5ChangeCaseButton.Top - penSize / 2); //left
			trianglePoints[1] = new PointF(F5ChangeCaseButton.Left + btnWidth / 2 + penLength + HostUIContainer.ScaleToDpi(4), F5ChangeCaseButton.Top - penSize / 2);//right
			trianglePoints[2] = new PointF(F5ChangeCaseButton.Left + btnWidth / 2 + penLength / 2, F5ChangeCaseButton.Top);//top
			using (GraphicsPath gp = new GraphicsPath())
			{
				gp.AddLines(trianglePoints);
				g.FillPath(Brushes.Black, gp);
			}
		}

		/// <summary>
		/// Raises the requested index, then highlights from Model.CurrentSelectionCaseIndex, so the
		/// highlight shows what the handler stored rather than what was clicked. For example, if a
		/// click on Tag 2 leaves the model at 2, panel 3 turns yellow; a model index outside 0–4
		/// leaves all five slots cleared.
		/// </summary>
		private void SelectCharacterCase(int caseIndex)
		{
			OnCharacterCaseChanged?.Invoke(caseIndex);

			changeCasePanel1.BackColor = changeCasePanel.BackColor;
			changeCasePanel2.BackColor = changeCasePanel.BackColor;
			changeCasePanel3.BackColor = changeCasePanel.BackColor;
			changeCasePanel4.BackColor = changeCasePanel.BackColor;
			changeCasePanel5.BackColor = changeCasePanel.BackColor;
			changeCaseLabel1.ShowBorder = false;
			changeCaseLabel2.ShowBorder = false;
			changeCaseLabel3.ShowBorder = false;
			changeCaseLabel4.ShowBorder = false;
			changeCaseLabel5.ShowBorder = false;

			switch (Model.CurrentSelectionCaseIndex)
			{
				case 0:
					changeCasePanel1.BackColor = Color.Yellow;
					changeCaseLabel1.ShowBorder = true;
					break;
				case 1:
					changeCasePanel2.BackColor = Color.Yellow;
					changeCaseLabel2.ShowBorder = true;
					break;
				case 2:
					changeCasePanel3.BackColor = Color.Yellow;
					changeCaseLabel3.ShowBorder = true;
					break;
				case 3:
					changeCasePanel4.BackColor = Color.Yellow;
					changeCaseLabel4.ShowBorder = true;
					break;
				case 4:
					changeCasePanel5.BackColor = Color.Yellow;
					changeCaseLabel5.ShowBorder = true;
					break;
			}
		}

		/// <summary>
		/// Labels without a Tag are ignored; the Tag is converted with Convert.ToInt32 and used as
		/// the case index.
		/// </summary>
		private void FontCharactersCaseClick(object sender, EventArgs e)
		{
			SimpleLabel lbl = sender as SimpleLabel;
			if(lbl != null)
			{
				if(lbl.Tag != null)
					SelectCharacterCase(Convert.ToInt32(lbl.Tag));
			}			
		}
		#endregion
		#region Font Effects
		/// <summary>
		/// Passes nextState false, so the event carries the state the checkbox already shows; the
		/// sender must be a CheckBox whose Tag is a string.
		/// </summary>
		private void FontEffectsStateChanged(object sender, EventArgs e)
		{
			SetNextFontEffectState((string)((Control)sender).Tag, ((CheckBox) sender).CheckState, false, false);
		}

		/// <summary>
		/// Raises nothing while lockControlsUpdate is set. With nextState, the three-state cycle is
		/// Checked, then Indeterminate, then Unchecked, then Checked again. The two-state cycle
		/// turns Checked into Unchecked and anything else, including Indeterminate, into Checked.
		/// The tag identifies the effect to handlers.
		/// </summary>
		private void SetNextFontEffectState(string tag, CheckState state, bool nextState, bool allowThreeState)
		{
			if (lockControlsUpdate)
				return;

			CheckState finalState = state;

			if (nextState)
			{
				if (allowThreeState)
				{
					if (state == CheckState.Checked)
						finalState = CheckState.Indeterminate;
					else if (state == CheckState.Indeterminate)
                        finalState = CheckState.Unchecked;
					else
						finalState = CheckState.Checked;
				}
				else
				{
					if (state == CheckState.Checked)
                        finalState = CheckState.Unchecked;
					else
						finalState = CheckState.Checked;
				}
			}
			OnFontEffectStateChanged?.Invoke(tag, finalState);
		}
        #endregion
    }
}
