/*
 * Builds a theme object from an XML node and answers styling questions from it. CreateTheme reads
 * the node's attributes into a font name, a style, a size step, a text alignment and two separator
 * flags, then walks the child nodes. Each menuFont child becomes an inner theme, built by the same
 * method and linked back to this one as its parent. Other children that have name and value
 * attributes become colour parts. The manager passed in must be set before Font is read, because
 * the font size comes from its container, and GetColorOf parses the stored colour text on every
 * call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace BriraLin.AppContainer
{
    /// <summary>
    /// Theme read from XML: font, text alignment, separator flags, named colour parts, and nested
    /// menuFont themes keyed by id.
    /// </summary>
    public class ThemeInfo : IDisposable
    {
        #region FontSize enum

        /// <summary>
        /// Relative size step that Font applies around the container's toolbar font size; Normal
        /// leaves that size unchanged.
        /// </summary>
        private enum FontSize
        {
            Small,
            Normal,
            Large
        }
        #endregion

        #region Fields

        /// <summary>
        /// Set on the first Dispose call so later calls skip the cleanup; GC.SuppressFinalize still
        /// runs on each call.
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// Taken from the name attribute, or from id when name is empty; may stay empty if neither
        /// is present.
        /// </summary>
        private string name = string.Empty;
        /// <summary>
        /// Empty means this theme names no font of its own, which sends Font to the parent or to
        /// the default face.
        /// </summary>
        private string font = string.Empty;
        private FontStyle fontStyle = FontStyle.Regular;
        private FontSize fontSize = FontSize.Normal;
        private ContentAlignment textAlign = ContentAlignment.MiddleLeft;
        /// <summary>
        /// Part name mapped to raw colour text, filled by CreateTheme from the children that are
        /// not menuFont; Dispose sets it to null.
        /// </summary>
        private Dictionary<string, string> themeParts = new Dictionary<string, string>();
        /// <summary>
        /// Inner themes keyed by the menuFont id attribute; each one has this theme as its
        /// ParentTheme.
        /// </summary>
        private Dictionary<string, ThemeInfo> innerThemes = new Dictionary<string, ThemeInfo>();

        /// <summary>
        /// Font reads the toolbar size through this manager, so it must be set before Font is read.
        /// </summary>
        private XmlUIManager manager = null;
        /// <summary>
        /// Null for a top-level theme; CreateTheme sets it for themes made from menuFont children.
        /// </summary>
        private ThemeInfo parentTheme = null;

        private bool doubleSizeSeparators = false;
        private bool fontSet = false;
        private bool showQCBSeparator = false;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Private, so instances come only from CreateTheme, which also sets Manager and, for inner
        /// themes, ParentTheme.
        /// </summary>
        private ThemeInfo(string name, string font, FontStyle fontStyle,
                        FontSize fontSize, ContentAlignment textAlign, 
                        bool doubleSizeSep, bool showQCBSeparator)
        {
            this.name = name;
            this.font = font;
            this.fontStyle = fontStyle;
            this.fontSize = fontSize;
            this.textAlign = textAlign;
            this.doubleSizeSeparators = doubleSizeSep;
            this.showQCBSeparator = showQCBSeparator;
            // IsFontSet reports only a font named by this theme; an inherited font does not count.
            this.fontSet = (!string.IsNullOrEmpty(this.font));
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~ThemeInfo()
        {
            Dispose();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Child themes are disposed with the parent. Afterwards Parts is null, so ContainsPart
        /// returns false and GetColorOf returns Black.
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                if (themeParts != null)
                {
                    themeParts.Clear();
                    themeParts = null;
                }
                if (innerThemes != null)
                {
                    // Each inner theme disposes its own inner themes in turn, so every nested
                    // level is reached.
                    foreach (ThemeInfo theme in innerThemes.Values)
                        theme.Dispose();
                    innerThemes.Clear();
                }
            }
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Properties

        public string Name
        {
            get
            {
                return name;
            }
        }

        public bool DoubleSizeSeparators
        {
            get
            {
                return doubleSizeSeparators;
            }
        }

        public bool ShowQCBSeparator
        {
            get { return showQCBSeparator; }
        }

        /// <summary>
        /// True only when this theme's own font attribute was non-empty.
        /// </summary>
        public bool IsFontSet
        {
            get
            {
                return fontSet;
            }
        }

        /// <summary>
        /// Returns a new Font on every read, which the caller owns. Size is the container's toolbar
        /// size shifted by 0.75 points: with 9, Small gives 8.25 and Large gives 9.75. The final
        /// Segoe UI fallback ignores fontSize and fontStyle.
        /// </summary>
        public Font Font
        {
            get
            {
                if (!string.IsNullOrEmpty(font))
                {
                    // The base size is read from the container on each access, so a change there
                    // shows up in the next Font returned.
                    float size = manager.Container.ToolbarsFontSize;
                    if (fontSize == FontSize.Small)
                        size -= 0.75f;
                    else if (fontSize == FontSize.Large)
                        size += 0.75f;
                    // The style is a single FontStyle value chosen by CreateTheme, never a
                    // combination of flags.
                    return new Font(font, size, fontStyle);
                }
                else if ((parentTheme != null) && (!string.IsNullOrEmpty(parentTheme.font)))
                {
                    // Inheritance goes one step up, and only when the parent names its own font.
                    // The parent's size and style then apply, not this theme's.
                    return parentTheme.Font;
                }
                else
                    return new Font("Segoe UI", manager.Container.ToolbarsFontSize);
            }
        }

        public ContentAlignment TextAlign
        {
            get
            {
                return textAlign;
            }
        }

        public XmlUIManager Manager
        {
            get
            {
                return manager;
            }
            private set
            {
                manager = value;
            }
        }

        public ThemeInfo ParentTheme
        {
            get
            {
                return parentTheme;
            }
            private set
            {
                parentTheme = value;
            }
        }

        /// <summary>
        /// Part keys are enum member names, so XML part names must match them exactly, case
        /// included.
        /// </summary>
        public bool ContainsPart(ThemePartNames themePart)
        {
            if (themeParts != null)
                return themeParts.ContainsKey(themePart.ToString());
            else
                return false;
        }

        public Color GetColorOf(ThemePartNames themePart)
        {
            if (themeParts != null)
            {
                if (themeParts.ContainsKey(themePart.ToString()))
                {
                    string color = themeParts[themePart.ToString()];
                    // Only "#RRGGBB" is read; for example "#FF8000" gives 255, 128, 0 with full
                    // alpha. Other formats and missing parts give Black. Non-hex digits in the
                    // right shape make int.Parse throw.
                    if ((color.StartsWith("#")) && (color.Length == 7))
                    {
                        // Each pair of characters after the hash is one component, in red, green,
                        // blue order.
                        int r = int.Parse(color.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                        int g = int.Parse(color.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                        int b = int.Parse(color.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                        // Two hex digits keep each component within 0 to 255, the range FromArgb
                        // accepts.
                        return Color.FromArgb(r, g, b);
                    }
                }
            }
            return Color.Black;
        }

        /// <summary>
        /// Exposes the stored dictionary itself, so callers see and can change the parts directly,
        /// and get null after Dispose.
        /// </summary>
        public Dictionary<string, string> Parts
        {
            get
            {
                return themeParts;
            }
            private set
            {
                themeParts = value;
            }
        }

        /// <summary>
        /// Also the stored dictionary itself; after Dispose it is empty but not null.
        /// </summary>
        public Dictionary<string, ThemeInfo> InnerThemes
        {
            get
            {
                return innerThemes;
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns a theme whose Manager is set and whose parts and inner themes come from the
        /// child nodes. All attribute values are compared case-sensitively.
        /// </summary>
        public static ThemeInfo CreateTheme(XmlNode node, XmlUIManager manager)
        {
            ThemeInfo themeInfo = null;
            // A node without attributes yields null.
            if (node.Attributes.Count > 0)
            {
                XmlAttribute attr;

                string font = string.Empty;
                // These defaults match the field initialisers, so a missing attribute gives the
                // same value as an unset field.
                ThemeInfo.FontSize fontSize = ThemeInfo.FontSize.Normal;
                FontStyle fontStyle = FontStyle.Regular;
                string name = string.Empty;
                ContentAlignment textAlign = ContentAlignment.MiddleLeft;
                bool doubleSizeSep = false;
                bool showQCBSetup = false;

                attr = node.Attributes["name"];
                if (attr != null)
                    name = attr.Value;

                // An empty or missing name falls back to the id attribute.
                if (string.IsNullOrEmpty(name))
                {
                    attr = node.Attributes["id"];
                    if (attr != null)
                        name = attr.Value;
                }

                attr = node.Attributes["font"];
                if (attr != null)
                    font = attr.Value;

                attr = node.Attributes["doubleSizeSeparators"];
                // Only the exact text "true" turns a flag on; the same holds for showQCBSeparator.
                if (attr != null)
                    doubleSizeSep = (attr.Value == "true") ? true : false;

                attr = node.Attributes["showQCBSeparator"];
                if (attr != null)
                    showQCBSetup = (attr.Value == "true") ? true : false;

                // A single style only; unknown values keep Regular.
                attr = node.Attributes["fontStyle"];
                if (attr != null)
                {
                    // Matching is exact and lowercase, so a value such as "Bold" leaves the style
                    // Regular.
                    switch (attr.Value)
                    {
                        case "regular":
                            fontStyle = FontStyle.Regular;
                            break;
                        case "bold":
                            fontStyle = FontStyle.Bold;
                            break;
                        case "italic":
                            fontStyle = FontStyle.Italic;
                            break;
                        case "underline":
                            fontStyle = FontStyle.Underline;
                            break;
                    }
                }

                attr = node.Attributes["fontSize"];
                if (attr != null)
                {
                    // Exact lowercase values only; anything else leaves Normal, which Font treats
                    // as no size change.
                    switch (attr.Value)
                    {
                        case "small":
                            fontSize = ThemeInfo.FontSize.Small;
                            break;
                        case "normal":
                            fontSize = ThemeInfo.FontSize.Normal;
                            break;
                        case "large":
                            fontSize = ThemeInfo.FontSize.Large;
                            break;
                    }
                }

                attr = node.Attributes["textAlign"];
                if (attr != null)
                {
                    // Values are camelCase forms of the ContentAlignment member names; anything
                    // else keeps MiddleLeft.
                    switch (attr.Value)
                    {
                        case "topLeft":
                            textAlign = ContentAlignment.TopLeft;
                            break;
                        case "topCenter":
                            textAlign = ContentAlignment.TopCenter;
                            break;
                        case "topRight":
                            textAlign = ContentAlignment.TopRight;
                            break;
                        case "middleLeft":
                            textAlign = ContentAlignment.MiddleLeft;
                            break;
                        case "middleCenter":
                            textAlign = ContentAlignment.MiddleCenter;
                            break;
                        case "middleRight":
                            textAlign = ContentAlignment.MiddleRight;
                            break;
                        case "bottomLeft":
                            textAlign = ContentAlignment.BottomLeft;
                            break;
                        case "bottomCenter":
                            textAlign = ContentAlignment.BottomCenter;
                            break;
                        case "bottomRight":
                            textAlign = ContentAlignment.BottomRight;
                            break;
                    }
                }

                // The theme is built only after every attribute has been read, so the constructor
                // can derive IsFontSet from the final font value.
                themeInfo = new ThemeInfo(name, font, fontStyle, fontSize, textAlign, doubleSizeSep, showQCBSetup);
                themeInfo.Manager = manager;
                // Children whose Attributes is null, such as text nodes, fail both tests below and
                // are skipped.
                if (node.HasChildNodes)
                {
                    ThemeInfo theme;
                    string nm, val;
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        // Nested menuFont nodes become inner themes and may nest further. Those
                        // without a non-empty id are skipped, and a repeated id throws from
                        // Dictionary.Add.
                        if (childNode.Name == "menuFont")
                        {
                            attr = childNode.Attributes["id"];
                            if ((attr != null) && (!string.IsNullOrEmpty(attr.Value)))
                            {
                                // Never null here, because the child has at least its id
                                // attribute; the parent link is set here since the recursive call
                                // does not receive the parent.
                                theme = CreateTheme(childNode, manager);
                                theme.Manager = manager;
                                theme.ParentTheme = themeInfo;
                                // Keyed by id even when the inner theme's Name comes from its own
                                // name attribute.
                                themeInfo.InnerThemes.Add(attr.Value, theme);
                            }
                        }
                        else if (childNode.Attributes != null)
                        {
                            // Reset for each child so that a name or value from an earlier child
                            // does not carry over.
                            nm = string.Empty;
                            val = string.Empty;
                            attr = childNode.Attributes["name"];
                            if (attr != null)
                                nm = attr.Value;
                            attr = childNode.Attributes["value"];
                            if (attr != null)
                                val = attr.Value;

                            // A part needs both a name and a value; a repeated name throws from
                            // Dictionary.Add.
                            if ((!string.IsNullOrEmpty(nm)) && (!string.IsNullOrEmpty(val)))
                                themeInfo.Parts.Add(nm, val);
                        }
                    }
                }
            }
            // Null only when the node had no attributes.
            return themeInfo;
        }
        #endregion Methods
    }
}
