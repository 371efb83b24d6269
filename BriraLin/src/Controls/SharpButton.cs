using System.ComponentModel;
using System.Drawing;

namespace BriraLin.Controls
{
    /// <summary>
    /// The library's standard F-key / command button: a ButtonBase with a pointed or rounded
    /// outline, drawn with the dialog theme's blends.
    /// </summary>
    [ToolboxItem(true)]
    public class SharpButton : ButtonBase
    {
        public SharpButton()
        {
            Size = new Size(100, 30);
        }
    }
}
