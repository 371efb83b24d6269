using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraLin.WordAddIn
{
    /// <summary>
    /// The evaluation page of the activation window: the trial message, the days left and the
    /// buttons to exit, activate a key or start or continue the trial. ActivateForm fills in the
    /// texts and wires the buttons.
    /// </summary>
    public partial class EvaluationControl : UserControl
    {
        public EvaluationControl()
        {
            InitializeComponent();
        }

        public int PreferredHeight(int width)
        {
            // Height zero measures table rows at this width; the docked footer is added
            // separately.
            return bodyTable.GetPreferredSize(new Size(width, 0)).Height + footerPanel.Height;
        }

        private void footerPanel_Paint(object sender, PaintEventArgs e)
        {
            ActivateForm.PaintFooterLine(e.Graphics, footerPanel.ClientRectangle);
        }
    }
}
