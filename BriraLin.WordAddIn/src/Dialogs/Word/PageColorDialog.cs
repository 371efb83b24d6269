using System;
using System.Drawing;

using BriraLin.AppContainer;
using BriraLin.Common.GraphicLib.Controls;
using BriraLin.MVP;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// Page Color dialog: a picked colour goes to the presenter, which sets the page colour;
    /// automatic (F1) is no page colour.
    /// </summary>
    [PresenterBinding(typeof(PageColorPresenter))]
    internal partial class PageColorDialog : ColorKeysDialog<PageColorModel>, IPageColorView
    {
        public event EventHandler OnLoaded;
        public event PageColorChanged_EventHandler OnPageColorChanged;

        public PageColorDialog() : base("PageColorDialog", "Page Color")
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
            OnLoaded?.Invoke(this, EventArgs.Empty);
        }

        private void Model_OnInitialize(object sender, EventArgs e)
        {
            // Shows the document's page colour when it is one of the selector's colours.
            if (Model.CurrentPageColor != Color.Empty && Model.ColorType == ColorFormatColorType.Standard)
                colorSelector.SelectColor(Model.CurrentPageColor, 2);
        }

        /// <summary>
        /// The RGB colour paired with the Word code is the page colour; automatic hands the
        /// presenter Color.Empty.
        /// </summary>
        protected override bool SetColor(int wordColor, Color color)
        {
            if (wordColor == ColorSelector.WordAutomaticColors[0])
                color = Color.Empty;
            else if (color == Color.Empty)
                return false;
            Model.CurrentPageColor = color;
            OnPageColorChanged?.Invoke(color);
            return true;
        }

        protected override void SetActiveColor(MoreColorsDialog dlg)
        {
            if (Model.CurrentPageColor != Color.Empty)
                dlg.SetActiveColor(Model.CurrentPageColor);
        }
    }
}
