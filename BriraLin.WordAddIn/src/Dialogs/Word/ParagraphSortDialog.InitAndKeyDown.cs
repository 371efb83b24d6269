using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;

namespace BriraLin.Dialogs.Word
{
    internal partial class ParagraphSortDialog
    {
        /// <summary>
        /// The dialog is shown: its window takes the posted commands from now on, and the
        /// presenter loads the model, which raises OnInitialize when the selection has been read.
        /// A tab asked for before loading was only recorded; it is opened now.
        /// </summary>
        private void ParagraphDialog_Load(object sender, EventArgs e)
        {
            dialogHandle = Handle;
            loaded = true;
            SetActiveTab(currentActiveTabPage, false);
            OnLoaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The F-key, F12 or ESC button of the open section for a key, or null.
        /// </summary>
        private SharpButton GetFunctionKeyButton(Keys key)
        {
            SharpButton[] buttons = null;
            if (currentActiveTabPage == ActiveTabPages.SortBy)
                buttons = new SharpButton[] { F1SortByButton, F2TypeButton, F3SortDirectionButton, F4SortByButton, F5TypeButton,
                    F6SortDirectionButton, F7SortByButton, F8TypeButton, F9SortDirectionButton, F10HeaderRowButton, F11NoHeaderRowButton,
                    SortByF12Button, null };
            else if (currentActiveTabPage == ActiveTabPages.Options)
                buttons = new SharpButton[] { F1TabsButton, F2CommasButton, F3OtherButton, F4SortColumnButton, F5CaseSensitiveButton,
                    F6SortingLanguageButton, null, null, null, null, null, null, OptionsESCButton };
            return ButtonOfKey(buttons, key);
        }

        /// <summary>
        /// Function keys highlight the button of the open section while held; held past the
        /// delay, the key of a list (sort by, type, sorting language) opens the list
        /// (ButtonDelayTimer_OnClick), and the release clicks the button (ProcessKeyUp). ESC on
        /// the first section closes the dialog (base). Enter applies through the Enter button.
        /// Inside a text box Enter and ESC only end the edit, on release (ProcessKeyUp).
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            if ((keyData == Keys.Return || keyData == Keys.Escape) && ActiveControl is SimpleTextBox)
                return true;

            if (keyData == Keys.Return)
            {
                if (!fkeyTriggered)
                {
                    fkeyTriggered = true;
                    PressEnterButton(EnterButton, () => Win32.PostMessage(dialogHandle, WmCustomUser, Marshal.StringToCoTaskMemUni("ENTER"), IntPtr.Zero));
                }
                return true;
            }

            SharpButton button = GetFunctionKeyButton(keyData);
            if (button == null)
                return base.ProcessKeyDown(keyData, stillPressed) || (keyData >= Keys.F1 && keyData <= Keys.F12);

            if (!stillPressed)
            {
                button.Highlight(true, EventSource.KeyboardKey);
                buttonDelayTimer.Reset();
                buttonDelayTimer.StartDelay(button);
            }
            return true;
        }

        /// <summary>
        /// The model has read the selection. The controls are filled in through the posted
        /// INITIALIZECONTROLS command, which also applies the header row of a table.
        /// </summary>
        private void Model_OnInitialize(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                Win32.PostMessage(Handle, WmCustomUser, Marshal.StringToCoTaskMemUni("INITIALIZECONTROLS"), IntPtr.Zero);
        }

        /// <summary>
        /// The items of a "sort by" list, in the order the presenter matches them: for the first
        /// key the fixed items (paragraph mode only) then the columns, for the other keys the
        /// "then by" items then the columns. Columns are named by their heading text when the
        /// table has a header row.
        /// </summary>
        private List<string> GetSortByItems(int key)
        {
            List<string> items = new List<string>();
            if (key == 1)
            {
                if (!Model.SortTableMode)
                    items.AddRange(Model.SortByItems);
            }
            else
            {
                items.AddRange(Model.ThenByItems);
            }

            if (Model.CurrentHeaderRowState == 1)
                items.AddRange(Model.ColumnList.Values);
            else
                items.AddRange(Model.ColumnList.Keys);
            return items;
        }

        /// <summary>
        /// Shows the model's sort keys, types, directions, separators and options. The boxes are
        /// set with lockControlsUpdate raised, so that nothing is sent back.
        /// </summary>
        private void InitializeControls()
        {
            bool locked = lockControlsUpdate;
            lockControlsUpdate = true;
            try
            {
                F1SortByText.Text = ItemAt(GetSortByItems(1), Model.CurrentSortByIndex);
                F4SortByText.Text = ItemAt(GetSortByItems(2), Model.CurrentThenByIndex1);
                F7SortByText.Text = ItemAt(GetSortByItems(3), Model.CurrentThenByIndex2);
                F2TypeText.Text = ItemAt(Model.TypeItems, Model.CurrentTypeIndex1);
                F5TypeText.Text = ItemAt(Model.TypeItems, Model.CurrentTypeIndex2);
                F8TypeText.Text = ItemAt(Model.TypeItems, Model.CurrentTypeIndex3);

                F10HeaderRowCheck.Checked = Model.CurrentHeaderRowState == 1;
                F11NoHeaderRowCheck.Checked = Model.CurrentHeaderRowState != 1;
                F1TabsCheck.Checked = Model.CurrentTabsState == 1;
                F2CommasCheck.Checked = Model.CurrentCommasState == 1;
                F3OtherCheck.Checked = Model.CurrentOtherState == 1;
                F1SortColumnsCheck.Checked = Model.CurrentSortColumnsState == 1;
                F5CaseSensitiveCheck.Checked = Model.CurrentCaseSensitiveState == 1;

                List<string> languages = new List<string>(Model.LanguageList.Keys);
                F6SortingLanguageText.Text = ItemAt(languages, Model.CurrentLanguageIndex);
            }
            finally
            {
                lockControlsUpdate = locked;
            }

            SelectSortDirection(1, Model.CurrentSortDirection1);
            SelectSortDirection(2, Model.CurrentSortDirection2);
            SelectSortDirection(3, Model.CurrentSortDirection3);

            UpdateControlsState();
        }

        /// <summary>
        /// The second key is offered once the first one sorts by a field (in paragraph mode the
        /// first two items sort whole paragraphs), the third once the second key is set.
        /// </summary>
        private void UpdateControlsState()
        {
            bool thenBy1 = Model.SortTableMode ? Model.CurrentSortByIndex >= 0 : Model.CurrentSortByIndex > 1;
            bool thenBy2 = thenBy1 && Model.CurrentThenByIndex1 > 0;

            SetButtonState(F4SortByButton, thenBy1);
            SetButtonState(F5TypeButton, thenBy1);
            SetButtonState(F6SortDirectionButton, thenBy1);
            F4SortByText.Enabled = thenBy1;
            F5TypeText.Enabled = thenBy1;

            SetButtonState(F7SortByButton, thenBy2);
            SetButtonState(F8TypeButton, thenBy2);
            SetButtonState(F9SortDirectionButton, thenBy2);
            F7SortByText.Enabled = thenBy2;
            F8TypeText.Enabled = thenBy2;
        }

        private static string ItemAt(List<string> items, int index)
        {
            return index >= 0 && index < items.Count ? items[index] : string.Empty;
        }
    }
}
