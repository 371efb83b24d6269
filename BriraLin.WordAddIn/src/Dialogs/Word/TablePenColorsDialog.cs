using System;
using System.Drawing;

using BriraLin.AppContainer;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Pen Colors dialog: chooses the default border colour of Word's options (the pen for drawing
    /// table borders).
    /// </summary>
    internal partial class TablePenColorsDialog : ColorKeysDialog<TablePenColorsModel>
    {
        public TablePenColorsDialog() : base("TablePenColorsDialog", "Pen Colors")
        {
        }

        public override void Init(HostUIContainer container)
        {
            base.Init(container);
            Model.OnInitialize += new EventHandler(Model_OnInitialize);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Model.InitializeInternalData();
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            colorSelector.SelectColor(Model.CurrentPenColor);
        }

        protected override bool SetColor(int wordColor, Color color)
        {
            Model.CurrentPenColor = wordColor;
            Model.SetPenColor(wordColor);
            return true;
        }

        protected override void SetActiveColor(MoreColorsDialog dlg)
        {
            dlg.SetActiveWordColor(Model.CurrentPenColor);
        }
    }
}
