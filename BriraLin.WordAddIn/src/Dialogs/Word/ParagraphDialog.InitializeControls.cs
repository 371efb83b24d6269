using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    partial class ParagraphDialog
    {
        /// <summary>
        /// The dialog is shown busy; after loadTimer's delay the presenter loads the model, which
        /// raises OnInitialize when the selection has been read. A tab asked for before loading
        /// was only recorded; it is opened now.
        /// </summary>
        private void ParagraphDialog_Load(object sender, EventArgs e)
        {
            dialogHandle = Handle;
            loaded = true;
            SetActiveTab(currentActiveTabPage, false);
            ShowAsyncIndication(true);
            if (loadTimer != null)
                loadTimer.Start();
        }

        private void ParagraphDialog_Shown(object sender, EventArgs e)
        {
            Activate();
        }

        /// <summary>
        /// One tick: the timer stops itself and the view asks the presenter to load the model.
        /// </summary>
        private void LoadTimer_Tick(object sender, EventArgs e)
        {
            loadTimer.Stop();
            OnLoaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The model has read the selection. The controls are filled in through the posted INIT
        /// command, which first reads the bullets and numberings.
        /// </summary>
        private void Model_OnInitialize(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                Win32.PostMessage(Handle, 21131u, Marshal.StringToCoTaskMemUni("INIT"), IntPtr.Zero);
        }

        /// <summary>
        /// While the model loads, the wait cursor is shown and the controls take no input.
        /// </summary>
        private void ShowAsyncIndication(bool show)
        {
            HourGlass.Enabled = show;
            UseWaitCursor = show;
            BackPanel.Enabled = !show;
        }

        /// <summary>
        /// Shows the model's paragraph format in the controls. The controls are set with
        /// lockControlsUpdate raised, so that no change is sent back; the option pickers raise
        /// their change with the value the model already has, and the line spacing is only shown.
        /// </summary>
        private void InitializeControls()
        {
            bool locked = lockControlsUpdate;
            lockControlsUpdate = true;
            try
            {
                SelectAlignment(Model.CurrentAlignmentIndex);

                UpdateIndents(1);
                UpdateIndents(2);
                UpdateIndentLabels();
                F3CollapsedByDefaultCheck.CheckState = ToCheckState(Model.CurrentCollapsedByDefaultState);
                F4MirrorIndentsCheck.CheckState = ToCheckState(Model.CurrentMirrorIndentsState);
                SelectSpecial(Model.CurrentSpecialIndex, false, true);

                UpdateParagraphSpacing(1);
                UpdateParagraphSpacing(2);
                F5ParagraphsSpaceCheck.CheckState = ToCheckState(Model.CurrentParagraphsSpaceState);
                SelectLineSpacing(-1, false, true);

                F1WidowOrphanCheck.CheckState = ToCheckState(Model.CurrentWidowOrphanState);
                F2KeepNextCheck.CheckState = ToCheckState(Model.CurrentKeepNextState);
                F3KeepTogetherCheck.CheckState = ToCheckState(Model.CurrentKeepTogetherState);
                F4PageBreakCheck.CheckState = ToCheckState(Model.CurrentPageBreakState);
                F5SuppressNumbersCheck.CheckState = ToCheckState(Model.CurrentSuppressNumbersState);
                F6DontHyphenateCheck.CheckState = ToCheckState(Model.CurrentHyphenateState);
                SelectTightWrap(Model.CurrentTightWrapIndex, false, true);
            }
            finally
            {
                lockControlsUpdate = locked;
            }
        }

        /// <summary>
        /// The model keeps a check state as CheckState's value, or -1 for a selection where it
        /// differs.
        /// </summary>
        private static CheckState ToCheckState(int state)
        {
            switch (state)
            {
                case (int)CheckState.Checked:
                    return CheckState.Checked;
                case (int)CheckState.Unchecked:
                    return CheckState.Unchecked;
                default:
                    return CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// Gives a command button the theme's colours, its font, and the look of its state.
        /// </summary>
        private void InitializeButton(SharpButton button, Font font, bool enabled)
        {
            if (font != null)
                button.Font = font;
            // The dialogs' button text part; controlForeColor is the section headers', which are also drawn black.
            button.ForeColor = theme.GetColorOf(AppContainer.ThemePartNames.dialogControlForegroundColor);
            button.BorderColor = controlBorderInnerColor;
            button.ShowFocus = BriraLin.Controls.ButtonBase.eFocus.Always;
            button.ColorHoverFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorHoverFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            button.ColorClickFillBlend.iColor[0] = controlHighlightedBackColorStart;
            button.ColorClickFillBlend.iColor[1] = controlHighlightedBackColorEnd;
            if (enabled)
            {
                button.ColorFillBlend.iColor[0] = controlBackColorStart;
                button.ColorFillBlend.iColor[1] = controlBackColorEnd;
                button.Left3DBorderColor1 = line3DStartColor;
                button.Left3DBorderColor2 = line3DEndColor;
            }
            else
            {
                button.ColorFillBlend.iColor[0] = controlInactiveBackColorStart;
                button.ColorFillBlend.iColor[1] = controlInactiveBackColorEnd;
                button.Left3DBorderColor1 = line3DInactiveStartColor;
                button.Left3DBorderColor2 = line3DInactiveEndColor;
            }
            button.UseDisabledText = false;
            button.Enabled = enabled;
            button.UpdateDimBlends();
            Invalidate(true);
        }
    }
}
