namespace BriraLin.WordAddIn
{
    partial class EvaluationControl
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
            MessageLabel = new System.Windows.Forms.Label();
            TrialBar = new System.Windows.Forms.ProgressBar();
            HintLabel = new System.Windows.Forms.Label();
            footerPanel = new System.Windows.Forms.Panel();
            buttonsFlow = new System.Windows.Forms.FlowLayoutPanel();
            ExitButton = new System.Windows.Forms.Button();
            ActivateButton = new System.Windows.Forms.Button();
            TrialButton = new System.Windows.Forms.Button();
            bodyTable.SuspendLayout();
            footerPanel.SuspendLayout();
            buttonsFlow.SuspendLayout();
            SuspendLayout();
            //
            // bodyTable
            //
            bodyTable.ColumnCount = 1;
            bodyTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            bodyTable.Controls.Add(MessageLabel, 0, 0);
            bodyTable.Controls.Add(TrialBar, 0, 1);
            bodyTable.Controls.Add(HintLabel, 0, 2);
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
            // MessageLabel
            //
            MessageLabel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            MessageLabel.AutoSize = true;
            MessageLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            MessageLabel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            MessageLabel.Location = new System.Drawing.Point(24, 20);
            MessageLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            MessageLabel.Name = "MessageLabel";
            MessageLabel.Size = new System.Drawing.Size(432, 19);
            MessageLabel.TabIndex = 0;
            MessageLabel.Text = "Activate your license key to use BriraLin.";
            //
            // TrialBar
            //
            TrialBar.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TrialBar.Location = new System.Drawing.Point(24, 51);
            TrialBar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            TrialBar.Maximum = 90;
            TrialBar.Name = "TrialBar";
            TrialBar.Size = new System.Drawing.Size(432, 8);
            TrialBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            TrialBar.TabIndex = 1;
            TrialBar.Visible = false;
            //
            // HintLabel
            //
            HintLabel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            HintLabel.AutoSize = true;
            HintLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            HintLabel.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            HintLabel.Location = new System.Drawing.Point(24, 71);
            HintLabel.Margin = new System.Windows.Forms.Padding(0);
            HintLabel.Name = "HintLabel";
            HintLabel.Size = new System.Drawing.Size(432, 15);
            HintLabel.TabIndex = 2;
            HintLabel.Text = "Activate your license key to continue using BriraLin.";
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
            buttonsFlow.Controls.Add(ExitButton);
            buttonsFlow.Controls.Add(ActivateButton);
            buttonsFlow.Controls.Add(TrialButton);
            buttonsFlow.Dock = System.Windows.Forms.DockStyle.Right;
            buttonsFlow.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            buttonsFlow.Location = new System.Drawing.Point(140, 13);
            buttonsFlow.Margin = new System.Windows.Forms.Padding(0);
            buttonsFlow.Name = "buttonsFlow";
            buttonsFlow.Size = new System.Drawing.Size(324, 30);
            buttonsFlow.TabIndex = 0;
            buttonsFlow.WrapContents = false;
            //
            // ExitButton
            //
            ExitButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ExitButton.Location = new System.Drawing.Point(224, 0);
            ExitButton.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            ExitButton.Name = "ExitButton";
            ExitButton.Size = new System.Drawing.Size(100, 30);
            ExitButton.TabIndex = 2;
            ExitButton.Text = "Exit";
            ExitButton.UseVisualStyleBackColor = true;
            //
            // ActivateButton
            //
            ActivateButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ActivateButton.Location = new System.Drawing.Point(116, 0);
            ActivateButton.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            ActivateButton.Name = "ActivateButton";
            ActivateButton.Size = new System.Drawing.Size(100, 30);
            ActivateButton.TabIndex = 1;
            ActivateButton.Text = "Activate";
            ActivateButton.UseVisualStyleBackColor = true;
            //
            // TrialButton
            //
            TrialButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TrialButton.Location = new System.Drawing.Point(8, 0);
            TrialButton.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            TrialButton.Name = "TrialButton";
            TrialButton.Size = new System.Drawing.Size(100, 30);
            TrialButton.TabIndex = 0;
            TrialButton.Text = "Start trial";
            TrialButton.UseVisualStyleBackColor = true;
            //
            // EvaluationControl
            //
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = System.Drawing.Color.White;
            Controls.Add(bodyTable);
            Controls.Add(footerPanel);
            Name = "EvaluationControl";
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
        public System.Windows.Forms.Label MessageLabel;
        public System.Windows.Forms.ProgressBar TrialBar;
        public System.Windows.Forms.Label HintLabel;
        public System.Windows.Forms.Button ExitButton;
        public System.Windows.Forms.Button ActivateButton;
        public System.Windows.Forms.Button TrialButton;
    }
}
