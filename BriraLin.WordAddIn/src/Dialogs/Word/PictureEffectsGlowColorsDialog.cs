using System;
using System.Drawing;

using BriraLin.AppContainer;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Glow Colors dialog: chooses the glow colour of the selected picture (black turns the glow off).
    /// </summary>
    internal partial class PictureEffectsGlowColorsDialog : ColorKeysDialog<PictureEffectsGlowColorsModel>
    {
        public PictureEffectsGlowColorsDialog() : base("PictureEffectsGlowColorsDialog", "Glow Colors")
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
            colorSelector.SelectColor(Model.CurrentColor, 2);
        }

        protected override bool SetColor(int wordColor, Color color)
        {
            if (color == Color.Empty)
                return false;
            Model.CurrentColor = color;
            Model.SetMoreColor(color);
            return true;
        }

        protected override void SetActiveColor(MoreColorsDialog dlg)
        {
            dlg.SetActiveColor(Model.CurrentColor);
        }
    }
}
