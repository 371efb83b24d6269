/*
 * Derives a set of theme colours from one base colour chosen in the editor, working in HSL.
 * Generate picks the Toolbar or Accent rule table with its reference saturation and lightness and
 * converts the new colour to HSL once with ToHsl. For each rule it then shifts the hue, scales the
 * saturation, offsets the lightness and converts back with FromHsl, which calls HueToRgb once per
 * channel. Results come back in rule-table order as GeneratedColor objects carrying each rule's
 * MenuFont; the class holds no mutable state, so calls are independent.
 */
using BriraLin.AppContainer;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BriraLin.Dialogs.Word
{
    /// <summary>
    /// What the theme creator does when a base colour changes: recomputes the colours that follow it.
    /// Hue is added, saturation follows the new base colour as a fraction of a reference base saturation,
    /// and lightness keeps the colour's own offset from the reference base lightness.
    /// Pure data plus a small HSL conversion.
    /// </summary>
    internal static class ThemeGenerator
    {
        /// <summary>
        /// Generate returns an empty list for None and for any value other than Toolbar or Accent.
        /// </summary>
        internal enum BaseColor { None, Toolbar, Accent }

        /// <summary>
        /// One output of Generate: the part to set, its colour and the rule's MenuFont, which is
        /// null except on the two accent rules marked "MoreItem".
        /// </summary>
        internal sealed class GeneratedColor
        {
            public readonly ThemePartNames Part;
            public readonly string MenuFont;
            public readonly Color Color;

            public GeneratedColor(ThemePartNames part, string menuFont, Color color)
            {
                Part = part;
                MenuFont = menuFont;
                Color = color;
            }
        }

        /// <summary>
        /// Hue is a degree offset added to the base hue; Saturation and Lightness are percentages
        /// measured against the reference values of the rule's table.
        /// </summary>
        private sealed class Rule
        {
            public readonly ThemePartNames Part;
            public readonly float Hue;
            public readonly float Saturation;
            public readonly float Lightness;
            public readonly string MenuFont;

            public Rule(ThemePartNames part, float hue, float saturation, float lightness, string menuFont = null)
            {
                Part = part;
                Hue = hue;
                Saturation = saturation;
                Lightness = lightness;
                MenuFont = menuFont;
            }
        }

        /// <summary>
        /// Reference saturation and lightness of each base, in percent; they equal the first rule
        /// of each table, which lets that rule hand back the input colour unchanged.
        /// </summary>
        private const float ToolbarSaturation = 100f;
        private const float ToolbarLightness = 27f;
        private const float AccentSaturation = 51f;
        private const float AccentLightness = 46f;

        /// <summary>
        /// MenuGradBegin and MenuGradEnd also appear in AccentRules, there with a MenuFont, so
        /// changing either base colour produces values for them.
        /// </summary>
        private static readonly Rule[] ToolbarRules = new Rule[]
        {
            new Rule(ThemePartNames.Toolbar, 0, 100, 27),
            new Rule(ThemePartNames.MenuGradBegin, 0, 100, 25),
            new Rule(ThemePartNames.MenuGradEnd, 0, 100, 27),
            new Rule(ThemePartNames.MenuSelectedGradBegin, -3, 100, 26),
            new Rule(ThemePartNames.MenuSelectedGradEnd, -4, 100, 46),
            new Rule(ThemePartNames.Highlight, 4, 100, 66),
            new Rule(ThemePartNames.DarkColorToken, 24, 73, 52),
        };

        private static readonly Rule[] AccentRules = new Rule[]
        {
            new Rule(ThemePartNames.Accent, 0, 51, 46),
            new Rule(ThemePartNames.AccentGradBegin, 0, 51, 46),
            new Rule(ThemePartNames.WindowTitleGradBegin, 0, 51, 46),
            new Rule(ThemePartNames.MenuDropGradBegin, 0, 51, 46),
            new Rule(ThemePartNames.MenuActiveBackgroundGradBegin, 0, 51, 46),
            new Rule(ThemePartNames.AccentBottom, -1, 100, 19),
            new Rule(ThemePartNames.AccentGradEnd, -1, 100, 19),
            new Rule(ThemePartNames.WindowTitleGradEnd, -1, 100, 19),
            new Rule(ThemePartNames.MenuDropGradEnd, -1, 100, 19),
            new Rule(ThemePartNames.MenuActiveBackgroundGradEnd, -1, 100, 19),
            new Rule(ThemePartNames.MenuGradBegin, -1, 100, 43, "MoreItem"),
            new Rule(ThemePartNames.MenuGradEnd, -1, 100, 43, "MoreItem"),
            new Rule(ThemePartNames.OuterEdgeOuterLine, 0, 44, 59),
            new Rule(ThemePartNames.OuterEdgeInnerLine, 0, 44, 86),
            new Rule(ThemePartNames.OuterSeparatorLightLine, 0, 44, 86),
            new Rule(ThemePartNames.LightColorToken, 0, 44, 86),
        };

        /// <summary>The colours a change of a base colour sets; empty when baseColor is None.</summary>
        public static List<GeneratedColor> Generate(BaseColor baseColor, Color color)
        {
            var results = new List<GeneratedColor>();
            Rule[] rules;
            float baseSaturation;
            float baseLightness;
            switch (baseColor)
            {
                case BaseColor.Toolbar: rules = ToolbarRules; baseSaturation = ToolbarSaturation; baseLightness = ToolbarLightness; break;
                case BaseColor.Accent: rules = AccentRules; baseSaturation = AccentSaturation; baseLightness = AccentLightness; break;
                // No table applies, so the list stays empty.
                default: return results;
            }

            float originalHue, originalSaturation, originalLightness;
            // Converted once; each rule below works from these three values.
            ToHsl(color, out originalHue, out originalSaturation, out originalLightness);

            foreach (var rule in rules)
            {
                Color result;
                // This path is taken by every rule equal to its table's reference with no
                // MenuFont: Toolbar and MenuGradEnd in ToolbarRules, and the first five accent
                // rules.
                if (rule.MenuFont == null && rule.Hue == 0 && rule.Saturation == baseSaturation && rule.Lightness == baseLightness)
                {
                    result = color; // exactly the base, not an HSL round trip that'd lose a 255 to 254 here and there
                }
                else
                {
                    // Scaled relative to the reference; for an accent colour with HSL (200, 0.6,
                    // 0.5), AccentBottom gives 0.6 × 100/51 ≈ 1.18, clamped to 1, while
                    // OuterEdgeInnerLine gives 0.6 × 44/51 ≈ 0.52.
                    float saturation = Clamp(originalSaturation * (rule.Saturation / baseSaturation));
                    // Keeps the rule's distance from the reference lightness: for the same colour,
                    // AccentBottom gives 0.5 + (19 - 46)/100 = 0.23 and OuterEdgeInnerLine gives
                    // 0.5 + 0.40 = 0.90.
                    float lightness = Clamp(originalLightness + (rule.Lightness - baseLightness) / 100);
                    // The hue can fall below 0 or reach 360 here, as with a -1 offset on a hue of
                    // 0; FromHsl wraps it.
                    result = FromHsl(originalHue + rule.Hue, saturation, lightness);
                }
                results.Add(new GeneratedColor(rule.Part, rule.MenuFont, result));
            }
            return results;
        }

        /// <summary>
        /// Keeps saturation and lightness within 0 to 1, which FromHsl needs to produce channels
        /// from 0 to 255.
        /// </summary>
        private static float Clamp(float value) { return Math.Max(0, Math.Min(1, value)); }

        /// <summary>0-360 hue, 0-1 saturation and lightness.</summary>
        private static void ToHsl(Color color, out float hue, out float saturation, out float lightness)
        {
            // Channels as fractions; for example, (255, 0, 128) gives r = 1, g = 0, b ≈ 0.502 and
            // a lightness of 0.5.
            float r = color.R / 255f, g = color.G / 255f, b = color.B / 255f;
            float max = Math.Max(r, Math.Max(g, b));
            float min = Math.Min(r, Math.Min(g, b));
            lightness = (max + min) / 2;
            hue = 0; saturation = 0;
            // Greys have no hue and zero saturation, which also avoids dividing by a zero
            // difference below.
            if (max == min) return;

            float difference = max - min;
            // The denominator depends on which side of 0.5 the lightness falls; pure red gives max
            // 1 and min 0, so saturation 1.
            saturation = lightness > 0.5f ? difference / (2 - max - min) : difference / (max + min);
            // Adding 6 when g < b keeps the red sector positive; (255, 0, 128) gives -0.502 + 6 =
            // 5.498, which is about 330 degrees after scaling.
            if (max == r) hue = (g - b) / difference + (g < b ? 6 : 0);
            else if (max == g) hue = (b - r) / difference + 2;
            else hue = (r - g) / difference + 4;
            hue *= 60;
        }

        private static Color FromHsl(float hue, float saturation, float lightness)
        {
            // C# % keeps the sign of the dividend, hence the second modulo; -1 becomes 359, then
            // 359/360 ≈ 0.997.
            hue = ((hue % 360) + 360) % 360 / 360f;
            float r, g, b;
            if (saturation == 0)
            {
                r = g = b = lightness;
            }
            else
            {
                // q and p are the upper and lower channel bounds at this lightness; each channel
                // falls between them, so with both inputs from 0 to 1 every channel stays from 0
                // to 1.
                float q = lightness < 0.5f ? lightness * (1 + saturation) : lightness + saturation - lightness * saturation;
                float p = 2 * lightness - q;
                r = HueToRgb(p, q, hue + 1f / 3);
                g = HueToRgb(p, q, hue);
                b = HueToRgb(p, q, hue - 1f / 3);
            }
            // Math.Round defaults to rounding halves to even, so a channel exactly halfway between
            // two integers goes to the even one.
            return Color.FromArgb((int)Math.Round(r * 255), (int)Math.Round(g * 255), (int)Math.Round(b * 255));
        }

        private static float HueToRgb(float p, float q, float t)
        {
            // One wrap each way is enough: t is the hue from 0 to 1, shifted by at most a third,
            // so it lies between -1/3 and 4/3.
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            // Piecewise ramp: rising from p to q over the first sixth, flat at q up to one half,
            // falling back to p by two thirds, then staying at p.
            if (t < 1f / 6) return p + (q - p) * 6 * t;
            if (t < 1f / 2) return q;
            if (t < 2f / 3) return p + (q - p) * (2f / 3 - t) * 6;
            return p;
        }
    }
}
