/*
 * Connects a paragraph-sort dialog view to a model it creates itself. It subscribes to the view's
 * load, unload, apply, sort-direction and drop-down events, and turns each one into a model
 * property change or a model call. On load it records the form's window handle and asks the model
 * to initialize its data, and on unload it tells the model to unload. Drop-down choices arrive as
 * display strings, so they are turned back into indexes by rebuilding a reference list of fixed
 * items plus column names. As an IWin32Window it acts as the owner of the error box shown when
 * applying fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Office.Interop.Word;

using BriraLin.MVP;
using BriraLin.Common;


namespace BriraLin.Dialogs.Word
{
    class ParagraphSortPresenter : Presenter<IParagraphSortView>, IWin32Window
    {
        private ParagraphSortModel model;

        private bool loaded = false;

        private Form parentForm = null;

        private IntPtr parentFormHandle = IntPtr.Zero;

        public ParagraphSortPresenter(IParagraphSortView view) : base(view)
        {
            this.model = new ParagraphSortModel();

            this.View.Model = model;

            this.View.OnLoaded += new EventHandler(View_OnLoaded);
            this.View.OnUnloaded += new EventHandler(View_OnUnloaded);
            this.View.OnApplyParagraphSort += new EventHandler(View_OnApplyParagraphSort);
            this.View.OnSortDirectionChanged += new SortDirectionChanged_EventHandler(View_OnSortDirectionChanged);
            this.View.OnDropDownItemChanged += new DropDownItemChanged_EventHandler(View_OnDropDownItemChanged);

            AppLogger.Debug("ParagraphSortPresenter: created");
            
        }



        /// <summary>
        /// Returns the handle captured in View_OnLoaded, so before the view loads it is IntPtr.Zero
        /// and a message box owned by this object has no real owner window.
        /// </summary>
        public IntPtr Handle { get { return parentFormHandle; } }

        void View_OnLoaded(object sender, System.EventArgs e)
        {
            AppLogger.Debug("ParagraphSortPresenter: loaded");

            this.loaded = true;

            // The sender must be the Form raising the event, otherwise the cast throws.
            this.parentFormHandle = ((Form)sender).Handle;
            this.View.Model.InitializeInternalData();
        }

        void View_OnUnloaded(object sender, System.EventArgs e)
        {
            this.model.Unload();
        }



        private void View_OnApplyParagraphSort(object sender, EventArgs e)
        {
            try
            {
                this.model.Apply();
            }
            catch(Exception ex) 
            {
                // Any exception from Apply is reported only by its message, in a box owned by this
                // presenter through Handle.
                MessageBox.Show(this, ex.Message, "The BriraLin", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void View_OnSortDirectionChanged(int level, int index)
        {
            // Wraps the direction between two values: 2 becomes 0 and -1 becomes 1, so stepping
            // past either end cycles. A level other than 1 to 3 falls through the switch and
            // changes nothing.
            if (index > 1) index = 0; else if (index < 0) index = 1;

            switch (level) 
            { 
                case 1: 
                    model.CurrentSortDirection1 = index;
                    break;
                case 2:
                    model.CurrentSortDirection2 = index;
                    break;
                case 3:
                    model.CurrentSortDirection3 = index;
                    break;
            }
             
        }

        private void View_OnDropDownItemChanged(int index, string value)
        {
            switch((ParagraphSortComboBoxIndex)index)
            { 
                case ParagraphSortComboBoxIndex.SortBy:
                    List<string> sortByRefList = new List<string>();

                    // In table mode the list holds only column names, so index 0 is the first
                    // column. Otherwise the fixed SortByItems come first and the columns follow
                    // them. Header row state 1 uses the dictionary's values, and any other state
                    // uses its keys.
                    if (model.SortTableMode)
                    {
                        if (model.CurrentHeaderRowState == 1)
                            sortByRefList.AddRange(model.ColumnList.Values);
                        else
                            sortByRefList.AddRange(model.ColumnList.Keys);

                        // IndexOf gives -1 when the string is not in the list, and that -1 is
                        // stored as it is.
                        model.CurrentSortByIndex = sortByRefList.IndexOf(value);
                    }
                    else
                    {
                        sortByRefList.AddRange(model.SortByItems);

                        if (model.CurrentHeaderRowState == 1)
                            sortByRefList.AddRange(model.ColumnList.Values);
                        else
                            sortByRefList.AddRange(model.ColumnList.Keys);

                        model.CurrentSortByIndex = sortByRefList.IndexOf(value);

                        // Picking either of the first two entries, index 0 or 1, resets both
                        // then-by levels to 0.
                        if (model.CurrentSortByIndex <= 1)
                        {
                            model.CurrentThenByIndex1 = 0;
                            model.CurrentThenByIndex2 = 0;
                        }
                    }
                break;
                case ParagraphSortComboBoxIndex.DirectionSortBy:
                    // Direction drop-downs map straight into TypeItems, and an unknown string
                    // stores -1.
                    model.CurrentTypeIndex1 = model.TypeItems.IndexOf(value);
                break;
                case ParagraphSortComboBoxIndex.ThenBy1:
                    List<string> thenBy1RefList = new List<string>();
                    thenBy1RefList.AddRange(model.ThenByItems);
                    if (model.CurrentHeaderRowState == 1)
                        thenBy1RefList.AddRange(model.ColumnList.Values);
                    else
                        thenBy1RefList.AddRange(model.ColumnList.Keys);

                    model.CurrentThenByIndex1 = thenBy1RefList.IndexOf(value);

                    // Clearing the first then-by level to entry 0 also clears the second, so level
                    // three cannot stay set without level two.
                    if (model.CurrentThenByIndex1 == 0)
                    {
                        model.CurrentThenByIndex2 = 0;
                    }
                break;
                case ParagraphSortComboBoxIndex.DirectionThenBy1:
                    model.CurrentTypeIndex2 = model.TypeItems.IndexOf(value);
                break;
                case ParagraphSortComboBoxIndex.ThenBy2:
                    List<string> thenBy2RefList = new List<string>();
                    thenBy2RefList.AddRange(model.ThenByItems);
                    if (model.CurrentHeaderRowState == 1)
                        thenBy2RefList.AddRange(model.ColumnList.Values);
                    else
                        thenBy2RefList.AddRange(model.ColumnList.Keys);

                    model.CurrentThenByIndex2 = thenBy2RefList.IndexOf(value);
                break;
                case ParagraphSortComboBoxIndex.DirectionThenBy2:
                    model.CurrentTypeIndex3 = model.TypeItems.IndexOf(value);
                break;
                case ParagraphSortComboBoxIndex.LanguageIndex:
                    List<string> languageRecordList = new List<string>(model.LanguageList.Keys);
                    // Matches language keys without regard to case, using the current culture's
                    // lowercasing. Unlike the other cases, a string that is not found leaves the
                    // current index unchanged.
                    int foundIndex = languageRecordList.FindIndex(x => x.ToLower() == value.ToLower());

                    if (foundIndex >= 0)
                        model.CurrentLanguageIndex = foundIndex;
                break;

            }          
        }
    }
}
