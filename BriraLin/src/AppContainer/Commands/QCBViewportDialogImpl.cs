/*
 * Wraps the form that sets how many quick command bar rows are visible. Control creates the form
 * on demand, and Select shows it modally and records whether it closed with OK. Close applies the
 * chosen row count, saves the bars, then disposes the form. Because Close discards the form every
 * time, the next access to Control builds a fresh one with the current theme. Visible, Enabled and
 * Focused report false while no form exists.
 */
using System;
using System.Windows.Forms;
using BriraLin.Menus;
using BriraLin.Dialogs;
using BriraLin.Common;

namespace BriraLin.AppContainer.Commands
{
    public class QCBViewportDialogImpl : HostUICommand
    {
        #region Dispose
        /// <summary>
        /// The dispose flag ensures the form is released once here. base.Dispose still runs on
        /// every call.
        /// </summary>
        public override void Dispose()
        {
            if (!dispose)
            {
                dispose = true;

                if (viewPort != null)
                {
                    viewPort.Dispose();
                    viewPort = null;
                }
            }
            base.Dispose();
        }
        #endregion

        #region Fields
        private QCBViewPortForm viewPort = null;
        /// <summary>
        /// Set by Select when the form closes with OK. Close uses it to decide whether to apply
        /// SelectedCount.
        /// </summary>
        private bool acceptChanges = false;
        private bool dispose = false;
        #endregion
        #region Properties
        /// <summary>
        /// Creates the form when it is missing, including after Close has disposed it. Returns null
        /// only when ItemInfo is not a DialogInfo.
        /// </summary>
        public override object Control
        {
            get {
                if (this.viewPort == null)
                    CreateDialog();
                return viewPort; 
            }
        }

        public override string Id
        {
            get { return "BriraLin.QCBViewportDialog"; }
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
                if (this.viewPort != null)
                    return this.viewPort.Visible;
                else
                    return false;
            }
        }

        public override bool Enabled
        {
            get {
                if (this.viewPort != null)
                    return this.viewPort.Enabled;
                else
                    return false;
            }
        }

        public override bool Focused
        {
            get
            {
                if (this.viewPort != null)
                    return BriraLin.Common.Win32.GetForegroundWindow() == this.viewPort.Handle;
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

            if (this.viewPort != null)
                this.viewPort.ApplyTheme(this.Theme);
        }
        #endregion
        #region Procedures
        #region CreateDialog
        public virtual void CreateDialog()
        {
            if (this.viewPort == null)
            {
                DialogInfo dInfo = this.ItemInfo as DialogInfo;
                if (dInfo != null)
                {
                    // The form's constructor runs inside the DPI awareness scope. The caption,
                    // Init and theme follow after the scope ends.
                    using (DpiAwarenessContext.Activate())
                    {
                        this.viewPort = new QCBViewPortForm();
                    }
                    this.viewPort.CaptionText = "Quick Command Bars Viewport";
                    this.viewPort.Init(this.Container);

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
                // Reading Control above has already built the form. The DialogInfo then receives
                // the selection request together with the args.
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
                // SelectedCount must be read here, before the form is disposed below and viewPort
                // becomes null.
                this.Container.SetQCBRowVisibleCount(this.viewPort.SelectedCount, true);
                this.Container.SaveQCBs();
            }
            // The form is released on every Close, whether or not the changes were accepted.
            if (this.viewPort != null)
            {
                this.viewPort.Dispose();
                this.viewPort = null;
            }
        }

        public override void Select(bool focus, object options = null)
        {
            // Select does nothing when the form has not been created.
            if (viewPort != null)
            {
                this.acceptChanges = false;
                // ShowDialog blocks until the form closes. Only OK marks the result for Close to
                // apply.
                if (this.viewPort.ShowDialog(this.Manager) == DialogResult.OK)
                {
                    this.acceptChanges = true;
                }
                DialogInfo dInfo = this.ItemInfo as DialogInfo;
                if (dInfo != null)
                    dInfo.Close(DropDownClosedReason.ForceDropDownClose);
            }
        }  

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
