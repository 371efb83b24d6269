/*
 * Loads the Word selection's borders, page border and shading state from the model into the
 * dialog's controls, and routes key presses to the active tab's controls. InitializeControls first
 * turns the model's Word colors into the per-side color fields, falling back to the overall color
 * when a side reports -1. It then marks the chosen style and width panels, fills the three
 * apply-to selectors, selects the settings buttons and finally feeds all of this to the shading
 * preview, which reads the color fields set at the start. ProcessKeyDown lets the base form, then
 * the active tab's apply-to selector, try a key before the dialog maps F1–F10, Tab, Escape, Enter
 * and F12 itself. The fields currentActiveTabPage, fkeyTriggered and animationStarted are shared
 * with the rest of the class and decide which branch a key takes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using BriraLin.Common;
using BriraLin.MVP;
using BriraLin.Controls;
using BriraLin.AppContainer;
using Microsoft.Office.Interop.Word;
using Timer = System.Timers.Timer;
using Font = System.Drawing.Font;

namespace BriraLin.Dialogs.Word
{
    partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
	{
        /// <summary>
        /// Reads the model once and pushes it into the controls. The color fields are set before
        /// anything that draws with them, and the preview call comes last because it needs every
        /// resolved color and the selector state set above.
        /// </summary>
        private void InitializeControls()
        {
            // The overall borders color decides the defaults for all six sides. If it converts to
            // the same ARGB value as Color.Empty, every borders color field falls back to black.
            currentAllBordersColor = GetFontColorFromWordColor(Model.CurrentBordersColor);
            if (currentAllBordersColor.ToArgb() == Color.Empty.ToArgb())
            {
                // All seven borders color fields are forced to black together, so no side keeps a
                // value from an earlier run of this method.
                currentAllBordersColor = Color.Black;
                currentLeftBordersColor = Color.Black;
                currentTopBordersColor = Color.Black;
                currentRightBordersColor = Color.Black;
                currentBottomBordersColor = Color.Black;
                currentHorBordersColor = Color.Black;
                currentVertBordersColor = Color.Black;
            }
            else
            {
                // A side value of -1 means that side has no color of its own. That side then takes
                // the overall borders color, so a mixed selection still shows the shared color.
                if (Model.CurrentBordersLeftColor != -1)
                    currentLeftBordersColor = GetFontColorFromWordColor(Model.CurrentBordersLeftColor);
                else
                    currentLeftBordersColor = GetFontColorFromWordColor(Model.CurrentBordersColor);

                // Same rule for the top side: use its own color, or the overall color when the
                // model reports -1.
                if (Model.CurrentBordersTopColor != -1)
                    currentTopBordersColor = GetFontColorFromWordColor(Model.CurrentBordersTopColor);
                else
                    currentTopBordersColor = GetFontColorFromWordColor(Model.CurrentBordersColor);
                
                // Same rule for the right side.
                if (Model.CurrentBordersRightColor != -1)
                    currentRightBordersColor = GetFontColorFromWordColor(Model.CurrentBordersRightColor);
                else
                    currentRightBordersColor = GetFontColorFromWordColor(Model.CurrentBordersColor);
                
                // Same rule for the bottom side.
                if (Model.CurrentBordersBottomColor != -1)
                    currentBottomBordersColor = GetFontColorFromWordColor(Model.CurrentBordersBottomColor);
                else
                    currentBottomBordersColor = GetFontColorFromWordColor(Model.CurrentBordersColor);
                
                // Same rule for the inner horizontal borders.
                if (Model.CurrentBordersHorColor != -1)
                    currentHorBordersColor = GetFontColorFromWordColor(Model.CurrentBordersHorColor);
                else
                    currentHorBordersColor = GetFontColorFromWordColor(Model.CurrentBordersColor);

                // Same rule for the inner vertical borders.
                if (Model.CurrentBordersVertColor != -1)
                    currentVertBordersColor = GetFontColorFromWordColor(Model.CurrentBordersVertColor);
                else
                    currentVertBordersColor = GetFontColorFromWordColor(Model.CurrentBordersColor);
            }

            // Page borders use their own overall color and the same fallback as the paragraph
            // borders above. Only four sides are resolved here, because page borders have no inner
            // horizontal or vertical lines in this dialog.
            currentAllPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersColor);
            if (currentAllPageBordersColor.ToArgb() == Color.Empty.ToArgb())
            {
                // When the page border overall color matches Color.Empty's ARGB, all five page
                // border color fields become black.
                currentAllPageBordersColor = Color.Black;
                currentLeftPageBordersColor = Color.Black;
                currentTopPageBordersColor = Color.Black;
                currentRightPageBordersColor = Color.Black;
                currentBottomPageBordersColor = Color.Black;
            }
            else
            {
                // A page border side of -1 inherits the overall page border color, as for
                // paragraph borders.
                if (Model.CurrentPageBordersLeftColor != -1)
                    currentLeftPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersLeftColor);
                else
                    currentLeftPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersColor);

                // Top page border: its own color, or the overall page color when -1.
                if (Model.CurrentPageBordersTopColor != -1)
                    currentTopPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersTopColor);
                else
                    currentTopPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersColor);

                // Right page border: its own color, or the overall page color when -1.
                if (Model.CurrentPageBordersRightColor != -1)
                    currentRightPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersRightColor);
                else
                    currentRightPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersColor);

                // Bottom page border: its own color, or the overall page color when -1.
                if (Model.CurrentPageBordersBottomColor != -1)
                    currentBottomPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersBottomColor);
                else
                    currentBottomPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersColor);
            }

            // The fill and pattern colors are converted without a black fallback. They go
            // unchanged to the shading style image and to the preview.
            currentFillColor = GetFontColorFromWordColor(Model.CurrentShadingFillColor);
            currentPatternColor = GetFontColorFromWordColor(Model.CurrentShadingColor);

            // A negative style index means no borders style is known. In that case the style panel
            // and the width panel both stay in their normal look, because the width block is
            // nested inside this one.
            if (Model.CurrentBordersStyleIndex >= 0)
            {
	            // A yellow back color and thick edges on all four sides mark the panel as holding
	            // a selected value.
	            bordersStylePanel1.BackColor = Color.Yellow;
	            bordersStylePanel.BorderAppearance = BorderAppearance.ThickBottom | BorderAppearance.ThickTop | BorderAppearance.ThickLeft | BorderAppearance.ThickRight;
	            // The style image is drawn in the overall borders color, or in black after the
	            // fallback above.
	            bordersStyleLabel1.Image = BordersStyleDialog.GetSelectedImage(Model.CurrentBordersStyleIndex, currentAllBordersColor);

                // The color button bitmap is redrawn only when the model reports a real overall
                // color. It is drawn on a clone, so the stored bordersColorImage template stays
                // unchanged for later repaints.
                if (Model.CurrentBordersColor != -1)
                    UpdateBitmap(F3BordersColorButton, (Image)bordersColorImage.Clone(), 
		            GetFontColorFromWordColor(Model.CurrentBordersColor));

	            // The width image needs both the width and the style index. It is drawn at 150 by
	            // 38 with the selected-item font and background.
	            if (Model.CurrentBordersWidthIndex >= 0)
	            {
		            bordersWidthPanel1.BackColor = Color.Yellow;
		            bordersWidthPanel.BorderAppearance = BorderAppearance.ThickBottom | BorderAppearance.ThickTop | BorderAppearance.ThickLeft | BorderAppearance.ThickRight;
		            bordersWidthLabel1.Image = BordersWidthDialog.GetImageByIndex(
                        Model.CurrentBordersWidthIndex, Model.CurrentBordersStyleIndex, 150, 38,
                        selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentAllBordersColor);
	            }
            }

            // If the model reports None for apply-to, the borders selector gets no options here.
            // UpdateBordersSettingsSelector then reads an index from a list this method never
            // filled.
            if (Model.CurrentBordersApplyTo != BordersAndShadingModel.BordersApplyTo.None)
            {
                // For a cell or table selection, the list is Paragraph, Table, Cell, with Text
                // added only when text is selected. For example, cell mode with text selected
                // gives four options, in that order.
                if (Model.CurrentBordersApplyTo == BordersAndShadingModel.BordersApplyTo.Cell || 
                    Model.CurrentBordersApplyTo == BordersAndShadingModel.BordersApplyTo.Table)
                {
                    List<string> options = new List<string> {"Paragraph", "Table", "Cell"};
                    if (Model.IsTextSelected) options.Add("Text");
                    F11BordersApplyToOptions.AddOptions(options.ToArray());
                }
                else
                {
		            // Outside table mode, Text is offered only when text or paragraphs are
		            // selected. Otherwise Paragraph is the only choice.
		            if (Model.IsTextSelected || Model.IsParagraphsSelected)
			            F11BordersApplyToOptions.AddOptions(new string[] { "Paragraph", "Text" });
		            else
			            F11BordersApplyToOptions.AddOptions(new string[] { "Paragraph" });
                }
                
                // The theme is applied after the options are added, so the new items are styled
                // too.
                F11BordersApplyToOptions.ApplyTheme(this.theme);
		        // The selection is made by matching the enum name as text, so each BordersApplyTo
		        // name must be spelled exactly like one of the option strings above. For example,
		        // Table selects "Table".
		        F11BordersApplyToOptions.SelectedItemByText(Model.CurrentBordersApplyTo.ToString());
            }

            // The page border color button is drawn here when the color is nonzero. It may be
            // drawn again inside the page style block below, where the test is against -1 instead.
            if (Model.CurrentPageBordersColor != 0)
                UpdateBitmap(F3PageBorderColorButton, (Image)pageBorderColorImage.Clone(), 
                    GetFontColorFromWordColor(Model.CurrentPageBordersColor));

	        // This must run after the apply-to options are filled and selected, because it reads
	        // SelectedItemIndex to decide which settings to offer.
	        UpdateBordersSettingsSelector(F11BordersApplyToOptions.SelectedItemIndex);
	        
            // The settings buttons are selected after the selector is updated, so the index refers
            // to the set of settings now offered.
            SelectBordersSettings(Model.CurrentBordersSettingsIndex);

            // The page border style block mirrors the borders block. Its image comes from
            // GetItemImage rather than GetSelectedImage and uses the page border overall color.
            if (Model.CurrentPageBordersStyleIndex >= 0)
            {
	            pageBorderStylePanel1.BackColor = Color.Yellow;
	            pageBorderStylePanel.BorderAppearance = BorderAppearance.ThickBottom | BorderAppearance.ThickTop | BorderAppearance.ThickLeft | BorderAppearance.ThickRight;
	            pageBorderStyleLabel1.Image = BordersStyleDialog.GetItemImage(Model.CurrentPageBordersStyleIndex, currentAllPageBordersColor);

                if (Model.CurrentPageBordersColor != -1)
                    UpdateBitmap(F3PageBorderColorButton, (Image)pageBorderColorImage.Clone(), 
		            GetFontColorFromWordColor(Model.CurrentPageBordersColor));

	            // The page border width image uses both the page width index and the page style
	            // index, at the same 150 by 38 size as the borders width image.
	            if (Model.CurrentPageBordersWidthIndex >= 0)
	            {
		            pageBorderWidthPanel1.BackColor = Color.Yellow;
		            pageBorderWidthPanel.BorderAppearance = BorderAppearance.ThickBottom | BorderAppearance.ThickTop | BorderAppearance.ThickLeft | BorderAppearance.ThickRight;
		            pageBordersWidthLabel1.Image = BordersWidthDialog.GetImageByIndex(Model.CurrentPageBordersWidthIndex, Model.CurrentPageBordersStyleIndex, 150, 38,
                        selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentAllPageBordersColor);
	            }
            }

            // A negative index leaves the page apply-to selector empty. Otherwise the model's
            // index is used as a position in the four texts, so the model and this order must
            // agree. For example, 1 selects "This section".
            if (Model.CurrentPageBordersApplyToIndex >= 0)
            {
	            F9PageBorderApplyToOptions.AddOptions(new string[] 
		            { "Whole document", "This section", "This section - First page only", "This section - All except first page" });
	            F9PageBorderApplyToOptions.ApplyTheme(this.theme);
	            F9PageBorderApplyToOptions.SelectedItemIndex = Model.CurrentPageBordersApplyToIndex;
            }

	        // Page border settings are selected whether or not the apply-to selector was filled.
	        SelectPageBorderSettings(Model.CurrentPageBordersSettingsIndex);

	        // The shading style image is 170 by 38, wider than the border images. Its label text
	        // comes from ShadingStyleDialog for the same index, and it is drawn with both the fill
	        // and pattern colors resolved above.
	        if (Model.CurrentShadingStyleIndex >= 0)
	        {
		        shadingStylePanel1.BackColor = Color.Yellow;
		        shadingStylePanel.BorderAppearance = BorderAppearance.ThickBottom | BorderAppearance.ThickTop | BorderAppearance.ThickLeft | BorderAppearance.ThickRight;
		        shadingStyleLabel1.Image = ShadingStyleDialog.GetItemImage(Model.CurrentShadingStyleIndex, ShadingStyleDialog.GetItemText(Model.CurrentShadingStyleIndex),
                    170, 38, selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentFillColor, currentPatternColor);
	        }

            // The fill color button is redrawn from a clone of its template only when the fill
            // color is nonzero.
            if (Model.CurrentShadingFillColor != 0)
                UpdateBitmap(F1ShadingFillColorButton, (Image)shadingFillColorImage.Clone(), 
                    GetFontColorFromWordColor(Model.CurrentShadingFillColor));

            // The pattern color button is set up only when a pattern color is nonzero. Its font is
            // a bold copy of the theme font, one point larger.
            if (Model.CurrentShadingColor != 0)
            {
                // The third argument is true only when the shading style index is above 0. Index 0
                // and negative indexes pass false.
                if (Model.CurrentShadingStyleIndex > 0)
                    InitializeButton(F3ShadingColorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                else
                    InitializeButton(F3ShadingColorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                // The bitmap is updated after InitializeButton, so the colored image is applied to
                // the button as just set up.
                UpdateBitmap(F3ShadingColorButton, (Image)shadingColorImage.Clone(), GetFontColorFromWordColor(Model.CurrentShadingColor));
            }

            // The shading apply-to list follows the same rules as the borders apply-to list, but
            // it reads the shading model values and fills the F4 selector.
            if (Model.CurrentShadingApplyTo != BordersAndShadingModel.BordersApplyTo.None)
            {
                if (Model.CurrentShadingApplyTo == BordersAndShadingModel.BordersApplyTo.Cell || 
                    Model.CurrentShadingApplyTo == BordersAndShadingModel.BordersApplyTo.Table)
                {
                    // In table or cell mode, the options are Paragraph, Table, Cell, plus Text
                    // when text is selected.
                    List<string> options = new List<string> { "Paragraph", "Table", "Cell" };
                    if (Model.IsTextSelected) options.Add("Text");
                    F4ShadingApplyToOptions.AddOptions(options.ToArray());
                }
                else
                {
		            // Outside table mode, the options are Paragraph and Text when text or
		            // paragraphs are selected, otherwise Paragraph alone.
		            if (Model.IsTextSelected || Model.IsParagraphsSelected)
			            F4ShadingApplyToOptions.AddOptions(new string[] { "Paragraph", "Text" });
		            else
			            F4ShadingApplyToOptions.AddOptions(new string[] { "Paragraph" });
                }
                
                F4ShadingApplyToOptions.ApplyTheme(this.theme);
		        // As with borders, the selection matches the enum name to an option string.
		        F4ShadingApplyToOptions.SelectedItemByText(Model.CurrentShadingApplyTo.ToString());
            }

	        // Each side's width comes from GetWidthByIndex, using the overall style index, that
	        // side's style index and that side's width index. Each side's color is taken from the
	        // fields resolved at the top of this method, and the preview style comes from
	        // GetCurrentShadingPreviewStyle.
	        shadingPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft, 
                Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                Model.CurrentBordersTop, 
                Model.CurrentBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                Model.CurrentBordersRight, 
                Model.CurrentBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                Model.CurrentBordersBottom, 
                Model.CurrentBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                Model.CurrentBordersHor, 
                Model.CurrentBordersHorStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                Model.CurrentBordersVert, 
                Model.CurrentBordersVertStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor,
                currentHorBordersColor, currentVertBordersColor, 
                currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex, 
                Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, 
                Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,
                GetCurrentShadingPreviewStyle());
        }

        /// <summary>
        /// ESC is the dialog's own (ProcessKeyDown): it closes only on the Borders tab.
        /// </summary>
        public override DialogCaption EscapeCaption
        {
            get { return null; }
        }

        /// <summary>
        /// Returns true when the key was handled. The base form goes first, then the apply-to
        /// selector of the active tab, and only then the dialog's own key map.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            // Whatever the base form consumes never reaches the selectors or the switch below.
            bool retVal = base.ProcessKeyDown(keyData, stillPressed);

            // Only the selector on the visible tab gets the key, so the same key cannot change a
            // hidden tab's apply-to value.
            if (currentActiveTabPage == ActiveTabPages.Borders)
            {
                if (!retVal)
                    retVal = F11BordersApplyToOptions.ProcessKeyDown(keyData, stillPressed);
            }
            else if (currentActiveTabPage == ActiveTabPages.PageBorder)
            {
                if (!retVal)
                    retVal = F9PageBorderApplyToOptions.ProcessKeyDown(keyData, stillPressed);
            }
            else if (currentActiveTabPage == ActiveTabPages.Shading)
            {
                if (!retVal)
                    retVal = F4ShadingApplyToOptions.ProcessKeyDown(keyData, stillPressed);
            }

            // Every case except Escape, Enter and F12 sets retVal to true even when nothing is
            // highlighted. A held or unused F-key is therefore still consumed and not passed on.
            if (!retVal)
            {
                switch (keyData)
                {
                    // Tab is consumed without any action, so it does not move focus between
                    // controls.
                    case Keys.Tab:
                        retVal = true;
                        break;
                    // F1 highlights the first button of the active tab. The highlight happens only
                    // on the first press, not while the key is held.
                    case Keys.F1:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                F1BordersSettingsButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                                F1PageBorderSettingsButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Shading)
                        {
                            if (!stillPressed)
                            {
                                F1ShadingFillColorButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        retVal = true;
                        break;
                    // F2 highlights the style button of the active tab.
                    case Keys.F2:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                F2BordersStyleButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                                F2PageBorderStyleButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Shading)
                        {
                            if (!stillPressed)
                            {
                                F2ShadingStyleButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        retVal = true;
                        break;
                    // F3 highlights the color button of the active tab: borders color, page border
                    // color or shading pattern color.
                    case Keys.F3:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                F3BordersColorButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                                F3PageBorderColorButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Shading)
                        {
                            if (!stillPressed)
                            {
                                F3ShadingColorButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        retVal = true;
                        break;
                    // F4 highlights a width button on the Borders and PageBorder tabs. On Shading
                    // it does nothing, but it is still consumed.
                    case Keys.F4:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                F4BordersWidthButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                                F4PageBorderWidthButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.Shading)
                        {
                            if (!stillPressed)
                            {
                            }
                        }
                        retVal = true;
                        break;
                    // F5 through F8 act only on the Borders and PageBorder tabs. On the Shading
                    // tab they are consumed with no action.
                    case Keys.F5:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                F5BordersTopButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                                F5PageBorderTopButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        retVal = true;
                        break;
                    case Keys.F6:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                F6BordersBottomButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                                F6PageBorderBottomButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        retVal = true;
                        break;
                    case Keys.F7:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                F7BordersLeftButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                                F7PageBorderLeftButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        retVal = true;
                        break;
                    case Keys.F8:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                F8BordersRightButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                                F8PageBorderRightButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        retVal = true;
                        break;
                    // On the Borders tab, F9 picks the inner-horizontal button in table mode or
                    // when paragraphs are selected, and the options button otherwise. On the
                    // PageBorder tab F9 is consumed with no action.
                    case Keys.F9:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                if (Model.IsTableMode || Model.IsParagraphsSelected)
                                    F9BordersHorButton.Highlight(true, EventSource.KeyboardKey);
                                else
                                    F9BordersOptionsButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                            }
                        }
                        retVal = true;
                        break;
                    // F10 highlights the inner-vertical button only in table mode, and the page
                    // border options button on the PageBorder tab.
                    case Keys.F10:
                        if (currentActiveTabPage == ActiveTabPages.Borders)
                        {
                            if (!stillPressed)
                            {
                                if (Model.IsTableMode)
                                    F10BordersVertButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        else if (currentActiveTabPage == ActiveTabPages.PageBorder)
                        {
                            if (!stillPressed)
                            {
                                F10PageBorderOptionsButton.Highlight(true, EventSource.KeyboardKey);
                            }
                        }
                        retVal = true;
                        break;
                    // Escape, Enter and F12 act once per fkeyTriggered cycle. While the flag is
                    // already set, they fall through with retVal still false.
                    case Keys.Escape:
                        if (!fkeyTriggered)
                        {
                            // The flag is set before the text box check below. An Escape handed on
                            // to a text box therefore still blocks further Escape, Enter and F12
                            // handling until the flag is cleared.
                            fkeyTriggered = true;
                            retVal = true;

                            if (!stillPressed)
                            {
                                // On a first press in a text box, false is returned so that the
                                // text box gets the key and the dialog does not close or change
                                // section.
                                if (ActiveControl is SimpleTextBox)
                                {
                                    return false;
                                }
                            }

                            // Only the Borders tab closes the dialog on Escape, with a Cancel
                            // result. On other tabs Escape triggers the section button, unless an
                            // animation is running or the key is held.
                            if (currentActiveTabPage == ActiveTabPages.Borders)
                            {
                                if (!stillPressed)
                                {
                                    DialogResult = DialogResult.Cancel;
                                    PostClose(false);
                                }
                            }
                            else
                            {
                                if (!animationStarted && !stillPressed) PressSectionButton("ESC", Keys.Escape);
                            }
                        }
                        break;
                    case Keys.Enter:
                        // Enter follows the same one-shot rule as Escape, through fkeyTriggered.
                        if (!fkeyTriggered)
                        {
                            fkeyTriggered = true;

                            retVal = true;

                            // When a text box has focus, Enter only clears the active control and
                            // reports the key as handled. The dialog's Enter button is not
                            // pressed.
                            if (ActiveControl is SimpleTextBox)
                            {
                                ActiveControl = null;

                                return true;
                            }

                            // The callback posts a window message to dialogHandle carrying a newly
                            // allocated Unicode copy of "ENTER" as the first parameter. It runs
                            // through PressEnterButton rather than directly.
                            PressEnterButton(EnterButton, () => Win32.PostMessage(dialogHandle, 0x528B, System.Runtime.InteropServices.Marshal.StringToCoTaskMemUni("ENTER"), IntPtr.Zero));
                        }
                        break;
                    // F12 triggers the section button once per fkeyTriggered cycle, and only when
                    // no animation is running and the key is not being held.
                    case Keys.F12:
                        if (!fkeyTriggered)
                        {
                            fkeyTriggered = true;
                            retVal = true;

                            if (!animationStarted && !stillPressed) PressSectionButton("F12", Keys.F12);
                        }
                        break;
                }
            }

            // Escape and Enter can return early above. Every other path reports the combined
            // result of the base form, the selector and this switch.
            return retVal;
        }

	}
}
