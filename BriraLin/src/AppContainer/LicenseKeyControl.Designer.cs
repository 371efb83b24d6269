namespace BriraLin.AppContainer
{
    partial class LicenseKeyControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            bodyTable = new System.Windows.Forms.TableLayoutPanel();
            CaptionLabel = new System.Windows.Forms.Label();
            licenseKeyLabel = new System.Windows.Forms.Label();
            licenseKeyText = new System.Windows.Forms.TextBox();
            footerPanel = new System.Windows.Forms.Panel();
            buttonsFlow = new System.Windows.Forms.FlowLayoutPanel();
            BackButton = new System.Windows.Forms.Button();
            ActivateButton = new System.Windows.Forms.Button();
            bodyTable.SuspendLayout();
            footerPanel.SuspendLayout();
            buttonsFlow.SuspendLayout();
            SuspendLayout();
            //
            // bodyTable
            //
            bodyTable.ColumnCount = 1;
            bodyTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            bodyTable.Controls.Add(CaptionLabel, 0, 0);
            bodyTable.Controls.Add(licenseKeyLabel, 0, 1);
            bodyTable.Controls.Add(licenseKeyText, 0, 2);
            bodyTable.Dock = System.Windows.Forms.DockStyle.Fill;
            bodyTable.Location = new System.Drawing.Point(0, 0);
            bodyTable.Name = "bodyTable";
            bodyTable.Padding = new System.Windows.Forms.Padding(24, 20, 24, 20);
            bodyTable.RowCount = 4;
            bodyTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            bodyTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            bodyTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            bodyTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            bodyTable.Size = new System.Drawing.Size(480, 174);
            bodyTable.TabIndex = 0;
            //
            // CaptionLabel
            //
            CaptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            CaptionLabel.AutoSize = true;
            CaptionLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CaptionLabel.ForeColor = System.Drawing.Color.FromArgb(31, 31, 31);
            CaptionLabel.Location = new System.Drawing.Point(24, 20);
            CaptionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            CaptionLabel.Name = "CaptionLabel";
            CaptionLabel.Size = new System.Drawing.Size(432, 21);
            CaptionLabel.TabIndex = 0;
            CaptionLabel.Text = "Enter your license key";
            //
            // licenseKeyLabel
            //
            licenseKeyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            licenseKeyLabel.AutoSize = true;
            licenseKeyLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            licenseKeyLabel.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            licenseKeyLabel.Location = new System.Drawing.Point(24, 51);
            licenseKeyLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 8);
            licenseKeyLabel.Name = "licenseKeyLabel";
            licenseKeyLabel.Size = new System.Drawing.Size(432, 15);
            licenseKeyLabel.TabIndex = 1;
            licenseKeyLabel.Text = "Type or paste the license key you received when you bought BriraLin.";
            //
            // licenseKeyText
            //
            licenseKeyText.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            licenseKeyText.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            licenseKeyText.Location = new System.Drawing.Point(24, 74);
            licenseKeyText.Margin = new System.Windows.Forms.Padding(0);
            licenseKeyText.Name = "licenseKeyText";
            licenseKeyText.Size = new System.Drawing.Size(432, 26);
            licenseKeyText.TabIndex = 2;
            licenseKeyText.TextChanged += new System.EventHandler(licenseKeyText_TextChanged);
            //
            // footerPanel
            //
            footerPanel.BackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            footerPanel.Controls.Add(buttonsFlow);
            footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            footerPanel.Location = new System.Drawing.Point(0, 174);
            footerPanel.Name = "footerPanel";
            footerPanel.Padding = new System.Windows.Forms.Padding(16, 13, 16, 13);
            footerPanel.Size = new System.Drawing.Size(480, 56);
            footerPanel.TabIndex = 1;
            footerPanel.Paint += new System.Windows.Forms.PaintEventHandler(footerPanel_Paint);
            //
            // buttonsFlow
            //
            buttonsFlow.AutoSize = true;
            buttonsFlow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            buttonsFlow.Controls.Add(BackButton);
            buttonsFlow.Controls.Add(ActivateButton);
            buttonsFlow.Dock = System.Windows.Forms.DockStyle.Right;
            buttonsFlow.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            buttonsFlow.Location = new System.Drawing.Point(248, 13);
            buttonsFlow.Margin = new System.Windows.Forms.Padding(0);
            buttonsFlow.Name = "buttonsFlow";
            buttonsFlow.Size = new System.Drawing.Size(216, 30);
            buttonsFlow.TabIndex = 0;
            buttonsFlow.WrapContents = false;
            //
            // BackButton
            //
            BackButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BackButton.Location = new System.Drawing.Point(116, 0);
            BackButton.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            BackButton.Name = "BackButton";
            BackButton.Size = new System.Drawing.Size(100, 30);
            BackButton.TabIndex = 1;
            BackButton.Text = "Back";
            BackButton.UseVisualStyleBackColor = true;
            //
            // ActivateButton
            //
            ActivateButton.Enabled = false;
            ActivateButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ActivateButton.Location = new System.Drawing.Point(8, 0);
            ActivateButton.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            ActivateButton.Name = "ActivateButton";
            ActivateButton.Size = new System.Drawing.Size(100, 30);
            ActivateButton.TabIndex = 0;
            ActivateButton.Text = "Activate";
            ActivateButton.UseVisualStyleBackColor = true;
            //
            // LicenseKeyControl
            //
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = System.Drawing.Color.White;
            Controls.Add(bodyTable);
            Controls.Add(footerPanel);
            Name = "LicenseKeyControl";
            Size = new System.Drawing.Size(480, 230);
            bodyTable.ResumeLayout(false);
            bodyTable.PerformLayout();
            footerPanel.ResumeLayout(false);
            footerPanel.PerformLayout();
            buttonsFlow.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel bodyTable;
        private System.Windows.Forms.Panel footerPanel;
        private System.Windows.Forms.FlowLayoutPanel buttonsFlow;
        public System.Windows.Forms.Button ActivateButton;
        public System.Windows.Forms.Button BackButton;
        public System.Windows.Forms.Label CaptionLabel;
        public System.Windows.Forms.Label licenseKeyLabel;
        public System.Windows.Forms.TextBox licenseKeyText;
    }
}
