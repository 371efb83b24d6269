/*
 * Holds the size and layout settings for inserting a new Word table, starting at five columns by
 * two rows, for a form to bind to. InitializeInternalData reads nothing from Word and only raises
 * OnInitialize. StartUndo and EndUndo share the undoRecord field, which Unload also releases.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using BriraLin.WordAddIn;
using BriraLin.Controls;
using BriraLin.Common;

namespace BriraLin.Dialogs.Word
{
    internal class InsertTableModel
    {
        #region Private Variables
        /// <summary>
        /// The Fields bound to the form
        /// </summary>
        private AddinModule module = null;
        private int numberColumns = 5;
        private int numberRows = 2;
        private float fixedColumn = 0.17f;
        private bool fixedColumnAuto = true;
        private WdAutoFitBehavior autoFitBehavior = WdAutoFitBehavior.wdAutoFitFixed;
        private bool rememberDimensionsActive = false;

        private _Application wordApp;
        private UndoRecord undoRecord = null;
        #endregion

        #region ctor
        public InsertTableModel()
        {
            module = AddinModule.CurrentInstance;
            wordApp = module.WordApp;
         }
        #endregion

        #region Public Fields

        public int NumberColumns
        {
            get { return numberColumns; }
            set { numberColumns = value; }
        }
        public int NumberRows
        {
            get { return numberRows; }
            set { numberRows = value; }
        }
        public float FixedColumn
        {
            get { return fixedColumn; }
            set { fixedColumn = value; }
        }
        /// <summary>
        /// The value is cast between int and WdAutoFitBehavior in both directions, and any int is
        /// stored as given.
        /// </summary>
        public int AutoFitBehavior
        {
            get { return (int)autoFitBehavior; }
            set { autoFitBehavior = (WdAutoFitBehavior)value; }
        }
        public bool RememberDimensionsActive
        {
            get { return rememberDimensionsActive; }
            set { rememberDimensionsActive = value; }
        }
        public bool FixedColumnAuto
        {
            get { return fixedColumnAuto; }
            set { fixedColumnAuto = value; }
        }
        #endregion

        #region IExtension Members
        /// <summary>
        /// Because nothing is read from Word, handlers see the current property values, which are
        /// the defaults on first use.
        /// </summary>
        public void InitializeInternalData()
        {
            OnInitialize?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Releases the undo record only when EndUndo has not already released it and cleared the
        /// field.
        /// </summary>
        public void Unload()
        {
            if (undoRecord != null)
                BriraLin.Common.ComObjects.Release(undoRecord);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Start the undo record
        /// </summary>
        private void StartUndo()
        {
            try
            {
                // A failure to fetch or start the record is logged and swallowed, so StartUndo
                // never throws; if only StartCustomRecord fails, undoRecord stays assigned.
                undoRecord = module.WordApp.UndoRecord;
                undoRecord.StartCustomRecord("Insert Table");
            }
            catch (Exception exception)
            {
                AppLogger.Warn("Suppressed exception", exception);
            }
        }

        /// <summary>
        /// Stop the undo record
        /// </summary>
        private void EndUndo()
        {

            // The record is released and the field cleared in finally, even if ending it throws,
            // so a repeat call does nothing.
            if (undoRecord != null)
            {
                try
                {
                    undoRecord.EndCustomRecord();
                }
                catch (Exception exception)
                {
                    AppLogger.Warn("Suppressed exception", exception);
                }
                finally
                {
                    BriraLin.Common.ComObjects.Release(undoRecord);
                    undoRecord = null;
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised by every InitializeInternalData call.
        /// </summary>
        public event EventHandler OnInitialize;
        #endregion
    }
}
