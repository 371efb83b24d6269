using System.ComponentModel;
using System.Drawing;

namespace BriraLin.Controls
{
    /// <summary>
    /// The colours of one state of a TrackBarEx part: face, border (with its width) and highlight.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ColorPack
    {
        public ColorPack()
        {
            Face = SystemColors.Control;
            Border = SystemColors.ControlDark;
            Highlight = SystemColors.ControlLightLight;
            BorderSize = 1;
        }

        public ColorPack(Color border, Color face, Color highlight, int borderSize)
        {
            Border = border;
            Face = face;
            Highlight = highlight;
            BorderSize = borderSize;
        }

        public Color Face { get; set; }
        public Color Border { get; set; }
        public Color Highlight { get; set; }
        public int BorderSize { get; set; }
    }

    /// <summary>
    /// A two-colour linear gradient (ColorA to ColorB).
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ColorLinearGradient
    {
        public ColorLinearGradient()
        {
            ColorA = SystemColors.ControlDark;
            ColorB = SystemColors.ControlDark;
        }

        public ColorLinearGradient(Color a, Color b)
        {
            ColorA = a;
            ColorB = b;
        }

        public Color ColorA { get; set; }
        public Color ColorB { get; set; }
    }
}
