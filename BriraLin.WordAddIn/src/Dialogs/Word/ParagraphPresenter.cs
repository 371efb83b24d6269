/*
 * Connects a paragraph-formatting view to a ParagraphModel by turning the view's combo indexes,
 * three-state check boxes, typed text and spinner clicks into clamped model values. The
 * constructor only subscribes handlers. Loading records the owning form's handle, takes the add-in
 * module, initializes the model and opens a Word custom undo record named "Paragraph changes", so
 * that edits made while the dialog is open form one undo step. Applying or unloading closes that
 * record. Spinner handlers do nothing until load. Line spacing remembers the last value set for
 * Multiple/Exactly and for At least, and restores it when the user picks that type again.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace BriraLin.Dialogs.Word
{
    using BriraLin.Common;
    using BriraLin.MVP;
    using BriraLin.Utils;
    using BriraLin.WordAddIn;

    /// <summary>
    /// Presenter for the paragraph dialog. It implements IWin32Window so that it can be passed as
    /// the owner of its own message boxes; the owner handle is the dialog form's handle.
    /// </summary>
    class ParagraphPresenter : Presenter<IParagraphView>, IWin32Window
    {
        /// <summary>
        /// Created in the constructor and handed to the view, so the view and this presenter read
        /// and write the same instance.
        /// </summary>
        private ParagraphModel model;
        /// <summary>
        /// Set in View_OnLoaded. Every increment and decrement handler checks it, so spinner events
        /// that arrive before load change nothing.
        /// </summary>
        private bool loaded = false;

        /// <summary>
        /// Taken from AddinModule.CurrentInstance at load. StartUndo and UndoAll reach Word through
        /// it, so neither can run before View_OnLoaded.
        /// </summary>
        private AddinModule module = null;
        private Form parentForm = null;
        /// <summary>
        /// Stays IntPtr.Zero until View_OnLoaded copies the form's handle, so a message box shown
        /// earlier would have no owner window.
        /// </summary>
        private IntPtr parentFormHandle = IntPtr.Zero;


        /// <summary>
        /// Set whenever a fixed line-spacing value is typed, stepped or selected without restoring;
        /// cleared only when the line-spacing selection is reset with index -1.
        /// </summary>
        private bool lineSpacingDirty = false;
        /// <summary>
        /// Last value entered while Multiple (3) or Exactly (4) was selected. Both types share this
        /// one slot, and -1 means nothing is remembered, so the default of 12 is used.
        /// </summary>
        private float previousLineSpacing_3_4 = -1.0F;
        /// <summary>
        /// Last value entered while At least (5) was selected. -1 means nothing is remembered, so
        /// the default of 3 is used.
        /// </summary>
        private float previousLineSpacing_5 = -1.0F;

        private System.Windows.Forms.Timer staTimer = null;

        private ReadOnlyCollection<DataClip> clipboardData = null;
        private bool changesApplied = false;

        /// <summary>
        /// Holds Word's UndoRecord while a custom record is open and null otherwise. EndUndo
        /// releases the COM object and sets the field back to null, so only the first close does
        /// any work.
        /// </summary>
        private Microsoft.Office.Interop.Word.UndoRecord undoRecord = null;

        /// <summary>
        /// Builds the model and subscribes one handler per view event. Nothing is read from Word
        /// here: the document is reached only once the view raises OnLoaded.
        /// </summary>
        public ParagraphPresenter(IParagraphView view)
            : base(view)
        {
            this.model = new ParagraphModel();
            this.View.Model = this.model;

            this.View.OnLoaded += new EventHandler(this.View_OnLoaded);
            this.View.OnUnloaded += new EventHandler(this.View_OnUnloaded);

            this.View.OnApplyParagraph += new EventHandler(this.View_OnApplyParagraph);

            this.View.OnAlignmentChanged += new AlignmentChanged_EventHandler(this.View_OnAlignmentChanged);

            this.View.OnOutlineLevelChanged += new OutlineLevelChanged_EventHandler(this.View_OnOutlineLevelChanged);

            this.View.OnCollapsedByDefaultStateChanged += new CollapsedByDefaultStateChanged_EventHandler(this.View_OnCollapsedByDefaultStateChanged);

            this.View.OnMirrorIndentsStateChanged += new MirrorIndentsStateChanged_EventHandler(this.View_OnMirrorIndentsStateChanged);

            this.View.OnTextBoxChanged += new ParagraphTextBoxChanged_EventHandler(this.View_OnTextBoxChanged);

            this.View.OnIncrementLeftIndent += new EventHandler(this.View_OnIncrementLeftIndent);
            this.View.OnDecrementLeftIndent += new EventHandler(this.View_OnDecrementLeftIndent);

            this.View.OnIncrementRightIndent += new EventHandler(this.View_OnIncrementRightIndent);
            this.View.OnDecrementRightIndent += new EventHandler(this.View_OnDecrementRightIndent);

            this.View.OnSpecialChanged += new SpecialChanged_EventHandler(this.View_OnSpecialChanged);

            this.View.OnIncrementSpecial += new EventHandler(this.View_OnIncrementSpecial);
            this.View.OnDecrementSpecial += new EventHandler(this.View_OnDecrementSpecial);

            this.View.OnParagraphsSpaceStateChanged += new ParagraphsSpaceStateChanged_EventHandler(this.View_OnParagraphsSpaceStateChanged);

            this.View.OnIncrementSpacingBefore += new EventHandler(this.View_OnIncrementSpacingBefore);
            this.View.OnDecrementSpacingBefore += new EventHandler(this.View_OnDecrementSpacingBefore);

            this.View.OnIncrementSpacingAfter += new EventHandler(this.View_OnIncrementSpacingAfter);
            this.View.OnDecrementSpacingAfter += new EventHandler(this.View_OnDecrementSpacingAfter);

            this.View.OnLineSpacingChanged += new LineSpacingChanged_EventHandler(this.View_OnLineSpacingChanged);

            this.View.OnIncrementLineSpacing += new EventHandler(this.View_OnIncrementLineSpacing);
            this.View.OnDecrementLineSpacing += new EventHandler(this.View_OnDecrementLineSpacing);

            this.View.OnLinePageBreaksStateChanged += new LinePageBreaksStateChanged_EventHandler(this.View_OnLinePageBreaksStateChanged);

            this.View.OnTightWrapChanged += new TightWrap_EventHandler(this.View_OnTightWrapChanged);

            this.View.OnShowFormatingStateChanged += new ShowFormatingStateChanged_EventHandler(this.View_OnShowFormatingStateChanged);

            this.View.OnThemeColorChanged += new ThemeColorChanged_EventHandler(this.View_OnThemeColorChanged);


            this.View.OnBulletChanged += new BulletChanged_EventHandler(this.View_OnBulletChanged);

            this.View.OnNumberingChanged += new NumberingChanged_EventHandler(this.View_OnNumberingChanged);

            this.View.OnBulletLevelChanged += new BulletLevelChanged_EventHandler(this.View_OnBulletLevelChanged);

            this.View.OnNumberingLevelChanged += new NumberingLevelChanged_EventHandler(this.View_OnNumberingLevelChanged);

            this.View.OnNumberingValuesChanged += new OnNumberingValuesChanged_EventHandler(this.View_OnNumberingValuesChanged);

            AppLogger.Debug("ParagraphPresenter: created");
        }

        /// <summary>
        /// Returns the dialog's handle for IWin32Window, so MessageBox.Show(this, ...) in
        /// View_OnApplyParagraph appears modal over the dialog.
        /// </summary>
        public IntPtr Handle
        {
            get { return this.parentFormHandle; }
        }


        /// <summary>
        /// Runs once the dialog form exists. The sender must be a Form, because the cast throws
        /// otherwise. The module must be taken before StartUndo, which reads Word through it.
        /// </summary>
        private void View_OnLoaded(object sender, EventArgs e)
        {
            AppLogger.Debug("ParagraphPresenter: loaded");
            this.loaded = true;

            this.parentFormHandle = ((Form)sender).Handle;

            this.module = AddinModule.CurrentInstance;

            try
            {
                this.View.Model.InitializeInternalData();
            }
            finally
            {
                // The finally block opens the undo record even if InitializeInternalData throws,
                // so the EndUndo call at unload or apply still has a record to close. The
                // exception itself still propagates.
                this.StartUndo();
            }
        }

        /// <summary>
        /// Tears down model data first and then closes the undo record. The finally block closes
        /// the record even when Unload throws, so the custom record is not left open in Word.
        /// </summary>
        private void View_OnUnloaded(object sender, EventArgs e)
        {
            try
            {
                this.model.Unload();
            }
            finally
            {
                this.EndUndo();
            }
        }

        /// <summary>
        /// Writes the model into the document, then closes the undo record at once so that the
        /// applied edits form a single undo step. If Apply throws, the error appears in a box owned
        /// by the dialog and the record stays open until unload closes it.
        /// </summary>
        private void View_OnApplyParagraph(object sender, EventArgs e)
        {
            try
            {
                model.Apply();
                this.changesApplied = true;
                this.EndUndo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void View_OnAlignmentChanged(int caseIndex)
        {
            // Indexes 0 to 3 pass through unchanged, and any index of 4 or more becomes -1. For
            // example, 2 stays 2 and 6 becomes -1. Negative indexes are not remapped.
            if (caseIndex < 4)
                model.CurrentAlignmentIndex = caseIndex;
            else
                model.CurrentAlignmentIndex = -1;
        }

        private void View_OnOutlineLevelChanged(int index)
        {
            model.CurrentOutlineLevel = index;
        }

        private void View_OnBulletChanged(int index)
        {
            model.CurrentBulletIndex = index;
        }

        private void View_OnNumberingChanged(int index)
        {
            model.CurrentNumberingIndex = index;
        }

        private void View_OnBulletLevelChanged(int index)
        {
            model.CurrentBulletLevelIndex = index;
        }

        private void View_OnNumberingLevelChanged(int index)
        {
            model.CurrentNumberingLevelIndex = index;
        }

        private void View_OnCollapsedByDefaultStateChanged(CheckState value)
        {
            // Maps the three check states to integers: Checked gives 1, Unchecked gives 0 and
            // Indeterminate gives -1. The other check-box handlers below use the same mapping.
            model.UpdateCollapsedByDefaultState(value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));
        }

        private void View_OnMirrorIndentsStateChanged(CheckState value)
        {
            model.UpdateMirrorIndentsState(value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));

            // Runs after the model update, so the labels are rebuilt from the new mirror state.
            this.View.UpdateIndentLabels();
        }

        /// <summary>
        /// Validates one edited text box, selected by its name. The text is passed by ref, so the
        /// handler can rewrite what the box shows, for example by clamping, reformatting or
        /// clearing it. Some branches set handled to true. Text that does not parse as a float
        /// returns early for indents and line spacing, leaving both the text and the model
        /// unchanged. Names not listed here are ignored.
        /// </summary>
        private void View_OnTextBoxChanged(string textBoxName, ref string text, ref bool handled)
        {
            switch (textBoxName)
            {
                case "LeftIndents":
                case "RightIndents":
                    {
                        float value;
                        if (!float.TryParse(text, out value))
                            return;

                        // Indents are kept within ±9999. For example, typing 12000 stores 9999 and
                        // rewrites the box to "9999".
                        if (value > 9999.0F)
                            value = 9999.0F;

                        if (value < -9999.0F)
                            value = -9999.0F;

                        if (Math.Truncate(value) == value)
                            text = string.Format("{0}", value);
                        else
                            text = string.Format("{0}", value);

                        // The same branch serves both indent boxes, and this test sends the value
                        // to the matching model field.
                        if (textBoxName == "LeftIndents")
                            model.CurrentLeftIndentValue = value;
                        else
                            model.CurrentRightIndentValue = value;
                    }
                    break;
                // A zero or negative special indent clears the box and stores -1, the value that
                // View_OnIncrementSpecial treats as having no value. Positive values are capped at
                // 9999.
                case "Special":
                    {
                        float value;
                        if (!float.TryParse(text, out value))
                            return;

                        if (value <= 0.0F) // Handle <= zero
                        {
                            handled = true;
                            text = string.Empty;
                            value = 0.0F;
                            model.CurrentSpecial = -1.0F;
                        }
                        else
                        {
                            if (value > 9999.0F) // Handle > max
                                value = 9999.0F;

                            text = string.Format("{0}", value);

                            // handled is set only when the special type is (none) or unset, that
                            // is, when CurrentSpecialIndex is 0 or -1.
                            if (model.CurrentSpecialIndex <= 0)
                                handled = true;

                            model.CurrentSpecial = value;
                        }
                    }
                    break;
                // Unparsable text is accepted only as "auto" in any letter case. It is normalized
                // to "Auto" and stores spacing 0 with the auto flag set. Any other unparsable text
                // clears the box without touching the model.
                case "SpacingBefore":
                    {
                        float value;
                        if (!float.TryParse(text, out value))
                        {
                            if (text.ToLower() == "auto")
                            {
                                text = "Auto";
                                model.CurrentParagraphsSpacingBefore = 0.0F;
                                model.CurrentParagraphsSpacingBeforeAuto = true;
                            }
                            else
                            {
                                handled = true;
                                text = string.Empty;
                            }

                            return;
                        } 

                        // A negative number is also treated as auto: the box is cleared, the
                        // spacing is stored as 0 and the auto flag is set.
                        if (value < 0.0F) // Handle < zero
                        {
                            handled = true;
                            text = string.Empty;
                            value = 0.0F;
                            model.CurrentParagraphsSpacingBefore = 0.0F;
                            model.CurrentParagraphsSpacingBeforeAuto = true;
                        }
                        else
                        {
                            if (value > 1584.0F) // Handle > max (1584)
                                value = 1584.0F;

                            // Whole numbers are shown without decimals and others with two. For
                            // example, 6 shows "6", 6.333 shows "6.33" and 2000 is capped to
                            // "1584".
                            if (Math.Truncate(value) == value)
                                text = string.Format("{0}", value);
                            else
                                text = string.Format("{0:f2}", value);

                            model.CurrentParagraphsSpacingBefore = value;
                            model.CurrentParagraphsSpacingBeforeAuto = false;
                        }
                    }
                    break;
                // Follows the same rules as SpacingBefore (auto keyword, negative treated as auto,
                // cap of 1584, two-decimal display) but writes the after-spacing fields.
                case "SpacingAfter":
                    {
                        float value;
                        if (!float.TryParse(text, out value))
                        {
                            if (text.ToLower() == "auto")
                            {
                                text = "Auto";
                                model.CurrentParagraphsSpacingAfter = 0.0F;
                                model.CurrentParagraphsSpacingAfterAuto = true;
                            }
                            else
                            {
                                handled = true;
                                text = string.Empty;
                            }

                            return;
                        }

                        if (value < 0.0F) // Handle < zero
                        {
                            handled = true;
                            text = string.Empty;
                            value = 0.0F;
                            model.CurrentParagraphsSpacingAfter = 0.0F;
                            model.CurrentParagraphsSpacingAfterAuto = true;
                        }
                        else
                        {
                            if (value > 1584.0F) // Handle > max (1584)
                                value = 1584.0F;

                            if (Math.Truncate(value) == value)
                                text = string.Format("{0}", value);
                            else
                                text = string.Format("{0:f2}", value);

                            model.CurrentParagraphsSpacingAfter = value;
                            model.CurrentParagraphsSpacingAfterAuto = false;
                        }
                    }
                    break;
                // Typed line spacing is clamped to the range 0.5 to 132. For example, 0.2 becomes
                // 0.5 and is shown as "0.50", while 200 becomes 132 and is shown as "132". Types
                // below index 3 (Unknown, Single and 1.5 lines) set handled.
                case "LineSpacing":
                    {
                        float value;
                        if (!float.TryParse(text, out value))
                            return;

                        if (value < 0.50F) // Handle < min
                        {
                            value = 0.50F;
                        }
                        else
                        {
                            if (value > 132.0F) // Handle > max (132)
                                value = 132.0F;
                        }

                        if (Math.Truncate(value) == value)
                            text = string.Format("{0}", value);
                        else
                            text = string.Format("{0:f2}", value);

                        if (model.CurrentLineSpacingIndex < 3)
                            handled = true;

                        model.CurrentLineSpacing = value;

                        // Stores the typed value in the memory slot that View_OnLineSpacingChanged
                        // restores from. When handled is set the value goes to the At least slot.
                        // Otherwise index 3 or 4 fills the Multiple/Exactly slot and index 5 fills
                        // the At least slot.
                        if (handled)
                        {
                            this.lineSpacingDirty = true;
                            this.previousLineSpacing_5 = value;
                        }
                        else
                        {
                            if (model.CurrentLineSpacingIndex < 5)
                            {
                                this.lineSpacingDirty = true;
                                this.previousLineSpacing_3_4 = value;
                            }
                            else if (model.CurrentLineSpacingIndex == 5)
                            {
                                this.lineSpacingDirty = true;
                                this.previousLineSpacing_5 = value;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds one to the left indent and rounds to one decimal, which removes float drift such as
        /// 3.3000002. The view is refreshed only when the value actually changes, so a click at the
        /// 9999 cap does nothing.
        /// </summary>
        private void View_OnIncrementLeftIndent(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                // int.MinValue marks an unset left indent, so stepping starts from 0. For example,
                // the marker steps up to 1.0 and a stored 2.5 steps up to 3.5.
                float value = (model.CurrentLeftIndentValue == int.MinValue ? 0.0F : model.CurrentLeftIndentValue);

                value = (float)Math.Round(value + 1.0F, 1); // Increment

                if (value > 9999.0F) // Handle > max
                    value = 9999.0F;

                if (model.CurrentLeftIndentValue != value)
                {
                    model.CurrentLeftIndentValue = value;
                    
                    this.View.UpdateIndents(1);
                }
            }
        }

        /// <summary>
        /// Subtracts one from the left indent and floors the result at -9999. Starting from the
        /// unset marker, the result is -1.0, and 0.4 becomes -0.6.
        /// </summary>
        private void View_OnDecrementLeftIndent(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value = (model.CurrentLeftIndentValue == int.MinValue ? 0.0F : model.CurrentLeftIndentValue);

                value = (float)Math.Round(value - 1.0F, 1); // Decrement

                if (value < -9999.0F) // Handle < min
                    value = -9999.0F;

                if (model.CurrentLeftIndentValue != value)
                {
                    model.CurrentLeftIndentValue = value;

                    this.View.UpdateIndents(1);
                }
            }
        }

        /// <summary>
        /// Mirrors the left-indent increment for the right indent, passing 2 to UpdateIndents
        /// instead of 1.
        /// </summary>
        private void View_OnIncrementRightIndent(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value = (model.CurrentRightIndentValue == int.MinValue ? 0.0F : model.CurrentRightIndentValue);

                value = (float)Math.Round(value + 1.0F, 1); // Increment

                if (value > 9999.0F) // Handle > max
                    value = 9999.0F;

                if (model.CurrentRightIndentValue != value)
                {
                    model.CurrentRightIndentValue = value;

                    this.View.UpdateIndents(2);
                }
            }
        }

        /// <summary>
        /// Mirrors the left-indent decrement for the right indent, with the same -9999 floor.
        /// </summary>
        private void View_OnDecrementRightIndent(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value = (model.CurrentRightIndentValue == int.MinValue ? 0.0F : model.CurrentRightIndentValue);

                value = (float)Math.Round(value - 1.0F, 1); // Decrement

                if (value < -9999.0F) // Handle < min
                    value = -9999.0F;

                if (model.CurrentRightIndentValue != value)
                {
                    model.CurrentRightIndentValue = value;

                    this.View.UpdateIndents(2);
                }
            }
        }

        /// <summary>
        /// Index -1 resets both the type and the value to -1. Otherwise the value is reshaped to
        /// fit the chosen type. (none) stores the int.MinValue marker. First line or Hanging gets
        /// 36 when reached from (none) without a positive value, and 1 when its value is not
        /// positive. For example, switching from First line with value 0 to Hanging stores 1.
        /// byIndex is not read.
        /// </summary>
        private void View_OnSpecialChanged(int index, bool byIndex)
        {
            if (index == -1)
            {
                model.CurrentSpecialIndex = -1;
                model.CurrentSpecial = -1.0F;
            }
            else
            {
                bool specialIndexChanged = false;

                // Moving from (none) to First line or Hanging is flagged, so a fresh default can
                // be applied below; a value typed under (none) is kept.
                if (index < 3)
                {
                    if (model.CurrentSpecialIndex == 0 && index != 0 && model.CurrentSpecial <= 0.0F)
                        specialIndexChanged = true;

                    model.CurrentSpecialIndex = index;
                }
                else // 3..11
                {
                    model.CurrentSpecialIndex = 0; // (none)
                }

                // Reads the model index just set, so the values 3 to 11, already mapped to 0, are
                // handled here as (none).
                switch (model.CurrentSpecialIndex)
                {
                    case 0: // (none)
                        model.CurrentSpecial = int.MinValue;
                        break;
                    case 1: // First line
                    case 2: // Hanging
                        if (specialIndexChanged)
                            model.CurrentSpecial = 0.5F * 72.0F; // 36pt
                        else if (model.CurrentSpecial <= 0.0F)
                            model.CurrentSpecial = 1.0F;
                        break;
                }
            }
        }

        /// <summary>
        /// A negative value, which includes the -1 and int.MinValue markers, restarts at 1. Under
        /// (none), the value is incremented without the 9999 cap. In both of those cases
        /// UpdateSpecial(1, false, false) is called. The final view update runs only when the
        /// stored value differs.
        /// </summary>
        private void View_OnIncrementSpecial(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value = model.CurrentSpecial;

                if (value < 0.0F)
                {
                    value = 1.0F;

                    this.View.UpdateSpecial(1, false, false);
                }
                else
                {
                    if (model.CurrentSpecialIndex == 0)
                    {
                        value = (float)Math.Round(value + 1.0F, 1); // Increment

                        this.View.UpdateSpecial(1, false, false);
                    }
                    else
                    {
                        value = (float)Math.Round(value + 1.0F, 1); // Increment

                        if (value > 9999.0F) // Handle > max
                            value = 9999.0F;
                    }
                }

                if (model.CurrentSpecial != value)
                {
                    model.CurrentSpecial = value;

                    this.View.UpdateSpecial(0, true, false);
                }
            }
        }

        /// <summary>
        /// Under (none) or with no type selected, each click resets the value to 0 and refreshes
        /// the view. Otherwise the value drops by one and is floored at 0. For example, 0.5 becomes
        /// 0.
        /// </summary>
        private void View_OnDecrementSpecial(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value = model.CurrentSpecial;

                if (model.CurrentSpecialIndex <= 0)
                {
                    model.CurrentSpecial = 0.0F;

                    this.View.UpdateSpecial(1, true, false);
                }
                else
                {
                    value = (float)Math.Round(value - 1.0F, 1); // Decrement

                    if (value < 0.0F) // Handle < min
                        value = 0.0F;

                    if (model.CurrentSpecial != value)
                    {
                        model.CurrentSpecial = value;

                        this.View.UpdateSpecial(0, true, false);
                    }
                }
            }
        }

        private void View_OnParagraphsSpaceStateChanged(CheckState value)
        {
            // Uses the same three-state mapping as the other check boxes.
            model.UpdateParagraphsSpaceState(value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));
        }

        /// <summary>
        /// The first click out of auto gives 0 rather than 0.1 and clears the auto flag. Later
        /// clicks add 0.1, rounded to one decimal, so 6.0 becomes 6.1. The view is refreshed on
        /// every click, even when the value is unchanged at the 1584 cap.
        /// </summary>
        private void View_OnIncrementSpacingBefore(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value;
                if (model.CurrentParagraphsSpacingBeforeAuto)
                {
                    value = 0.0F;
                    model.CurrentParagraphsSpacingBeforeAuto = false;
                }
                else
                {
                    value = (float)Math.Round((double)(model.CurrentParagraphsSpacingBefore + 0.1F), 1); // Increment
                }

                if (value > 1584.0F) // Handle > max
                    value = 1584.0F;

                if (model.CurrentParagraphsSpacingBefore != value)
                    model.CurrentParagraphsSpacingBefore = value;

                this.View.UpdateParagraphSpacing(1);
            }
        }

        /// <summary>
        /// Negative stored values count as 0 before the step. A result below 0 becomes the local
        /// sentinel -1, which switches to auto with a stored 0. For example, 0.1 gives 0 and manual
        /// spacing, while 0 gives -0.1, then -1, then auto.
        /// </summary>
        private void View_OnDecrementSpacingBefore(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value = Math.Max(model.CurrentParagraphsSpacingBefore, 0.0F);

                value = (float)Math.Round((double)(value - 0.1F), 1); // Decrement

                if (value < 0.0F) // Handle < min
                    value = -1.0F;

                if (model.CurrentParagraphsSpacingBefore != value)
                {
                    if (value == -1.0F)
                    {
                        model.CurrentParagraphsSpacingBefore = 0.0F;
                        model.CurrentParagraphsSpacingBeforeAuto = true;
                    }
                    else
                    { 
                        model.CurrentParagraphsSpacingBefore = value;
                        model.CurrentParagraphsSpacingBeforeAuto = false;
                    }
                }

                this.View.UpdateParagraphSpacing(1);
            }
        }

        /// <summary>
        /// Same rules as View_OnIncrementSpacingBefore, applied to the after-spacing fields, with
        /// the view refreshed for spacing 2.
        /// </summary>
        private void View_OnIncrementSpacingAfter(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value;
                if (model.CurrentParagraphsSpacingAfterAuto)
                {
                    value = 0.0F;
                    model.CurrentParagraphsSpacingAfterAuto = false;
                }
                else
                {
                    value = (float)Math.Round((double)(model.CurrentParagraphsSpacingAfter + 0.1F), 1); // Increment
                }

                if (value > 1584.0F) // Handle > max
                    value = 1584.0F;

                if (model.CurrentParagraphsSpacingAfter != value)
                    model.CurrentParagraphsSpacingAfter = value;

                this.View.UpdateParagraphSpacing(2);
            }
        }

        /// <summary>
        /// Same stepping as View_OnDecrementSpacingBefore: going below 0 switches after-spacing to
        /// auto with a stored value of 0.
        /// </summary>
        private void View_OnDecrementSpacingAfter(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value = Math.Max(model.CurrentParagraphsSpacingAfter, 0.0F);

                value = (float)Math.Round((double)(value - 0.1F), 1); // Decrement

                if (value < 0.0F) // Handle < min
                    value = -1.0F;

                if (model.CurrentParagraphsSpacingAfter != value)
                {
                    model.CurrentParagraphsSpacingAfter = value;

                    if (value == -1.0F)
                    {
                        model.CurrentParagraphsSpacingAfter = 0.0F;
                        model.CurrentParagraphsSpacingAfterAuto = true;
                    }
                    else
                    {
                        model.CurrentParagraphsSpacingAfter = value;
                        model.CurrentParagraphsSpacingAfterAuto = false;
                    }
                }

                this.View.UpdateParagraphSpacing(2);
            }
        }

        /// <summary>
        /// Index -1 resets to Single with value 0 and forgets both remembered values. Index 6 or 7
        /// counts as Unknown. Single, 1.5 lines and Unknown store -1. The fixed types restore their
        /// remembered value only when byIndex is true. For example, typing 18 under Exactly, then
        /// choosing Single, then choosing Exactly again restores 18. With nothing remembered, the
        /// defaults are 12 and 3.
        /// </summary>
        private void View_OnLineSpacingChanged(int index, bool byIndex)
        {
            if (index == -1)
            {
                model.CurrentLineSpacingIndex = 1;
                model.CurrentLineSpacing = 0.0F;
                
                
                lineSpacingDirty = false;
                previousLineSpacing_3_4 = -1.0F;
                previousLineSpacing_5 = -1.0F;
            }
            else
            {
                if (index < 6)
                {
                    model.CurrentLineSpacingIndex = index;
                }
                else // 6, 7
                {
                    model.CurrentLineSpacingIndex = 0; // Unknown
                }

                switch (model.CurrentLineSpacingIndex)
                {
                    case 0: // Unknown
                    case 1: // Single
                    case 2: // 1.5 lines
                        model.CurrentLineSpacing = -1.0F;
                        break;
                    case 3: // Multiple
                    case 4: // Exactly
                        if (byIndex)
                        {
                            // Multiple and Exactly share this memory, so a value typed under one
                            // of them is also offered when switching to the other.
                            model.CurrentLineSpacing = (this.previousLineSpacing_3_4 >= 0.0F ? this.previousLineSpacing_3_4 : 12.00F);
                        }
                        else
                        {
                            this.lineSpacingDirty = true;
                        }
                        break;
                    case 5: // At least
                        if (byIndex)
                        {
                            model.CurrentLineSpacing = (this.previousLineSpacing_5 >= 0.0F ? this.previousLineSpacing_5 : 3.00F);
                        }
                        else
                        {
                            this.lineSpacingDirty = true;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A negative value, meaning Single, 1.5 lines or Unknown, restarts at 0.1 and calls
        /// UpdateLineSpacing(0, false). Otherwise the step is +0.1 with one-decimal rounding, so
        /// 12.0 becomes 12.1, and the cap is 1584. Fixed types also update their remembered value
        /// so that a later switch back restores it.
        /// </summary>
        private void View_OnIncrementLineSpacing(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value = model.CurrentLineSpacing;

                if (value < 0.0F)
                {
                    value = 0.1F;

                    this.View.UpdateLineSpacing(0, false);
                }
                else
                {
                    value = (float)Math.Round(value + 0.1F, 1); // Increment

                    if (value > 1584.0F) // Handle > max
                        value = 1584.0F;
                }

                if (model.CurrentLineSpacing != value)
                {
                    model.CurrentLineSpacing = value;

                    if (model.CurrentLineSpacingIndex >= 3)
                    {
                        this.lineSpacingDirty = true;
                        
                        if (model.CurrentLineSpacingIndex < 5)
                            this.previousLineSpacing_3_4 = value;

                        if (model.CurrentLineSpacingIndex == 5)
                            this.previousLineSpacing_5 = value;
                    }

                    this.View.UpdateLineSpacing(model.CurrentLineSpacingIndex, false);
                }
            }
        }

        /// <summary>
        /// A negative value becomes 0. Otherwise the step is -0.1, rounded to one decimal and
        /// floored at 0. For example, 0.05 becomes 0. Changes under the fixed types also update the
        /// matching memory slot.
        /// </summary>
        private void View_OnDecrementLineSpacing(object sender, EventArgs e)
        {
            if (this.loaded)
            {
                float value = model.CurrentLineSpacing;

                if (value < 0.0F)
                {
                    value = 0.0F;

                    this.View.UpdateLineSpacing(0, false);
                }
                else
                {
                    value = (float)Math.Round(value - 0.1F, 1); // Decrement

                    if (value < 0.0F) // Handle < min
                        value = 0.0F;
                }

                if (model.CurrentLineSpacing != value)
                {
                    model.CurrentLineSpacing = value;

                    if (model.CurrentLineSpacingIndex >= 3)
                    {
                        this.lineSpacingDirty = true;

                        if (model.CurrentLineSpacingIndex < 5)
                            this.previousLineSpacing_3_4 = value;

                        if (model.CurrentLineSpacingIndex == 5)
                            this.previousLineSpacing_5 = value;
                    }

                    this.View.UpdateLineSpacing(model.CurrentLineSpacingIndex, false);
                }
            }
        }

        /// <summary>
        /// Uses the check box's name to pick one of the line and page break state fields, with the
        /// three-state mapping. Unrecognized names are ignored.
        /// </summary>
        private void View_OnLinePageBreaksStateChanged(CheckState value, string checkName)
        {
            switch (checkName)
            {
                case "F1WidowOrphan":
                    model.CurrentWidowOrphanState = (value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));
                    break;
                case "F2KeepNext":
                    model.CurrentKeepNextState = (value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));
                    break;
                case "F3KeepTogether":
                    model.CurrentKeepTogetherState = (value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));
                    break;
                case "F4PageBreak":
                    model.CurrentPageBreakState = (value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));
                    break;
                case "F5SuppressNumbers":
                    model.CurrentSuppressNumbersState = (value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));
                    break;
                case "F6DontHyphenate":
                    model.CurrentHyphenateState = (value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));
                    break;
            }
        }

        private void View_OnTightWrapChanged(int index, bool byIndex)
        {
            // Index -1 stores 1, and an index of 5 or more falls back to 0. Indexes 0 to 4 pass
            // through.
            if (index == -1)
            {
                model.CurrentTightWrapIndex = 1;
            }
            else
            {
                if (index < 5)
                {
                    model.CurrentTightWrapIndex = index;
                }
                else
                {
                    model.CurrentTightWrapIndex = 0; // Unknown;
                }
            }
        }

        private void View_OnShowFormatingStateChanged(CheckState value, string checkName)
        {
            // checkName is not read, so every show-formatting check box updates the same single
            // state.
            model.UpdateShowFormatingState(value == CheckState.Checked ? 1 : (value == CheckState.Unchecked ? 0 : -1));
        }

        private void View_OnThemeColorChanged(int color)
        {
            model.CurrentThemeColor = color;
        }

        /// <summary>
        /// Copies the values by position, so entry i sets numbering value i. A null array throws at
        /// Length before the advanced flag is stored.
        /// </summary>
        private void View_OnNumberingValuesChanged(int[] numberingValues, bool useNumberingAdvancedValue)
        {
            for (int i = 0; i < numberingValues.Length; i++)
            {
                model.SetNumberingValue(i, numberingValues[i]);
            }

            this.model.UseNumberingAdvancedValue = useNumberingAdvancedValue;
        }

        /// <summary>
        /// Requires module, which View_OnLoaded sets first. Failures are logged and swallowed. If
        /// the UndoRecord getter throws, undoRecord stays null and EndUndo does nothing. If
        /// StartCustomRecord throws, the object is still held and EndUndo releases it.
        /// </summary>
        private void StartUndo()
        {
            try
            {
                this.undoRecord = this.module.WordApp.UndoRecord;
                this.undoRecord.StartCustomRecord("Paragraph changes");
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
        }

        /// <summary>
        /// The nested try lets the finally block release the COM object and clear the field even
        /// when EndCustomRecord throws. The null check makes the second call after apply, made at
        /// unload, do nothing.
        /// </summary>
        private void EndUndo()
        {
            if (this.undoRecord != null)
            {
                try
                {
                    try
                    {
                        this.undoRecord.EndCustomRecord();
                    }
                    catch (Exception ex)
                    {
                        AppLogger.Warn("Suppressed exception", ex);
                    }
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(this.undoRecord);

                    this.undoRecord = null;
                }
            }
        }

        /// <summary>
        /// Calls Undo on the active document, with Type.Missing leaving the number of steps to
        /// Word's default. Errors are logged, and the document reference is released in every case.
        /// </summary>
        private void UndoAll()
        {
            Microsoft.Office.Interop.Word.Document doc = null;

            try
            {
                doc = this.module.WordApp.ActiveDocument;

                if (doc != null)
                {
                    object steps = Type.Missing;
                    doc.Undo(ref steps);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Warn("Suppressed exception", ex);
            }
            finally
            {
                if (doc != null)
                {
                    BriraLin.Common.ComObjects.Release(doc);
                }
            }
        }
    }
}
