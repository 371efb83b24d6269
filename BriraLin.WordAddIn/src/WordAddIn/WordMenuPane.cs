using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObroVik.WD;
using Word = Microsoft.Office.Interop.Word;

using BriraLin.Common;
using BriraLin.AppContainer;

namespace BriraLin.WordAddIn
{
    /// <summary>
    /// Task pane that hosts the add-in's menu in a Word window.
    /// </summary>
    public class WordMenuPane : ADXWordTaskPane
    {
        private AppRebarManager rebarManager;
        private IContainer components = null;

        public WordMenuPane()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The rebar manager is only set once the pane has loaded.
                if (this.rebarManager != null)
                {
                    // Removes the UI that CreateCustomUI built for this same Word window in
                    // WordMenuPane_Load.
                    this.rebarManager.RemoveCustomUI(base.CurrentWordWindowHandle);

                    if (this.components != null)
                        this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        internal AddinModule Module
        {
            // Null when the hosting module is of another type.
            get { return this.AddinModule as AddinModule; }
        }

        private void WordMenuPane_Load(object sender, System.EventArgs e)
        {
            rebarManager = this.Module.RebarManager;

            // RebarManager can be null. The pane then shows no menu, and Dispose has nothing to
            // remove.
            if (rebarManager != null)
            {
                rebarManager.CreateCustomUI(this, base.CurrentWordWindowHandle, false);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WordMenuPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(219, 38);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "WordMenuPane";
            this.Text = "ADXWordTaskPane1";
            this.Load += new System.EventHandler(this.WordMenuPane_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
