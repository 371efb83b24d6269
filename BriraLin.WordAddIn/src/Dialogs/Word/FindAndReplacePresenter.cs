/*
 * Connects the find, replace and go-to dialog's view to a FindAndReplaceModel: view events become
 * model property writes or model commands, and the model's search and replace completion events
 * come back as message boxes. The view's OnLoaded event has to arrive first, because it stores the
 * dialog form and its window handle, and every message box shown here is parented through one of
 * them. Find, replace and go-to commands run only when the view reports the matching command as
 * enabled, and go-to navigation is first screened by ValidateGoToActionText. The current go-to
 * kind, its name list, the selected index and the typed text all live in the model, and the
 * text-box and action-changed handlers keep them in step.
 */
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.MVP;
namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Implements the FindAndReplace dialog's presenter.
    /// </summary>
    internal class FindAndReplacePresenter : Presenter<IFindAndReplaceView>, IWin32Window
    {
        // private instance variables
        private FindAndReplaceModel model;
        // state flags
        private bool loaded = false;
        // other private members
        private Form parentForm = null;
        /// <summary>
        /// Stays IntPtr.Zero until OnLoaded copies the form's handle; Handle returns it, so
        /// MessageBox.Show(this, ...) parents its box on the dialog window only after loading.
        /// </summary>
        private System.IntPtr parentFormHandle = System.IntPtr.Zero;
        /// <summary>
        /// Initializes a new instance of the FindAndReplacePresenter class.
        /// </summary>
        /// <param name="view">The FindAndReplace dialog's view.</param>
        public FindAndReplacePresenter(IFindAndReplaceView view) : base(view)
        {
            // create mmodel
            this.model = new FindAndReplaceModel();
            // Both model completion handlers cast parentForm to IDialogBase, so the model must not
            // raise these events before OnLoaded has stored the form.
            this.model.OnSearchCompleted += this.Model_OnSearchCompleted;
            this.model.OnReplaceCompleted += this.Model_OnReplaceCompleted;
            // assign models to sub-views
            this.View.Model = model;
            // subscribe to view events
            this.View.OnLoaded += this.View_OnLoaded;
            // Each event below is routed one-to-one to a private handler; adding a view event
            // means subscribing it here, or it is never acted on.
            this.View.OnUnloaded += this.View_OnUnloaded;
            this.View.OnApplySettings += this.View_OnApplySettings;
            this.View.OnTextBoxChanged += this.View_OnTextBoxChanged;
            this.View.OnFindInChanged += this.View_OnFindInChanged;
            // Find next and find-replace next are gated on the same "BriraLin.Word.Find" command
            // in their handlers.
            this.View.OnFindNext += this.View_OnFindNext;
            this.View.OnFindReplaceNext += this.View_OnFindReplaceNext;
            // Replace and Replace All are both gated on the "BriraLin.Word.Replace" command.
            this.View.OnReplace += this.View_OnReplace;
            this.View.OnReplaceAll += this.View_OnReplaceAll;
            this.View.OnGotoActionChanged += this.View_OnGotoActionChanged;
            // Go to previous and go to next both check "BriraLin.Word.GoTo" and then run
            // ValidateGoToActionText before the model moves.
            this.View.OnGotoPrevious += this.View_OnGotoPrevious;
            this.View.OnGotoNext += this.View_OnGotoNext;
            // Selection updates reach the view only through OnSelectionUpdated, and only when the
            // model reports a change.
            this.View.OnUpdateSelection += this.View_OnUpdateSelection;
            // finish
            AppLogger.Debug("FindAndReplacePresenter: created");
        }
        /// <summary>
        /// Gets the HWND of the associated view.
        /// </summary>
        public System.IntPtr Handle
        {
            // Implementing IWin32Window lets this presenter act as the owner argument of
            // MessageBox.Show in View_OnApplySettings.
            get
            {
                return this.parentFormHandle;
            }
        }
        /// <summary>
        /// Handles the OnLoaded event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnLoaded(object sender, System.EventArgs e)
        {
            // The same form is kept in two shapes: as a Form, for the IDialogBase casts that reach
            // the message box manager, and as a raw handle, for IWin32Window.
            AppLogger.Debug("FindAndReplacePresenter: loaded");
            // remember we received the OnLoaded event
            this.loaded = true;
            // remember the form
            this.parentForm = (Form) sender;
            // Reading Handle here, during the load event, gives the handle of the form that raised
            // the event.
            this.parentFormHandle = ((Form)sender).Handle;
            // init the model internal data
            this.View.Model.InitializeInternalData();
        }
        /// <summary>
        /// Handles the OnUnloaded event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnUnloaded(object sender, System.EventArgs e)
        {
            // Unloading is left entirely to the model; the presenter keeps its form references and
            // event subscriptions.
            this.model.Unload();
        }
        /// <summary>
        /// Handles the OnApplySettings event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnApplySettings(object sender, System.EventArgs e)
        {
            // Any exception from Apply is shown to the user in a standard Windows message box,
            // titled "The BriraLin", instead of being logged.
            try
            {
                this.model.Apply();
            }
            catch (System.Exception e1)
            {
                // Passing this as the owner uses the handle stored in OnLoaded, which parents the
                // error box on the dialog.
                System.Windows.Forms.MessageBox.Show(this, e1.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Handles the OnTextBoxChanged event from the associated view.
        /// </summary>
        /// <param name="textBoxName">The name of the text box that changed.</param>
        /// <param name="text">The new text.</param>
        /// <param name="handled">A boolean value that determines whether this event was handled by the presenter.</param>
        private void View_OnTextBoxChanged(string textBoxName, ref string text, ref bool handled)
        {
            // The box name picks which model property receives the new text; for names not listed
            // here, handled keeps whatever value the caller passed in.
            switch (textBoxName)
            {
                case "FindText1":
                // Both find boxes feed the same CurrentFindSelection, so whichever of them changed
                // last decides the search text.
                case "FindText2":
                    // handle the event
                    handled = true;
                    this.model.CurrentFindSelection = text;
                    break;

                case "ReplaceText":
                    // handle the event
                    handled = true;
                    // The replace text is stored without checks; an empty string is kept as is.
                    this.model.CurrentReplaceSelection = text;
                    break;

                case "Goto":
                // The go-to text is always stored in CurrentGotoActionText at the end of this
                // case; for list-based kinds it also tries to select the matching list entry.
                case "GotoAction":
                    // handle the event
                    handled = true;
                    // find the item index
                    if ((this.model.CurrentGotoActionName == "Bookmark") || (this.model.CurrentGotoActionName == "Comment") || (this.model.CurrentGotoActionName == "Field") || (this.model.CurrentGotoActionName == "Object"))
                    {
                        // Copying text into a local lets the FindIndex lambdas below capture it,
                        // since a ref parameter cannot be used inside a lambda.
                        string text1 = text;
                        IDialogBase dialogBase = (IDialogBase)this.parentForm;
                        // Each list-based kind searches its own model list with a case-insensitive
                        // equality; for example, with Bookmarks ["Intro", "Summary"] the text
                        // "summary" matches at index 1 and CurrentGotoActionsIndex becomes 1.
                        switch (this.model.CurrentGotoActionName)
                        {
                            case "Bookmark":
                                {
                                    int num = this.model.Bookmarks.FindIndex(e => e.ToLower() == text1.ToLower());
                                    // When nothing matches, the previously selected index is kept
                                    // rather than cleared, so a partly typed name leaves the
                                    // earlier choice in place.
                                    if (num >= 0)
                                        this.model.CurrentGotoActionsIndex = num;
                                    break;
                                }

                            case "Comment":
                                {
                                    int num = this.model.Comments.FindIndex(e => e.ToLower() == text1.ToLower());
                                    if (num >= 0)
                                        this.model.CurrentGotoActionsIndex = num;
                                    break;
                                }

                            case "Field":
                                {
                                    int num = this.model.Fields.FindIndex(e => e.ToLower() == text1.ToLower());
                                    if (num >= 0)
                                        this.model.CurrentGotoActionsIndex = num;
                                    break;
                                }

                            case "Object":
                                {
                                    int num = this.model.Objects.FindIndex(e => e.ToLower() == text1.ToLower());
                                    if (num >= 0)
                                        this.model.CurrentGotoActionsIndex = num;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // Number-based kinds have no list, so -1 marks that no list entry is
                        // selected.
                        this.model.CurrentGotoActionsIndex = -1;
                    }
                    // Stored after the index update, so the model holds both the raw text and the
                    // index that was matched to it, if any.
                    this.model.CurrentGotoActionText = text;
                    break;
            }
        }
        /// <summary>
        /// Responds to the FindAndReplaceModel's OnSearchCompleted event.
        /// </summary>
        /// <param name="mode">The mode that was used to conduct the search.</param>
        /// <param name="count">The number of search results returned.</param>
        private void Model_OnSearchCompleted(string mode, int count)
        {
            // Every message below goes through the dialog's UIContainer.Manager, so parentForm
            // must already have been set by OnLoaded.
            IDialogBase dialogBase = (IDialogBase)this.parentForm;
            // The mode string comes from the model; a mode not listed here shows nothing.
            switch (mode)
            {
                case "Selection":
                    // The selection case always reports that no match was found, whatever count
                    // is.
                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "We reached the end of the selection and couldn't find any matches.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;

                case "MainDoc":
                    // Only the main document case looks at count: a count above zero means matches
                    // were found earlier and the search just wrapped to the end, while zero
                    // reports no match at all.
                    if (count > 0)
                        MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "We reached the end of the document.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    else
                        MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "We reached the end of the document and couldn't find any matches.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;

                case "HeadersFooters":
                    // Headers/footers and comments get a neutral "finished" message; footnotes and
                    // endnotes always report no matches.
                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "We are finished searching headers/footers.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;

                case "Footnotes":
                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "We reached the end of the footnotes and couldn't find any matches.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;

                case "Endnotes":
                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "We reached the end of the endnotes and couldn't find any matches.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;

                case "Comments":
                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "We are finished searching the comments.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;
            }
        }
        /// <summary>
        /// Responds to the FindAndReplaceModel's OnReplaceCompleted event.
        /// </summary>
        /// <param name="mode">The mode that was used to conduct the search.</param>
        /// <param name="count">The number of search results returned.</param>
        private void Model_OnReplaceCompleted(string mode, int count)
        {
            // As with search completion, this depends on parentForm having been set during
            // loading.
            IDialogBase dialogBase = (IDialogBase)this.parentForm;
            switch (mode)
            {
                case "Selection":
                    // Single-step replace modes report only that searching ended; count is not
                    // used for them.
                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "Word finished searching your selection.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;

                case "MainDoc":
                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "Word finished searching your document.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;

                case "ReplaceAll":
                    // Replace All builds its text from count and the model's whole-word tally,
                    // with an empty location suffix for the whole document.
                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, this.ReplaceAllMessage(count, string.Empty), string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;

                case "SelectionReplaceAll":
                    // The suffix " in your selection" is inserted right after the replacement
                    // noun, before the colon.
                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, this.ReplaceAllMessage(count, " in your selection"), string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
                    break;
            }
        }
        /// <summary>
        /// Formats Replace All results.
        /// </summary>
        /// <param name="count">Total the number of replacements.</param>
        /// <param name="where">String used to help formatting.</param>
        /// <returns>Returns a well formatted replace all message.</returns>
        private string ReplaceAllMessage(int count, string where)
        {
            // A zero or negative count returns the short form with no whole-word split, for
            // example "All done. We've made 0 replacements in your selection." when where is " in
            // your selection".
            if (count <= 0)
                return string.Format("All done. We've made 0 replacements{0}.", where);

            // The model's whole-word count is clamped into the range 0 to count so the two parts
            // never go negative or exceed the total; for example, with count 5 and
            // LastReplaceAllWholeWordCount 7, wholeWord becomes 5 and partOfWord 0.
            int wholeWord = System.Math.Min(System.Math.Max(this.model.LastReplaceAllWholeWordCount, 0), count);
            // Every replacement that was not a whole word is counted as inside another word; with
            // count 3 and a whole-word count of 1 this gives 2.
            int partOfWord = count - wholeWord;
            // Each label is singular only for exactly one, so count 3 with 1 whole word yields
            // "All done. We've made 3 replacements: 1 whole word and 2 inside other words."
            string replacementLabel = count == 1 ? "replacement" : "replacements";
            string wholeWordLabel = wholeWord == 1 ? "whole word" : "whole words";
            string partLabel = partOfWord == 1 ? "inside another word" : "inside other words";
            return string.Format("All done. We've made {0} {1}{2}: {3} {4} and {5} {6}.", count, replacementLabel, where, wholeWord, wholeWordLabel, partOfWord, partLabel);
        }
        /// <summary>
        /// Handles the OnFindInChanged event from the associated view.
        /// </summary>
        /// <param name="index">Index of a menu item that was selected.</param>
        private void View_OnFindInChanged(int index)
        {
            // The index is stored as given, with no range check here.
            this.model.CurrentFindInIndex = index;
        }
        /// <summary>
        /// Handles the OnFindNext event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnFindNext(object sender, System.EventArgs e)
        {
            // When the view reports the find command as disabled, the user gets a message and the
            // model is not called.
            if (this.View.IsCommandEnabled("BriraLin.Word.Find"))
            {
                this.model.FindNext();
            }
            else
            {
                // Reaching the message manager needs the form stored in OnLoaded.
                IDialogBase dialogBase = (IDialogBase)this.parentForm;
                MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This operation is not available in the current context.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
            }
        }
        /// <summary>
        /// Handles the OnFindReplaceNext event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnFindReplaceNext(object sender, System.EventArgs e)
        {
            // Uses the find command check, not the replace one, even though this step belongs to
            // the replace flow.
            if (this.View.IsCommandEnabled("BriraLin.Word.Find"))
            {
                this.model.FindReplaceNext();
            }
            else
            {
                // Same unavailable message as the other disabled-command paths.
                IDialogBase dialogBase = (IDialogBase)this.parentForm;
                MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This operation is not available in the current context.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
            }
        }
        /// <summary>
        /// Handles the OnReplace event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnReplace(object sender, System.EventArgs e)
        {
            // Single replace and Replace All share this command check; a disabled command only
            // shows the message.
            if (this.View.IsCommandEnabled("BriraLin.Word.Replace"))
            {
                this.model.Replace();
            }
            else
            {
                // The disabled path shows the message and leaves the model untouched.
                IDialogBase dialogBase = (IDialogBase)this.parentForm;
                MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This operation is not available in the current context.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
            }
        }
        /// <summary>
        /// Handles the OnReplaceAll event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnReplaceAll(object sender, System.EventArgs e)
        {
            // The result count reaches the user later, through Model_OnReplaceCompleted with mode
            // "ReplaceAll" or "SelectionReplaceAll".
            if (this.View.IsCommandEnabled("BriraLin.Word.Replace"))
            {
                this.model.ReplaceAll();
            }
            else
            {
                IDialogBase dialogBase = (IDialogBase)this.parentForm;
                // Shown instead of running ReplaceAll when the replace command is not enabled.
                MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This operation is not available in the current context.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
            }
        }
        /// <summary>
        /// Handles the OnGotoActionChanged event from the associated view.
        /// </summary>
        /// <param name="actionName">The name of the action that changed.</param>
        /// <param name="enableDropdown">Whether to enable the combo box.</param>
        private void View_OnGotoActionChanged(string actionName, ref bool enableDropdown)
        {
            // display message 
            if (actionName == "Bookmark")
                this.model.CurrentGotoActionComment = string.Empty;
            else
                this.model.CurrentGotoActionComment = "Enter + and - to move relative to the current location. Example: +4 will move forward four items.";
            // setup display 
            switch (actionName)
            {
                // Each known kind gets its own prompt label; an unknown name keeps the previous
                // label.
                case "Page":
                    this.model.CurrentGotoActionLabel = "Enter page number:";
                    break;

                case "Section":
                    this.model.CurrentGotoActionLabel = "Enter section number:";
                    break;

                case "Line":
                    this.model.CurrentGotoActionLabel = "Enter line number:";
                    break;

                case "Bookmark":
                    this.model.CurrentGotoActionLabel = "Enter bookmark name:";
                    break;

                case "Comment":
                    // The Comment kind asks for a reviewer's name, and its list is the model's
                    // Comments.
                    this.model.CurrentGotoActionLabel = "Enter reviewer's name:";
                    break;

                case "Footnote":
                    this.model.CurrentGotoActionLabel = "Enter footnote number:";
                    break;

                case "Endnote":
                    this.model.CurrentGotoActionLabel = "Enter endnote number:";
                    break;

                case "Field":
                    this.model.CurrentGotoActionLabel = "Enter field name:";
                    break;

                case "Table":
                    this.model.CurrentGotoActionLabel = "Enter table number:";
                    break;

                case "Graphics":
                    this.model.CurrentGotoActionLabel = "Enter graphics number:";
                    break;

                case "Equation":
                    this.model.CurrentGotoActionLabel = "Enter equation number:";
                    break;

                case "Object":
                    this.model.CurrentGotoActionLabel = "Enter object name:";
                    break;

                case "Heading":
                    this.model.CurrentGotoActionLabel = "Enter heading number:";
                    break;
            }
            // Only these four kinds have name lists, and only for them is enableDropdown set; for
            // the others it keeps whatever the caller passed in.
            if ((actionName == "Bookmark") || (actionName == "Comment") || (actionName == "Field") || (actionName == "Object"))
            {
                enableDropdown = true;
                // only if this action changed
                if (this.model.CurrentGotoActionName != actionName)
                {
                    // The list, index and text are reset only when the kind actually changes, so
                    // picking the same kind again keeps the user's current entry. This comparison
                    // works only because CurrentGotoActionName is updated at the very end of the
                    // method.
                    this.model.CurrentGotoActionsIndex = 0;
                    switch (actionName)
                    {
                        case "Bookmark":
                            // The model's own list is assigned, not a copy, so later lookups and
                            // the dropdown see the same list instance.
                            this.model.CurrentGotoActionsList = this.model.Bookmarks;
                            break;

                        case "Comment":
                            this.model.CurrentGotoActionsList = this.model.Comments;
                            break;

                        case "Field":
                            this.model.CurrentGotoActionsList = this.model.Fields;
                            break;

                        case "Object":
                            this.model.CurrentGotoActionsList = this.model.Objects;
                            break;
                    }
                    // The bounds check covers a null or empty list: for example, switching to
                    // Field with Fields ["DATE", "PAGE"] shows "DATE", while an empty Fields list
                    // leaves the text empty.
                    if (this.model.CurrentGotoActionsList != null && this.model.CurrentGotoActionsIndex >= 0 && this.model.CurrentGotoActionsIndex < this.model.CurrentGotoActionsList.Count)
                        this.model.CurrentGotoActionText = this.model.CurrentGotoActionsList[this.model.CurrentGotoActionsIndex];
                    else
                        this.model.CurrentGotoActionText = string.Empty;
                }
            }
            else
            {
                // Number-based kinds clear every trace of the previous list so
                // ValidateGoToActionText and the text-box handler treat the entry as free text.
                this.model.CurrentGotoActionsIndex = -1;
                this.model.CurrentGotoActionsList = null;
                this.model.CurrentGotoActionText = string.Empty;
            }
            // Must stay last; the change check above compares against the previous kind.
            this.model.CurrentGotoActionName = actionName;
        }
        /// <summary>
        /// Handles the OnGotoPrevious event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnGotoPrevious(object sender, System.EventArgs e)
        {
            // Command availability is checked before validation, so a disabled GoTo shows only the
            // unavailable message and no validation message.
            if (this.View.IsCommandEnabled("BriraLin.Word.GoTo"))
            {
                // Validation runs before navigation; text it refuses (with a message) makes no
                // GoTo.
                if (this.ValidateGoToActionText())
                    this.model.GotoPrevious();
            }
            else
            {
                // Shown instead of navigating when the GoTo command is disabled.
                IDialogBase dialogBase = (IDialogBase)this.parentForm;
                MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This operation is not available in the current context.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
            }
        }
        /// <summary>
        /// Handles the OnGotoNext event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnGotoNext(object sender, System.EventArgs e)
        {
            // Same order as going to the previous item: command check first, then validation, then
            // the model call.
            if (this.View.IsCommandEnabled("BriraLin.Word.GoTo"))
            {
                if (this.ValidateGoToActionText())
                    this.model.GotoNext();
            }
            else
            {
                // Shown instead of navigating when the GoTo command is disabled.
                IDialogBase dialogBase = (IDialogBase)this.parentForm;
                MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This operation is not available in the current context.", string.Empty, System.Drawing.ContentAlignment.MiddleLeft);
            }
        }
        /// <summary>
        /// Handles the OnUpdateSelection event from the associated view.
        /// </summary>
        /// <param name="sender">The object sending the event.</param>
        /// <param name="e">The arguments for the event.</param>
        private void View_OnUpdateSelection(object sender, System.EventArgs e)
        {
            // Passing false to InitializeCurrentSelection leaves the choice of what to refresh to
            // the model; the view is notified only when it returns true.
            if (this.View.Model.InitializeCurrentSelection(false))
            {
                // notify tht view that the selection was updated
                this.View.OnSelectionUpdated();
            }
        }
        /// <summary>
        /// Performs a simple validation on the values that can be specified in the GotoAction text box.
        /// </summary>
        private bool ValidateGoToActionText()
        {
            // List-based kinds check names against their lists; all other kinds accept only empty
            // text or an integer.
            if ((this.model.CurrentGotoActionName == "Bookmark") || (this.model.CurrentGotoActionName == "Comment") || (this.model.CurrentGotoActionName == "Field") || (this.model.CurrentGotoActionName == "Object"))
            {
                IDialogBase dialogBase = (IDialogBase)this.parentForm;
                switch (this.model.CurrentGotoActionName)
                {
                    case "Bookmark":
                        // Bookmark has no number or empty-text bypass: the text must equal a
                        // bookmark name, ignoring case, or the go-to is refused.
                        int bookmarkInt = this.model.Bookmarks.FindIndex(b => b.ToLower() == this.model.CurrentGotoActionText.ToLower());
                        if (bookmarkInt == -1)
                        {
                            MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This bookmark does not exist.", string.Empty, System.Drawing.ContentAlignment.MiddleCenter);
                            return false;
                        }
                        break;

                    case "Comment":
                        // For comments, fields and objects, empty text and any text that
                        // int.TryParse accepts pass without a list lookup; int.TryParse allows a
                        // leading sign, so relative entries such as "+4" pass this way.
                        if (!string.IsNullOrEmpty(this.model.CurrentGotoActionText))
                        {
                            int val;
                            if (!int.TryParse(this.model.CurrentGotoActionText, out val))
                            {
                                // A non-numeric reviewer name must match an entry in Comments,
                                // ignoring case; for example, with Comments ["Ann"], "ann" passes
                                // and "Bob" is refused.
                                int commentInt = this.model.Comments.FindIndex(c => c.ToLower() == this.model.CurrentGotoActionText.ToLower());
                                if (commentInt == -1)
                                {
                                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This reviewer does not exist.", string.Empty, System.Drawing.ContentAlignment.MiddleCenter);
                                    return false;
                                }
                            }
                        }
                        break;

                    case "Field":
                        if (!string.IsNullOrEmpty(this.model.CurrentGotoActionText))
                        {
                            int val;
                            if (!int.TryParse(this.model.CurrentGotoActionText, out val))
                            {
                                // Non-numeric text must be a listed field name, ignoring case.
                                int fieldInt = this.model.Fields.FindIndex(f => f.ToLower() == this.model.CurrentGotoActionText.ToLower());
                                if (fieldInt == -1)
                                {
                                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This field does not exist.", string.Empty, System.Drawing.ContentAlignment.MiddleCenter);
                                    return false;
                                }
                            }
                        }
                        break;

                    case "Object":
                        if (!string.IsNullOrEmpty(this.model.CurrentGotoActionText))
                        {
                            int val;
                            if (!int.TryParse(this.model.CurrentGotoActionText, out val))
                            {
                                // Non-numeric text must be a listed object name, ignoring case.
                                int objectInt = this.model.Objects.FindIndex(o => o.ToLower() == this.model.CurrentGotoActionText.ToLower());
                                if (objectInt == -1)
                                {
                                    MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "This objects does not exist.", string.Empty, System.Drawing.ContentAlignment.MiddleCenter);
                                    return false;
                                }
                            }
                        }
                        break;
                }
            }
            else
            {
                IDialogBase dialogBase = (IDialogBase)this.parentForm;
                // Only the kinds listed here reach the integer check; any other name, including an
                // empty or unset one, returns true without validation.
                switch (this.model.CurrentGotoActionName)
                {
                    case "Page":
                        break;
                    case "Section":
                        break;
                    case "Line":
                        break;
                    case "Footnote":
                        break;
                    case "Endnote":
                        break;
                    case "Table":
                        break;
                    case "Graphic":
                        break;
                    case "Equation":
                        break;
                    case "Heading":
                        break;
                    default:
                        return true;
                }
                // Empty text passes; otherwise the text must parse as an int, so "12" and "-3"
                // pass while "twelve" or "3.5" show the destination message and return false.
                if (!string.IsNullOrEmpty(this.model.CurrentGotoActionText))
                {
                    int val;
                    if (!int.TryParse(this.model.CurrentGotoActionText, out val))
                    {
                        MessageBoxForm.ShowMessageBox(dialogBase.UIContainer.Manager, "Word could not determine the destination.", string.Empty, System.Drawing.ContentAlignment.MiddleCenter);
                        return false;
                    }
                }
            }
            // Reached by every list-based kind that passed its lookup and by every number-based
            // kind with acceptable text.
            return true;
        }
    }
}
