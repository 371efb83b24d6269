using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using System.Windows.Forms;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;

namespace BriraLin.Dialogs.Word
{
    partial class ShadingStyleDialog
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.SolidColor;
            this.BackPanel.Size = new System.Drawing.Size(176, 160);
            // 
            // Caption
            // 
            this.Caption.Fill.Style = BriraLin.Common.FillStyle.SolidColor;
            this.Caption.Size = new System.Drawing.Size(176, 45);
            // 
            // BordersStyleDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(180, 209);
            this.Name = "BordersStyleDialog";
            this.Text = "Bullets";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
