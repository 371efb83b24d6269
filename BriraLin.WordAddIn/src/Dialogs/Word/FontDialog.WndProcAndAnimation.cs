/*
 * Handles window message 21131 and runs the tab switch animation of the four expand/collapse
 * panels in the font dialog. For that message, WParam carries a command string. WndProc copies and
 * frees it, then either opens a modal sub-dialog or a reusable color popup seeded from Model, or
 * clicks the Enter button. After a modal dialog returns OK, the matching change event is raised
 * and the dialog's own controls are refreshed. The tab handlers fire in this order:
 * BeforeExpandCollapseHandler records the expanded tab in prevActiveTab, then
 * AnimationStartedHandler swaps the outgoing and incoming panels for bitmap snapshots.
 * AnimationProgressHandler shrinks and then collapses the outgoing tab, and
 * AnimationStoppedHandler restores the real panels and clears animationStarted and the layout
 * locks.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using System.Runtime.InteropServices;
using BriraLin;
using BriraLin.AppContainer;
using BriraLin.Controls;
using BriraLin.Common;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word {

	internal partial class FontDialog : MyFormBase<FontsModel>, IFontsView {

		#region Message Handling
		protected override void WndProc(ref Message m) {
			switch (m.Msg) {
				// Only this message number is handled here; every other message goes to the base
				// WndProc.
				case 21131: {
						// WParam must point to a null-terminated UTF-16 string allocated with the
						// COM task allocator. It is copied into a managed string and freed at
						// once, before any dispatch, so the pointer is dead from here on. A
						// command id that matches no case does nothing but still gets Result 1.
						string cmdId = Marshal.PtrToStringUni(m.WParam);
						Marshal.FreeCoTaskMem(m.WParam);
						
						switch(cmdId) {
							case "NUMBERSPACING": {
									// Each modal sub-dialog follows the same sequence: create it
									// with this form as owner, set the caption, Init, apply the
									// theme, seed it from Model, position it, and show it. It is
									// disposed in finally, so it is released even if a handler
									// throws after ShowDialog.
									NumberStylesDialog dlg = new NumberStylesDialog(this);
									try {
										dlg.CaptionText = "Number Styles";
										dlg.Init(this.UIContainer);
										dlg.ApplyTheme(this.theme);
										dlg.SetNumberStyles(Model.CurrentNumberSpacingIndex, Model.CurrentNumberFormsIndex);
										
										dlg.SetWindowPosition();
										
										if (dlg.ShowDialog(this.UIContainer.Manager) == System.Windows.Forms.DialogResult.OK) {
											// The event delegate is copied to a local before the
											// null test, so a handler removed between the test and
											// the call cannot cause a null invocation.
											NumberStylesChanged_EventHandler evt = OnNumberStylesChanged;
											if (evt != null) evt(dlg.CurrentNumberSpacing, dlg.CurrentNumberForms);
											// The Model indices are read after the event has been
											// raised, so the controls show whatever state the
											// event's handlers left in the Model.
											SetNumberSpacing(Model.CurrentNumberSpacingIndex , false);
											SetNumberForms(Model.CurrentNumberFormsIndex, false);
										}
									}
									finally {
										if (dlg != null) {
											dlg.Dispose();
										}
									}
									break;
								}
							case "LIGATURES": {
									LigaturesDialog dlg = new LigaturesDialog(this);
									try {
										dlg.CaptionText = "Ligatures";
										dlg.Init(this.UIContainer);
										dlg.ApplyTheme(this.theme);
										
										// Same sequence as the number styles case, with one
										// ligature index going in and coming out.
										dlg.SetLigatureValue(Model.CurrentLigatureIndex);
										
										dlg.SetWindowPosition();
										
										if (dlg.ShowDialog(UIContainer.Manager) == System.Windows.Forms.DialogResult.OK) {
											LigaturesChanged_EventHandler evt = OnLigaturesChanged;
											if (evt != null) evt(dlg.CurrentLigature);
											// As with number styles, the ligature control is
											// re-synced from Model after the event.
											SetLigature(Model.CurrentLigatureIndex, false);
										}
									}
									finally {
										if (dlg != null) {
											dlg.Dispose();
										}
									}
									break;
								}
							case "STYLISTICSETS": {
									StylisticSetsDialog dlg = new StylisticSetsDialog(this);
									try {
										dlg.CaptionText = "Stylistic Sets";
										dlg.Init(this.UIContainer);
										dlg.ApplyTheme(this.theme);
										
										// Seeded with the current stylistic set index; on OK only
										// the event is raised.
										dlg.SetStylisticSetValue(Model.CurrentStylisticSetIndex);
										
										dlg.SetWindowPosition();
										
										if (dlg.ShowDialog(UIContainer.Manager) == System.Windows.Forms.DialogResult.OK) {
											StylisticSetChanged_EventHandler evt = OnStylisticSetChanged;
											if (evt != null) evt(dlg.CurrentStylisticSet);
										}
									}
									finally {
										if (dlg != null) {
											dlg.Dispose();
										}
									}
									break;

								}
							case "TEXTHIGHLIGHTCOLOR": {
									HighlightColorDialog dlg = new HighlightColorDialog(this);
									try {
										dlg.CaptionText = "Highlighting";
										dlg.Init(this.UIContainer);
										dlg.ApplyTheme(this.theme);
										
										// The dialog is seeded with the Model's highlight index,
										// and its result comes back in CurrentColorIndex.
										dlg.SetColor(Model.CurrentTextHighlightColorIndex);
										
										dlg.SetWindowPosition();
										
										if (dlg.ShowDialog(UIContainer.Manager) == System.Windows.Forms.DialogResult.OK) {
											// A negative index leaves the button bitmap unchanged.
											// The event below is still raised with that negative
											// index.
											if (dlg.CurrentColorIndex >= 0) {
												// The button image is redrawn from a clone of
												// textHighlightColorImage, so the stored source
												// image is not painted over.
												UpdateBitmap(F4TextHighlightColorButton, (Image)textHighlightColorImage.Clone(), GetHighlightColorFromWordColor(dlg.CurrentColorIndex));	
											}
											ColorChanged_EventHandler evt = OnColorChanged;
											if (evt != null) evt("text-highlight", dlg.CurrentColorIndex);
										}
									}
									finally {
										if (dlg != null) {
											dlg.Dispose();
										}
									}
									break;
								}
							case "FONTCOLOR": {
									
									// The font color popup is created once and kept in
									// fontColorsDlg. Its selection handler is attached only at
									// creation, so reopening the popup never subscribes it twice.
									if (fontColorsDlg == null) {
										fontColorsDlg = new ColorDialog();
										fontColorsDlg.OnColorSelected += new ColorDialog.ColorSelected_EventHandler(FontColors_OnColorSelected);
										fontColorsDlg.Init(this.UIContainer);
									}
									
									fontColorsDlg.ApplyTheme(this.theme);
									try {
										// EndLayout is in finally, so layout resumes and the popup
										// is anchored to F5FontColorsButton even if clearing or
										// seeding the colors throws.
										fontColorsDlg.BeginLayout();
										fontColorsDlg.RemoveAll(true);
										fontColorsDlg.SetActiveColor(Model.CurrentFontColor);
									}
									finally {
										fontColorsDlg.EndLayout(F5FontColorsButton, 0, -1);
									}
									
									// The popup is not modal. The chosen color arrives later
									// through FontColors_OnColorSelected, not here.
									fontColorsDlg.ShowPopup(this);
									break;
								}
							case "UNDERLINESTYLE": {
									UnderlineStyleDialog dlg = new UnderlineStyleDialog(this);
									try {
										dlg.CaptionText = "Underline Style";
										dlg.Init(this.UIContainer);
										dlg.ApplyTheme(this.theme);
										
										// The dialog is seeded with the Model's underline style
										// index.
										dlg.SetStyleValue(Model.CurrentUnderlineStyleIndex);
										
										dlg.SetWindowPosition();
										
										if (dlg.ShowDialog(UIContainer.Manager) == System.Windows.Forms.DialogResult.OK) {
											UnderlineStyleChanged_EventHandler evt = OnUnderlineStyleChanged;
											if (evt != null) evt(dlg.CurrentUnderlineStyle);
										}
										
										// This block runs whether or not the dialog returned OK,
										// and reads the dialog's CurrentUnderlineStyle either way.
										// lockControlsUpdate stays true while the underline
										// controls are set from code.
										lockControlsUpdate = true;
										// Style 1 shows the text "Words only". Any other positive
										// style, for example 3, clears the text and shows
										// Model.CurrentUnderlineStyleImage instead. Either way the
										// underline color controls are enabled.
										if (dlg.CurrentUnderlineStyle > 0) {
											underlineStylePanel1.BackColor = System.Drawing.Color.Yellow;
											underlineStylePanel.BorderAppearance = BorderAppearance.BorderTopDown;
											F10UnderlineStyleCheck.CheckState = CheckState.Checked;
											
											if (dlg.CurrentUnderlineStyle == 1) {
												underlineStyleLabel1.Text = "Words only";
												underlineStyleLabel1.Image = null;
											}
											else {
												underlineStyleLabel1.Text = "";
												underlineStyleLabel1.Image = Model.CurrentUnderlineStyleImage;
											}
											
											InitializeButton(F11UnderlineColorButton, null, true);
											F11UnderlineColorCheck.Enabled = true;
											
											// The color check is only ever turned on here, not
											// off, when the Model reports an applied underline
											// color.
											if (Model.IsUnderlineColorApplied) {
												F11UnderlineColorCheck.Checked = true;
												
											}
											
											
										}
										else {
											// Style 0 resets to "Default" and disables and
											// unchecks the underline color. A negative style
											// matches neither branch and leaves the controls as
											// they were.
											if (dlg.CurrentUnderlineStyle == 0) {
												underlineStylePanel1.BackColor = System.Drawing.Color.Yellow;
												underlineStylePanel.BorderAppearance = BorderAppearance.BorderTopDown;
												F10UnderlineStyleCheck.CheckState = CheckState.Unchecked;
												
												underlineStyleLabel1.Image = null;
												underlineStyleLabel1.Text = "Default";
												
												InitializeButton(F11UnderlineColorButton, null, false);
												F11UnderlineColorCheck.Checked = false;
												F11UnderlineColorCheck.Enabled = false;
											}
										}
										
										lockControlsUpdate = false;
									}
									finally {
										if (dlg != null) {
											dlg.Dispose();
										}
									}
									break;
								}
							case "UNDERLINECOLOR": {
									
									// This is the same lazy popup as the font color case, kept in
									// underlineColorsDlg. In addition, it subscribes to
									// OnPopupClosed at creation.
									if (underlineColorsDlg == null) {
										underlineColorsDlg = new ColorDialog();
										underlineColorsDlg.OnColorSelected += new ColorDialog.ColorSelected_EventHandler(UnderlineColors_OnColorSelected);
										underlineColorsDlg.OnPopupClosed += new EventHandler(UnderlineColorsDlg_OnPopupClosed);
										underlineColorsDlg.Init(this.UIContainer);
									}
									
									underlineColorsDlg.ApplyTheme(this.theme);
									try {
										underlineColorsDlg.BeginLayout();
										underlineColorsDlg.RemoveAll(true);
										underlineColorsDlg.SetActiveColor(Model.CurrentUnderlineColor);
									}
									finally {
										// The underline popup is anchored to
										// F11UnderlineColorButton.
										underlineColorsDlg.EndLayout(F11UnderlineColorButton, 0, -1);
									}
									
									underlineColorsDlg.ShowPopup(this);
									
									break;
								}
							case "MORECOLORS": {
									MoreColorsDialog dlg = new MoreColorsDialog(this);
									try {
										dlg.CaptionText = "More Colors";
										dlg.Init(this.UIContainer);
										dlg.ApplyTheme(this.theme);
										
										// LParam picks the target: 1 means font color and 2 means
										// underline color. Any other value opens the dialog with
										// no preset active color, and OK then does nothing.
										if (m.LParam.ToInt32() == 1) {
											dlg.SetActiveWordColor(Model.CurrentFontColor);
										}
										else {
											if (m.LParam.ToInt32() == 2) {
												dlg.SetActiveWordColor(Model.CurrentUnderlineColor);
											}
										}
										
										dlg.SetWindowPosition();
										
										if (dlg.ShowDialog(UIContainer.Manager) == System.Windows.Forms.DialogResult.OK) {
											if (m.LParam.ToInt32() == 1) {
												// The font color button is redrawn with
												// SelectedColor, while the event carries
												// SelectedWordColor.
												UpdateBitmap(F5FontColorsButton, (Image)fontColorImage.Clone(), dlg.SelectedColor);
												ColorChanged_EventHandler evt = OnColorChanged;
												if (evt != null) evt("font", dlg.SelectedWordColor);
											}
											else {
												if (m.LParam.ToInt32() == 2) {
													lockControlsUpdate = true;
													// A SelectedWordColor of 0 unchecks the underline
													// color check, and any other value checks it.
													// lockControlsUpdate is held true around that
													// change.
													if (dlg.SelectedWordColor != 0) {
														F11UnderlineColorCheck.Checked = true;
													}
													else {
														F11UnderlineColorCheck.Checked = false;
													}
													lockControlsUpdate = false;
													
													
													UpdateBitmap(F11UnderlineColorButton, (Image)underlineColorImage.Clone(), dlg.SelectedColor);
													ColorChanged_EventHandler evt = OnColorChanged;
													if (evt != null) evt("underline", dlg.SelectedWordColor);
												}
											}
										}
									}
									finally {
										if (dlg != null) {
											dlg.Dispose();
										}
									}
									break;
								}
							case "GRADIENTCOLOR": {
									GradientDialog dlg = new GradientDialog(this);
									try {
										dlg.CaptionText = "Gradient";
										dlg.Init(this.UIContainer);
										dlg.ApplyTheme(this.theme);
										
										// LParam selects the base color exactly as in the more
										// colors case. With any other value, SetColor is not
										// called at all.
										if (m.LParam.ToInt32() == 1) {
											dlg.SetColor(Model.CurrentFontColor, Model.CurrentGradientColorIndex);
										}
										else {
											if (m.LParam.ToInt32() == 2) {
												dlg.SetColor(Model.CurrentUnderlineColor, Model.CurrentGradientColorIndex);
											}
										}
										
										dlg.SetWindowPosition();
										
										if (dlg.ShowDialog(UIContainer.Manager) == System.Windows.Forms.DialogResult.OK) {
											// A gradient index of -1 runs the ribbon command named
											// below and then closes this whole dialog with OK, so
											// no color event is raised.
											if (dlg.CurrentGradientIndex == -1) {
												BriraLin.WordAddIn.AddinModule.CurrentInstance.WordExecuteRibbonCommand(this.UIContainer, "BriraLin.Word.TextFillMoreGradientsDialog", null, false, null);
												this.DialogResult = DialogResult.OK;
												this.Close();
											}
											else {
												// Otherwise two events are raised in order:
												// "gradient-color" with the index, then
												// "gradient-dimming" with 1 if IsDarkColor is true
												// and 0 if not.
												ColorChanged_EventHandler evt = OnColorChanged;
												if (evt != null) evt("gradient-color", dlg.CurrentGradientIndex);
												
												evt = OnColorChanged;
												if (evt != null) evt("gradient-dimming", (dlg.IsDarkColor) ? (int)1 : (int)0);
											}
										}
									}
									finally {
										if (dlg != null) {
											dlg.Dispose();
										}
									}
									break;
								}
							case "ENTER": {
									// The ENTER command acts as a click on EnterButton, running
									// its Click handlers.
									EnterButton.PerformClick();
									break;
								}
						}

						// Result 1 is returned for every command string, including unknown ones.
						m.Result = (IntPtr)1;
						break;
					}
				default: {
						base.WndProc (ref m);
						break;
					}
			}
		}
		#endregion
		/// <summary>
		/// The expand request is cancelled while an animation is running and when this panel is
		/// already expanded, so clicking an open tab never collapses it. A tab only collapses when
		/// another tab replaces it.
		/// </summary>
		private void BeforeExpandCollapseHandler(object sender, BriraLin.Controls.BeforeExpandCollapseEventArgs e) {
			if (animationStarted) {
				e.Cancel = true;
				return;
			}
			
			ExpandCollapsePanel expandCollapsePanel = (ExpandCollapsePanel)sender;
			if (expandCollapsePanel.IsExpanded) {
				e.Cancel = true;
				return;
			}

			// The target tab's back panel is made visible before the animation starts, so it can
			// be drawn into a bitmap in AnimationStartedHandler.
			if (expandCollapsePanel.Tag is string) {
				switch((string)expandCollapsePanel.Tag) {
					case "FontStyle":
						fontStyleBackPanel.Visible = true;
						break;
					case "TextEffects":
						textEffectsBackPanel.Visible = true;
						break;
					case "CharacterSpacing":
						characterSpacingBackPanel.Visible = true;
						break;
					case "OpenTypeFeatures":
						openTypeFeaturesBackPanel.Visible = true;
						break;
				}
			}
			
			// The expanded tab is looked up in a fixed order: font style, text effects, character
			// spacing, OpenType features. The first one found becomes prevActiveTab. If none is
			// expanded, prevActiveTab keeps its value, which AnimationStoppedHandler sets to null.
			if (fontStyleTab.IsExpanded) {
				prevActiveTab = fontStyleTab;
			}
			else {
				if (textEffectsTab.IsExpanded) {
					prevActiveTab = textEffectsTab;
				}
				else {
					if (characterSpacingTab.IsExpanded) {
						prevActiveTab = characterSpacingTab;
					}
					else {
						if (openTypeFeaturesTab.IsExpanded) {
							prevActiveTab = openTypeFeaturesTab;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Acts only on expansion. Collapse events leave newActiveTabIndex at -1, so nothing
		/// changes.
		/// </summary>
		private void ExpandCollapseHandler(object sender, BriraLin.Controls.ExpandCollapseEventArgs e) {
			
			int newActiveTabIndex = -1;
			ExpandCollapsePanel expandCollapsePanel = (ExpandCollapsePanel)sender;
			if (expandCollapsePanel.Tag is string) {
				switch((string)expandCollapsePanel.Tag) {
					case "FontStyle":
						if (e.IsExpanded) {
							newActiveTabIndex = 0;
							// When switching from another page, the tab's last used section is
							// restored; a page already current is kept as it is.
							if (currentActiveTabPage != ActiveTabPages.FontStyle) currentActiveTabPage = lastFontStyleTabSection;
							// Layout of the tabs below is locked while two tabs are open at once
							// during the switch. For example, expanding font style while text
							// effects is open locks character spacing and OpenType features.
							// AnimationStoppedHandler releases all the locks.
							if (textEffectsTab.IsExpanded) {
								characterSpacingTab.LayoutLocked = true;
								openTypeFeaturesTab.LayoutLocked = true;
							}
						}
						break;
					case "TextEffects":
						if (e.IsExpanded) {
							newActiveTabIndex = 1;
							if (currentActiveTabPage != ActiveTabPages.TextEffects) currentActiveTabPage = lastTextEffectsTabSection;
							if (fontStyleTab.IsExpanded) {
								characterSpacingTab.LayoutLocked = true;
								openTypeFeaturesTab.LayoutLocked = true;
							}
						}
						break;
					case "CharacterSpacing":
						if (e.IsExpanded) {
							newActiveTabIndex = 2;
							if (currentActiveTabPage != ActiveTabPages.CharacterSpacing) currentActiveTabPage = lastCharacterSpacingTabSection;
							if (textEffectsTab.IsExpanded) {
								openTypeFeaturesTab.LayoutLocked = true;
							}
						}
						break;
					case "OpenTypeFeatures":
						if (e.IsExpanded) {
							newActiveTabIndex = 3;
							if (currentActiveTabPage != ActiveTabPages.OpenTypeFeatures) currentActiveTabPage = lastOpenTypeFeaturesTabSection;
						}
						break;
				}
			}
		
			// The index maps to the tabs as 0 for font style, 1 for text effects, 2 for character
			// spacing and 3 for OpenType features, matching the indices AnimationStartedHandler
			// passes to SetTabState.
			if (newActiveTabIndex > -1) {
				currentActiveTabIndex = newActiveTabIndex;
				SetTabState(this.currentActiveTabIndex, this.currentActiveTabPage, true);
			}
		}
		
		private void AnimationStoppedHandler(object sender, EventArgs e) {
			// The previous tab's snapshot is hidden, and its back panel is left hidden because
			// that tab is now collapsed.
			if (prevActiveTab != null) {
				switch((string)prevActiveTab.Tag) {
					case "FontStyle":
						fontStyleTabImage.Visible = false;
						break;
					case "TextEffects":
						textEffectsTabImage.Visible = false;
						break;
					case "CharacterSpacing":
						characterSpacingTabImage.Visible = false;
						break;
					case "OpenTypeFeatures":
						openTypeFeaturesTabImage.Visible = false;
						break;
				}
			}
			ExpandCollapsePanel expandCollapsePanel = (ExpandCollapsePanel)sender;
			// The new tab's real back panel replaces its snapshot image.
			if (expandCollapsePanel.Tag is string) {
				switch((string)expandCollapsePanel.Tag) {
					case "FontStyle":
						fontStyleBackPanel.Visible = true;
						fontStyleTabImage.Visible = false;
						break;
					case "TextEffects":
						textEffectsBackPanel.Visible = true;
						textEffectsTabImage.Visible = false;
						break;
					case "CharacterSpacing":
						characterSpacingBackPanel.Visible = true;
						characterSpacingTabImage.Visible = false;
						break;
					case "OpenTypeFeatures":
						openTypeFeaturesBackPanel.Visible = true;
						openTypeFeaturesTabImage.Visible = false;
						break;
				}
			}	
			prevActiveTab = null;
			// All four tabs are unlocked regardless of which ones ExpandCollapseHandler locked.
			textEffectsTab.LayoutLocked = false;
			fontStyleTab.LayoutLocked = false;
			characterSpacingTab.LayoutLocked = false;
			openTypeFeaturesTab.LayoutLocked = false;
			
			// Clearing the flag lets BeforeExpandCollapseHandler accept the next expand request.
			animationStarted = false;
			flowPanel.Invalidate();
		}

		private void flowPanel_LayoutCreate( object sender, BriraLin.Common.LayoutCreateEventArgs e) {
			// Supplies the layout engine that flowPanel uses to arrange its children.
			e.LayoutEngine = new BriraLin.Controls.FlowCommonLayoutLayout();
		}

		/// <summary>
		/// Swaps live panels for bitmap snapshots. The outgoing tab is set inactive with
		/// SetTabState before it is drawn, so its snapshot shows the inactive look. The incoming
		/// tab is set active on its last section before it is drawn. Each panel must have a nonzero
		/// size here, because Bitmap rejects a zero width or height.
		/// </summary>
		private void AnimationStartedHandler(object sender, EventArgs e) {
			animationStarted = true;
			
			if (prevActiveTab != null) {
				if (prevActiveTab.Tag is string) {
					switch((string)prevActiveTab.Tag) {
						case "FontStyle":
							SetTabState(0, ActiveTabPages.None, false);
							inactiveAnimationImage = new Bitmap(fontStyleBackPanel.Width, fontStyleBackPanel.Height);
							fontStyleBackPanel.DrawToBitmap(inactiveAnimationImage, new Rectangle(0, 0, fontStyleBackPanel.Width, fontStyleBackPanel.Height));
							fontStyleTabImage.Image = (Image)inactiveAnimationImage;
							fontStyleTabImage.Visible = true;
							// Hiding the panel leaves only the image control showing this tab
							// while it animates.
							fontStyleBackPanel.Visible = false;
							break;
						case "TextEffects":
							SetTabState(1, ActiveTabPages.None, false);
							inactiveAnimationImage = new Bitmap(textEffectsBackPanel.Width, textEffectsBackPanel.Height);
							textEffectsBackPanel.DrawToBitmap(inactiveAnimationImage, new Rectangle(0, 0, textEffectsBackPanel.Width, textEffectsBackPanel.Height));
							textEffectsTabImage.Image = (Image)inactiveAnimationImage;
							textEffectsTabImage.Visible = true;
							textEffectsBackPanel.Visible = false;
							break;
						case "CharacterSpacing":
							SetTabState(2, ActiveTabPages.None, false);
							inactiveAnimationImage = new Bitmap(characterSpacingBackPanel.Width, characterSpacingBackPanel.Height);
							characterSpacingBackPanel.DrawToBitmap(inactiveAnimationImage, new Rectangle(0, 0, characterSpacingBackPanel.Width, characterSpacingBackPanel.Height));
							characterSpacingTabImage.Image = (Image)inactiveAnimationImage;
							characterSpacingTabImage.Visible = true;
							characterSpacingBackPanel.Visible = false;
							break;
						case "OpenTypeFeatures":
							SetTabState(3, ActiveTabPages.None, false);
							inactiveAnimationImage = new Bitmap(openTypeFeaturesBackPanel.Width, openTypeFeaturesBackPanel.Height);
							openTypeFeaturesBackPanel.DrawToBitmap(inactiveAnimationImage, new Rectangle(0, 0, openTypeFeaturesBackPanel.Width, openTypeFeaturesBackPanel.Height));
							openTypeFeaturesTabImage.Image = (Image)inactiveAnimationImage;
							openTypeFeaturesTabImage.Visible = true;
							openTypeFeaturesBackPanel.Visible = false;
							break;
					}		
				}
			}
			
			ExpandCollapsePanel expandCollapsePanel = (ExpandCollapsePanel)sender;
			if (expandCollapsePanel.Tag is string) {
				switch((string)expandCollapsePanel.Tag) {
					case "FontStyle":
						// Each case sets the incoming tab active first, then snapshots it, so
						// activeAnimationImage holds the active appearance.
						SetTabState(0, lastFontStyleTabSection, true);
						if (fontStyleTabImage != null) {
							activeAnimationImage = new Bitmap(fontStyleBackPanel.Width, fontStyleBackPanel.Height);
							fontStyleBackPanel.DrawToBitmap(activeAnimationImage, new Rectangle(0, 0, fontStyleBackPanel.Width, fontStyleBackPanel.Height));
							fontStyleTabImage.Image = (Image)activeAnimationImage;
							fontStyleTabImage.Visible = true;
							fontStyleBackPanel.Visible = false;
						}
						break;
					case "TextEffects":
						SetTabState(1, lastTextEffectsTabSection, true);
						if (textEffectsTabImage != null) {
							activeAnimationImage = new Bitmap(textEffectsBackPanel.Width, textEffectsBackPanel.Height);
							textEffectsBackPanel.DrawToBitmap(activeAnimationImage, new Rectangle(0, 0, textEffectsBackPanel.Width, textEffectsBackPanel.Height));
							textEffectsTabImage.Image = (Image)activeAnimationImage;
							textEffectsTabImage.Visible = true;
							textEffectsBackPanel.Visible = false;
						}
						break;
					case "CharacterSpacing":
						SetTabState(2, lastCharacterSpacingTabSection, true);
						if (characterSpacingTabImage != null) {
							activeAnimationImage = new Bitmap(characterSpacingBackPanel.Width, characterSpacingBackPanel.Height);
							characterSpacingBackPanel.DrawToBitmap(activeAnimationImage, new Rectangle(0, 0, characterSpacingBackPanel.Width, characterSpacingBackPanel.Height));
							characterSpacingTabImage.Image = (Image)activeAnimationImage;
							characterSpacingTabImage.Visible = true;
							characterSpacingBackPanel.Visible = false;
						}
						break;
					case "OpenTypeFeatures":
						SetTabState(3, lastOpenTypeFeaturesTabSection, true);
						if (openTypeFeaturesTabImage != null) {
							activeAnimationImage = new Bitmap(openTypeFeaturesBackPanel.Width, openTypeFeaturesBackPanel.Height);
							openTypeFeaturesBackPanel.DrawToBitmap(activeAnimationImage, new Rectangle(0, 0, openTypeFeaturesBackPanel.Width, openTypeFeaturesBackPanel.Height));
							openTypeFeaturesTabImage.Image = (Image)activeAnimationImage;
							openTypeFeaturesTabImage.Visible = true;
							openTypeFeaturesBackPanel.Visible = false;
						}
						break;
				}
			}
		}
		
		private void AnimationProgressHandler(object sender, BriraLin.Controls.AnimationProgressEventArgs e) {
			// Acts only while a tab is expanding. Collapse progress is ignored here.
			if (e.IsExpanding) {
				if (prevActiveTab != null) {
					// The outgoing tab gets 255 - e.Alpha, so the two alpha values passed always
					// sum to 255. For example, an Alpha of 64 gives 191.
					ChangeAnimationTransparent(prevActiveTab, inactiveAnimationImage, (byte)(255 - e.Alpha));
					if (e.IsCompleted) {
						// On completion, the outgoing tab is collapsed with UseAnimation switched
						// off for that one change and switched back on afterwards.
						prevActiveTab.UseAnimation = false;
						prevActiveTab.IsExpanded = false;
						prevActiveTab.UseAnimation = true;
					}
					else {
						// Until completion, the outgoing tab shrinks by e.Delta on each progress
						// step.
						prevActiveTab.Height -= e.Delta;
					}
				}
				ChangeAnimationTransparent((ExpandCollapsePanel)sender, activeAnimationImage, e.Alpha);
			}
		}
		
		private void ChangeAnimationTransparent(ExpandCollapsePanel tabPanel, Bitmap image, byte alpha) {
			if (tabPanel.Tag is string) {
				switch((string)tabPanel.Tag) {
					case "FontStyle":
						break;
					case "TextEffects":
						break;
					case "CharacterSpacing":
						break;
					case "OpenTypeFeatures":
						break;
				}
			}
		}
	}
}
