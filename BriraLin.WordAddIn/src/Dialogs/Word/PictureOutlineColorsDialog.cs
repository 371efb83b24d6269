using System;
using System.Drawing;

using BriraLin.AppContainer;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Outline Colors dialog: chooses the outline (border) colour of the selected picture.
    /// </summary>
    internal partial class PictureOutlineColorsDialog : ColorKeysDialog<PictureOutlineColorsModel>
    {
        public PictureOutlineColorsDialog() : base("PictureOutlineColorsDialog", "Outline Colors")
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
            colorSelector.SelectColor(Model.CurrentColor);
        }

        protected override bool SetColor(int wordColor, Color color)
        {
            Model.CurrentColor = wordColor;
            Model.SetMoreColor(wordColor);
            return true;
        }

        protected override void SetActiveColor(MoreColorsDialog dlg)
        {
            dlg.SetActiveWordColor(Model.CurrentColor);
        }
    }
}
