/*
 * Sets the enabled state of the go-to-previous button from two flags and the go-to text box,
 * re-initializing the button only when its state has to change.
 */
using System.Drawing;
using BriraLin.AppContainer;
using BriraLin.Controls;
using BriraLin.MVP;
using BriraLin.WordAddIn;

namespace BriraLin.Dialogs.Word
{
    partial class FindAndReplacePane : WordTaskPaneBase<FindAndReplaceModel>, IFindAndReplaceView
    {
        /// <summary>
        /// A true disablePrevButton outranks forcePrevButton; otherwise the button is wanted when
        /// the go-to text is empty or forcePrevButton is true.
        /// </summary>
        private void UpdateGoToButtons(bool disablePrevButton, bool forcePrevButton)
        {
            if (disablePrevButton)
            {
                // Nothing changes while updates are locked or no theme is set, because the bold
                // font is one point larger than the theme font.
                if (!lockControlsUpdate && theme != null)
                {
                    if (F4GotoPreviousButton.Enabled)
                        InitializeButton2(F4GotoPreviousButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), false);
                }
            }
            else
            {
                 if (!lockControlsUpdate && theme != null)
                {
                    // The single bar evaluates both operands, so an empty text or a forced button
                    // each re-enable it.
                    if ((string.IsNullOrEmpty(gotoActionText.Text)) | forcePrevButton)
                    {
                        if (!F4GotoPreviousButton.Enabled)
                            InitializeButton2(F4GotoPreviousButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), true);
                    }
                    else
                    {
                        // Non-empty text without forcing re-initializes the button with false if
                        // it is currently enabled.
                        if (F4GotoPreviousButton.Enabled)
                            InitializeButton2(F4GotoPreviousButton, new Font(theme.Font.FontFamily, theme.Font.Size + 1f, FontStyle.Bold), false);
                    }
                }    
            }
        }
    }
}
