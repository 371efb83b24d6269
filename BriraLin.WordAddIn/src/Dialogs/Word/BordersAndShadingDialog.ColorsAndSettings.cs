/*
 * Keeps the borders and shading dialog's colour buttons, style labels and preview controls in step
 * with the model when a colour or a borders setting is picked. UpdateSelectedColor branches on
 * currentActiveTabIndex. It turns the Word colour into a drawing colour with
 * GetFontColorFromWordColor, repaints the colour button, raises the matching change event, copies
 * the colour onto the per-side fields unless the settings index is 4, and then redraws the labels
 * and previews. SelectBordersSettings raises its event first and then reads
 * Model.CurrentBordersSettingsIndex, so the highlight shows whatever the handler stored.
 * GetCurrentBordersPreviewStyle turns the model's apply-to target into the flag set passed to
 * bordersPreview.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using BriraLin.Controls;
using MessageBox = System.Windows.Forms.MessageBox;
using Application = Microsoft.Office.Interop.Word.Application;
using BriraLin.MVP;
using Font = System.Drawing.Font;

namespace BriraLin.Dialogs.Word
{
    internal partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
    {
        /// <summary>
        /// Applies a colour chosen for the active tab: tab 0 for borders, tab 1 for page borders,
        /// tab 2 for shading. The shadingTag argument is only read on tab 2, where it picks between
        /// the fill and the pattern colour. Any other tab index does nothing, and so does a tag on
        /// tab 2 that matches neither string. Events always receive the raw Word colour value,
        /// never the converted Color.
        /// </summary>
        private void UpdateSelectedColor(int color, string shadingTag)
        {
            // On the borders tab one general colour drives all six border sides, including the
            // inner horizontal and vertical lines.
            if (currentActiveTabIndex == 0)
            {
                // The converted colour is stored before the empty check below, so the button and
                // the event get the unconverted result.
                currentAllBordersColor = GetFontColorFromWordColor(color);
                // UpdateBitmap gets a new clone of bordersColorImage on every call, so it never
                // receives the stored template object itself.
                UpdateBitmap(F3BordersColorButton, (Image)bordersColorImage.Clone(), currentAllBordersColor);
                // Listeners are told before the empty-to-black fallback, so they receive the
                // original Word value even when the dialog goes on to display black.
                if (OnBordersColorChanged != null) OnBordersColorChanged(color);
                // Comparing ToArgb values catches any colour whose ARGB is 0. Plain == on Color
                // would also compare the name and known-colour state, so it could miss an
                // equal-valued colour.
                if (currentAllBordersColor.ToArgb() == Color.Empty.ToArgb())
                {
                    // An empty colour is shown as black in the labels and previews from here on,
                    // while the button was already painted with the empty value.
                    currentAllBordersColor = Color.Black;
                    // With settings index 4 the per-side colours are left alone, so sides set one
                    // at a time keep their own colours. Every other settings index overwrites all
                    // six sides.
                    if (Model.CurrentBordersSettingsIndex != 4)
                    {
                        currentLeftBordersColor = Color.Black;
                        currentTopBordersColor = Color.Black;
                        currentRightBordersColor = Color.Black;
                        currentBottomBordersColor = Color.Black;
                        currentHorBordersColor = Color.Black;
                        currentVertBordersColor = Color.Black;
                    };
                }
                else { if (Model.CurrentBordersSettingsIndex != 4) 
                    {
                        // All six sides, inner lines included, take the general colour, so a later
                        // preview shows one uniform colour.
                        currentLeftBordersColor = currentAllBordersColor;
                        currentTopBordersColor = currentAllBordersColor;
                        currentRightBordersColor = currentAllBordersColor;
                        currentBottomBordersColor = currentAllBordersColor;
                        currentHorBordersColor = currentAllBordersColor;
                        currentVertBordersColor = currentAllBordersColor;
                    }; }
                // Both labels are redrawn in the new colour even when the settings index is 4. The
                // width label is drawn at 150 by 38 using the popup's selected-item font and
                // background.
                bordersStyleLabel1.Image = BordersStyleDialog.GetSelectedImage(Model.CurrentBordersStyleIndex, currentAllBordersColor);
                bordersWidthLabel1.Image = BordersWidthDialog.GetImageByIndex(Model.CurrentBordersWidthIndex, Model.CurrentBordersStyleIndex, 150, 38, selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentAllBordersColor);
                // With settings index 4 neither preview is redrawn here, so they keep the colours
                // they already show.
                if (Model.CurrentBordersSettingsIndex != 4)
                {
                    // For each side, SetBorders takes whether the side is on, its style index, and
                    // a width from Model.GetWidthByIndex(general style, side style, side width
                    // index). After the sides come the sample text and font, the settings index,
                    // the six side colours, the fill and pattern colours, the shading style, the
                    // four distances and the preview style flags.
                    bordersPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                                              Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                                              Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                                              Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                                              Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                                              Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                                              Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                              currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                              currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex,Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,this.GetCurrentBordersPreviewStyle()
                                              );

                    // shadingPreview gets the same arguments as bordersPreview, except the last
                    // one, which comes from GetCurrentShadingPreviewStyle. Any change to one
                    // argument list has to be made to the other as well, or the two tabs will show
                    // different borders.
                    shadingPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                                              Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                                              Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                                              Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                                              Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                                              Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                                              Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                              currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                              currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex, Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom, this.GetCurrentShadingPreviewStyle()
                                              );
                };

            }
            else if (currentActiveTabIndex == 1) {
                // The page borders tab mirrors the borders branch but has only four sides, stored
                // in separate page fields.
                currentAllPageBordersColor = GetFontColorFromWordColor(color);
                // As on the borders tab, UpdateBitmap gets a new clone of the page border template
                // image each time.
                UpdateBitmap(F3PageBorderColorButton, (Image)pageBorderColorImage.Clone(), currentAllPageBordersColor);
                // The raw Word value goes out before the fallback below, as on the borders tab.
                if (OnPageBordersColorChanged != null) OnPageBordersColorChanged(color);
                // Any colour whose ARGB is 0 is shown as black, using the same test as the borders
                // branch.
                if (currentAllPageBordersColor.ToArgb() == Color.Empty.ToArgb())
                {
                    currentAllPageBordersColor = Color.Black;
                    // Settings index 4 leaves the four page side colours unchanged. Any other
                    // index makes them all follow the general colour.
                    if (Model.CurrentPageBordersSettingsIndex != 4)
                    {
                        currentLeftPageBordersColor = Color.Black;
                        currentTopPageBordersColor = Color.Black;
                        currentRightPageBordersColor = Color.Black;
                        currentBottomPageBordersColor = Color.Black;
                    };
                }
                else { if (Model.CurrentPageBordersSettingsIndex != 4) 
                {
                    // Only the left, top, right and bottom fields exist for page borders.
                    currentLeftPageBordersColor = currentAllPageBordersColor;
                    currentTopPageBordersColor = currentAllPageBordersColor;
                    currentRightPageBordersColor = currentAllPageBordersColor;
                    currentBottomPageBordersColor = currentAllPageBordersColor; } }
                // The page labels are redrawn in the new colour at the same 150 by 38 size as the
                // borders labels.
                pageBorderStyleLabel1.Image = BordersStyleDialog.GetSelectedImage(Model.CurrentPageBordersStyleIndex, currentAllPageBordersColor);
                pageBordersWidthLabel1.Image = BordersWidthDialog.GetImageByIndex(Model.CurrentPageBordersWidthIndex, Model.CurrentPageBordersStyleIndex, 150, 38, selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentAllPageBordersColor);
                // With settings index 4 the page preview keeps its current look, as on the borders
                // tab.
                if (Model.CurrentPageBordersSettingsIndex != 4)
                {
                    // The page preview reuses the borders SetBorders signature. The horizontal and
                    // vertical slots are passed as off, with style -1 and no width. Text, font,
                    // fill and pattern are null or Color.Empty and the shading style is -1, so
                    // only the four outer sides and the page distances take effect.
                    pageBorderPreview.SetBorders(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersLeft, Model.CurrentPageBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersLeftStyleIndex, Model.CurrentPageBordersLeftWidthIndex),
                                              Model.CurrentPageBordersTop, Model.CurrentPageBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersTopStyleIndex, Model.CurrentPageBordersTopWidthIndex),
                                              Model.CurrentPageBordersRight, Model.CurrentPageBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersRightStyleIndex, Model.CurrentPageBordersRightWidthIndex),
                                              Model.CurrentPageBordersBottom, Model.CurrentPageBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersBottomStyleIndex, Model.CurrentPageBordersBottomWidthIndex),
                                              false, -1, null, false, -1, null, null, null, Model.CurrentPageBordersSettingsIndex,
                                              currentLeftPageBordersColor, currentTopPageBordersColor, currentRightPageBordersColor, currentBottomPageBordersColor, Color.Empty, Color.Empty,
                                              Color.Empty, Color.Empty, -1, Model.CurrentPageBordersDistanceFromLeft, Model.CurrentPageBordersDistanceFromTop, Model.CurrentPageBordersDistanceFromRight, Model.CurrentPageBordersDistanceFromBottom,this.GetCurrentPagePreviewStyle());
                };
            }
            else if (currentActiveTabIndex == 2) { 
                // The tag match is an exact, case-sensitive string comparison. Unlike the border
                // tabs, neither shading branch swaps an empty colour for black.
                if(shadingTag=="ShadingFillColor")
                {
                    // The fill colour is stored as converted, so an empty result goes unchanged
                    // into both previews.
                    currentFillColor = GetFontColorFromWordColor(color);
                    UpdateBitmap(F1ShadingFillColorButton, (Image)shadingFillColorImage.Clone(), currentFillColor);
                    // The first event argument tells listeners which shading colour changed: 1 for
                    // the fill here, 2 for the pattern below.
                    if (OnShadingColorChanged != null) OnShadingColorChanged(1, color);
                    // Both previews are redrawn whatever the borders settings index is, unlike the
                    // borders tab, which skips them for index 4.
                    bordersPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                                              Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                                              Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                                              Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                                              Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                                              Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                                              Model.CurrentSelectedText, Model.CurrentSelectedFont,Model.CurrentBordersSettingsIndex,
                                              currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                              currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex, Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,this.GetCurrentBordersPreviewStyle());
                    // The shading preview is redrawn with its own style flags so the new fill
                    // shows on the shading tab too.
                    shadingPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                                              Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                                              Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                                              Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                                              Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                                              Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                                              Model.CurrentSelectedText, Model.CurrentSelectedFont,Model.CurrentBordersSettingsIndex,
                                              currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                              currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex, Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,this.GetCurrentShadingPreviewStyle()
                                              );
                }
                else if (shadingTag == "ShadingColor")
                {
                    // The pattern colour is the second colour used when drawing a shading style.
                    currentPatternColor = GetFontColorFromWordColor(color);
                    UpdateBitmap(F3ShadingColorButton, (Image)shadingColorImage.Clone(), currentPatternColor);
                    // Passing 2 here marks the pattern colour, where the fill branch passes 1.
                    if (OnShadingColorChanged != null) OnShadingColorChanged(2, color);
                    
                    // The shading style label is drawn at 170 by 38, wider than the 150 used for
                    // the border labels, from the item's text and image using both the fill and
                    // the pattern colours.
                    shadingStyleLabel1.Image = ShadingStyleDialog.GetItemImage(Model.CurrentShadingStyleIndex, ShadingStyleDialog.GetItemText(Model.CurrentShadingStyleIndex), 170, 38, selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentFillColor,
                                                currentPatternColor);
                    // Both previews are redrawn so the pattern drawn over the fill shows the new
                    // colour.
                    bordersPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                                              Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                                              Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                                              Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                                              Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                                              Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                                              Model.CurrentSelectedText, Model.CurrentSelectedFont,Model.CurrentBordersSettingsIndex,
                                              currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                              currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex, Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,this.GetCurrentBordersPreviewStyle());
                    // This call matches the one above except for the shading preview style flags.
                    shadingPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                                              Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                                              Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                                              Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                                              Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                                              Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                                              Model.CurrentSelectedText, Model.CurrentSelectedFont,Model.CurrentBordersSettingsIndex,
                                              currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                              currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex, Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,this.GetCurrentShadingPreviewStyle()
                                              );
                }
            }
        }

        /// <summary>
        /// caseIndex only goes to OnBordersSettingsChanged. The highlight and previews below read
        /// Model.CurrentBordersSettingsIndex, so they depend on the handler having stored the new
        /// index. If no handler is attached, the previous selection is highlighted again.
        /// </summary>
        private void SelectBordersSettings(int caseIndex)
        {
            if (OnBordersSettingsChanged != null) OnBordersSettingsChanged(caseIndex);
            // All five option panels go back to the parent panel's colour before one is
            // highlighted, so only one can stay yellow.
            bordersSettingsPanel1.BackColor = bordersSettingsPanel.BackColor;
            bordersSettingsPanel2.BackColor = bordersSettingsPanel.BackColor;
            bordersSettingsPanel3.BackColor = bordersSettingsPanel.BackColor;
            bordersSettingsPanel4.BackColor = bordersSettingsPanel.BackColor;
            bordersSettingsPanel5.BackColor = bordersSettingsPanel.BackColor;

            // Label borders are cleared for the same reason, leaving at most one outlined option.
            bordersSettingsLabel1.ShowBorder = false;
            bordersSettingsLabel2.ShowBorder = false;
            bordersSettingsLabel3.ShowBorder = false;
            bordersSettingsLabel4.ShowBorder = false;
            bordersSettingsLabel5.ShowBorder = false;
            // Indexes 0 to 4 map to panels and labels 1 to 5. Any other value leaves every option
            // unhighlighted.
            switch (Model.CurrentBordersSettingsIndex)
            {
                // Each case turns the panel yellow and outlines the label of the same option.
                case 0:
                    bordersSettingsPanel1.BackColor = Color.Yellow;
                    bordersSettingsLabel1.ShowBorder = true;
                    break;
                case 1:
                    bordersSettingsPanel2.BackColor = Color.Yellow;
                    bordersSettingsLabel2.ShowBorder = true;
                    break;
                case 2:
                    bordersSettingsPanel3.BackColor = Color.Yellow;
                    bordersSettingsLabel3.ShowBorder = true;
                    break;
                case 3:
                    bordersSettingsPanel4.BackColor = Color.Yellow;
                    bordersSettingsLabel4.ShowBorder = true;
                    break;
                case 4:
                    bordersSettingsPanel5.BackColor = Color.Yellow;
                    bordersSettingsLabel5.ShowBorder = true;
                    break;
            }
            // Both previews are redrawn on every settings change, settings index 4 included, so
            // the new index reaches the preview through the settings argument.
            bordersPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                                              Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                                              Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                                              Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                                              Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                                              Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                                              Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                              currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                              currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex, Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,GetCurrentBordersPreviewStyle()
                                              ); 
            // The shading preview is refreshed with the same values as bordersPreview, plus its
            // own style flags.
            shadingPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                                              Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                                              Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                                              Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                                              Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                                              Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                                              Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                              currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                              currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex, Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom, GetCurrentShadingPreviewStyle()
                                              );
        }

        /// <summary>
        /// Picks the flag set that tells bordersPreview what kind of content to draw and which
        /// extras to add. The result depends on Model.CurrentBordersApplyTo, and for cells and
        /// other non-table targets also on the settings index and the enabled inner borders.
        /// </summary>
        private BordersAndShadowPreviewStyle GetCurrentBordersPreviewStyle()
        {
            switch (Model.CurrentBordersApplyTo)
            {
                // A whole table always previews as a grid with an outer box, whatever the settings
                // index.
                case BordersAndShadingModel.BordersApplyTo.Table: return BordersAndShadowPreviewStyle.Grid|BordersAndShadowPreviewStyle.Box;
                // For cells, the enabled inner borders decide the style. For example, horizontal
                // enabled and vertical disabled gives HorOnly | Grid. The shadow and 3D flags are
                // only reached when neither inner border is enabled.
                case BordersAndShadingModel.BordersApplyTo.Cell:
                    if(Model.HorBorderEnabled&&Model.VertBorderEnabled) { return BordersAndShadowPreviewStyle.Grid | BordersAndShadowPreviewStyle.Box; };
                    if (Model.HorBorderEnabled && !Model.VertBorderEnabled) { return BordersAndShadowPreviewStyle.HorOnly | BordersAndShadowPreviewStyle.Grid; };
                    if (!Model.HorBorderEnabled && Model.VertBorderEnabled) { return BordersAndShadowPreviewStyle.VertOnly | BordersAndShadowPreviewStyle.Grid; };
                        // With neither inner border enabled the cell previews as a single box,
                        // like a paragraph.
                        BordersAndShadowPreviewStyle style = BordersAndShadowPreviewStyle.Box;
                    // Settings index 2 adds a shadow and index 3 adds a 3D effect. Because the
                    // index holds one value, at most one of the two is added.
                    if (Model.CurrentBordersSettingsIndex == 2) style = style | BordersAndShadowPreviewStyle.ShowShadow;
                    if (Model.CurrentBordersSettingsIndex == 3) style = style | BordersAndShadowPreviewStyle.Show3D;
                    // TableContext marks the box as lying inside a table rather than around a
                    // paragraph.
                    return style|BordersAndShadowPreviewStyle.TableContext;
                // Text selections start from the Text flag instead of Box and take the same shadow
                // and 3D additions.
                case BordersAndShadingModel.BordersApplyTo.Text:
                    BordersAndShadowPreviewStyle textstyle = BordersAndShadowPreviewStyle.Text;
                    if (Model.CurrentBordersSettingsIndex == 2) textstyle = textstyle | BordersAndShadowPreviewStyle.ShowShadow;
                    if (Model.CurrentBordersSettingsIndex == 3) textstyle = textstyle | BordersAndShadowPreviewStyle.Show3D;
                    return textstyle;
                // Paragraph previews are a box with the same shadow and 3D additions.
                case BordersAndShadingModel.BordersApplyTo.Paragraph:
                    BordersAndShadowPreviewStyle parastyle = BordersAndShadowPreviewStyle.Box;
                    if (Model.CurrentBordersSettingsIndex == 2) parastyle = parastyle | BordersAndShadowPreviewStyle.ShowShadow;
                    if (Model.CurrentBordersSettingsIndex == 3) parastyle = parastyle | BordersAndShadowPreviewStyle.Show3D;
                    // The Paragraphs flag is added only when the model reports that paragraphs are
                    // selected.
                    if (Model.IsParagraphsSelected) parastyle = parastyle | BordersAndShadowPreviewStyle.Paragraphs;
                    return parastyle;
                // Any other apply-to value gives None, so the preview gets no style flags.
                default: return BordersAndShadowPreviewStyle.None;
            }
        }
    }
}
