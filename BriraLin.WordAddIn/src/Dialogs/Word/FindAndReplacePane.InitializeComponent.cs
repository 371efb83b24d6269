namespace BriraLin.Dialogs.Word
{
    partial class FindAndReplacePane
    {
        private System.ComponentModel.IContainer components = null;

        private BriraLin.Controls.DialogPanel sectionsPanel;
        private BriraLin.Controls.ExpandCollapsePanel findTab;
        private BriraLin.Controls.DialogPanel findBackPanel;
        private BriraLin.Controls.TextBoxEx findText1;
        private BriraLin.Controls.OptionSelectorTopControl findInOptions;
        private BriraLin.Controls.SharpButton F1FindButton1;
        private BriraLin.Controls.SharpButton F3FindNextButton;
        private BriraLin.Controls.SharpButton F4SearchOptionsButton;
        private BriraLin.Controls.SharpButton F5SpecialButton;
        private BriraLin.Controls.SharpButton findF12Button;
        private BriraLin.Controls.ExpandCollapsePanel replaceTab;
        private BriraLin.Controls.DialogPanel replaceBackPanel;
        private BriraLin.Controls.TextBoxEx findText2;
        private BriraLin.Controls.TextBoxEx replaceText;
        private BriraLin.Controls.SharpButton F1FindButton2;
        private BriraLin.Controls.SharpButton F2ReplaceButton;
        private BriraLin.Controls.SharpButton F3ReplaceButton;
        private BriraLin.Controls.SharpButton F4ReplaceAllButton;
        private BriraLin.Controls.SharpButton F5FindNextButton;
        private BriraLin.Controls.SharpButton F6SpecialButton;
        private BriraLin.Controls.SharpButton replaceESCButton;
        private BriraLin.Controls.SharpButton replaceF12Button;
        private BriraLin.Controls.ExpandCollapsePanel gotoTab;
        private BriraLin.Controls.DialogPanel gotoPanel;
        private BriraLin.Controls.TextBoxEx gotoActionText;
        private BriraLin.Controls.SimpleLabel gotoCommentLabel;
        private BriraLin.Controls.SharpButton F1GotoButton;
        private BriraLin.Controls.SharpButton F2GotoButton;
        private BriraLin.Controls.SharpButton F3GotoDropdownButton;
        private BriraLin.Controls.SharpButton F4GotoPreviousButton;
        private BriraLin.Controls.SharpButton F5GotoNextButton;
        private BriraLin.Controls.SharpButton gotoESCButton;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sectionsPanel = new BriraLin.Controls.DialogPanel();
            this.findTab = new BriraLin.Controls.ExpandCollapsePanel();
            this.findBackPanel = new BriraLin.Controls.DialogPanel();
            this.findText1 = new BriraLin.Controls.TextBoxEx();
            this.findInOptions = new BriraLin.Controls.OptionSelectorTopControl();
            this.F1FindButton1 = new BriraLin.Controls.SharpButton();
            this.F3FindNextButton = new BriraLin.Controls.SharpButton();
            this.F4SearchOptionsButton = new BriraLin.Controls.SharpButton();
            this.F5SpecialButton = new BriraLin.Controls.SharpButton();
            this.findF12Button = new BriraLin.Controls.SharpButton();
            this.replaceTab = new BriraLin.Controls.ExpandCollapsePanel();
            this.replaceBackPanel = new BriraLin.Controls.DialogPanel();
            this.findText2 = new BriraLin.Controls.TextBoxEx();
            this.replaceText = new BriraLin.Controls.TextBoxEx();
            this.F1FindButton2 = new BriraLin.Controls.SharpButton();
            this.F2ReplaceButton = new BriraLin.Controls.SharpButton();
            this.F3ReplaceButton = new BriraLin.Controls.SharpButton();
            this.F4ReplaceAllButton = new BriraLin.Controls.SharpButton();
            this.F5FindNextButton = new BriraLin.Controls.SharpButton();
            this.F6SpecialButton = new BriraLin.Controls.SharpButton();
            this.replaceESCButton = new BriraLin.Controls.SharpButton();
            this.replaceF12Button = new BriraLin.Controls.SharpButton();
            this.gotoTab = new BriraLin.Controls.ExpandCollapsePanel();
            this.gotoPanel = new BriraLin.Controls.DialogPanel();
            this.gotoActionText = new BriraLin.Controls.TextBoxEx();
            this.gotoCommentLabel = new BriraLin.Controls.SimpleLabel();
            this.F1GotoButton = new BriraLin.Controls.SharpButton();
            this.F2GotoButton = new BriraLin.Controls.SharpButton();
            this.F3GotoDropdownButton = new BriraLin.Controls.SharpButton();
            this.F4GotoPreviousButton = new BriraLin.Controls.SharpButton();
            this.F5GotoNextButton = new BriraLin.Controls.SharpButton();
            this.gotoESCButton = new BriraLin.Controls.SharpButton();
            this.BackPanel.SuspendLayout();
            this.sectionsPanel.SuspendLayout();
            this.findTab.SuspendLayout();
            this.findBackPanel.SuspendLayout();
            this.replaceTab.SuspendLayout();
            this.replaceBackPanel.SuspendLayout();
            this.gotoTab.SuspendLayout();
            this.gotoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackPanel
            // 
            this.BackPanel.Controls.Add(this.sectionsPanel);
            this.BackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.BackPanel.Size = new System.Drawing.Size(409, 634);
            this.BackPanel.Controls.SetChildIndex(this.sectionsPanel, 0);
            // 
            // sectionsPanel
            // 
            this.sectionsPanel.Controls.Add(this.gotoTab);
            this.sectionsPanel.Controls.Add(this.replaceTab);
            this.sectionsPanel.Controls.Add(this.findTab);
            this.sectionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionsPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.sectionsPanel.Font = new System.Drawing.Font("Arial", 10F);
            this.sectionsPanel.Name = "sectionsPanel";
            this.sectionsPanel.Padding = new System.Windows.Forms.Padding(6);
            this.sectionsPanel.Size = new System.Drawing.Size(409, 589);
            this.sectionsPanel.TabIndex = 0;
            // 
            // findTab
            // 
            this.findTab.AnimationHeightInterval = 30;
            this.findTab.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.findTab.Controls.Add(this.findBackPanel);
            this.findTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.findTab.ExpandedHeight = 422;
            this.findTab.IsExpanded = false;
            this.findTab.Name = "findTab";
            this.findTab.OuterBorderColor = System.Drawing.Color.White;
            this.findTab.Size = new System.Drawing.Size(397, 422);
            this.findTab.TabIndex = 1;
            this.findTab.Tag = "Find";
            this.findTab.Text = "Find";
            this.findTab.UseAnimation = false;
            this.findTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
            this.findTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
            this.findTab.AnimationStarted += new System.EventHandler(this.AnimationStartedHandler);
            this.findTab.AnimationStopped += new System.EventHandler(this.AnimationStoppedHandler);
            // 
            // findBackPanel
            // 
            this.findBackPanel.Controls.Add(this.findText1);
            this.findBackPanel.Controls.Add(this.findInOptions);
            this.findBackPanel.Controls.Add(this.F1FindButton1);
            this.findBackPanel.Controls.Add(this.F3FindNextButton);
            this.findBackPanel.Controls.Add(this.F4SearchOptionsButton);
            this.findBackPanel.Controls.Add(this.F5SpecialButton);
            this.findBackPanel.Controls.Add(this.findF12Button);
            this.findBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.findBackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.findBackPanel.Name = "findBackPanel";
            this.findBackPanel.Size = new System.Drawing.Size(395, 382);
            this.findBackPanel.TabIndex = 0;
            this.findBackPanel.Tag = "Find";
            this.findBackPanel.Visible = false;
            // 
            // findText1
            // 
            this.findText1.Location = new System.Drawing.Point(10, 60);
            this.findText1.Name = "findText1";
            this.findText1.Size = new System.Drawing.Size(370, 30);
            this.findText1.TabIndex = 2;
            this.findText1.Tag = "FindText1";
            this.findText1.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.TextBox_OnApplyText);
            this.findText1.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.TextBox_OnResetText);
            this.findText1.TextChanged += delegate { UpdateFindInButtons(); };
            // 
            // findInOptions
            // 
            this.findInOptions.Location = new System.Drawing.Point(200, 100);
            this.findInOptions.Name = "findInOptions";
            this.findInOptions.Size = new System.Drawing.Size(180, 123);
            this.findInOptions.TabIndex = 3;
            this.findInOptions.Tag = "FindIn";
            this.findInOptions.FunctionKey = System.Windows.Forms.Keys.F2;
            this.findInOptions.FunctionKeyText = "F2 Find in:";
            this.findInOptions.OnSelectedItemChanged += new BriraLin.Controls.OptionSelectorTopControl.SelectedItem_Changed(this.FindInOptions_OnSelectedItemChanged);
            // 
            // F1FindButton1
            // 
            this.F1FindButton1.BorderDoubleSize = true;
            this.F1FindButton1.Location = new System.Drawing.Point(10, 10);
            this.F1FindButton1.Name = "F1FindButton1";
            this.F1FindButton1.Size = new System.Drawing.Size(180, 40);
            this.F1FindButton1.TabIndex = 4;
            this.F1FindButton1.Tag = "F1Find1";
            this.F1FindButton1.Text = "F1 Find what:";
            this.F1FindButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F1FindButton1.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F1FindButton1.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.F1FindButton1.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonAreaDown);
            // 
            // F3FindNextButton
            // 
            this.F3FindNextButton.BorderDoubleSize = true;
            this.F3FindNextButton.Location = new System.Drawing.Point(10, 100);
            this.F3FindNextButton.Name = "F3FindNextButton";
            this.F3FindNextButton.Size = new System.Drawing.Size(180, 40);
            this.F3FindNextButton.TabIndex = 5;
            this.F3FindNextButton.Tag = "F3FindNext";
            this.F3FindNextButton.Text = "F3 Find Next";
            this.F3FindNextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F3FindNextButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F3FindNextButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F4SearchOptionsButton
            // 
            this.F4SearchOptionsButton.BorderDoubleSize = true;
            this.F4SearchOptionsButton.Location = new System.Drawing.Point(10, 150);
            this.F4SearchOptionsButton.Name = "F4SearchOptionsButton";
            this.F4SearchOptionsButton.Size = new System.Drawing.Size(180, 40);
            this.F4SearchOptionsButton.TabIndex = 6;
            this.F4SearchOptionsButton.Tag = "F4SearchOptions";
            this.F4SearchOptionsButton.Text = "F4 Options...";
            this.F4SearchOptionsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4SearchOptionsButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F4SearchOptionsButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F5SpecialButton
            // 
            this.F5SpecialButton.BorderDoubleSize = true;
            this.F5SpecialButton.Location = new System.Drawing.Point(10, 200);
            this.F5SpecialButton.Name = "F5SpecialButton";
            this.F5SpecialButton.Size = new System.Drawing.Size(180, 40);
            this.F5SpecialButton.TabIndex = 7;
            this.F5SpecialButton.Tag = "F5Special";
            this.F5SpecialButton.Text = "F5 Special...";
            this.F5SpecialButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F5SpecialButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F5SpecialButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // findF12Button
            // 
            this.findF12Button.BorderDoubleSize = true;
            this.findF12Button.Location = new System.Drawing.Point(10, 250);
            this.findF12Button.Name = "findF12Button";
            this.findF12Button.Size = new System.Drawing.Size(180, 40);
            this.findF12Button.TabIndex = 8;
            this.findF12Button.Tag = "FindF12";
            this.findF12Button.Text = "F12 Replace";
            this.findF12Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.findF12Button.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.findF12Button.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // replaceTab
            // 
            this.replaceTab.AnimationHeightInterval = 30;
            this.replaceTab.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.replaceTab.Controls.Add(this.replaceBackPanel);
            this.replaceTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.replaceTab.ExpandedHeight = 385;
            this.replaceTab.IsExpanded = false;
            this.replaceTab.Name = "replaceTab";
            this.replaceTab.OuterBorderColor = System.Drawing.Color.White;
            this.replaceTab.Size = new System.Drawing.Size(397, 385);
            this.replaceTab.TabIndex = 9;
            this.replaceTab.Tag = "Replace";
            this.replaceTab.Text = "Replace";
            this.replaceTab.UseAnimation = false;
            this.replaceTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
            this.replaceTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
            this.replaceTab.AnimationStarted += new System.EventHandler(this.AnimationStartedHandler);
            this.replaceTab.AnimationStopped += new System.EventHandler(this.AnimationStoppedHandler);
            // 
            // replaceBackPanel
            // 
            this.replaceBackPanel.Controls.Add(this.findText2);
            this.replaceBackPanel.Controls.Add(this.replaceText);
            this.replaceBackPanel.Controls.Add(this.F1FindButton2);
            this.replaceBackPanel.Controls.Add(this.F2ReplaceButton);
            this.replaceBackPanel.Controls.Add(this.F3ReplaceButton);
            this.replaceBackPanel.Controls.Add(this.F4ReplaceAllButton);
            this.replaceBackPanel.Controls.Add(this.F5FindNextButton);
            this.replaceBackPanel.Controls.Add(this.F6SpecialButton);
            this.replaceBackPanel.Controls.Add(this.replaceESCButton);
            this.replaceBackPanel.Controls.Add(this.replaceF12Button);
            this.replaceBackPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.replaceBackPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.replaceBackPanel.Name = "replaceBackPanel";
            this.replaceBackPanel.Size = new System.Drawing.Size(395, 345);
            this.replaceBackPanel.TabIndex = 0;
            this.replaceBackPanel.Tag = "Replace";
            this.replaceBackPanel.Visible = false;
            // 
            // findText2
            // 
            this.findText2.Location = new System.Drawing.Point(10, 60);
            this.findText2.Name = "findText2";
            this.findText2.Size = new System.Drawing.Size(370, 30);
            this.findText2.TabIndex = 10;
            this.findText2.Tag = "FindText2";
            this.findText2.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.TextBox_OnApplyText);
            this.findText2.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.TextBox_OnResetText);
            this.findText2.TextChanged += delegate { UpdateReplaceButtons(); };
            // 
            // replaceText
            // 
            this.replaceText.Location = new System.Drawing.Point(10, 145);
            this.replaceText.Name = "replaceText";
            this.replaceText.Size = new System.Drawing.Size(370, 30);
            this.replaceText.TabIndex = 11;
            this.replaceText.Tag = "ReplaceText";
            this.replaceText.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.TextBox_OnApplyText);
            this.replaceText.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.TextBox_OnResetText);
            this.replaceText.TextChanged += delegate { UpdateReplaceButtons(); };
            // 
            // F1FindButton2
            // 
            this.F1FindButton2.BorderDoubleSize = true;
            this.F1FindButton2.Location = new System.Drawing.Point(10, 10);
            this.F1FindButton2.Name = "F1FindButton2";
            this.F1FindButton2.Size = new System.Drawing.Size(180, 40);
            this.F1FindButton2.TabIndex = 12;
            this.F1FindButton2.Tag = "F1Find2";
            this.F1FindButton2.Text = "F1 Find what:";
            this.F1FindButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F1FindButton2.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F1FindButton2.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.F1FindButton2.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonAreaDown);
            // 
            // F2ReplaceButton
            // 
            this.F2ReplaceButton.BorderDoubleSize = true;
            this.F2ReplaceButton.Location = new System.Drawing.Point(10, 95);
            this.F2ReplaceButton.Name = "F2ReplaceButton";
            this.F2ReplaceButton.Size = new System.Drawing.Size(180, 40);
            this.F2ReplaceButton.TabIndex = 13;
            this.F2ReplaceButton.Tag = "F2Replace";
            this.F2ReplaceButton.Text = "F2 Replace with:";
            this.F2ReplaceButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2ReplaceButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F2ReplaceButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.F2ReplaceButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonAreaDown);
            // 
            // F3ReplaceButton
            // 
            this.F3ReplaceButton.BorderDoubleSize = true;
            this.F3ReplaceButton.Location = new System.Drawing.Point(10, 180);
            this.F3ReplaceButton.Name = "F3ReplaceButton";
            this.F3ReplaceButton.Size = new System.Drawing.Size(180, 40);
            this.F3ReplaceButton.TabIndex = 14;
            this.F3ReplaceButton.Tag = "F3Replace";
            this.F3ReplaceButton.Text = "F3 Replace";
            this.F3ReplaceButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F3ReplaceButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F3ReplaceButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F4ReplaceAllButton
            // 
            this.F4ReplaceAllButton.BorderDoubleSize = true;
            this.F4ReplaceAllButton.Location = new System.Drawing.Point(200, 180);
            this.F4ReplaceAllButton.Name = "F4ReplaceAllButton";
            this.F4ReplaceAllButton.Size = new System.Drawing.Size(180, 40);
            this.F4ReplaceAllButton.TabIndex = 15;
            this.F4ReplaceAllButton.Tag = "F4ReplaceAll";
            this.F4ReplaceAllButton.Text = "F4 Replace All";
            this.F4ReplaceAllButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4ReplaceAllButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F4ReplaceAllButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F5FindNextButton
            // 
            this.F5FindNextButton.BorderDoubleSize = true;
            this.F5FindNextButton.Location = new System.Drawing.Point(10, 235);
            this.F5FindNextButton.Name = "F5FindNextButton";
            this.F5FindNextButton.Size = new System.Drawing.Size(180, 40);
            this.F5FindNextButton.TabIndex = 16;
            this.F5FindNextButton.Tag = "F5FindNext";
            this.F5FindNextButton.Text = "F5 Find Next";
            this.F5FindNextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F5FindNextButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F5FindNextButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F6SpecialButton
            // 
            this.F6SpecialButton.BorderDoubleSize = true;
            this.F6SpecialButton.Location = new System.Drawing.Point(200, 235);
            this.F6SpecialButton.Name = "F6SpecialButton";
            this.F6SpecialButton.Size = new System.Drawing.Size(180, 40);
            this.F6SpecialButton.TabIndex = 17;
            this.F6SpecialButton.Tag = "F6Special";
            this.F6SpecialButton.Text = "F6 Special...";
            this.F6SpecialButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F6SpecialButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F6SpecialButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // replaceESCButton
            // 
            this.replaceESCButton.BorderDoubleSize = true;
            this.replaceESCButton.Location = new System.Drawing.Point(10, 290);
            this.replaceESCButton.Name = "replaceESCButton";
            this.replaceESCButton.Size = new System.Drawing.Size(180, 40);
            this.replaceESCButton.TabIndex = 18;
            this.replaceESCButton.Tag = "ReplaceESC";
            this.replaceESCButton.Text = "ESC Find";
            this.replaceESCButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.replaceESCButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.replaceESCButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // replaceF12Button
            // 
            this.replaceF12Button.BorderDoubleSize = true;
            this.replaceF12Button.Location = new System.Drawing.Point(200, 290);
            this.replaceF12Button.Name = "replaceF12Button";
            this.replaceF12Button.Size = new System.Drawing.Size(180, 40);
            this.replaceF12Button.TabIndex = 19;
            this.replaceF12Button.Tag = "ReplaceF12";
            this.replaceF12Button.Text = "F12 Go To";
            this.replaceF12Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.replaceF12Button.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.replaceF12Button.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // gotoTab
            // 
            this.gotoTab.AnimationHeightInterval = 30;
            this.gotoTab.BorderAppearance = BriraLin.Common.BorderAppearance.All;
            this.gotoTab.Controls.Add(this.gotoPanel);
            this.gotoTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.gotoTab.ExpandedHeight = 330;
            this.gotoTab.IsExpanded = false;
            this.gotoTab.Name = "gotoTab";
            this.gotoTab.OuterBorderColor = System.Drawing.Color.White;
            this.gotoTab.Size = new System.Drawing.Size(397, 330);
            this.gotoTab.TabIndex = 20;
            this.gotoTab.Tag = "GoTo";
            this.gotoTab.Text = "Go To";
            this.gotoTab.UseAnimation = false;
            this.gotoTab.ExpandCollapse += new System.EventHandler<BriraLin.Controls.ExpandCollapseEventArgs>(this.ExpandCollapseHandler);
            this.gotoTab.BeforeExpandCollapse += new System.EventHandler<BriraLin.Controls.BeforeExpandCollapseEventArgs>(this.BeforeExpandCollapseHandler);
            this.gotoTab.AnimationStarted += new System.EventHandler(this.AnimationStartedHandler);
            this.gotoTab.AnimationStopped += new System.EventHandler(this.AnimationStoppedHandler);
            // 
            // gotoPanel
            // 
            this.gotoPanel.Controls.Add(this.gotoActionText);
            this.gotoPanel.Controls.Add(this.gotoCommentLabel);
            this.gotoPanel.Controls.Add(this.F1GotoButton);
            this.gotoPanel.Controls.Add(this.F2GotoButton);
            this.gotoPanel.Controls.Add(this.F3GotoDropdownButton);
            this.gotoPanel.Controls.Add(this.F4GotoPreviousButton);
            this.gotoPanel.Controls.Add(this.F5GotoNextButton);
            this.gotoPanel.Controls.Add(this.gotoESCButton);
            this.gotoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gotoPanel.Fill.Style = BriraLin.Common.FillStyle.Solid;
            this.gotoPanel.Name = "gotoPanel";
            this.gotoPanel.Size = new System.Drawing.Size(395, 290);
            this.gotoPanel.TabIndex = 0;
            this.gotoPanel.Tag = "GoTo";
            this.gotoPanel.Visible = false;
            // 
            // gotoActionText
            // 
            this.gotoActionText.Location = new System.Drawing.Point(10, 95);
            this.gotoActionText.Name = "gotoActionText";
            this.gotoActionText.Size = new System.Drawing.Size(300, 30);
            this.gotoActionText.TabIndex = 21;
            this.gotoActionText.Tag = "GotoAction";
            this.gotoActionText.OnApplyText += new BriraLin.Controls.OnApplyText_EventHandler(this.TextBox_OnApplyText);
            this.gotoActionText.OnResetText += new BriraLin.Controls.OnResetText_EventHandler(this.TextBox_OnResetText);
            // 
            // gotoCommentLabel
            // 
            this.gotoCommentLabel.Location = new System.Drawing.Point(10, 130);
            this.gotoCommentLabel.Name = "gotoCommentLabel";
            this.gotoCommentLabel.Size = new System.Drawing.Size(370, 45);
            this.gotoCommentLabel.TabIndex = 22;
            // 
            // F1GotoButton
            // 
            this.F1GotoButton.BorderDoubleSize = true;
            this.F1GotoButton.Location = new System.Drawing.Point(10, 10);
            this.F1GotoButton.Name = "F1GotoButton";
            this.F1GotoButton.Size = new System.Drawing.Size(180, 40);
            this.F1GotoButton.TabIndex = 23;
            this.F1GotoButton.Tag = "F1Goto";
            this.F1GotoButton.Text = "F1 Go to what:";
            this.F1GotoButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F1GotoButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F1GotoButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F2GotoButton
            // 
            this.F2GotoButton.BorderDoubleSize = true;
            this.F2GotoButton.Location = new System.Drawing.Point(200, 10);
            this.F2GotoButton.Name = "F2GotoButton";
            this.F2GotoButton.Size = new System.Drawing.Size(60, 40);
            this.F2GotoButton.TabIndex = 24;
            this.F2GotoButton.Tag = "F2Goto";
            this.F2GotoButton.Text = "F2";
            this.F2GotoButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F2GotoButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F2GotoButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F3GotoDropdownButton
            // 
            this.F3GotoDropdownButton.BorderDoubleSize = true;
            this.F3GotoDropdownButton.Location = new System.Drawing.Point(320, 95);
            this.F3GotoDropdownButton.Name = "F3GotoDropdownButton";
            this.F3GotoDropdownButton.Size = new System.Drawing.Size(60, 40);
            this.F3GotoDropdownButton.TabIndex = 25;
            this.F3GotoDropdownButton.Tag = "F3GotoDropdown";
            this.F3GotoDropdownButton.Text = "F3";
            this.F3GotoDropdownButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F3GotoDropdownButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F3GotoDropdownButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            this.F3GotoDropdownButton.ButtonAreaDown += new BriraLin.Controls.ButtonAreaDown_EventHandler(this.SharpButtonAreaDown);
            // 
            // F4GotoPreviousButton
            // 
            this.F4GotoPreviousButton.BorderDoubleSize = true;
            this.F4GotoPreviousButton.Location = new System.Drawing.Point(10, 180);
            this.F4GotoPreviousButton.Name = "F4GotoPreviousButton";
            this.F4GotoPreviousButton.Size = new System.Drawing.Size(180, 40);
            this.F4GotoPreviousButton.TabIndex = 26;
            this.F4GotoPreviousButton.Tag = "F4GotoPrevious";
            this.F4GotoPreviousButton.Text = "F4 Previous";
            this.F4GotoPreviousButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F4GotoPreviousButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F4GotoPreviousButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // F5GotoNextButton
            // 
            this.F5GotoNextButton.BorderDoubleSize = true;
            this.F5GotoNextButton.Location = new System.Drawing.Point(200, 180);
            this.F5GotoNextButton.Name = "F5GotoNextButton";
            this.F5GotoNextButton.Size = new System.Drawing.Size(180, 40);
            this.F5GotoNextButton.TabIndex = 27;
            this.F5GotoNextButton.Tag = "F5GotoNext";
            this.F5GotoNextButton.Text = "F5 Next";
            this.F5GotoNextButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.F5GotoNextButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.F5GotoNextButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // gotoESCButton
            // 
            this.gotoESCButton.BorderDoubleSize = true;
            this.gotoESCButton.Location = new System.Drawing.Point(10, 235);
            this.gotoESCButton.Name = "gotoESCButton";
            this.gotoESCButton.Size = new System.Drawing.Size(180, 40);
            this.gotoESCButton.TabIndex = 28;
            this.gotoESCButton.Tag = "GoToESC";
            this.gotoESCButton.Text = "ESC Replace";
            this.gotoESCButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.gotoESCButton.TextMargin = new System.Windows.Forms.Padding(10, 2, 8, 2);
            this.gotoESCButton.ClickButtonArea += new BriraLin.Controls.ClickButtonArea_EventHandler(this.SharpButtonClick);
            // 
            // FindAndReplacePane
            // 
            this.ClientSize = new System.Drawing.Size(409, 679);
            this.Name = "FindAndReplacePane";
            this.Text = "Find and Replace";
            this.Load += new System.EventHandler(this.FindAndReplacePane_Load);
            this.ADXBeforeTaskPaneShow += new ObroVik.WD.ADXBeforeTaskPaneShowEventHandler(this.FindAndReplacePane_ADXBeforeTaskPaneShow);
            this.gotoPanel.ResumeLayout(false);
            this.gotoTab.ResumeLayout(false);
            this.replaceBackPanel.ResumeLayout(false);
            this.replaceTab.ResumeLayout(false);
            this.findBackPanel.ResumeLayout(false);
            this.findTab.ResumeLayout(false);
            this.sectionsPanel.ResumeLayout(false);
            this.BackPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
