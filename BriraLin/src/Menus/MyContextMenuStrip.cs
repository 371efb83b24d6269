using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriraLin.Menus
{
    /// <summary>
    /// Context menu drawn with the menu framework's renderer, so it matches the menu strips.
    /// </summary>
    public class MyContextMenuStrip : ContextMenuStrip
    {
        public MyContextMenuStrip()
        {
            Init();
        }

        public MyContextMenuStrip(IContainer container)
            : base(container)
        {
            Init();
        }

        private void Init()
        {
            RenderMode = ToolStripRenderMode.Professional;
            Renderer = new MyUIRenderer();
            ShowImageMargin = false;
        }
    }
}
