/*
 * Keeps the dialog's borders, shading and page-border previews and their settings tiles in step
 * with the Model. Clicks on settings tiles and most apply-to changes first raise the matching view
 * event, then read the Model's indexes, flags, widths and distances back. With those values they
 * restyle the tiles and call SetBorders on bordersPreview, shadingPreview or pageBorderPreview.
 * Each SetBorders call also gets a BordersAndShadowPreviewStyle flag set from
 * GetCurrentBordersPreviewStyle, GetCurrentShadingPreviewStyle or GetCurrentPagePreviewStyle.
 * Colors come from fields on the dialog, and the page-border colors are reloaded from the Model
 * only on the false path of UpdatePageBordersState.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BriraLin.Controls;
using BriraLin.AppContainer;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
    {
        #region Preview
        /// <summary>
        /// Builds the flag set for shadingPreview from the shading apply-to target. Settings index
        /// 2 adds ShowShadow and index 3 adds Show3D for Text, for Paragraph, and for a cell with
        /// neither inner direction enabled. Table, and Cell with both directions enabled, get only
        /// Box with TableContext. Example: Paragraph target, settings index 3 and paragraphs
        /// selected gives Box | Show3D | Paragraphs.
        /// </summary>
        private BordersAndShadowPreviewStyle GetCurrentShadingPreviewStyle()
        {
            switch(Model.CurrentShadingApplyTo)
            {
                case BordersAndShadingModel.BordersApplyTo.Table:
                    return BordersAndShadowPreviewStyle.Box | BordersAndShadowPreviewStyle.TableContext;
                case BordersAndShadingModel.BordersApplyTo.Cell:
                    // The first three checks exclude each other, and a cell with only one inner
                    // direction enabled gets Hor or Vert instead of TableContext, never shadow or
                    // 3-D.
                    if ((Model.HorBorderEnabled == true) && (Model.VertBorderEnabled == true))
                        return BordersAndShadowPreviewStyle.Box | BordersAndShadowPreviewStyle.TableContext;
                    if ((Model.HorBorderEnabled == true) && (Model.VertBorderEnabled == false))
                        return BordersAndShadowPreviewStyle.Box | BordersAndShadowPreviewStyle.Hor;
                    if ((Model.HorBorderEnabled == false) && (Model.VertBorderEnabled == true))
                        return BordersAndShadowPreviewStyle.Box | BordersAndShadowPreviewStyle.Vert;
                    // Reached when none of the three checks above matched; here the settings index
                    // decides shadow or 3-D, and TableContext is still added at the end.
                    BordersAndShadowPreviewStyle tableStyle = BordersAndShadowPreviewStyle.Box;
                    if (Model.CurrentBordersSettingsIndex == 2)
                        tableStyle = tableStyle | BordersAndShadowPreviewStyle.ShowShadow;
                    if (Model.CurrentBordersSettingsIndex == 3)
                        tableStyle = tableStyle | BordersAndShadowPreviewStyle.Show3D;
                    return tableStyle | BordersAndShadowPreviewStyle.TableContext;
                case BordersAndShadingModel.BordersApplyTo.Text:
                    // Text starts from the Text flag rather than Box.
                    BordersAndShadowPreviewStyle textStyle = BordersAndShadowPreviewStyle.Text;
                    if (Model.CurrentBordersSettingsIndex == 2)
                        textStyle = textStyle | BordersAndShadowPreviewStyle.ShowShadow;
                    if (Model.CurrentBordersSettingsIndex == 3)
                        textStyle = textStyle | BordersAndShadowPreviewStyle.Show3D;
                    return textStyle;
                case BordersAndShadingModel.BordersApplyTo.Paragraph:
                    BordersAndShadowPreviewStyle paragraphStyle = BordersAndShadowPreviewStyle.Box;
                    if (Model.CurrentBordersSettingsIndex == 2)
                        paragraphStyle = paragraphStyle | BordersAndShadowPreviewStyle.ShowShadow;
                    if (Model.CurrentBordersSettingsIndex == 3)
                        paragraphStyle = paragraphStyle | BordersAndShadowPreviewStyle.Show3D;
                    // Paragraphs is added on top of any shadow or 3-D flag, and only when the
                    // Model reports paragraphs as selected.
                    if(Model.IsParagraphsSelected == true)
                        paragraphStyle = paragraphStyle | BordersAndShadowPreviewStyle.Paragraphs;
                    return paragraphStyle;
            }
            // Fallback for an apply-to value not handled by any case above.
            return BordersAndShadowPreviewStyle.None;
        }
        #endregion BordersSettings

        #region OnClick
        /// <summary>
        /// Shared click handler for the border settings tiles. The tile's Tag holds its settings
        /// index, which is converted with Convert.ToInt32 and passed to SelectBordersSettings. A
        /// sender that is not a SimpleLabel, or one with no Tag, is ignored.
        /// </summary>
        private void BordersSettingsClick(object sender, EventArgs e)
        {
            SimpleLabel sbutton = sender as SimpleLabel;
            if (sbutton != null && sbutton.Tag != null) 
            { 
                SelectBordersSettings(Convert.ToInt32(sbutton.Tag));
            }
        }
        #endregion

        #region OnBeforePaint
        /// <summary>
        /// Paints the settings box by passing the graphics and outline points to BeforePaintBox
        /// together with F1BordersSettingsButton.
        /// </summary>
        private void F1BorderSettingsBox_OnBeforePaint(object sender, Graphics g,
            PointF[] points)
        {
            BeforePaintBox(F1BordersSettingsButton, g, points);
        }
        #endregion OnBeforePaint

        #region OnSelectedItemChanged
        /// <summary>
        /// Relabels bordersSettingsLabel3 and bordersSettingsLabel4 for the apply-to index just
        /// chosen and shows or hides the options, horizontal and vertical boxes. The choice depends
        /// on IsTableMode and the Model's enabled flags. In table mode the bool passed to
        /// InitializeButton matches the visibility given to the box beside it. Example: table mode,
        /// index 2, horizontal enabled and vertical not gives labels All and Grid, with the
        /// horizontal box shown and the vertical one hidden.
        /// </summary>
        private void UpdateBordersSettingsSelector(int index)
        {
            if (Model.IsTableMode)
            {
                // Indexes 0 and 3 show only the options box.
                if ((index == 0) || (index == 3))
                {
                    bordersSettingsLabel3.Text = "Shadow";
                    bordersSettingsLabel4.Text = "3-D";

                    InitializeButton(F9BordersOptionsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    F9BordersOptionsBox.Visible = true;

                    InitializeButton(F9BordersHorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                    InitializeButton(F10BordersVertButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                    F9BordersHorBox.Visible = false;
                    F10BordersVertBox.Visible = false;

                }
                else if((index == 2) && (Model.HorBorderEnabled == false) && (Model.VertBorderEnabled == false))
                {
                    // Index 2 with both direction flags false hides every box; any other
                    // combination of flags sends index 2 to the last branch instead.
                    bordersSettingsLabel3.Text = "Shadow";
                    bordersSettingsLabel4.Text = "3-D";

                    InitializeButton(F9BordersOptionsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                    F9BordersOptionsBox.Visible = false;

                    InitializeButton(F9BordersHorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                    InitializeButton(F10BordersVertButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                    F9BordersHorBox.Visible = false;
                    F10BordersVertBox.Visible = false;
                }
                else
                {
                    // The remaining table-mode indexes switch the labels to All and Grid and hide
                    // the options box.
                    bordersSettingsLabel3.Text = "All";
                    bordersSettingsLabel4.Text = "Grid";

                    InitializeButton(F9BordersOptionsButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                    F9BordersOptionsBox.Visible = false;
                    // Index 1 shows both directions unconditionally, while any other index here
                    // follows HorBorderEnabled and VertBorderEnabled.
                    if (index == 1)
                    {
                        InitializeButton(F9BordersHorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                        F9BordersHorBox.Visible = true;

                        InitializeButton(F10BordersVertButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                        F10BordersVertBox.Visible = true;
                    }
                    else
                    {
                        InitializeButton(F9BordersHorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), Model.HorBorderEnabled);
                        F9BordersHorBox.Visible = Model.HorBorderEnabled;

                        InitializeButton(F10BordersVertButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), Model.VertBorderEnabled);
                        F10BordersVertBox.Visible = Model.VertBorderEnabled;
                    }
                }
            }
            else
            {
                // Outside table mode the labels are always Shadow and 3-D.
                bordersSettingsLabel3.Text = "Shadow";
                bordersSettingsLabel4.Text = "3-D";

                // With paragraphs selected and index 0 only the horizontal box is shown. The
                // options box is hidden without calling InitializeButton on its button, so that
                // button keeps whatever state it already had.
                if((Model.IsParagraphsSelected == true) && (index == 0))
                {
                    InitializeButton(F9BordersHorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), true);
                    F9BordersHorBox.Visible = true;

                    InitializeButton(F10BordersVertButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                    F10BordersVertBox.Visible = false;
                    F9BordersOptionsBox.Visible = false;
                }
                else
                {
                    // Every other non-table case hides both directions and shows the options box,
                    // again leaving the options button's initialization untouched.
                    InitializeButton(F9BordersHorButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);
                    InitializeButton(F10BordersVertButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold), false);

                    F9BordersHorBox.Visible = false;
                    F10BordersVertBox.Visible = false;
                    F9BordersOptionsBox.Visible = true;
                }
            }
        }

        /// <summary>
        /// Handles a new borders apply-to choice. The event is raised before anything reads the
        /// Model, so the selector and both previews see whatever its handlers stored. Both previews
        /// get the same border arguments and differ only in the final style argument.
        /// </summary>
        private void F11BordersApplyToOptions_OnSelectedItemChanged(object sender, int index)
        {
            OnBordersApplyToChanged?.Invoke(index);
            UpdateBordersSettingsSelector(index);
                // Each side passes its on/off flag, its style index, and a width from
                // Model.GetWidthByIndex. That width is looked up from the overall style index, the
                // side's style index and its width index. Text, font, colors, shading and the four
                // distances follow.
                bordersPreview.SetBorders(Model.CurrentBordersStyleIndex,
                    Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                    Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                    Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                    Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                    Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                    Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                    Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                    currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor,
                    currentHorBordersColor, currentVertBordersColor,
                    currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex,
                    Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom, GetCurrentBordersPreviewStyle());

                // shadingPreview is redrawn here with all six border flags as stored, unlike the
                // shading apply-to handler, which clears them when the two targets differ.
                shadingPreview.SetBorders(Model.CurrentBordersStyleIndex,
                    Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                    Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                    Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                    Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                    Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                    Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                    Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                    currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor,
                    currentHorBordersColor, currentVertBordersColor,
                    currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex,
                    Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom, GetCurrentShadingPreviewStyle());

        }



        /// <summary>
        /// Refreshes the page-border tab. With updateSettings true it reselects the Model's current
        /// settings index, which rehighlights the tiles and redraws with the color fields as they
        /// stand. With false it first reloads the four side colors from the Model and then redraws.
        /// </summary>
        public void UpdatePageBordersState(bool updateSettings)
        {
            if(updateSettings == true)
            {
                SelectPageBorderSettings(Model.CurrentPageBordersSettingsIndex);
            }
            else
            {
                // Each side color is converted by GetFontColorFromWordColor, and a result whose
                // ARGB equals that of Color.Empty falls back to black. Because ToArgb values are
                // compared, any other color with that same ARGB value is replaced as well.
                currentLeftPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersLeftColor);
                if (currentLeftPageBordersColor.ToArgb() == Color.Empty.ToArgb())
                    currentLeftPageBordersColor = Color.Black;

                currentTopPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersTopColor);
                if (currentTopPageBordersColor.ToArgb() == Color.Empty.ToArgb())
                    currentTopPageBordersColor = Color.Black;

                currentRightPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersRightColor);
                if (currentRightPageBordersColor.ToArgb() == Color.Empty.ToArgb())
                    currentRightPageBordersColor = Color.Black;

                currentBottomPageBordersColor = GetFontColorFromWordColor(Model.CurrentPageBordersBottomColor);
                if (currentBottomPageBordersColor.ToArgb() == Color.Empty.ToArgb())
                    currentBottomPageBordersColor = Color.Black;

                // The page preview has no inner lines, text or shading. Horizontal and vertical
                // get false, -1 and null, text and font are null, the two inner colors plus fill
                // and pattern are Color.Empty, and the shading style is -1.
                pageBorderPreview.SetBorders(Model.CurrentPageBordersStyleIndex,
                    Model.CurrentPageBordersLeft, Model.CurrentPageBordersLeftStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersLeftStyleIndex, Model.CurrentPageBordersLeftWidthIndex),
                    Model.CurrentPageBordersTop, Model.CurrentPageBordersTopStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersTopStyleIndex, Model.CurrentPageBordersTopWidthIndex),
                    Model.CurrentPageBordersRight, Model.CurrentPageBordersRightStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersRightStyleIndex, Model.CurrentPageBordersRightWidthIndex),
                    Model.CurrentPageBordersBottom, Model.CurrentPageBordersBottomStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersBottomStyleIndex, Model.CurrentPageBordersBottomWidthIndex),
                    false, -1, null,
                    false, -1, null,
                    null, null, Model.CurrentPageBordersSettingsIndex,
                    currentLeftPageBordersColor, currentTopPageBordersColor, currentRightPageBordersColor, currentBottomPageBordersColor,
                    Color.Empty, Color.Empty, Color.Empty, Color.Empty, -1,
                    Model.CurrentPageBordersDistanceFromLeft, Model.CurrentPageBordersDistanceFromTop, Model.CurrentPageBordersDistanceFromRight, Model.CurrentPageBordersDistanceFromBottom, GetCurrentPagePreviewStyle());
            }
        }

        /// <summary>
        /// Same painting hand-off as the borders box, this time with F1PageBorderSettingsButton.
        /// </summary>
        private void F1PageBorderBox_OnBeforePaint(object sender, Graphics g, PointF[] points)
        {
            BeforePaintBox(F1PageBorderSettingsButton, g, points);
        }

        /// <summary>
        /// Raises the settings event with caseIndex, then resets all five tiles to the parent
        /// panel's back color with no label border. It then highlights one tile in yellow and
        /// redraws the page preview.
        /// </summary>
        private void SelectPageBorderSettings(int caseIndex)
        {
            OnPageBordersSettingsChanged?.Invoke(caseIndex);
            pageBorderSettingsPanel1.BackColor = pageBorderSettingsPanel.BackColor;
            pageBorderSettingsPanel2.BackColor = pageBorderSettingsPanel.BackColor;
            pageBorderSettingsPanel3.BackColor = pageBorderSettingsPanel.BackColor;
            pageBorderSettingsPanel4.BackColor = pageBorderSettingsPanel.BackColor;
            pageBorderSettingsPanel5.BackColor = pageBorderSettingsPanel.BackColor;

            pageBorderSettingsLabel1.ShowBorder = false;
            pageBorderSettingsLabel2.ShowBorder = false;
            pageBorderSettingsLabel3.ShowBorder = false;
            pageBorderSettingsLabel4.ShowBorder = false;
            pageBorderSettingsLabel5.ShowBorder = false;
            // The highlight follows Model.CurrentPageBordersSettingsIndex, not caseIndex, so it
            // reflects the click only once a handler of the event has stored the new index. An
            // index outside 0 to 4 leaves every tile cleared.
            switch (Model.CurrentPageBordersSettingsIndex)
            {
                case 0:
                    pageBorderSettingsPanel1.BackColor = Color.Yellow;
                    pageBorderSettingsLabel1.ShowBorder = true;
                    break;
                case 1:
                    pageBorderSettingsPanel2.BackColor = Color.Yellow;
                    pageBorderSettingsLabel2.ShowBorder = true;
                    break;
                case 2:
                    pageBorderSettingsPanel3.BackColor = Color.Yellow;
                    pageBorderSettingsLabel3.ShowBorder = true;
                    break;
                case 3:
                    pageBorderSettingsPanel4.BackColor = Color.Yellow;
                    pageBorderSettingsLabel4.ShowBorder = true;
                    break;
                case 4:
                    pageBorderSettingsPanel5.BackColor = Color.Yellow;
                    pageBorderSettingsLabel5.ShowBorder = true;
                    break;
            }

            // Redraws with the stored side colors; unlike the false path of
            // UpdatePageBordersState, the colors are not reloaded from the Model here.
            pageBorderPreview.SetBorders(Model.CurrentPageBordersStyleIndex,
                    Model.CurrentPageBordersLeft, Model.CurrentPageBordersLeftStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersLeftStyleIndex, Model.CurrentPageBordersLeftWidthIndex),
                    Model.CurrentPageBordersTop, Model.CurrentPageBordersTopStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersTopStyleIndex, Model.CurrentPageBordersTopWidthIndex),
                    Model.CurrentPageBordersRight, Model.CurrentPageBordersRightStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersRightStyleIndex, Model.CurrentPageBordersRightWidthIndex),
                    Model.CurrentPageBordersBottom, Model.CurrentPageBordersBottomStyleIndex,
                    Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersBottomStyleIndex, Model.CurrentPageBordersBottomWidthIndex),
                    false, -1, null,
                    false, -1, null,
                    null, null, Model.CurrentPageBordersSettingsIndex,
                    currentLeftPageBordersColor, currentTopPageBordersColor, currentRightPageBordersColor, currentBottomPageBordersColor,
                    Color.Empty, Color.Empty, Color.Empty, Color.Empty, -1,
                    Model.CurrentPageBordersDistanceFromLeft, Model.CurrentPageBordersDistanceFromTop, Model.CurrentPageBordersDistanceFromRight, Model.CurrentPageBordersDistanceFromBottom, GetCurrentPagePreviewStyle());
        }

        /// <summary>
        /// Page borders start as Box. Shadow needs both settings index 2 and
        /// CurrentPageBordersShadow, so index 2 with the shadow flag off yields plain Box. Index 3
        /// adds Show3D without any further check.
        /// </summary>
        private BordersAndShadowPreviewStyle GetCurrentPagePreviewStyle()
        {
            BordersAndShadowPreviewStyle pageStyle = BordersAndShadowPreviewStyle.Box;
            if (Model.CurrentPageBordersSettingsIndex == 2 && Model.CurrentPageBordersShadow)
                pageStyle = pageStyle | BordersAndShadowPreviewStyle.ShowShadow;
            if (Model.CurrentPageBordersSettingsIndex == 3)
                pageStyle = pageStyle | BordersAndShadowPreviewStyle.Show3D;
            return pageStyle;
        }

        /// <summary>
        /// Tile click handler for the page border settings, with the same Tag and sender rules as
        /// BordersSettingsClick.
        /// </summary>
        private void PageBorderSettingsClick(object sender, EventArgs e)
        {
            SimpleLabel sbutton = sender as SimpleLabel;
            if (sbutton != null && sbutton.Tag != null)
            {
                SelectPageBorderSettings(Convert.ToInt32(sbutton.Tag));
            }
        }

        /// <summary>
        /// Only forwards the page-border apply-to index; no preview is redrawn here.
        /// </summary>
        private void F9PageBorderApplyToOptions_OnSelectedItemChanged(object sender, int index)
        {
            OnPageBordersApplyToChanged?.Invoke(index);
        }

        /// <summary>
        /// Handles a new shading apply-to choice by raising the event and then redrawing only
        /// shadingPreview.
        /// </summary>
        private void F4ShadingApplyToOptions_OnSelectedItemChanged(object sender, int index)
        {
            OnShadingApplyToChanged?.Invoke(index);
            //if setting the same value as of apply to borders
            bool border1 = Model.CurrentBordersLeft;
            bool border2 = Model.CurrentBordersTop;
            bool border3 = Model.CurrentBordersRight;
            bool border4 = Model.CurrentBordersBottom;
            bool hor = Model.CurrentBordersHor;
            bool ver = Model.CurrentBordersVert;
            // When shading and borders target different things, every border flag is cleared, so
            // the shading preview shows no borders chosen for the other target. Example: borders
            // applied to Paragraph and shading applied to Text draws the shading with no sides and
            // no inner lines.
            if (Model.CurrentShadingApplyTo != Model.CurrentBordersApplyTo)
            {
                border1 = false;
                border2 = false;
                border3 = false;
                border4 = false;
                hor = false;
                ver = false;
            }
            // Style indexes, widths, colors and distances still come from the borders settings;
            // only the on/off flags can differ from the call in
            // F11BordersApplyToOptions_OnSelectedItemChanged.
            shadingPreview.SetBorders(Model.CurrentBordersStyleIndex,
                border1, Model.CurrentBordersLeftStyleIndex,
                Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                border2, Model.CurrentBordersTopStyleIndex,
            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                border3, Model.CurrentBordersRightStyleIndex,
            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                border4, Model.CurrentBordersBottomStyleIndex,
            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                hor, Model.CurrentBordersHorStyleIndex,
            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex, Model.CurrentBordersHorWidthIndex),
                ver, Model.CurrentBordersVertStyleIndex,
            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex, Model.CurrentBordersVertWidthIndex),
                Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor, currentBottomBordersColor,
                currentHorBordersColor, currentVertBordersColor,
                currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex,
                    Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop, Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom, GetCurrentShadingPreviewStyle());
        }

        #endregion
    }
}
