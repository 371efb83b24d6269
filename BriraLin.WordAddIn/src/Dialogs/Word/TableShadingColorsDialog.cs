using System;
using System.Drawing;

using BriraLin.AppContainer;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Shading Colors dialog: chooses the background shading colour of the selection.
    /// </summary>
    internal partial class TableShadingColorsDialog : ColorKeysDialog<TableShadingColorsModel>
    {
        public TableShadingColorsDialog() : base("TableShadingColorsDialog", "Shading Colors")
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
            colorSelector.SelectColor(Model.CurrentShadingColor);
        }

        protected override bool SetColor(int wordColor, Color color)
        {
            Model.CurrentShadingColor = wordColor;
            Model.SetShadingColor(wordColor);
            return true;
        }

        protected override void SetActiveColor(MoreColorsDialog dlg)
        {
            dlg.SetActiveWordColor(Model.CurrentShadingColor);
        }
    }
}
