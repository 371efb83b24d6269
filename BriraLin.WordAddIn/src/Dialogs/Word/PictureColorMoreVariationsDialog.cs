using System;
using System.Drawing;

using BriraLin.AppContainer;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// More Variations dialog of the picture colour: shows the pen colour of Word's options and passes the
    /// picked one to the model.
    /// </summary>
    internal partial class PictureColorMoreVariationsDialog : ColorKeysDialog<PictureColorMoreVariationsModel>
    {
        public PictureColorMoreVariationsDialog() : base("PictureColorMoreVariationsDialog", "More Colors")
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
            Model.SetMoreColor(wordColor);
            return true;
        }

        protected override void SetActiveColor(MoreColorsDialog dlg)
        {
            dlg.SetActiveWordColor(Model.CurrentPenColor);
        }
    }
}
