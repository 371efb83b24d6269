/*
 * Varies the pane's frames, buttons, shadow and background by host version (appVersion), the
 * newDesign flag, the pane's layout and its FormItemType, all read from state inherited from
 * SkinPainter. Each override either draws its own variant or hands the call to the base painter,
 * so any combination not matched here keeps the base look. The class keeps no state of its own,
 * and the painters for later versions derive from it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObroVik.Extensions
{
    //**********************************************************************
    // Purpose: Represents the Painter class for Outlook
    //**********************************************************************
    internal class SkinPainterOL : SkinPainter
    {
        internal SkinPainterOL(ADXContainerControl owner) : base(owner) { }

        internal override void DrawHeaderBorder(Graphics dc, Rectangle rect, int width)
        {
            // The header frame belongs to the old design only, and a width of zero or less draws
            // nothing.
            if (!newDesign && width > 0)
            { 
                // Inspector forms under v2003 get no header frame at all.
                if (appVersion == ADXHostVersion.v2003 && pane.IsInspectorForm()) return;

                // Width minus one keeps the right-hand frame line on rect's last pixel column
                // rather than one past it; the height is left as is.
                var r = new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height);
                // Presets other than tpsDefault and tpsXP fall through and draw no frame.
                switch(pane.Preset) 
                {
                    case AdxTaskPanePreset.tpsDefault:
                        DrawFrame3D(dc, r, width, Border3DStyle.RaisedInner, Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
                        break;
                    case AdxTaskPanePreset.tpsXP: 
                        DrawFrame(dc, r, width, WndColor.Border);                                 
                        break; 
                }
            }
            return;
        }

        internal override void DrawPaneButton(System.Drawing.Graphics dc, System.Drawing.Rectangle btnRect, ADXDrawControlType btnImage,
                                                ADXDrawControlState state, float alpha)
        {
            // Splitter and separator go straight to their own helpers and skip the version checks
            // below.
            if (btnImage == ADXDrawControlType.Splitter)
                DrawSplitterButton(dc, btnRect, state);
            else if (btnImage == ADXDrawControlType.Separator)
                DrawSeparator(dc, btnRect);
            else
            {
                // Set when the custom minimize image is drawn; in every other case the base
                // painter draws the button.
                bool drawCustomButton = false;

                if (newDesign && appVersion == ADXHostVersion.v2007)
                {
                    // Only a minimized pane docked left or right, on v2007 with the new design,
                    // takes the custom path. It always draws the ButtonMinimize skin in Up state,
                    // whatever state is passed.
                    if (pane.IsMinimizedState())
                    {
                        switch (pane.FormLayout)
                        {
                            case ADXWindowLayout.DockLeft:
                            case ADXWindowLayout.DockRight:
                                // Taking one pixel off the width and height keeps the image inside
                                // btnRect's drawable pixels.
                                Rectangle r = new Rectangle(btnRect.Left, btnRect.Top, btnRect.Width - 1, btnRect.Height - 1);
                                Rectangle rActualSrc;
                                // GetSkinRect fills rActualSrc, which is passed to
                                // DrawImageByParts together with the skin rectangle.
                                DrawImageByParts(dc, r, GetSkinRect(AdxSkinPartKind.ButtonMinimize,
                                    ADXDrawControlState.Up, out rActualSrc), rActualSrc, alpha);
                                drawCustomButton = true;
                                break;
                        }
                    }
                }

                if (!drawCustomButton) base.DrawPaneButton(dc, btnRect, btnImage, state, alpha);
            }
        }

        internal override void DrawMainArea(Graphics dc, Rectangle rect)
        {
            // rect is a copy, so inflating it leaves the caller's value alone. Growing it by 4 on
            // each side lets the shadow extend outside the area: 100x50 at 0,0 becomes 108x58 at
            // -4,-4. Without the new design and a dock layout, nothing is drawn.
            if (newDesign && pane.IsDockLayout())
            {
                rect.Inflate(4, 4);
                DrawShadow(dc, rect, AdxSkinPartKind.Shadow);
            }
        }

        protected internal override void DrawBackGround(Graphics dc, Rectangle rect)
        {
            // Stays false when the chosen helper reports that nothing was drawn or when no case
            // matches; the base background is then painted.
            bool drawCustomBack = false;

            if (appVersion == ADXHostVersion.v2007) 
            {
                AdxItemType itemType = pane.FormItemType;

                // On v2007, inspector forms that are not task panes get the base background.
                if (itemType == AdxItemType.OfficeTaskPane)
                    drawCustomBack = DrawCTPBackground(dc, new Rectangle(rect.Left, rect.Top, rect.Width, rect.Height));
                else if (!pane.IsInspectorForm())
                    drawCustomBack =  DrawGradient(dc, rect);
            }
            else if (appVersion == ADXHostVersion.v2010)
            {
                AdxItemType itemType = pane.FormItemType;

                // v2010 adds flat fills for the navigation pane (WndColor.Shadow) and the reading
                // pane (white) alongside the same task-pane and gradient rules.
                if (itemType == AdxItemType.OfficeTaskPane)
                    drawCustomBack = DrawCTPBackground(dc, new Rectangle(rect.Left, rect.Top, rect.Width, rect.Height));
                else if (itemType == AdxItemType.OlNavigationPane)
                {
                    FillColor(dc, rect, WndColor.Shadow);
                    drawCustomBack = true;
                }
                else if (itemType == AdxItemType.OlReadingPane)
                {
                    FillColor(dc, rect, Color.White);
                    drawCustomBack = true;
                }
                else if (!pane.IsInspectorForm())
                    drawCustomBack = DrawGradient(dc, rect);
            }
            else if (appVersion >= ADXHostVersion.v2013)
            {
                // Versions are compared by enum order, so v2013 and any later value always get a
                // plain white fill.
                FillColor(dc, rect, Color.White);
                drawCustomBack = true;
            }

            if(!drawCustomBack)
            base.DrawBackGround(dc, rect);
        }

        internal override void DrawBorder(Graphics dc, Rectangle rect, int depth)
        {
            // v2003 inspector forms use a flat frame in ItemColor.Border, and v2010 reading panes
            // get no border. All other cases use the base border.
            if (pane.IsInspectorForm() && appVersion == ADXHostVersion.v2003)
                DrawFrame(dc, rect, depth, ItemColor.Border);
            else
            {
                if (appVersion == ADXHostVersion.v2010 && pane.FormItemType == AdxItemType.OlReadingPane) return;
                else
                    base.DrawBorder(dc, rect, depth);
            }
        }
    }
}
