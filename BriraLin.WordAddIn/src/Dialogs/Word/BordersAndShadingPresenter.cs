/*
 * Mediates between a borders-and-shading dialog view and its model: the constructor creates the
 * model, hands it to the view and subscribes handlers to the view's events, and each handler turns
 * one user action into model property changes. Most handlers keep derived state consistent by
 * copying the current style, width and color onto individual borders and by picking a preset
 * settings index. The two border-state handlers also tell the view whether the preset has just
 * switched to index 4. Loading captures the dialog window handle and initializes model data,
 * applying calls the model and reports failures in a message box owned by that window, and
 * unloading calls the model's Unload.
 */
using System;
using BriraLin.MVP;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Implements IWin32Window so the presenter itself can be passed as the owner of message boxes;
    /// the window it stands for is the dialog form whose handle View_OnLoaded captures.
    /// </summary>
    internal class BordersAndShadingPresenter : Presenter<IBordersAndShadingView>, System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// One model instance serves the presenter's whole lifetime, and the view holds the same
        /// reference through View.Model, so every property a handler sets is the value the view
        /// reads back.
        /// </summary>
        private BordersAndShadingModel model;
        private bool loaded = false;
        private System.Windows.Forms.Form parentForm = null;
        /// <summary>
        /// Stays IntPtr.Zero until View_OnLoaded runs, so until then Handle reports no owner
        /// window.
        /// </summary>
        private IntPtr parentFormHandle = IntPtr.Zero;

        /// <summary>
        /// Creates the model and assigns it to the view before wiring any events, so the view and
        /// every handler work on one shared instance from the start.
        /// </summary>
        public BordersAndShadingPresenter(IBordersAndShadingView view)
            : base(view)
        {
            model = new BordersAndShadingModel();
            View.Model = model;

            // Each view event maps to one handler below. The handlers change only the model,
            // except the two state handlers, which also call back into the view with their result.
            View.OnLoaded += View_OnLoaded;
            View.OnUnloaded += View_OnUnloaded;
            View.OnApplySettings += View_OnApplySettings;
            View.OnBordersSettingsChanged += View_OnBordersSettingsChanged;
            View.OnBordersStyleChanged += View_OnBordersStyleChanged;
            View.OnBordersColorChanged += View_OnBordersColorChanged;
            View.OnBordersWidthChanged += View_OnBordersWidthChanged;
            View.OnBordersStateChanged += View_OnBordersStateChanged;
            View.OnBordersApplyToChanged += View_OnBordersApplyToChanged;
            View.OnPageBordersSettingsChanged += View_OnPageBordersSettingsChanged;
            View.OnPageBordersStyleChanged += View_OnPageBordersStyleChanged;
            View.OnPageBordersColorChanged += View_OnPageBordersColorChanged;
            View.OnPageBordersWidthChanged += View_OnPageBordersWidthChanged;
            View.OnPageBordersStateChanged += View_OnPageBordersStateChanged;
            View.OnPageBordersApplyToChanged += View_OnPageBordersApplyToChanged;
            View.OnShadingStyleChanged += View_OnShadingStyleChanged;
            View.OnShadingColorChanged += View_OnShadingColorChanged;
            View.OnShadingApplyToChanged += View_OnShadingApplyToChanged;
            View.OnBordersDistanceChanged += View_OnBordersDistanceChanged;
            View.OnPageBordersApplyToChanged += View_OnPageBordersApplyToChanged;
            View.OnPageBordersDistanceChanged += View_OnPageBordersDistanceChanged;

            AppLogger.Debug("BordersAndShadingPresenter: created");
        }

        #region IWin32Window Members

        /// <summary>
        /// Returns the handle captured on load; MessageBox.Show(this, ...) in View_OnApplySettings
        /// reads it to parent the error box to the dialog.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return parentFormHandle;
            }
        }

        #endregion

        #region Event handlers
        /// <summary>
        /// Marks the presenter as loaded, records the dialog window handle, and only then asks the
        /// model to initialize its data.
        /// </summary>
        private void View_OnLoaded(object sender, EventArgs e)
        {
            AppLogger.Debug("BordersAndShadingPresenter: loaded");
            loaded = true;

            // Expects the event sender to be the dialog's Windows Forms Form; with any other
            // sender type this cast throws InvalidCastException, and the model is then not
            // initialized.
            parentFormHandle = ((System.Windows.Forms.Form)sender).Handle;

            // Goes through View.Model, which is the same instance as the model field assigned in
            // the constructor.
            View.Model.InitializeInternalData();
        }

        /// <summary>
        /// The loaded flag is cleared before Unload is called, so it is false even when Unload
        /// throws. Any such exception is logged as a warning and swallowed, so it does not
        /// interrupt the view's unload sequence.
        /// </summary>
        private void View_OnUnloaded(object sender, EventArgs e)
        {
            try
            {
                loaded = false;
                model.Unload();
            }
            catch (Exception ex) { AppLogger.Warn("Suppressed exception", ex); }
        }

        /// <summary>
        /// Runs the model's Apply. A failure is not rethrown; its message is shown in an error
        /// message box whose owner is this presenter, which is the dialog window captured on load.
        /// </summary>
        private void View_OnApplySettings(object sender, EventArgs e)
        {
            try { model.Apply(); }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show(this, ex.Message, "The BriraLin", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Applies a preset chosen on the borders page. Values below 5 are stored as
        /// CurrentBordersSettingsIndex. The preset then decides which of the six borders (four
        /// sides plus the inner horizontal and vertical ones) are on, and which style and width
        /// indexes they get. Values of 5 or more fall through to a full reset. Table mode and
        /// non-table mode take separate paths, and only non-table mode touches the shadow flag.
        /// </summary>
        private void View_OnBordersSettingsChanged(int caseIndex)
        {
            // Example: caseIndex 7 skips this block; the else branch stores 0 and turns all six
            // borders off, the same result as choosing preset 0.
            if (caseIndex < 5)
            {
                model.CurrentBordersSettingsIndex = caseIndex;

                // Preset 0 turns every border off but keeps their style, width and color indexes,
                // so the fill steps below can reuse them when sides are switched on again.
                if (caseIndex == 0)
                {
                    model.CurrentBordersLeft = false;
                    model.CurrentBordersTop = false;
                    model.CurrentBordersRight = false;
                    model.CurrentBordersBottom = false;
                    model.CurrentBordersHor = false;
                    model.CurrentBordersVert = false;
                }
                else
                {
                    // Presets 1 to 3 switch the four outer sides on. Preset 4 leaves the side
                    // flags exactly as the user last set them.
                    if (caseIndex != 4)
                    {
                        model.CurrentBordersLeft = true;
                        model.CurrentBordersTop = true;
                        model.CurrentBordersRight = true;
                        model.CurrentBordersBottom = true;
                    }

                    // In table mode the preset also drives the inner borders: preset 1 switches
                    // them off, presets 2 and 3 switch them on, and preset 4 leaves them as they
                    // are.
                    if (model.IsTableMode)
                    {
                        if (caseIndex == 1)
                        {
                            model.CurrentBordersHor = false;
                            model.CurrentBordersVert = false;
                        }
                        else if (caseIndex < 4)
                        {
                            model.CurrentBordersHor = true;
                            model.CurrentBordersVert = true;
                        }

                        if (model.CurrentBordersStyleIndex == 8 || model.CurrentBordersStyleIndex == 11 || model.CurrentBordersStyleIndex == 14)
                        {
                        }
                        else if (model.CurrentBordersStyleIndex == 9 || model.CurrentBordersStyleIndex == 12 || model.CurrentBordersStyleIndex == 15)
                        {
                        }
                        else if (model.CurrentBordersStyleIndex == 20)
                        {
                        }
                        else if (model.CurrentBordersStyleIndex == 21)
                        {
                        }
                        else if (model.CurrentBordersStyleIndex == 22)
                        {
                        }
                        else if (model.CurrentBordersStyleIndex == 23)
                        {
                        }
                        else
                        {
                            // In table mode, only style indexes outside 8, 9, 11, 12, 14, 15 and
                            // 20 to 23 reach these steps. A side style of -1 counts as unset and
                            // takes the current style; a side that already has a style keeps it,
                            // so a preset click does not overwrite sides the user styled one by
                            // one.
                            if (model.CurrentBordersLeftStyleIndex == -1) model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                            if (model.CurrentBordersTopStyleIndex == -1) model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                            if (model.CurrentBordersRightStyleIndex == -1) model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                            if (model.CurrentBordersBottomStyleIndex == -1) model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;

                            // Preset 3 gives the inner borders style index 0, whatever the current
                            // style is. Presets 1 and 4 leave the inner style and width indexes
                            // untouched.
                            if (caseIndex == 3)
                            {
                                model.CurrentBordersHorStyleIndex = 0;
                                model.CurrentBordersVertStyleIndex = 0;

                                // GetDefaultWidthIndex(0) asks for the default width of style 0,
                                // which matches the inner style set just above rather than the
                                // current style.
                                model.CurrentBordersHorWidthIndex = model.GetDefaultWidthIndex(0);
                                model.CurrentBordersVertWidthIndex = model.GetDefaultWidthIndex(0);
                            }
                            else if (caseIndex == 2)
                            {
                                // Preset 2 gives the inner borders the current style, but copies
                                // the current width only into inner width indexes that are still
                                // -1. Example: current style 6, width 2, inner style 3 and inner
                                // width -1 give inner style 6 and inner width 2. An inner width of
                                // 5 would have stayed 5.
                                model.CurrentBordersHorStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersVertStyleIndex = model.CurrentBordersStyleIndex;

                                if (model.CurrentBordersHorWidthIndex == -1) model.CurrentBordersHorWidthIndex = model.CurrentBordersWidthIndex;
                                if (model.CurrentBordersVertWidthIndex == -1) model.CurrentBordersVertWidthIndex = model.CurrentBordersWidthIndex;
                            }
                        }
                    }
                    else
                    {
                        // Outside table mode, style indexes 8, 11 and 14 are paired with the next
                        // index up, and 9, 12 and 15 with the next index down. Under presets other
                        // than 3, left and top get the chosen index and right and bottom get its
                        // partner. Preset 3 puts the chosen index on all four sides. Example:
                        // style 11 with preset 1 gives left 11, top 11, right 12, bottom 12; with
                        // preset 3 all four get 11.
                        if (model.CurrentBordersStyleIndex == 8 || model.CurrentBordersStyleIndex == 11 || model.CurrentBordersStyleIndex == 14)
                        {
                            if (caseIndex == 3)
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                            }
                            else
                            {
                                // Presets 1, 2 and 4 reach this branch. Example: style 14 gives
                                // left and top 14, right and bottom 15.
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex + 1;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex + 1;
                            }
                        }
                        else if (model.CurrentBordersStyleIndex == 9 || model.CurrentBordersStyleIndex == 12 || model.CurrentBordersStyleIndex == 15)
                        {
                            // Second member of a pair: left and top keep the chosen index, and
                            // right and bottom get one less. Example: style 9 with preset 2 gives
                            // left and top 9, right and bottom 8; with preset 3 all four get 9.
                            if (caseIndex == 3)
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                            }
                            else
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex - 1;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex - 1;
                            }
                        }
                        else if (model.CurrentBordersStyleIndex == 20)
                        {
                            // Index 20 follows the same rule as 8, 11 and 14, so under presets
                            // other than 3 right and bottom get 21.
                            if (caseIndex == 3)
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                            }
                            else
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex + 1;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex + 1;
                            }
                        }
                        else if (model.CurrentBordersStyleIndex == 21)
                        {
                            // Index 21 follows the rule of 9, 12 and 15, so under presets other
                            // than 3 right and bottom get 20.
                            if (caseIndex == 3)
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                            }
                            else
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex - 1;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex - 1;
                            }
                        }
                        else if (model.CurrentBordersStyleIndex == 22)
                        {
                            // Index 22 follows the first-member rule, so right and bottom get 23
                            // under presets other than 3.
                            if (caseIndex == 3)
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                            }
                            else
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex + 1;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex + 1;
                            }
                        }
                        else if (model.CurrentBordersStyleIndex == 23)
                        {
                            // Index 23 follows the second-member rule, so right and bottom get 22
                            // under presets other than 3.
                            if (caseIndex == 3)
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                            }
                            else
                            {
                                model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                                model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex - 1;
                                model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex - 1;
                            }
                        }
                        else
                        {
                            // Any other style fills only the sides still at -1, as in the table
                            // branch, so sides that already have their own style keep it.
                            if (model.CurrentBordersLeftStyleIndex == -1) model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                            if (model.CurrentBordersTopStyleIndex == -1) model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                            if (model.CurrentBordersRightStyleIndex == -1) model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                            if (model.CurrentBordersBottomStyleIndex == -1) model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;

                            // Presets 1 to 3 set the inner style indexes to -1, the value the fill
                            // steps treat as unset. Preset 4 leaves them unchanged.
                            if (caseIndex >= 1 && caseIndex <= 3)
                            {
                                model.CurrentBordersHorStyleIndex = -1;
                                model.CurrentBordersVertStyleIndex = -1;
                            }
                        }

                        // Preset 2 sets the shadow flag and presets 1, 3 and 4 clear it. Preset 0
                        // and the out-of-range reset leave it unchanged, and table mode never
                        // changes it in this method.
                        if (caseIndex == 2)
                            model.CurrentBordersShadow = true;
                        else
                            model.CurrentBordersShadow = false;
                    }
                }
            }
            else
            {
                // Reset for values of 5 or more: the preset becomes 0 and all six border flags are
                // cleared, while styles, widths, colors and shadow are kept.
                model.CurrentBordersSettingsIndex = 0;
                model.CurrentBordersLeft = false;
                model.CurrentBordersTop = false;
                model.CurrentBordersRight = false;
                model.CurrentBordersBottom = false;
                model.CurrentBordersHor = false;
                model.CurrentBordersVert = false;
            }
        }

        /// <summary>
        /// The chosen index always becomes the current style. Under presets 1 to 3, the four sides
        /// are switched on and restyled from that style, and the width indexes are reset to the
        /// style's default. Under preset 0, 4 or any other value, only the current width index
        /// follows the new style, so a custom layout of per-side styles and widths stays intact.
        /// </summary>
        private void View_OnBordersStyleChanged(int index)
        {
            model.CurrentBordersStyleIndex = index;

            if (model.CurrentBordersSettingsIndex > 0 && model.CurrentBordersSettingsIndex < 4)
            {
                // Presets 1 to 3 mean all four sides are on, so a style change sets that again
                // before restyling the sides.
                model.CurrentBordersLeft = true;
                model.CurrentBordersTop = true;
                model.CurrentBordersRight = true;
                model.CurrentBordersBottom = true;

                // Uses the same pairing as View_OnBordersSettingsChanged, but keyed on the stored
                // preset, and table mode is not checked here. Example: style 8 under preset 2
                // gives left and top 8, right and bottom 9; under preset 3 all four get 8. These
                // paired branches leave the inner style indexes as they were.
                if (model.CurrentBordersStyleIndex == 8 || model.CurrentBordersStyleIndex == 11 || model.CurrentBordersStyleIndex == 14)
                {
                    if (model.CurrentBordersSettingsIndex == 3)
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex + 1;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex + 1;
                    }
                }
                else if (model.CurrentBordersStyleIndex == 9 || model.CurrentBordersStyleIndex == 12 || model.CurrentBordersStyleIndex == 15)
                {
                    if (model.CurrentBordersSettingsIndex == 3)
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                    }
                    else
                    {
                        // Example: style 15 under preset 1 gives left and top 15, right and bottom
                        // 14.
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex - 1;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex - 1;
                    }
                }
                else if (model.CurrentBordersStyleIndex == 20)
                {
                    // Indexes 20 and 22 take the first-member rule and 21 and 23 the second, as in
                    // View_OnBordersSettingsChanged.
                    if (model.CurrentBordersSettingsIndex == 3)
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex + 1;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex + 1;
                    }
                }
                else if (model.CurrentBordersStyleIndex == 21)
                {
                    if (model.CurrentBordersSettingsIndex == 3)
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex - 1;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex - 1;
                    }
                }
                else if (model.CurrentBordersStyleIndex == 22)
                {
                    if (model.CurrentBordersSettingsIndex == 3)
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex + 1;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex + 1;
                    }
                }
                else if (model.CurrentBordersStyleIndex == 23)
                {
                    if (model.CurrentBordersSettingsIndex == 3)
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex - 1;
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex - 1;
                    }
                }
                else
                {
                    // Any unpaired style goes to all four sides unconditionally and replaces
                    // individual side styles. The inner borders get style 0 under preset 3 and the
                    // chosen style under presets 1 and 2. Example: style 4 under preset 3 gives
                    // the sides 4 and the inner borders 0; under preset 1 all six get 4.
                    model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                    model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                    model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                    model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;

                    if (model.CurrentBordersSettingsIndex == 3)
                    {
                        model.CurrentBordersHorStyleIndex = 0;
                        model.CurrentBordersVertStyleIndex = 0;
                    }
                    else
                    {
                        model.CurrentBordersHorStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersVertStyleIndex = model.CurrentBordersStyleIndex;
                    }
                }

                // Widths are reset only when the model reports at least one width index for this
                // style; with an empty list every width index keeps its value. Otherwise the
                // style's default width becomes the current width and is copied to the four sides.
                // The inner borders take the default width of style 0 under preset 3, and the
                // current width under presets 1 and 2.
                var widthIndexes = model.GetBordersWidthIndexes(index);
                if (widthIndexes.Count > 0)
                {
                    // Example: if the model's default width index for the new style is 3, the
                    // current width and all four side widths become 3, whatever width the user
                    // picked before.
                    model.CurrentBordersWidthIndex = model.GetDefaultWidthIndex(index);
                    model.CurrentBordersLeftWidthIndex = model.CurrentBordersWidthIndex;
                    model.CurrentBordersTopWidthIndex = model.CurrentBordersWidthIndex;
                    model.CurrentBordersRightWidthIndex = model.CurrentBordersWidthIndex;
                    model.CurrentBordersBottomWidthIndex = model.CurrentBordersWidthIndex;
                    if (model.CurrentBordersSettingsIndex == 3)
                    {
                        model.CurrentBordersHorWidthIndex = model.GetDefaultWidthIndex(0);
                        model.CurrentBordersVertWidthIndex = model.GetDefaultWidthIndex(0);
                    }
                    else
                    {
                        model.CurrentBordersHorWidthIndex = model.CurrentBordersWidthIndex;
                        model.CurrentBordersVertWidthIndex = model.CurrentBordersWidthIndex;
                    }
                }
            }
            else
            {
                // Under preset 0, 4 or any other value the per-side widths are kept. Only the
                // current width moves to the new style's default, and again only when that style
                // has width indexes.
                var widthIndexes = model.GetBordersWidthIndexes(index);
                if (widthIndexes.Count > 0)
                {
                    model.CurrentBordersWidthIndex = model.GetDefaultWidthIndex(index);
                }
            }
        }

        /// <summary>
        /// Stores the chosen width. Under presets 1 to 3 it is copied to all six borders, inner
        /// ones included, whether or not they are switched on. Under other presets only the current
        /// width changes; it reaches a border when View_OnBordersStateChanged next switches that
        /// border on or restyles it.
        /// </summary>
        private void View_OnBordersWidthChanged(int index)
        {
            model.CurrentBordersWidthIndex = index;

            if (model.CurrentBordersSettingsIndex > 0 && model.CurrentBordersSettingsIndex < 4)
            {
                model.CurrentBordersLeftWidthIndex = model.CurrentBordersWidthIndex;
                model.CurrentBordersTopWidthIndex = model.CurrentBordersWidthIndex;
                model.CurrentBordersRightWidthIndex = model.CurrentBordersWidthIndex;
                model.CurrentBordersBottomWidthIndex = model.CurrentBordersWidthIndex;
                model.CurrentBordersHorWidthIndex = model.CurrentBordersWidthIndex;
                model.CurrentBordersVertWidthIndex = model.CurrentBordersWidthIndex;
            }
        }

        /// <summary>
        /// Stores the chosen color and, under presets 1 to 3, copies it to the four sides only. The
        /// inner horizontal and vertical colors are set only when View_OnBordersStateChanged
        /// switches those borders on.
        /// </summary>
        private void View_OnBordersColorChanged(int color)
        {
            model.CurrentBordersColor = color;

            if (model.CurrentBordersSettingsIndex > 0 && model.CurrentBordersSettingsIndex < 4)
            {
                model.CurrentBordersLeftColor = model.CurrentBordersColor;
                model.CurrentBordersTopColor = model.CurrentBordersColor;
                model.CurrentBordersRightColor = model.CurrentBordersColor;
                model.CurrentBordersBottomColor = model.CurrentBordersColor;
            }
        }

        /// <summary>
        /// Index 1 selects CurrentShadingFillColor and index 2 selects CurrentShadingColor. Any
        /// other index is ignored, and both colors stay as they were.
        /// </summary>
        void View_OnShadingColorChanged(int index, int color)
        {
            if (index == 1)
            {
                model.CurrentShadingFillColor = color;
            }
            else if (index == 2)
            {
                model.CurrentShadingColor = color;
            }
        }

        /// <summary>
        /// Handles a click on one border in the preview. Only the first true flag is acted on, in
        /// the order left, top, right, bottom, horizontal, vertical, so a call with several flags
        /// set changes just one border. The outcome may move the preset to 4, and afterwards the
        /// view is told whether that happened.
        /// </summary>
        private void View_OnBordersStateChanged(bool leftChanged, bool topChanged, bool rightChanged, bool bottomChanged, bool horChanged, bool vertChanged)
        {
            bool customSettings = false;

            // When borders apply to text, the four sides cannot differ. A click on any side
            // switches all four together and sets the preset to 1 or 0, and this path never sets
            // customSettings.
            if (model.CurrentBordersApplyTo == BordersAndShadingModel.BordersApplyTo.Text)
            {
                // changeAll is the opposite of the clicked side's current state. Example: left is
                // on and is clicked, so changeAll is false and all four sides go off with preset
                // 0; if left was off, all four go on with preset 1. A call with only the
                // horizontal or vertical flag leaves changeAll false, which also turns all four
                // sides off.
                bool changeAll = false;

                if (leftChanged)
                {
                    changeAll = !model.CurrentBordersLeft;
                }
                else if (topChanged)
                {
                    changeAll = !model.CurrentBordersTop;
                }
                else if (rightChanged)
                {
                    changeAll = !model.CurrentBordersRight;
                }
                else if (bottomChanged)
                {
                    changeAll = !model.CurrentBordersBottom;
                }

                model.CurrentBordersLeft = changeAll;
                model.CurrentBordersTop = changeAll;
                model.CurrentBordersRight = changeAll;
                model.CurrentBordersBottom = changeAll;

                if (changeAll)
                {
                    model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                    model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                    model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                    model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;

                    model.CurrentBordersLeftWidthIndex = model.CurrentBordersWidthIndex;
                    model.CurrentBordersTopWidthIndex = model.CurrentBordersWidthIndex;
                    model.CurrentBordersRightWidthIndex = model.CurrentBordersWidthIndex;
                    model.CurrentBordersBottomWidthIndex = model.CurrentBordersWidthIndex;

                    model.CurrentBordersLeftColor = model.CurrentBordersColor;
                    model.CurrentBordersTopColor = model.CurrentBordersColor;
                    model.CurrentBordersRightColor = model.CurrentBordersColor;
                    model.CurrentBordersBottomColor = model.CurrentBordersColor;

                    // Preset 1 is recorded here because all four sides now share the current
                    // style, width and color.
                    model.CurrentBordersSettingsIndex = 1;
                }
                else
                    model.CurrentBordersSettingsIndex = 0;
            }
            else
            {
                // Outside text mode each border is handled on its own. A border whose style
                // differs from the current style is restyled and switched on rather than toggled,
                // so a click after choosing a new style applies that style even to a border that
                // is already on. Example: left style 5 and current style 7 make left 7 and on,
                // with the current width and color.
                if (leftChanged)
                {
                    if (model.CurrentBordersStyleIndex != model.CurrentBordersLeftStyleIndex)
                    {
                        model.CurrentBordersLeftStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersLeft = true;
                        model.CurrentBordersLeftWidthIndex = model.CurrentBordersWidthIndex;
                        model.CurrentBordersLeftColor = model.CurrentBordersColor;

                        // A restyled side makes the layout custom only when the preset was 0;
                        // under presets 1 to 4 the preset is left as it is.
                        if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                    }
                    else
                    {
                        // The side already has the current style, so the click toggles it.
                        // Switching it off always makes the layout custom. Switching it on copies
                        // the current width and color, and makes the layout custom only when the
                        // preset was 0.
                        model.CurrentBordersLeft = !model.CurrentBordersLeft;

                        if (!model.CurrentBordersLeft)
                        {
                            customSettings = true;
                        }
                        else
                        {
                            model.CurrentBordersLeftWidthIndex = model.CurrentBordersWidthIndex;
                            model.CurrentBordersLeftColor = model.CurrentBordersColor;

                            if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                        }
                    }
                }
                else if (topChanged)
                {
                    // Top, right and bottom below follow the same rules as left, each on its own
                    // fields.
                    if (model.CurrentBordersStyleIndex != model.CurrentBordersTopStyleIndex)
                    {
                        model.CurrentBordersTopStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersTop = true;
                        model.CurrentBordersTopWidthIndex = model.CurrentBordersWidthIndex;
                        model.CurrentBordersTopColor = model.CurrentBordersColor;

                        if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                    }
                    else
                    {
                        model.CurrentBordersTop = !model.CurrentBordersTop;

                        if (!model.CurrentBordersTop)
                        {
                            customSettings = true;
                        }
                        else
                        {
                            model.CurrentBordersTopWidthIndex = model.CurrentBordersWidthIndex;
                            model.CurrentBordersTopColor = model.CurrentBordersColor;

                            if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                        }
                    }
                }
                else if (rightChanged)
                {
                    if (model.CurrentBordersStyleIndex != model.CurrentBordersRightStyleIndex)
                    {
                        model.CurrentBordersRightStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersRight = true;
                        model.CurrentBordersRightWidthIndex = model.CurrentBordersWidthIndex;
                        model.CurrentBordersRightColor = model.CurrentBordersColor;

                        if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                    }
                    else
                    {
                        model.CurrentBordersRight = !model.CurrentBordersRight;

                        if (!model.CurrentBordersRight)
                        {
                            customSettings = true;
                        }
                        else
                        {
                            model.CurrentBordersRightWidthIndex = model.CurrentBordersWidthIndex;
                            model.CurrentBordersRightColor = model.CurrentBordersColor;

                            if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                        }
                    }
                }
                else if (bottomChanged)
                {
                    if (model.CurrentBordersStyleIndex != model.CurrentBordersBottomStyleIndex)
                    {
                        model.CurrentBordersBottomStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersBottom = true;
                        model.CurrentBordersBottomWidthIndex = model.CurrentBordersWidthIndex;
                        model.CurrentBordersBottomColor = model.CurrentBordersColor;

                        if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                    }
                    else
                    {
                        model.CurrentBordersBottom = !model.CurrentBordersBottom;

                        if (!model.CurrentBordersBottom)
                        {
                            customSettings = true;
                        }
                        else
                        {
                            model.CurrentBordersBottomWidthIndex = model.CurrentBordersWidthIndex;
                            model.CurrentBordersBottomColor = model.CurrentBordersColor;

                            if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                        }
                    }
                }
                else if (horChanged)
                {
                    // For the horizontal inner border the test is wider: switching it on makes the
                    // layout custom under any preset from 0 to 3, not only 0. Example: under
                    // preset 1, a click that switches the horizontal border on moves the preset to
                    // 4.
                    if (model.CurrentBordersStyleIndex != model.CurrentBordersHorStyleIndex)
                    {
                        model.CurrentBordersHorStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersHor = true;
                        model.CurrentBordersHorWidthIndex = model.CurrentBordersWidthIndex;
                        model.CurrentBordersHorColor = model.CurrentBordersColor;

                        if (model.CurrentBordersSettingsIndex >= 0 && model.CurrentBordersSettingsIndex <= 3) customSettings = true;
                    }
                    else
                    {
                        model.CurrentBordersHor = !model.CurrentBordersHor;

                        if (!model.CurrentBordersHor)
                        {
                            customSettings = true;
                        }
                        else
                        {
                            model.CurrentBordersHorWidthIndex = model.CurrentBordersWidthIndex;
                            model.CurrentBordersHorColor = model.CurrentBordersColor;

                            if (model.CurrentBordersSettingsIndex >= 0 && model.CurrentBordersSettingsIndex <= 3) customSettings = true;
                        }
                    }
                }
                else if (vertChanged)
                {
                    // The vertical inner border uses the same test as the four sides: switching it
                    // on makes the layout custom only when the preset was 0.
                    if (model.CurrentBordersStyleIndex != model.CurrentBordersVertStyleIndex)
                    {
                        model.CurrentBordersVertStyleIndex = model.CurrentBordersStyleIndex;
                        model.CurrentBordersVert = true;
                        model.CurrentBordersVertWidthIndex = model.CurrentBordersWidthIndex;
                        model.CurrentBordersVertColor = model.CurrentBordersColor;

                        if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                    }
                    else
                    {
                        model.CurrentBordersVert = !model.CurrentBordersVert;

                        if (!model.CurrentBordersVert)
                        {
                            customSettings = true;
                        }
                        else
                        {
                            model.CurrentBordersVertWidthIndex = model.CurrentBordersWidthIndex;
                            model.CurrentBordersVertColor = model.CurrentBordersColor;

                            if (model.CurrentBordersSettingsIndex == 0) customSettings = true;
                        }
                    }
                }
            }

            // The preset moves to 4 only on the first change that makes the layout custom. If it
            // is already 4, customSettings is reset to false, so the view is told true only on
            // that transition. Example: under preset 1, switching top off sets preset 4 and the
            // view gets true; switching bottom off next keeps preset 4 and the view gets false.
            if (customSettings)
            {
                if (model.CurrentBordersSettingsIndex != 4) model.CurrentBordersSettingsIndex = 4; else customSettings = false;
            }

            // Called after every click, in text mode too, where the flag passed is always false.
            View.UpdateBordersState(customSettings);
        }

        /// <summary>
        /// In table mode the view's value is used directly as a BordersApplyTo value, so the order
        /// of the view's choices must match the enum's numeric values.
        /// </summary>
        private void View_OnBordersApplyToChanged(int value)
        {
            if (model.IsTableMode)
            {
                model.CurrentBordersApplyTo = (BordersAndShadingModel.BordersApplyTo)value;
            }
            else
            {
                // Outside tables, with text or paragraphs selected, value 0 means Paragraph and
                // any other value means Text. With neither selected, the result is Paragraph
                // whatever the view sends. Choosing Text is what switches
                // View_OnBordersStateChanged to its all-sides-together path.
                if (model.IsTextSelected || model.IsParagraphsSelected)
                {
                    if (value == 0)
                        model.CurrentBordersApplyTo = BordersAndShadingModel.BordersApplyTo.Paragraph;
                    else
                        model.CurrentBordersApplyTo = BordersAndShadingModel.BordersApplyTo.Text;
                }
                else
                {
                    model.CurrentBordersApplyTo = BordersAndShadingModel.BordersApplyTo.Paragraph;
                }
            }
        }

        /// <summary>
        /// Page-border version of View_OnBordersSettingsChanged. Values below 5 are stored as the
        /// page preset, and values of 5 or more reset it to 0 with all four sides off. There are no
        /// inner borders and no table mode, and here preset 4 also switches all four sides on.
        /// </summary>
        private void View_OnPageBordersSettingsChanged(int caseIndex)
        {
            if (caseIndex < 5)
            {
                model.CurrentPageBordersSettingsIndex = caseIndex;

                if (caseIndex == 0)
                {
                    model.CurrentPageBordersLeft = false;
                    model.CurrentPageBordersTop = false;
                    model.CurrentPageBordersRight = false;
                    model.CurrentPageBordersBottom = false;
                }
                else
                {
                    model.CurrentPageBordersLeft = true;
                    model.CurrentPageBordersTop = true;
                    model.CurrentPageBordersRight = true;
                    model.CurrentPageBordersBottom = true;

                    // Paired style indexes follow the same rule as for text borders: 8, 11, 14, 20
                    // and 22 put the next index up on right and bottom, and 9, 12, 15, 21 and 23
                    // put the next index down, except under preset 3, which uses the chosen index
                    // on all four sides. Example: style 22 with preset 1 gives left and top 22,
                    // right and bottom 23.
                    if (model.CurrentPageBordersStyleIndex == 8 || model.CurrentPageBordersStyleIndex == 11 || model.CurrentPageBordersStyleIndex == 14)
                    {
                        if (caseIndex == 3)
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                        }
                        else
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                        }
                    }
                    else if (model.CurrentPageBordersStyleIndex == 9 || model.CurrentPageBordersStyleIndex == 12 || model.CurrentPageBordersStyleIndex == 15)
                    {
                        if (caseIndex == 3)
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                        }
                        else
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                        }
                    }
                    else if (model.CurrentPageBordersStyleIndex == 20)
                    {
                        if (caseIndex == 3)
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                        }
                        else
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                        }
                    }
                    else if (model.CurrentPageBordersStyleIndex == 21)
                    {
                        if (caseIndex == 3)
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                        }
                        else
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                        }
                    }
                    else if (model.CurrentPageBordersStyleIndex == 22)
                    {
                        if (caseIndex == 3)
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                        }
                        else
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                        }
                    }
                    else if (model.CurrentPageBordersStyleIndex == 23)
                    {
                        if (caseIndex == 3)
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                        }
                        else
                        {
                            model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                            model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                            model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                        }
                    }
                    else
                    {
                        // Any other style fills only the page sides still at -1, so sides that
                        // already have their own style keep it.
                        if (model.CurrentPageBordersLeftStyleIndex == -1) model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        if (model.CurrentPageBordersTopStyleIndex == -1) model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        if (model.CurrentPageBordersRightStyleIndex == -1) model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                        if (model.CurrentPageBordersBottomStyleIndex == -1) model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                    }

                    // Preset 2 sets the page shadow and presets 1, 3 and 4 clear it. Preset 0 and
                    // the out-of-range reset leave it unchanged.
                    if (caseIndex == 2)
                        model.CurrentPageBordersShadow = true;
                    else
                        model.CurrentPageBordersShadow = false;
                }
            }
            else
            {
                // Out-of-range reset: page preset 0 and the four sides off, with styles, widths,
                // colors and shadow kept.
                model.CurrentPageBordersSettingsIndex = 0;
                model.CurrentPageBordersLeft = false;
                model.CurrentPageBordersTop = false;
                model.CurrentPageBordersRight = false;
                model.CurrentPageBordersBottom = false;
            }
        }

        /// <summary>
        /// Page-border version of View_OnBordersStyleChanged, with four sides only. Under presets 1
        /// to 3 the sides are switched on, restyled with the paired-index rule and given the
        /// style's default width. Under other presets only the current page width follows the new
        /// style.
        /// </summary>
        private void View_OnPageBordersStyleChanged(int index)
        {
            model.CurrentPageBordersStyleIndex = index;

            if (model.CurrentPageBordersSettingsIndex > 0 && model.CurrentPageBordersSettingsIndex < 4)
            {
                model.CurrentPageBordersLeft = true;
                model.CurrentPageBordersTop = true;
                model.CurrentPageBordersRight = true;
                model.CurrentPageBordersBottom = true;

                if (model.CurrentPageBordersStyleIndex == 8 || model.CurrentPageBordersStyleIndex == 11 || model.CurrentPageBordersStyleIndex == 14)
                {
                    if (model.CurrentPageBordersSettingsIndex == 3)
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                    }
                }
                else if (model.CurrentPageBordersStyleIndex == 9 || model.CurrentPageBordersStyleIndex == 12 || model.CurrentPageBordersStyleIndex == 15)
                {
                    if (model.CurrentPageBordersSettingsIndex == 3)
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                    }
                }
                else if (model.CurrentPageBordersStyleIndex == 20)
                {
                    if (model.CurrentPageBordersSettingsIndex == 3)
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                    }
                }
                else if (model.CurrentPageBordersStyleIndex == 21)
                {
                    if (model.CurrentPageBordersSettingsIndex == 3)
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                    }
                }
                else if (model.CurrentPageBordersStyleIndex == 22)
                {
                    if (model.CurrentPageBordersSettingsIndex == 3)
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex + 1;
                    }
                }
                else if (model.CurrentPageBordersStyleIndex == 23)
                {
                    if (model.CurrentPageBordersSettingsIndex == 3)
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                    }
                    else
                    {
                        model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                        model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                        model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex - 1;
                    }
                }
                else
                {
                    // Unpaired styles go to all four page sides and replace individual side
                    // styles. Example: style 3 under preset 2 gives all four sides 3.
                    model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                    model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                    model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                    model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                }

                // Page widths use the same model width lookup as text borders. An empty list for
                // this style leaves every page width index unchanged.
                var widthIndexes = model.GetBordersWidthIndexes(index);
                if (widthIndexes.Count > 0)
                {
                    // The default width for the new style replaces the current page width and is
                    // then copied to every side, so a width the user picked earlier is lost.
                    model.CurrentPageBordersWidthIndex = model.GetDefaultWidthIndex(index);
                    model.CurrentPageBordersLeftWidthIndex = model.CurrentPageBordersWidthIndex;
                    model.CurrentPageBordersTopWidthIndex = model.CurrentPageBordersWidthIndex;
                    model.CurrentPageBordersRightWidthIndex = model.CurrentPageBordersWidthIndex;
                    model.CurrentPageBordersBottomWidthIndex = model.CurrentPageBordersWidthIndex;
                }
            }
            else
            {
                // Under page preset 0, 4 or any other value, only the current page width moves to
                // the style's default, so the per-side page widths are kept.
                var widthIndexes = model.GetBordersWidthIndexes(index);
                if (widthIndexes.Count > 0)
                {
                    model.CurrentPageBordersWidthIndex = model.GetDefaultWidthIndex(index);
                }
            }
        }

        /// <summary>
        /// Under page presets 1 to 3 the new color is copied to all four sides. Otherwise it is
        /// only stored, and reaches a side when View_OnPageBordersStateChanged next switches that
        /// side on or restyles it.
        /// </summary>
        private void View_OnPageBordersColorChanged(int color)
        {
            model.CurrentPageBordersColor = color;

            if (model.CurrentPageBordersSettingsIndex > 0 && model.CurrentPageBordersSettingsIndex < 4)
            {
                model.CurrentPageBordersLeftColor = model.CurrentPageBordersColor;
                model.CurrentPageBordersTopColor = model.CurrentPageBordersColor;
                model.CurrentPageBordersRightColor = model.CurrentPageBordersColor;
                model.CurrentPageBordersBottomColor = model.CurrentPageBordersColor;
            }
        }

        /// <summary>
        /// Under page presets 1 to 3 the new width is copied to all four sides. Otherwise it only
        /// becomes the current width, used the next time a side is switched on or restyled.
        /// </summary>
        private void View_OnPageBordersWidthChanged(int index)
        {
            model.CurrentPageBordersWidthIndex = index;

            if (model.CurrentPageBordersSettingsIndex > 0 && model.CurrentPageBordersSettingsIndex < 4)
            {
                model.CurrentPageBordersLeftWidthIndex = model.CurrentPageBordersWidthIndex;
                model.CurrentPageBordersTopWidthIndex = model.CurrentPageBordersWidthIndex;
                model.CurrentPageBordersRightWidthIndex = model.CurrentPageBordersWidthIndex;
                model.CurrentPageBordersBottomWidthIndex = model.CurrentPageBordersWidthIndex;
            }
        }

        /// <summary>
        /// Page-border version of View_OnBordersStateChanged. The horizontal and vertical flags are
        /// accepted but not acted on, and there is no text mode. Only switching a side off makes
        /// the layout custom; restyling a side or switching it on never changes the page preset.
        /// Only the first true flag among left, top, right and bottom is handled.
        /// </summary>
        private void View_OnPageBordersStateChanged(bool leftChanged, bool topChanged, bool rightChanged, bool bottomChanged, bool horChanged, bool vertChanged)
        {
            bool customSettings = false;

            if (leftChanged)
            {
                // A side with a different style takes the current style, width and color and is
                // switched on rather than toggled. Example: left style 2 and current style 6 make
                // left 6 and on, with the preset unchanged.
                if (model.CurrentPageBordersStyleIndex != model.CurrentPageBordersLeftStyleIndex)
                {
                    model.CurrentPageBordersLeftStyleIndex = model.CurrentPageBordersStyleIndex;
                    model.CurrentPageBordersLeft = true;
                    model.CurrentPageBordersLeftWidthIndex = model.CurrentPageBordersWidthIndex;
                    model.CurrentPageBordersLeftColor = model.CurrentPageBordersColor;
                }
                else
                {
                    // The side already has the current style, so the click toggles it. Switching
                    // it off makes the layout custom; switching it on refreshes its width and
                    // color from the current values.
                    model.CurrentPageBordersLeft = !model.CurrentPageBordersLeft;

                    if (!model.CurrentPageBordersLeft)
                    {
                        customSettings = true;
                    }
                    else
                    {
                        model.CurrentPageBordersLeftWidthIndex = model.CurrentPageBordersWidthIndex;
                        model.CurrentPageBordersLeftColor = model.CurrentPageBordersColor;
                    }
                }
            }
            else if (topChanged)
            {
                // Top, right and bottom repeat the left-side rules on their own fields.
                if (model.CurrentPageBordersStyleIndex != model.CurrentPageBordersTopStyleIndex)
                {
                    model.CurrentPageBordersTopStyleIndex = model.CurrentPageBordersStyleIndex;
                    model.CurrentPageBordersTop = true;
                    model.CurrentPageBordersTopWidthIndex = model.CurrentPageBordersWidthIndex;
                    model.CurrentPageBordersTopColor = model.CurrentPageBordersColor;
                }
                else
                {
                    model.CurrentPageBordersTop = !model.CurrentPageBordersTop;

                    if (!model.CurrentPageBordersTop)
                    {
                        customSettings = true;
                    }
                    else
                    {
                        model.CurrentPageBordersTopWidthIndex = model.CurrentPageBordersWidthIndex;
                        model.CurrentPageBordersTopColor = model.CurrentPageBordersColor;
                    }
                }
            }
            else if (rightChanged)
            {
                if (model.CurrentPageBordersStyleIndex != model.CurrentPageBordersRightStyleIndex)
                {
                    model.CurrentPageBordersRightStyleIndex = model.CurrentPageBordersStyleIndex;
                    model.CurrentPageBordersRight = true;
                    model.CurrentPageBordersRightWidthIndex = model.CurrentPageBordersWidthIndex;
                    model.CurrentPageBordersRightColor = model.CurrentPageBordersColor;
                }
                else
                {
                    model.CurrentPageBordersRight = !model.CurrentPageBordersRight;

                    if (!model.CurrentPageBordersRight)
                    {
                        customSettings = true;
                    }
                    else
                    {
                        model.CurrentPageBordersRightWidthIndex = model.CurrentPageBordersWidthIndex;
                        model.CurrentPageBordersRightColor = model.CurrentPageBordersColor;
                    }
                }
            }
            else if (bottomChanged)
            {
                if (model.CurrentPageBordersStyleIndex != model.CurrentPageBordersBottomStyleIndex)
                {
                    model.CurrentPageBordersBottomStyleIndex = model.CurrentPageBordersStyleIndex;
                    model.CurrentPageBordersBottom = true;
                    model.CurrentPageBordersBottomWidthIndex = model.CurrentPageBordersWidthIndex;
                    model.CurrentPageBordersBottomColor = model.CurrentPageBordersColor;
                }
                else
                {
                    model.CurrentPageBordersBottom = !model.CurrentPageBordersBottom;

                    if (!model.CurrentPageBordersBottom)
                    {
                        customSettings = true;
                    }
                    else
                    {
                        model.CurrentPageBordersBottomWidthIndex = model.CurrentPageBordersWidthIndex;
                        model.CurrentPageBordersBottomColor = model.CurrentPageBordersColor;
                    }
                }
            }

            // As for text borders, the page preset moves to 4 only on the first custom change, and
            // a preset that is already 4 sends false to the view. Example: under page preset 3,
            // switching left off sets preset 4 and the view gets true.
            if (customSettings)
            {
                if (model.CurrentPageBordersSettingsIndex != 4) model.CurrentPageBordersSettingsIndex = 4; else customSettings = false;
            }

            View.UpdatePageBordersState(customSettings);
        }

        /// <summary>
        /// Stores the shading style index exactly as given. No other setting is changed by it in
        /// this presenter.
        /// </summary>
        private void View_OnShadingStyleChanged(int index)
        {
            model.CurrentShadingStyleIndex = index;
        }

        /// <summary>
        /// In table mode the view's value is used directly as a BordersApplyTo value for shading.
        /// </summary>
        private void View_OnShadingApplyToChanged(int value)
        {
            if (model.IsTableMode)
            {
                model.CurrentShadingApplyTo = (BordersAndShadingModel.BordersApplyTo)value;
            }
            else
            {
                // Outside tables, with text or paragraphs selected, shading value 0 means Text and
                // any other value means Paragraph. With neither selected, the result is Paragraph
                // whatever the view sends.
                if (model.IsTextSelected || model.IsParagraphsSelected)
                {
                    if (value == 0)
                        model.CurrentShadingApplyTo = BordersAndShadingModel.BordersApplyTo.Text;
                    else
                        model.CurrentShadingApplyTo = BordersAndShadingModel.BordersApplyTo.Paragraph;
                }
                else
                {
                    model.CurrentShadingApplyTo = BordersAndShadingModel.BordersApplyTo.Paragraph;
                }
            }
        }

        /// <summary>
        /// Page apply-to choices below 4 are stored as given, and 4 or more falls back to 0.
        /// Example: 6 stores 0.
        /// </summary>
        private void View_OnPageBordersApplyToChanged(int index)
        {
            if (index < 4)
                model.CurrentPageBordersApplyToIndex = index;
            else
                model.CurrentPageBordersApplyToIndex = 0;
        }

        /// <summary>
        /// Stores the four text-border distances exactly as the view reports them, with no
        /// conversion in this handler.
        /// </summary>
        private void View_OnBordersDistanceChanged(int left, int top, int right, int bottom)
        {
            model.CurrentBordersDistanceFromLeft = left;
            model.CurrentBordersDistanceFromTop = top;
            model.CurrentBordersDistanceFromRight = right;
            model.CurrentBordersDistanceFromBottom = bottom;
        }

        /// <summary>
        /// Takes every page-border distance and option in one call and stores each one as given.
        /// Each call overwrites all nine values, so the view must send the complete current set,
        /// not just the value that changed.
        /// </summary>
        private void View_OnPageBordersDistanceChanged(int left, int top, int right, int bottom, int distanceFrom, bool joinBorders, bool alwaysInFront, bool surroundHeader, bool surroundFooter)
        {
            model.CurrentPageBordersDistanceFromLeft = left;
            model.CurrentPageBordersDistanceFromTop = top;
            model.CurrentPageBordersDistanceFromRight = right;
            model.CurrentPageBordersDistanceFromBottom = bottom;
            model.CurrentPageBordersDistanceFrom = distanceFrom;
            model.CurrentPageBordersJoinBorders = joinBorders;
            model.CurrentPageBordersAlwaysInFront = alwaysInFront;
            model.CurrentPageBordersSurroundHeader = surroundHeader;
            model.CurrentPageBordersSurroundFooter = surroundFooter;            
        }
        #endregion
    }
}
