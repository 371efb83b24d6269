/*
 * Wraps the quick command bar selection form as a dialog command. The form is created lazily on
 * the first access to Control and then kept until Dispose. Select shows it modally and, on OK,
 * copies its results into the command's lists. Close applies those lists to the container through
 * ArrangeVisibleQCBs and saves the bars, but only if the last Select ended with OK. Visible,
 * Enabled and Focused report false while no form exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriraLin.Menus;
using BriraLin.Dialogs;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands
{
    public class QCBSelectDialogImpl : HostUICommand
    {
        #region Dispose
        /// <summary>
        /// The dispose flag ensures the form is released once. base.Dispose still runs on every
        /// call.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;

                if (selectPort != null)
                {
                    selectPort.Dispose();
                    selectPort = null;
                }
            }
            base.Dispose();
        }
        #endregion

        #region Fields
        private QCBSelectForm selectPort = null;
        /// <summary>
        /// These lists hold the results of the last accepted dialog run: bar order, selected IDs,
        /// deleted IDs and modified menus. All of them are cleared at the start of each Select.
        /// </summary>
        private List<string> qcbOrder = new List<string>();
        private List<string> qcbSelected = new List<string>();
        private List<string> qcbDeleted = new List<string>();
        private List<MenuInfo> qcbModified = new List<MenuInfo>();
        /// <summary>
        /// True only when the last dialog closed with OK. Close reads it, and it is cleared only at
        /// the start of the next Select.
        /// </summary>
        private bool acceptChanges = false;
        /// <summary>
        /// Records whether the form reported a scale change. The value is passed on to
        /// ArrangeVisibleQCBs.
        /// </summary>
        private bool scaleMenuItems = false;
        private bool dispose = false;
        #endregion
        #region Properties
        /// <summary>
        /// Accessing Control creates the form when it is missing. It returns null only when
        /// ItemInfo is not a DialogInfo.
        /// </summary>
        public override object Control
        {
            get {
                if (this.selectPort == null)
                    CreateDialog();
                return selectPort; 
            }
        }

        public override string Id
        {
            get { return "BriraLin.QCBSelectDialog"; }
        }

        public override string Alias
        {
            get { return null; }
        }

        public override HostUICommandTypes Type
        {
            get { return HostUICommandTypes.Dialog; }
        }

        public override bool Visible
        {
            get { 
                if (this.selectPort != null)
                    return this.selectPort.Visible;
                else
                    return false;
            }
        }

        public override bool Enabled
        {
            get {
                if (this.selectPort != null)
                    return this.selectPort.Enabled;
                else
                    return false;
            }
        }

        public override bool Focused
        {
            get
            {
                // Compares the Windows foreground window with the form's handle. The result is
                // true only while the form itself is the foreground window.
                if (this.selectPort != null)
                    return BriraLin.Common.Win32.GetForegroundWindow() == this.selectPort.Handle;
                else
                    return false;
            }
        }

        public override bool SupportPressedState
        {
            get { return false; }
        }

        public override void UpdateColorTheme()
        {
            base.UpdateColorTheme();

            if (this.selectPort != null)
                this.selectPort.ApplyTheme(this.Theme);
        }
        #endregion
        #region Procedures
        #region CreateDialog
        public virtual void CreateDialog()
        {
            if (this.selectPort == null)
            {
                DialogInfo dInfo = this.ItemInfo as DialogInfo;
                if (dInfo != null)
                {
                    // The constructor runs inside the DPI awareness scope. The caption, Init and
                    // theme are applied after the scope ends.
                    using (DpiAwarenessContext.Activate())
                    {
                        this.selectPort = new QCBSelectForm();
                    }
                    this.selectPort.CaptionText = "Select Quick Command Bars";
                    // Init hands the container to the form before the current theme is applied.
                    this.selectPort.Init(this.Container);

                    // Apply theme
                    this.UpdateColorTheme();
                }
            }
        }
        #endregion
        #region Executing command
        public override void BeforeExecute(ref bool cancel)
        {
        }

        public override void Execute(string args)    
        {
            // Show the form
            if (this.Control != null)
            {
                DialogInfo dInfo = this.ItemInfo as DialogInfo;
                if (dInfo != null)
                    dInfo.Select(true, args);                
            }
        }

        public override void Close(DropDownClosedReason reason)
        {
            // Apply all changes
            if (this.acceptChanges)
            {
                // The lists and the scale flag come from the last accepted Select, and SaveQCBs
                // then stores the result.
                this.Container.ArrangeVisibleQCBs(this.qcbSelected, this.qcbOrder,
                    this.qcbDeleted, this.qcbModified, this.scaleMenuItems, true);
                this.Container.SaveQCBs();
            }
        }

        public override void Select(bool focus, object options = null)
        {
            // The static Opened flag keeps a second modal selection form from being shown while
            // one is already open.
            if (selectPort != null && !QCBSelectForm.Opened)
            {
                this.qcbOrder.Clear();
                this.qcbSelected.Clear();
                this.qcbDeleted.Clear();
                this.qcbModified.Clear();
                this.acceptChanges = false;
                selectPort.RefreshPending = true;
                // ShowDialog blocks until the form closes. Any result other than OK leaves
                // acceptChanges false and all four lists empty.
                if (this.selectPort.ShowDialog(this.Manager) == DialogResult.OK)
                {
                    this.acceptChanges = true;
                    this.scaleMenuItems = selectPort.IsScaleChanged;
                    // The order list is replaced by the list the form returns. The other three are
                    // filled into the command's existing lists.
                    this.qcbOrder = this.selectPort.GetQCBsOrder();
                    this.qcbSelected.AddRange(this.selectPort.GetSelectedQCBs());
                    this.qcbDeleted.AddRange(this.selectPort.GetDeletedIdQCBs());
                    this.qcbModified.AddRange(this.selectPort.GetModifiedIdQCBs());
                }

                // The DialogInfo is force-closed after the form closes, whatever its result.
                DialogInfo dInfo = this.ItemInfo as DialogInfo;
                if (dInfo != null)
                    dInfo.Close(DropDownClosedReason.ForceDropDownClose);

            }
        }  

        /// <summary>
        /// Both key previews return false, leaving keys to other handlers.
        /// </summary>
        public override bool PreviewKeyDown(Keys keyData, bool stillPressed)
        {
            return false;
        }

        public override bool PreviewKeyUp(Keys keyData)
        {
            return false;
        }

        public override bool PreviewMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.PreviewMouseMessage(message, wParam, lParam);
        }
        #endregion
        #endregion
    }
}
