using System.Drawing;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace BriraLin.AppContainer {
    partial class ActivateForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            headerPanel = new Panel();
            titleLabel = new Label();
            logoPicture = new PictureBox();
            licenseKeyControl = new LicenseKeyControl();
            evaluationControl = new EvaluationControl();
            headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)logoPicture).BeginInit();
            SuspendLayout();

            // headerPanel - the coloured banner, holding the logo and the page title
            headerPanel.Controls.Add(titleLabel);
            headerPanel.Controls.Add(logoPicture);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Location = new Point(0, 0);
            headerPanel.Name = "headerPanel";
            headerPanel.Padding = new Padding(20, 0, 20, 0);
            headerPanel.Size = new Size(480, 60);
            headerPanel.TabIndex = 0;
            headerPanel.Paint += new PaintEventHandler(headerPanel_Paint);

            // titleLabel
            titleLabel.BackColor = Color.Transparent;
            titleLabel.Dock = DockStyle.Fill;
            titleLabel.Font = new System.Drawing.Font("Segoe UI", 11.0F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            titleLabel.ForeColor = Color.White;
            titleLabel.Location = new Point(120, 0);
            titleLabel.Name = "titleLabel";
            titleLabel.Size = new Size(340, 60);
            titleLabel.TabIndex = 1;
            titleLabel.Text = "Free trial";
            titleLabel.TextAlign = ContentAlignment.MiddleRight;

            // logoPicture
            logoPicture.BackColor = Color.Transparent;
            logoPicture.Dock = DockStyle.Left;
            logoPicture.Location = new Point(20, 0);
            logoPicture.Name = "logoPicture";
            logoPicture.Size = new Size(100, 60);
            logoPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            logoPicture.TabIndex = 0;
            logoPicture.TabStop = false;

            // The two pages are user controls; only one is shown at a time.
            licenseKeyControl.Dock = DockStyle.Fill;
            licenseKeyControl.Location = new Point(0, 60);
            licenseKeyControl.Name = "licenseKeyControl";
            licenseKeyControl.Size = new Size(480, 230);
            licenseKeyControl.TabIndex = 2;
            licenseKeyControl.Visible = false;

            evaluationControl.Dock = DockStyle.Fill;
            evaluationControl.Location = new Point(0, 60);
            evaluationControl.Name = "evaluationControl";
            evaluationControl.Size = new Size(480, 230);
            evaluationControl.TabIndex = 1;
            evaluationControl.Visible = false;
            
            // ActivateForm
            AutoScaleDimensions = new System.Drawing.SizeF(96.0F, 96.0F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.White;
            ClientSize = new Size(480, 266);
            ControlBox = false;
            Controls.Add((Control)licenseKeyControl);
            Controls.Add((Control)evaluationControl);
            Controls.Add(headerPanel);
            Font = new System.Drawing.Font("Segoe UI", 9.0F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActivateForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BriraLin for Microsoft Word";
            Load += new System.EventHandler(ActivateForm_Load);
            headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)logoPicture).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
