using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;

using BriraLin.Common;
using BriraLin.AppContainer;
using BriraLin.Controls;
using BriraLin.Dialogs.Word;


namespace BriraLin.Dialogs.Word
{
    partial class BookmarksDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            //BackPanel
            //
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.BackPanel.Size = new System.Drawing.Size(266, 160);
            //
            //Caption
            //
            this.Caption.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.Caption.Size = new System.Drawing.Size(266, 45);
            //
            //BookmarksDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(270, 209);
            this.Name = "BookmarksDialog";
            this.Text = "Bookmarks";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
