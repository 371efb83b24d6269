namespace BriraLin.Dialogs.Word
{
    internal partial class PrintDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BriraLin.Controls.SharpButton ESCButtonR;
        private BriraLin.Controls.ShadowBox ESCButtonRBox;
        private BriraLin.Controls.SharpButton EnterButton;
        private BriraLin.Controls.SharpButton F12ButtonL;
        private BriraLin.Controls.ShadowBox F12ButtonLBox;
        private BriraLin.Controls.SharpButton F1ButtonL;
        private BriraLin.Controls.SharpButton F1ButtonR;
        private BriraLin.Controls.ShadowBox F1LShadowBox;
        private BriraLin.Controls.ShadowBox F1RShadowBox;
        private BriraLin.Controls.SharpButton F2ButtonL;
        private BriraLin.Controls.SharpButton F2ButtonR;
        private BriraLin.Controls.ShadowBox F2LShadowBox;
        private BriraLin.Controls.ShadowBox F2RShadowBox;
        private BriraLin.Controls.SharpButton F3ButtonR;
        private BriraLin.Controls.SharpButton F4ButtonR;
        private BriraLin.Controls.ScrollBarEx ScrollBarExHor;
        private BriraLin.Controls.ScrollBarEx ScrollBarExVert;
        private BriraLin.Controls.WideButton ZoomToPageButton;
        private BriraLin.Controls.DropdownButton ddButtonF10;
        private BriraLin.Controls.DropdownButton ddButtonF11;
        private BriraLin.Controls.DropdownButton ddButtonF3;
        private BriraLin.Controls.DropdownButton ddButtonF4;
        private BriraLin.Controls.WideTextBox ddButtonF5;
        private BriraLin.Controls.DropdownButton ddButtonF6;
        private BriraLin.Controls.DropdownButton ddButtonF7;
        private BriraLin.Controls.DropdownButton ddButtonF8;
        private BriraLin.Controls.DropdownButton ddButtonF9;
        private BriraLin.Controls.DialogPanel dialogPanelLeft;
        private BriraLin.Controls.DialogPanel dialogPanelPreview;
        private BriraLin.Controls.DocPagesViewer docPagesViewer;
        private BriraLin.Controls.DialogPanel docViewPanel;
        private BriraLin.Controls.SimpleLabel labelOfPages;
        private System.Windows.Forms.Label labelPageNumber;
        private System.Windows.Forms.Label labelPrinter;
        private System.Windows.Forms.Label labelSettings;
        private System.Windows.Forms.Panel panel1;
        private BriraLin.Controls.TrackBarEx scaleTrackBar;
        private BriraLin.Controls.ShadowBox shadowBox1;
        private BriraLin.Controls.ShadowBox shadowBox2;
        private BriraLin.Controls.ShadowBox shadowBox3;
        private BriraLin.Controls.ShadowBox shadowBoxF10;
        private BriraLin.Controls.ShadowBox shadowBoxF11;
        private BriraLin.Controls.ShadowBox shadowBoxF3;
        private BriraLin.Controls.ShadowBox shadowBoxF4;
        private BriraLin.Controls.ShadowBox shadowBoxF5;
        private BriraLin.Controls.ShadowBox shadowBoxF6;
        private BriraLin.Controls.ShadowBox shadowBoxF7;
        private BriraLin.Controls.ShadowBox shadowBoxF8;
        private BriraLin.Controls.ShadowBox shadowBoxF9;
        private BriraLin.Controls.TextBoxEx textBoxCopies;
        private BriraLin.Controls.TextBoxEx textBoxPages;
        private BriraLin.Controls.TextBoxEx textBoxScale;
        private BriraLin.Controls.ShadowBox zoomToPagePanel;
    }
}
