/*
 * Panel for entering a license key, whose Activate button is enabled only while the text box holds
 * non-whitespace text. It reports the height it needs and draws its footer divider through
 * ActivateForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.WordAddIn;

namespace BriraLin.AppContainer
{
    public partial class LicenseKeyControl : UserControl
    {
        public LicenseKeyControl()
        {
            InitializeComponent();
        }

        private void licenseKeyText_TextChanged(object sender, EventArgs e)
        {
            ActivateButton.Enabled = !string.IsNullOrWhiteSpace(licenseKeyText.Text);
        }

        /// <summary>
        /// Adds the body table's preferred height at the given width to the footer's fixed height,
        /// for example body plus 56.
        /// </summary>
        public int PreferredHeight(int width)
        {
            return bodyTable.GetPreferredSize(new Size(width, 0)).Height + footerPanel.Height;
        }

        private void footerPanel_Paint(object sender, PaintEventArgs e)
        {
            ActivateForm.PaintFooterLine(e.Graphics, footerPanel.ClientRectangle);
        }
    }
}
