/*
 * Keeps at most one pending keyboard press. Press first cancels any earlier press, then records
 * the button, key and optional action and highlights the button. Release acts only on an exact key
 * match: it clears the state, removes the highlight, then optionally runs the action or clicks.
 * Cancel removes the highlight without acting. FindOnScreen is a separate static helper that
 * locates a button to pass to Press.
 */
namespace BriraLin.Controls
{
    using System;
    using System.Windows.Forms;
    using BriraLin.Common;

    /// <summary>
    /// Keyboard press/release flash for buttons: Press highlights the button;
    /// Release un-highlights it and, only for the matching key, fires the
    /// button's own command.
    /// </summary>
    public sealed class KeyboardPressedButton
    {
        /// <summary>
        /// Null means nothing is pending; Release and Cancel both check this first.
        /// </summary>
        private ButtonBase button = null;
        private Keys key = Keys.None;
        private Action onRelease = null;

        /// <summary>
        /// Depth-first search in Controls order that returns the first visible button whose Tag
        /// text ends with tagSuffix (ordinal, case-sensitive), or null if none matches.
        /// </summary>
        public static ButtonBase FindOnScreen(Control root, string tagSuffix)
        {
            ScrollableControl sc = root as ScrollableControl;
            bool scrollable = sc != null && sc.AutoScroll;

            foreach (Control child in root.Controls)
            {
                // A hidden control is skipped together with its whole subtree.
                if (!child.Visible)
                    continue;

                // AutoScroll reports offscreen controls via Bounds; only apply the
                // visibility test to a plain (non-scrolling) container.
                if (!scrollable && !root.ClientRectangle.IntersectsWith(child.Bounds))
                    continue;

                ButtonBase button = child as ButtonBase;
                if (button != null && button.Tag != null && button.Tag.ToString().EndsWith(tagSuffix, StringComparison.Ordinal))
                {
                    return button;
                }

                // A button that does not match still has its own children searched.
                if (child.HasChildren)
                {
                    ButtonBase match = FindOnScreen(child, tagSuffix);
                    if (match != null)
                        return match;
                }
            }

            return null;
        }

        public void Press(ButtonBase button, Keys key)
        {
            Press(button, key, null);
        }

        // onRelease, when supplied, runs instead of PerformClick.
        public void Press(ButtonBase button, Keys key, Action onRelease)
        {
            // Cancelling first removes the highlight from an earlier button, so that button does
            // not stay highlighted; a null button therefore just clears any pending press.
            this.Cancel();
            if (button == null)
                return;

            this.button = button;
            this.key = key;
            this.onRelease = onRelease;
            button.Highlight(true, EventSource.Keyboard);
        }

        public bool Release(Keys keyData, bool perform)
        {
            // The key comparison is exact on the whole Keys value, including any modifier bits. A
            // mismatch returns false and leaves the press pending.
            if (this.button == null || keyData != this.key)
                return false;

            // State is cleared before the action or click runs, so a Press made from inside that
            // callback is not wiped out afterwards.
            ButtonBase button = this.button;
            Action onRelease = this.onRelease;
            this.button = null;
            this.key = Keys.None;
            this.onRelease = null;
            button.Highlight(false, EventSource.Keyboard);

            // With perform false the release only removes the highlight, yet it still returns
            // true.
            if (perform)
            {
                if (onRelease != null)
                    onRelease();
                else
                    button.PerformClick();
            }

            return true;
        }

        public void Cancel()
        {
            if (this.button == null)
                return;

            ButtonBase button = this.button;
            this.button = null;
            this.key = Keys.None;
            this.onRelease = null;
            button.Highlight(false, EventSource.Keyboard);
        }
    }
}
