using System.Drawing;
using System.Windows.Forms;

using BriraLin.Dialogs.Word;

namespace BriraLin.Dialogs
{
    /// <summary>
    /// Small themed wait window of the add-in's commands. The Insert Cross-reference pane command
    /// keeps a field of this type but shows none, so it has nothing beyond the base dialog.
    /// </summary>
    internal class ProgressForm : MyFormBase<EmptyModel>
    {
        public ProgressForm()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(260, 90);
            Name = "ProgressForm";
            CaptionText = "Please wait";
            ResumeLayout(false);
        }
    }
}
