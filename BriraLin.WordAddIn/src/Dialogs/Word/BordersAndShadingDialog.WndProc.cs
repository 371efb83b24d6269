/*
 * Handles the private window message 0x528B. Its WParam points to a Unicode string that names a
 * control or action, and each name is turned into work on the borders, page borders or shading
 * settings of this dialog. Most names open a themed modal sub-dialog seeded from Model and the
 * current* color fields; on OK they raise one of the On*Changed events, then read Model back to
 * repaint the selection panels and the previews. The color names instead reuse one lazily created
 * ColorDialog popup, whose choice arrives later through BordersColor_OnColorSelected. Every 0x528B
 * message is marked handled with result 1 and never reaches base.WndProc; all other messages pass
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using Application = Microsoft.Office.Interop.Word.Application;
using ApplicationClass = Microsoft.Office.Interop.Word.ApplicationClass;
using Padding = System.Windows.Forms.Padding;
using Point = System.Drawing.Point;
using Window = Microsoft.Office.Interop.Word.Window;
using WindowState = System.Windows.Forms.FormWindowState;

namespace BriraLin.Dialogs.Word
{
    internal partial class BordersAndShadingDialog : MyFormBase<BordersAndShadingModel>, IBordersAndShadingView
    {

        /// <summary>
        /// Runs on the form's own thread for each message the form receives, and only 0x528B is
        /// intercepted. The sub-dialogs are shown with ShowDialog from inside this method, so each
        /// case blocks until the user closes its dialog. Because of that, the repainting that
        /// follows a dialog always sees the model as the event handlers left it, and a second
        /// 0x528B is only handled once the current one has finished.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only the one message number is matched. Everything else skips the switch and goes
            // straight to base.WndProc at the end.
            switch (m.Msg)
            {
                // The message uses both parameters. WParam carries the control name as a string
                // pointer. LParam is read only by the MORECOLORS case, where 1 or 2 selects which
                // shading color is meant.
                case 0x528B:
                    // The name is copied into a managed string before the buffer is released;
                    // swapping this line and the next would read freed memory. A zero WParam
                    // yields a null name, which matches none of the cases below.
                    string controlName = Marshal.PtrToStringUni(m.WParam);
                    // This handler takes ownership of the buffer and frees it on every 0x528B
                    // message. The sender must therefore allocate it with the COM task allocator,
                    // for example Marshal.StringToCoTaskMemUni, and must not free or reuse it
                    // after sending.
                    Marshal.FreeCoTaskMem(m.WParam);
                    // Names are matched exactly and case-sensitively. An unknown name runs no
                    // case, yet the message is still reported as handled below.
                    switch (controlName)
                    {
                        case "ENTER":
                            // ENTER only simulates a click on EnterButton, so the button's Click
                            // handler is the single place where that action's behavior lives,
                            // whether it comes from a click or from this message.
                            EnterButton.PerformClick();
                            break;
                        case "BORDERSSTYLE":
                            {
                                // A new sub-dialog is created for each message and disposed by the
                                // using block once it closes. Init, ApplyTheme and the value
                                // setter run before SetWindowPosition and ShowDialog, the same
                                // sequence that every modal case below follows.
                                using (BordersStyleDialog dlg = new BordersStyleDialog(this))
                                {
                                    dlg.CaptionText = "Borders Style";
                                    dlg.Init(UIContainer);
                                    dlg.ApplyTheme(theme);
                                    // Seeds the list with the current borders style index and with
                                    // currentAllBordersColor, so the items are drawn in the color
                                    // that is applied to all sides at the moment.
                                    dlg.SetStyleValue(Model.CurrentBordersStyleIndex, currentAllBordersColor);
                                    dlg.SetWindowPosition();
                                    // ShowDialog blocks here with UIContainer.Manager as owner.
                                    // Any result other than OK leaves the model, the panels and
                                    // the previews untouched.
                                    bool success = dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK;
                                    if (success)
                                    {
                                        // When a real style is picked (index 0 or above) while the
                                        // borders settings index is still 0,
                                        // SelectBordersSettings(1) runs first, before the style
                                        // event fires. A dialog closed with OK but no selection
                                        // (-1) skips this step and still goes on to the event
                                        // below.
                                        if (dlg.SelectedItemIndex >= 0)
                                        {
                                            if (Model.CurrentBordersSettingsIndex == 0)
                                                SelectBordersSettings(1);
                                        }
                                        // The delegate is copied to a local before the null test,
                                        // so a handler removed between the test and the call
                                        // cannot lead to a call on null. The event is raised even
                                        // when SelectedItemIndex is -1, and handlers receive that
                                        // value as it is.
                                        BordersStyleChanged_EventHandler d = OnBordersStyleChanged;
                                        if (d != null)
                                            d(dlg.SelectedItemIndex);
                                        // Everything from here reads Model rather than dlg. The
                                        // panels and previews therefore show the state the style
                                        // event handler stored, not simply the index the dialog
                                        // returned.
                                        if (dlg.SelectedItemIndex >= 0)
                                        {
                                            // Marks the style panel yellow with a Near border and
                                            // redraws its label with the model's style drawn in
                                            // currentAllBordersColor.
                                            bordersStylePanel1.BackColor = Color.Yellow;
                                            bordersStylePanel.BorderAppearance = BorderAppearance.Near;
                                            bordersStyleLabel1.Image = BordersStyleDialog.GetSelectedImage(Model.CurrentBordersStyleIndex, currentAllBordersColor);

                                            // The width label is redrawn too, because
                                            // BordersWidthDialog.GetImageByIndex takes the style
                                            // index as well as the width index. It is skipped
                                            // while no width is chosen, that is while the width
                                            // index is below 0.
                                            if (Model.CurrentBordersWidthIndex >= 0)
                                            {
                                                bordersWidthPanel1.BackColor = Color.Yellow;
                                                bordersWidthPanel.BorderAppearance = BorderAppearance.Near;
                                                // The width image is 150 by 38 and is drawn with
                                                // selectedItemDefaultFont on
                                                // popupItemSelectedBackgroundColor. The BORDERWIDTH
                                                // case below builds its label with the same
                                                // arguments, so a change here should be made there
                                                // too.
                                                bordersWidthLabel1.Image = BordersWidthDialog.GetImageByIndex(Model.CurrentBordersWidthIndex, Model.CurrentBordersStyleIndex, 150, 38, selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentAllBordersColor);
                                            }
                                        
                                            // Settings index 4 leaves both previews as they are.
                                            // Every other index refreshes them, including 0 if the
                                            // settings call above did not change it.
                                            if (Model.CurrentBordersSettingsIndex != 4)
                                            {
                                                // Each side is passed as three values: its on-flag,
                                                // its style index, and a width that
                                                // Model.GetWidthByIndex resolves from the global
                                                // style index, the side's style index and the side's
                                                // width index. The sides come in the order left,
                                                // top, right, bottom, then the inner horizontal and
                                                // vertical pair. After them come the selected text
                                                // and font, the settings index, six side colors in
                                                // the same order, the fill and pattern colors, the
                                                // shading style index, the four distances in left,
                                                // top, right, bottom order, and finally the preview
                                                // style.
                                                bordersPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft,
                                                    Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex,
                                                        Model.CurrentBordersLeftWidthIndex),
                                                    Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex,
                                                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex,
                                                        Model.CurrentBordersTopWidthIndex), Model.CurrentBordersRight,
                                                    Model.CurrentBordersRightStyleIndex,
                                                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex,
                                                        Model.CurrentBordersRightWidthIndex),
                                                    Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex,
                                                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex,
                                                        Model.CurrentBordersBottomWidthIndex), 
                                                    Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex,
                                                        Model.CurrentBordersHorWidthIndex),
                                                    Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex,
                                                        Model.CurrentBordersVertWidthIndex),
                                                    Model.CurrentSelectedText, 
                                                    Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                                    currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor,
                                                    currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                                    currentFillColor, currentPatternColor,
                                                    Model.CurrentShadingStyleIndex,
                                                    Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop,
                                                    Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,
                                                    GetCurrentBordersPreviewStyle());

                                                // The shading preview gets exactly the same
                                                // arguments as the borders preview above, except the
                                                // last one, which comes from
                                                // GetCurrentShadingPreviewStyle. This keeps both
                                                // tabs in step after a borders change, so any
                                                // argument added to one call must be added to the
                                                // other.
                                                shadingPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft,
                                                    Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex,
                                                        Model.CurrentBordersLeftWidthIndex),
                                                    Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex,
                                                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex,
                                                        Model.CurrentBordersTopWidthIndex), Model.CurrentBordersRight,
                                                    Model.CurrentBordersRightStyleIndex,
                                                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex,
                                                        Model.CurrentBordersRightWidthIndex),
                                                    Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex,
                                                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex,
                                                        Model.CurrentBordersBottomWidthIndex),
                                                    Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex,
                                                        Model.CurrentBordersHorWidthIndex),
                                                    Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex,
                                                        Model.CurrentBordersVertWidthIndex),
                                                    Model.CurrentSelectedText, 
                                                    Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                                    currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor,
                                                    currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                                    currentFillColor, currentPatternColor,
                                                    Model.CurrentShadingStyleIndex,
                                                    Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop,
                                                    Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,
                                                    GetCurrentShadingPreviewStyle());
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                            // The four color cases share one ColorDialog held in bordersColorDlg.
                            // It is created only behind this null test, so
                            // BordersColor_OnColorSelected is attached exactly once, however many
                            // color messages arrive.
                            case "BORDERSCOLOR":
                            {
                                if (bordersColorDlg == null)
                                {
                                    bordersColorDlg = new ColorDialog();
                                    // The gradient button is switched off once, at creation, and
                                    // later openings keep that setting.
                                    bordersColorDlg.ShowGradientButton = false;
                                    bordersColorDlg.OnColorSelected += BordersColor_OnColorSelected;

                                    // Init ties the popup to UIContainer only when the popup is
                                    // created. Later openings skip this call.
                                    bordersColorDlg.Init(UIContainer);
                                }

                                // The theme is applied again on every opening, not just at
                                // creation, so a theme change made after the first use still
                                // reaches the popup.
                                bordersColorDlg.ApplyTheme(theme);

                                try
                                {
                                    // The content is rebuilt on each opening between BeginLayout
                                    // and EndLayout. All items are removed, then the current
                                    // borders color is marked active, so no leftover state from a
                                    // page-border or shading opening shows here.
                                    bordersColorDlg.BeginLayout();
                                    bordersColorDlg.RemoveAll(true);

                                    bordersColorDlg.SetActiveColor(Model.CurrentBordersColor);
                                }
                                finally
                                {
                                    // EndLayout sits in finally, so the layout is closed even if
                                    // RemoveAll or SetActiveColor throws. It receives the button
                                    // the popup belongs to, F3BordersColorButton here; each color
                                    // case passes its own button.
                                    bordersColorDlg.EndLayout(F3BordersColorButton);
                                }

                                // The chosen color is not read here. It comes back later through
                                // the OnColorSelected handler attached when the popup was created.
                                bordersColorDlg.ShowPopup(this);
                                break;
                            }
                            case "BORDERWIDTH":
                            {
                            // Widths are offered per style. Model.GetBordersWidthIndexes lists the
                            // model width indexes allowed for the current style, and the dialog
                            // works with positions in that list rather than with model indexes.
                            using (BordersWidthDialog dlg = new BordersWidthDialog(this))
                            {
                                dlg.CaptionText = "Borders Width";
                                dlg.Init(UIContainer);
                                dlg.ApplyTheme(theme);
                                // Seeds the dialog with the current width index, the style index,
                                // the allowed list for that style and currentAllBordersColor for
                                // drawing.
                                dlg.SetWidthValue(Model.CurrentBordersWidthIndex, Model.CurrentBordersStyleIndex, 
                                    Model.GetBordersWidthIndexes(Model.CurrentBordersStyleIndex), currentAllBordersColor);
                                dlg.SetWindowPosition();
                                bool success = dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK;
                                        if (success)
                                        {
                                        // The list is fetched again after the dialog closes, with
                                        // the same style index. It is used to turn the dialog's
                                        // position back into a model width index.
                                        List<int> widthIndexes = Model.GetBordersWidthIndexes(Model.CurrentBordersStyleIndex);
                                        // A position outside the list, including -1 for no
                                        // selection, skips the event and all repainting.
                                        if (dlg.SelectedItemIndex >= 0 && 
                                                    dlg.SelectedItemIndex < widthIndexes.Count)
                                            {
                                                // Example: with widthIndexes [2, 5, 7] and the
                                                // second item chosen, SelectedItemIndex is 1 and
                                                // selectedIndex becomes 5, and 5 is the value the
                                                // width event receives.
                                                int selectedIndex =
                                                    widthIndexes[dlg.SelectedItemIndex];

                                                BordersWidthChanged_EventHandler d = OnBordersWidthChanged;
                                                if (d != null)
                                                    d(selectedIndex);
                                                // The repaint runs only for a non-negative mapped
                                                // index. The label image is built from
                                                // Model.CurrentBordersWidthIndex as read after the
                                                // event, not from selectedIndex.
                                                if (selectedIndex >= 0)
                                                {
                                                bordersWidthPanel1.BackColor = Color.Yellow;
                                                bordersWidthPanel.BorderAppearance = BorderAppearance.Near;
                                                bordersWidthLabel1.Image = BordersWidthDialog.GetImageByIndex(Model.CurrentBordersWidthIndex, Model.CurrentBordersStyleIndex, 150, 38, selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentAllBordersColor);
                                                
                                                // Same rule as in the style case: settings index 4
                                                // leaves both previews unchanged.
                                                if (Model.CurrentBordersSettingsIndex != 4)
                                                    {
                                                        // The argument list is identical to the one in the
                                                        // BORDERSSTYLE case, and the two must be kept in
                                                        // step.
                                                        bordersPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft,
                                                            Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex,
                                                                Model.CurrentBordersLeftWidthIndex),
                                                            Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex,
                                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex,
                                                                Model.CurrentBordersTopWidthIndex), Model.CurrentBordersRight,
                                                            Model.CurrentBordersRightStyleIndex,
                                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex,
                                                                Model.CurrentBordersRightWidthIndex),
                                                            Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex,
                                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex,
                                                                Model.CurrentBordersBottomWidthIndex),
                                                            Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex,
                                                                Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex,
                                                                Model.CurrentBordersHorWidthIndex),
                                                            Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex,
                                                                Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex,
                                                                Model.CurrentBordersVertWidthIndex), Model.CurrentSelectedText, 
                                                            Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                                        currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor,
                                                        currentBottomBordersColor,currentHorBordersColor, currentVertBordersColor,
                                                        currentFillColor, currentPatternColor,
                                                        Model.CurrentShadingStyleIndex,
                                                        Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop,
                                                        Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,
                                                        GetCurrentBordersPreviewStyle());

                                                        // As in the style case, the shading preview differs
                                                        // from the borders preview only in its final
                                                        // preview-style argument.
                                                        shadingPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft,
                                                            Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex,
                                                                Model.CurrentBordersLeftWidthIndex),
                                                            Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex,
                                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex,
                                                                Model.CurrentBordersTopWidthIndex), Model.CurrentBordersRight,
                                                            Model.CurrentBordersRightStyleIndex,
                                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex,
                                                                Model.CurrentBordersRightWidthIndex),
                                                            Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex,
                                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex,
                                                                Model.CurrentBordersBottomWidthIndex),
                                                            Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex,
                                                                Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex,
                                                                Model.CurrentBordersHorWidthIndex),
                                                            Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex,
                                                                Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex,
                                                                Model.CurrentBordersVertWidthIndex), Model.CurrentSelectedText, 
                                                            Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                                        currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor,
                                                        currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                                        currentFillColor, currentPatternColor,
                                                        Model.CurrentShadingStyleIndex,
                                                        Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop,
                                                        Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,
                                                        GetCurrentShadingPreviewStyle());
                                                    }
                                                }
                                            }
                                    }
                                }
                                break;
                            }
                            case "BORDERSOPTIONS":
                            {
                                // Opens the options for the four distances between text and
                                // border, seeded with the side data as well so the dialog has the
                                // full borders state.
                                using (BordersOptionsDialog dlg = new BordersOptionsDialog(this))
                                {
                                    dlg.CaptionText = "Borders Options";
                                    dlg.Init(UIContainer);
                                    dlg.ApplyTheme(theme);
                                    // Watch the argument orders. SetValues takes the distances as
                                    // top, left, right, bottom, the changed event below receives
                                    // left, top, right, bottom, and UpdateMargins takes top,
                                    // bottom, left, right. Inner horizontal and vertical borders
                                    // are passed as off (false, -1, null), and the preview style
                                    // is None, unlike the main previews.
                                    dlg.SetValues(Model.CurrentBordersDistanceFromTop,
                                            Model.CurrentBordersDistanceFromLeft,
                                            Model.CurrentBordersDistanceFromRight,
                                            Model.CurrentBordersDistanceFromBottom,
                                            Model.CurrentBordersStyleIndex, 
                                            Model.CurrentBordersLeft, Model.CurrentBordersLeftStyleIndex,
                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex, Model.CurrentBordersLeftWidthIndex),
                                            Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex,
                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex, Model.CurrentBordersTopWidthIndex),
                                            Model.CurrentBordersRight, Model.CurrentBordersRightStyleIndex,
                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex, Model.CurrentBordersRightWidthIndex),
                                            Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex,
                                            Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex, Model.CurrentBordersBottomWidthIndex),
                                            false, -1, null,
                                            false, -1, null, 
                                            Model.CurrentBordersSettingsIndex,
                                                    currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor,
                                                    currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                                    currentFillColor, currentPatternColor,
                                            Model.CurrentShadingStyleIndex, BordersAndShadowPreviewStyle.None
                                            );
                                    dlg.SetWindowPosition();

                                    // Cancel leaves the distances and both previews as they were.
                                    bool success = dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK;
                                    if (success)
                                    {
                                        // The event gets the dialog's four values. The margins are
                                        // then read back from Model, so the previews show what the
                                        // handler stored.
                                        BordersDistanceChanged_EventHandler d = OnBordersDistanceChanged;
                                        if (d != null)
                                            d(dlg.CurrentLeftValue, dlg.CurrentTopValue, 
                                                dlg.CurrentRightValue, dlg.CurrentBottomValue);
                                            // Only the margins of the two previews change.
                                            // Borders, colors and preview styles are left as the
                                            // last SetBorders call set them.
                                            bordersPreview.UpdateMargins(Model.CurrentBordersDistanceFromTop,
                                                Model.CurrentBordersDistanceFromBottom,
                                                Model.CurrentBordersDistanceFromLeft, 
                                                Model.CurrentBordersDistanceFromRight);

                                            shadingPreview.UpdateMargins(Model.CurrentBordersDistanceFromTop,
                                                            Model.CurrentBordersDistanceFromBottom,
                                                            Model.CurrentBordersDistanceFromLeft,
                                                            Model.CurrentBordersDistanceFromRight);
                                    }
                                }
                                break;
                            }
                            case "MORECOLORS":
                                {
                                    // The starting color depends on the active tab. Tab 0 uses the
                                    // borders top color and tab 1 the page borders top color. Tab
                                    // 2 reads LParam, where 1 means the shading fill color and 2
                                    // the shading color. Any other tab, or any other LParam on tab
                                    // 2, opens the dialog with no active color set.
                                    using (MoreColorsDialog dlg = new MoreColorsDialog(this))
                                    {
                                        dlg.CaptionText = "More Colors";
                                        dlg.Init(UIContainer);
                                        dlg.ApplyTheme(theme);
                                        if (currentActiveTabIndex == 0)
                                        {
                                            dlg.SetActiveWordColor(Model.CurrentBordersTopColor);
                                        }
                                        else if (currentActiveTabIndex == 1)
                                        {
                                            dlg.SetActiveWordColor(Model.CurrentPageBordersTopColor);
                                        }
                                        else if (currentActiveTabIndex == 2)
                                        {
                                            // LParam is converted with ToInt32 each time it is
                                            // tested. The same 1 and 2 test is repeated after the
                                            // dialog to choose the tag.
                                            if (m.LParam.ToInt32() == 1)
                                            {
                                                dlg.SetActiveWordColor(Model.CurrentShadingFillColor);
                                            }
                                            else if (m.LParam.ToInt32() == 2)
                                            {
                                                dlg.SetActiveWordColor(Model.CurrentShadingColor);
                                            }
                                        }
                                        dlg.SetWindowPosition();
                                        bool success = dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK;
                                        if (success)
                                        {
                                            // The tag stays null outside tab 2, so
                                            // UpdateSelectedColor receives null for border and
                                            // page border colors. The two tag strings are the same
                                            // ones that the SHADINGFILLCOLOR and SHADINGCOLOR
                                            // cases put on the shared ColorDialog's Tag.
                                            string controlTag = null;
                                            if (currentActiveTabIndex == 2)
                                            {
                                                if (m.LParam.ToInt32() == 1)
                                                {
                                                    controlTag = "ShadingFillColor";
                                                }
                                                else if (m.LParam.ToInt32() == 2)
                                                {
                                                    controlTag = "ShadingColor";
                                                }
                                            }
                                            // Only the chosen color and the tag are passed on.
                                            // Which setting they change is decided inside
                                            // UpdateSelectedColor.
                                            UpdateSelectedColor(dlg.SelectedWordColor, controlTag);
                                        }

                                    }
                                    break;
                                }
                            case "PAGEBORDERSTYLE":
                            {
                                // Page borders follow the borders style flow, but they use the
                                // page fields of Model, SelectPageBorderSettings,
                                // OnPageBordersStyleChanged and a single preview,
                                // pageBorderPreview.
                                using (BordersStyleDialog dlg = new BordersStyleDialog(this))
                                {
                                    dlg.CaptionText = "Page Borders Style";
                                    dlg.Init(UIContainer);
                                    dlg.ApplyTheme(theme);
                                    // The list is drawn in currentAllPageBordersColor, the page
                                    // counterpart of the color used in the borders case.
                                    dlg.SetStyleValue(Model.CurrentPageBordersStyleIndex, currentAllPageBordersColor);

                                    dlg.SetWindowPosition();

                                    bool success = dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK;
                                    if (success)
                                    {
                                        // As for borders, a real style chosen under page settings
                                        // index 0 moves the settings to 1 before the event is
                                        // raised.
                                        if (dlg.SelectedItemIndex >= 0)
                                        {
                                            if (Model.CurrentPageBordersSettingsIndex == 0)
                                                SelectPageBorderSettings(1);
                                        }
                                        BordersStyleChanged_EventHandler d = OnPageBordersStyleChanged;
                                        if (d != null)
                                            d(dlg.SelectedItemIndex);
                                        
                                        if (dlg.SelectedItemIndex >= 0)
                                        {
                                            pageBorderStylePanel1.BackColor = Color.Yellow;
                                            pageBorderStylePanel.BorderAppearance = BorderAppearance.Near;

                                            pageBorderStyleLabel1.Image = BordersStyleDialog.GetSelectedImage(Model.CurrentPageBordersStyleIndex, currentAllPageBordersColor);

                                            // The page width label is refreshed only while a page
                                            // width is chosen, because its image depends on the
                                            // style index as well.
                                            if (Model.CurrentPageBordersWidthIndex >= 0)
                                            {
                                                pageBorderWidthPanel1.BackColor = Color.Yellow;
                                                pageBorderWidthPanel.BorderAppearance = BorderAppearance.Near;
                                                pageBordersWidthLabel1.Image = BordersWidthDialog.GetImageByIndex(Model.CurrentPageBordersWidthIndex, Model.CurrentPageBordersStyleIndex, 150, 38, selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentAllPageBordersColor);
                                            }
                                            // The settings index is checked again after the event.
                                            // If it is still 0, SelectPageBorderSettings(1) is
                                            // called instead of refreshing the preview. Index 4
                                            // refreshes nothing, and any other index redraws
                                            // pageBorderPreview.
                                            if (Model.CurrentPageBordersSettingsIndex == 0)
                                                SelectPageBorderSettings(1);
                                            else if (Model.CurrentPageBordersSettingsIndex != 4)
                                            {
                                                // Page borders have no inner lines, text, font or
                                                // shading. Those slots get false, -1 and null for
                                                // both inner lines, null text and font, Color.Empty
                                                // for the inner, fill and pattern colors, and -1 for
                                                // the shading style. The slot order matches the
                                                // borders calls, so only the values differ.
                                                pageBorderPreview.SetBorders(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersLeft,
                                                        Model.CurrentPageBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersLeftStyleIndex,
                                                            Model.CurrentPageBordersLeftWidthIndex),
                                                        Model.CurrentPageBordersTop, Model.CurrentPageBordersTopStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersTopStyleIndex,
                                                            Model.CurrentPageBordersTopWidthIndex), 
                                                        Model.CurrentPageBordersRight, 
                                                        Model.CurrentPageBordersRightStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersRightStyleIndex,
                                                            Model.CurrentPageBordersRightWidthIndex),
                                                        Model.CurrentPageBordersBottom, Model.CurrentPageBordersBottomStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersBottomStyleIndex,
                                                            Model.CurrentPageBordersBottomWidthIndex),
                                                        false, -1, null,
                                                        false, -1, null, 
                                                        null, null,
                                                        Model.CurrentPageBordersSettingsIndex,
                                                        currentLeftPageBordersColor, currentTopPageBordersColor, currentRightPageBordersColor,
                                                        currentBottomPageBordersColor, Color.Empty, Color.Empty, Color.Empty,
                                                        Color.Empty, -1,
                                                        Model.CurrentPageBordersDistanceFromLeft, Model.CurrentPageBordersDistanceFromTop,
                                                        Model.CurrentPageBordersDistanceFromRight, Model.CurrentPageBordersDistanceFromBottom,
                                                        GetCurrentPagePreviewStyle());
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                            // Same shared popup as in BORDERSCOLOR, seeded with
                            // Model.CurrentPageBordersColor and anchored to
                            // F3PageBorderColorButton. The chosen color again arrives through
                            // BordersColor_OnColorSelected.
                            case "PAGEBORDERCOLOR":
                            {
                                if (bordersColorDlg == null)
                                {
                                    bordersColorDlg = new ColorDialog();
                                    bordersColorDlg.ShowGradientButton = false;
                                    bordersColorDlg.OnColorSelected += BordersColor_OnColorSelected;

                                    bordersColorDlg.Init(UIContainer);
                                }

                                bordersColorDlg.ApplyTheme(theme);

                                try
                                {
                                    bordersColorDlg.BeginLayout();
                                    bordersColorDlg.RemoveAll(true);

                                    bordersColorDlg.SetActiveColor(Model.CurrentPageBordersColor);
                                }
                                finally
                                {
                                    bordersColorDlg.EndLayout(F3PageBorderColorButton);
                                }

                                bordersColorDlg.ShowPopup(this);
                                break;
                            }
                            case "PAGEBORDERWIDTH":
                            {
                            // Same position-to-index mapping as BORDERWIDTH, except that the page
                            // borders style selects the list of allowed widths.
                            using (BordersWidthDialog dlg = new BordersWidthDialog(this))
                            {
                                dlg.CaptionText = "Borders Width";
                                dlg.Init(UIContainer);
                                dlg.ApplyTheme(theme);
                                dlg.SetWidthValue(Model.CurrentPageBordersWidthIndex, Model.CurrentPageBordersStyleIndex,
                                    Model.GetBordersWidthIndexes(Model.CurrentPageBordersStyleIndex), currentAllPageBordersColor);
                                dlg.SetWindowPosition();
                                bool success = dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK;
                                        if (success)
                                        {
                                        // Fetched again after the dialog closes, with the page
                                        // style index, to map the chosen position to a model page
                                        // width index.
                                        List<int> widthIndexes = Model.GetBordersWidthIndexes(Model.CurrentPageBordersStyleIndex);
                                        if (dlg.SelectedItemIndex >= 0 &&
                                                dlg.SelectedItemIndex < widthIndexes.Count)
                                            {
                                                // Example: with a list of [1, 4] and the first item
                                                // chosen, selectedIndex is 1 and that value goes to
                                                // OnPageBordersWidthChanged.
                                                int selectedIndex =
                                                    widthIndexes[dlg.SelectedItemIndex];

                                                BordersWidthChanged_EventHandler d = OnPageBordersWidthChanged;
                                                if (d != null)
                                                    d(selectedIndex);
                                                if (selectedIndex >= 0)
                                                {
                                                pageBorderWidthPanel1.BackColor = Color.Yellow;
                                                pageBorderWidthPanel.BorderAppearance = BorderAppearance.Near;
                                                pageBordersWidthLabel1.Image = BordersWidthDialog.GetImageByIndex(Model.CurrentPageBordersWidthIndex, Model.CurrentPageBordersStyleIndex, 150, 38, selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentAllPageBordersColor);

                                                // Settings index 4 leaves pageBorderPreview
                                                // unchanged. The argument list matches the
                                                // PAGEBORDERSTYLE call and must be kept in step with
                                                // it.
                                                if (Model.CurrentPageBordersSettingsIndex != 4)
                                                    {
                                                        pageBorderPreview.SetBorders(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersLeft,
                                                            Model.CurrentPageBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersLeftStyleIndex,
                                                                Model.CurrentPageBordersLeftWidthIndex),
                                                            Model.CurrentPageBordersTop, Model.CurrentPageBordersTopStyleIndex,
                                                            Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersTopStyleIndex,
                                                                Model.CurrentPageBordersTopWidthIndex), 
                                                            Model.CurrentPageBordersRight,
                                                            Model.CurrentPageBordersRightStyleIndex,
                                                            Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersRightStyleIndex,
                                                                Model.CurrentPageBordersRightWidthIndex),
                                                            Model.CurrentPageBordersBottom, Model.CurrentPageBordersBottomStyleIndex,
                                                            Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersBottomStyleIndex,
                                                                Model.CurrentPageBordersBottomWidthIndex),
                                                            false, -1, null,
                                                            false, -1, null, 
                                                            null, null,
                                                            Model.CurrentPageBordersSettingsIndex,
                                                        currentLeftPageBordersColor, currentTopPageBordersColor,
                                                        currentRightPageBordersColor,
                                                        currentBottomPageBordersColor, Color.Empty, Color.Empty, Color.Empty,
                                                        Color.Empty, -1,
                                                        Model.CurrentPageBordersDistanceFromLeft, Model.CurrentPageBordersDistanceFromTop,
                                                        Model.CurrentPageBordersDistanceFromRight, Model.CurrentPageBordersDistanceFromBottom,
                                                        GetCurrentPagePreviewStyle());
                                                    }
                                                }
                                            }
                                    }
                                }
                                break;
                            }
                            case "PAGEBORDEROPTIONS":
                            {
                                // Page border options add a measure-from setting and four flags to
                                // the distances: join borders, always in front, surround header
                                // and surround footer.
                                using (PageBorderOptionsDialog dlg = new PageBorderOptionsDialog(this))
                                {
                                    dlg.CaptionText = "Page Border Options";
                                    dlg.Init(UIContainer);
                                    dlg.ApplyTheme(theme);
                                    // Distances go in as top, left, right, bottom, followed by
                                    // CurrentPageBordersDistanceFrom and the four flags. No inner
                                    // border data is passed, unlike the borders options call.
                                    dlg.SetValues(Model.CurrentPageBordersDistanceFromTop,
                                            Model.CurrentPageBordersDistanceFromLeft,
                                            Model.CurrentPageBordersDistanceFromRight,
                                            Model.CurrentPageBordersDistanceFromBottom,
                                            Model.CurrentPageBordersDistanceFrom, 
                                        Model.CurrentPageBordersJoinBorders,
                                        Model.CurrentPageBordersAlwaysInFront,
                                        Model.CurrentPageBordersSurroundHeader,
                                        Model.CurrentPageBordersSurroundFooter, Model.CurrentPageBordersStyleIndex,
                                            Model.CurrentPageBordersLeft, Model.CurrentPageBordersLeftStyleIndex,
                                            Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersLeftStyleIndex, Model.CurrentPageBordersLeftWidthIndex),
                                            Model.CurrentPageBordersTop, Model.CurrentPageBordersTopStyleIndex,
                                            Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersTopStyleIndex, Model.CurrentPageBordersTopWidthIndex),
                                            Model.CurrentPageBordersRight, Model.CurrentPageBordersRightStyleIndex,
                                            Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersRightStyleIndex, Model.CurrentPageBordersRightWidthIndex),
                                            Model.CurrentPageBordersBottom, Model.CurrentPageBordersBottomStyleIndex,
                                            Model.GetWidthByIndex(Model.CurrentPageBordersStyleIndex, Model.CurrentPageBordersBottomStyleIndex, Model.CurrentPageBordersBottomWidthIndex),
                                            Model.CurrentPageBordersSettingsIndex,
                                                    currentLeftPageBordersColor, currentTopPageBordersColor, currentRightPageBordersColor,
                                                    currentBottomPageBordersColor, Color.Empty, Color.Empty, -1
                                            );
                                    dlg.SetWindowPosition();

                                    bool success = dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK;
                                    if (success)
                                    {
                                        // The event carries left, top, right and bottom, then the
                                        // measure-from index and the four flags, in that order.
                                        PageBordersDistanceChanged_EventHandler d = OnPageBordersDistanceChanged;
                                        if (d != null)
                                            d(dlg.CurrentLeftValue, dlg.CurrentTopValue,
                                                dlg.CurrentRightValue, dlg.CurrentBottomValue,
                                                dlg.CurrentMeasureFromIndex,
                                                dlg.CurrentJoinBorders, dlg.CurrentAlwaysInFront,
                                                dlg.CurrentSurroundHeader, dlg.CurrentSurroundFooter
                                                );
                                        // Only the page preview gets new margins, in top, bottom,
                                        // left, right order, read from Model after the handler has
                                        // run.
                                        pageBorderPreview.UpdateMargins(Model.CurrentPageBordersDistanceFromTop,
                                                Model.CurrentPageBordersDistanceFromBottom,
                                                Model.CurrentPageBordersDistanceFromLeft,
                                                Model.CurrentPageBordersDistanceFromRight);
                                    }
                                }
                                break;
                            }
                            case "SHADINGFILLCOLOR":
                            {
                                if (bordersColorDlg == null)
                                {
                                    bordersColorDlg = new ColorDialog();
                                    bordersColorDlg.ShowGradientButton = false;
                                    bordersColorDlg.OnColorSelected += BordersColor_OnColorSelected;

                                    bordersColorDlg.Init(UIContainer);
                                }

                                bordersColorDlg.ApplyTheme(theme);
                                // Tag is set before the popup opens to the same "ShadingFillColor"
                                // string that MORECOLORS passes as its tag. The popup is seeded
                                // with Model.CurrentShadingFillColor and anchored to
                                // F1ShadingFillColorButton.
                                bordersColorDlg.Tag = "ShadingFillColor";
                                try
                                {
                                    bordersColorDlg.BeginLayout();
                                    bordersColorDlg.RemoveAll(true);

                                    bordersColorDlg.SetActiveColor(Model.CurrentShadingFillColor);
                                }
                                finally
                                {
                                    bordersColorDlg.EndLayout(F1ShadingFillColorButton);
                                }

                                bordersColorDlg.ShowPopup(this);
                                break;
                            }
                            case "SHADINGCOLOR":
                            {
                                if (bordersColorDlg == null)
                                {
                                    bordersColorDlg = new ColorDialog();
                                    bordersColorDlg.ShowGradientButton = false;
                                    bordersColorDlg.OnColorSelected += BordersColor_OnColorSelected;

                                    bordersColorDlg.Init(UIContainer);
                                }

                                bordersColorDlg.ApplyTheme(theme);
                                // Mirrors the fill color case, with Tag "ShadingColor",
                                // Model.CurrentShadingColor as the active color, and
                                // F3ShadingColorButton as the anchor.
                                bordersColorDlg.Tag = "ShadingColor";
                                try
                                {
                                    bordersColorDlg.BeginLayout();
                                    bordersColorDlg.RemoveAll(true);

                                    bordersColorDlg.SetActiveColor(Model.CurrentShadingColor);
                                }
                                finally
                                {
                                    bordersColorDlg.EndLayout(F3ShadingColorButton);
                                }

                                bordersColorDlg.ShowPopup(this);
                                break;
                            }
                            case "SHADINGSTYLE":
                            {
                                using (ShadingStyleDialog dlg = new ShadingStyleDialog(this))
                                {
                                    dlg.CaptionText = "Shading Style";
                                    dlg.Init(UIContainer);
                                    dlg.ApplyTheme(theme);
                                    // Seeds the shading list with the current shading style,
                                    // Model.IsTextSelected, and the fill and pattern colors used
                                    // to draw its items.
                                    dlg.SetStyleValue(Model.CurrentShadingStyleIndex, 
                                        Model.IsTextSelected, currentFillColor, currentPatternColor);

                                    dlg.SetWindowPosition();

                                    bool success = dlg.ShowDialog(UIContainer.Manager) == DialogResult.OK;
                                    if (success)
                                    {
                                        // The shading style event uses the
                                        // BordersStyleChanged_EventHandler delegate type and is
                                        // raised even when the index is -1.
                                        BordersStyleChanged_EventHandler d = OnShadingStyleChanged;
                                        if (d != null)
                                            d(dlg.SelectedItemIndex);
                                        if (dlg.SelectedItemIndex >= 0)
                                        {
                                            shadingStylePanel1.BackColor = Color.Yellow;
                                            shadingStylePanel.BorderAppearance = BorderAppearance.Near;
                                            // The label image is assigned twice. The second
                                            // assignment, rebuilt from
                                            // Model.CurrentShadingStyleIndex and its item text at
                                            // 170 by 38, is the image left on the label.
                                            shadingStyleLabel1.Image = dlg.SelectedImage;
                                            shadingStyleLabel1.Image = ShadingStyleDialog.GetItemImage(Model.CurrentShadingStyleIndex, ShadingStyleDialog.GetItemText(Model.CurrentShadingStyleIndex), 170, 38, selectedItemDefaultFont, popupItemSelectedBackgroundColor, currentFillColor, currentPatternColor);
                                            // Choosing the first shading style (index 0) raises
                                            // OnShadingColorChanged with 2 and -1. It then redraws
                                            // F3ShadingColorButton in the model's shading color
                                            // and initializes the button with false as its last
                                            // argument. Every other style initializes the button
                                            // with true instead.
                                            if (dlg.SelectedItemIndex == 0)
                                            {
                                                ShadingColorChanged_EventHandler e = OnShadingColorChanged;
                                                if (e != null)
                                                    e(2, -1);

                                                // A new copy of shadingColorImage is passed on each
                                                // call, so the stored image is never the object
                                                // UpdateBitmap receives. The tint comes from
                                                // Model.CurrentShadingColor as read after the event
                                                // above.
                                                UpdateBitmap(F3ShadingColorButton, 
                                                    (Image)shadingColorImage.Clone(), GetFontColorFromWordColor(Model.CurrentShadingColor));
                                                // Both branches build a new bold Font one point
                                                // larger than the theme font, and only the final
                                                // argument differs between them.
                                                InitializeButton(F3ShadingColorButton,
                                                    new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold),
                                                    false);
                                            }
                                            else 
                                                InitializeButton(F3ShadingColorButton,
                                                    new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Bold),
                                                    true);

                                              // Unlike the borders cases, there is no
                                              // settings-index-4 check here. Any non-negative
                                              // shading style refreshes both previews, since the
                                              // shading style index and the fill and pattern
                                              // colors are among their arguments.
                                              bordersPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft,
                                                    Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex,
                                                        Model.CurrentBordersLeftWidthIndex),
                                                    Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex,
                                                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex,
                                                        Model.CurrentBordersTopWidthIndex), Model.CurrentBordersRight,
                                                    Model.CurrentBordersRightStyleIndex,
                                                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex,
                                                        Model.CurrentBordersRightWidthIndex),
                                                    Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex,
                                                    Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex,
                                                        Model.CurrentBordersBottomWidthIndex), 
                                                    Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex,
                                                        Model.CurrentBordersHorWidthIndex),
                                                    Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex,
                                                        Model.CurrentBordersVertWidthIndex),
                                                    Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                                        currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor,
                                                        currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                                        currentFillColor, currentPatternColor, Model.CurrentShadingStyleIndex,
                                                Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop,
                                                Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,
                                                GetCurrentBordersPreviewStyle());

                                            // The shading preview again differs from the borders
                                            // preview only in its last argument,
                                            // GetCurrentShadingPreviewStyle.
                                            shadingPreview.SetBorders(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeft,
                                                Model.CurrentBordersLeftStyleIndex, Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersLeftStyleIndex,
                                                    Model.CurrentBordersLeftWidthIndex),
                                                Model.CurrentBordersTop, Model.CurrentBordersTopStyleIndex,
                                                Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersTopStyleIndex,
                                                    Model.CurrentBordersTopWidthIndex), Model.CurrentBordersRight,
                                                Model.CurrentBordersRightStyleIndex,
                                                Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersRightStyleIndex,
                                                                Model.CurrentBordersRightWidthIndex),
                                                Model.CurrentBordersBottom, Model.CurrentBordersBottomStyleIndex,
                                                Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersBottomStyleIndex,
                                                    Model.CurrentBordersBottomWidthIndex),
                                                Model.CurrentBordersHor, Model.CurrentBordersHorStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersHorStyleIndex,
                                                        Model.CurrentBordersHorWidthIndex),
                                                Model.CurrentBordersVert, Model.CurrentBordersVertStyleIndex,
                                                        Model.GetWidthByIndex(Model.CurrentBordersStyleIndex, Model.CurrentBordersVertStyleIndex,
                                                        Model.CurrentBordersVertWidthIndex),
                                                    Model.CurrentSelectedText, Model.CurrentSelectedFont, Model.CurrentBordersSettingsIndex,
                                                    currentLeftBordersColor, currentTopBordersColor, currentRightBordersColor,
                                                    currentBottomBordersColor, currentHorBordersColor, currentVertBordersColor,
                                                    currentFillColor, currentPatternColor,
                                                            Model.CurrentShadingStyleIndex,
                                                Model.CurrentBordersDistanceFromLeft, Model.CurrentBordersDistanceFromTop,
                                                Model.CurrentBordersDistanceFromRight, Model.CurrentBordersDistanceFromBottom,
                                                GetCurrentShadingPreviewStyle());
                                        }
                                    }
                                }
                                break;
                            }
                    }
                    // Result 1 and the early return mark every 0x528B message as handled, whatever
                    // its name, and keep it away from base.WndProc.
                    m.Result = (IntPtr)1; return;
            }
            // Every other message gets the normal processing of the base form.
            base.WndProc(ref m);
        }
    }
}
