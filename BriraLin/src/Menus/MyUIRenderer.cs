/*
 * Paints the host UI's menus, drop-downs and menu items with per-command gradient colors,
 * drop-shadowed text and triangle arrows in place of the professional renderer's defaults. The
 * rendering overrides read the TagInfo held in a strip's or item's Tag, follow its ItemInfo (type,
 * parent, owner, manager state such as edit mode, row mode or which strip is active) and take
 * colors from the MainMenuImpl, PopupImpl or HostUICommand attached to it. Where no TagInfo is
 * found, or no case matches, painting goes to the base renderer. Item text and level boxes share
 * RenderDropshadowText, which draws a black copy offset down and right and then the foreground on
 * top. The recolored check bitmap and the other objects built in the constructor live as long as
 * the renderer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using BriraLin.Common;

namespace BriraLin.Menus
{
    /// <summary>
    /// ToolStrip renderer whose overrides pick colors from the host UI model behind each strip or
    /// item instead of from the color table alone; the color table still supplies MenuItemBorder
    /// and the selected button colors.
    /// </summary>
    public class MyUIRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// The base gets a MyMenuStripColorTable, so every later use of ColorTable (item borders,
        /// selected button fills, UseSystemColors) reads from that table.
        /// </summary>
        public MyUIRenderer() : base(new MyMenuStripColorTable())
        {
            dropDownMenuItemPaintPadding = new Padding(2, 0, 1, 0);
            
            
            // The matrix passes red, green and blue through unchanged and halves alpha, so a fully
            // opaque pixel drawn through blendedImageAttr comes out at about half opacity;
            // Matrix44 stays 1 so the homogeneous term keeps the transform valid.
            inactiveMatrix = new ColorMatrix();
            inactiveMatrix.Matrix00 = inactiveMatrix.Matrix11 = inactiveMatrix.Matrix22 = inactiveMatrix.Matrix44 = 1f;
            inactiveMatrix.Matrix33 = 0.5f; // set alpha level here

            this.blendedImageAttr = new ImageAttributes();
            this.blendedImageAttr.SetColorMatrix(inactiveMatrix);
            
            // Clone gives the renderer its own copy, so the in-place recoloring below changes only
            // this bitmap.
            checkImage = (Bitmap)BriraLin.Resources.checked_menu_item.Clone();
            // Every opaque black pixel of the check mark becomes yellow, matching the yellow frame
            // drawn around pressed items in OnRenderMenuItemBackground.
            SetBitmapForeColor(checkImage, Color.Yellow);
        }

        /// <summary>
        /// Replaces pixels pixel by pixel with GetPixel and SetPixel, so cost grows with width
        /// times height; the bitmap must not use an indexed pixel format, because SetPixel rejects
        /// those.
        /// </summary>
        private static void SetBitmapForeColor(Bitmap bitmap, Color foreColor)
        {
            Color color;
            for (int i = 0; i < bitmap.Width; i++)
                for (int j = 0; j < bitmap.Height; j++)
                {
                    color = bitmap.GetPixel(i, j);
                    // Comparing ARGB values matches only fully opaque pure black; a
                    // semi-transparent or near-black edge pixel keeps its color.
                    if (color.ToArgb() == Color.Black.ToArgb())
                        bitmap.SetPixel(i, j, foreColor);
                }
        }
        protected override void InitializeItem(ToolStripItem item)
        {
            base.InitializeItem(item);
        }
        protected override void Initialize(ToolStrip toolStrip)
        {
            base.Initialize(toolStrip);
        }

        /// <summary>
        /// True when the color table asks for system colors or visual styles are off;
        /// RenderSelectedButtonFill then fills with a solid highlight instead of a gradient.
        /// </summary>
        public bool UseSystemColors
        {
            get
            {
                return (ColorTable.UseSystemColors || !ToolStripManager.VisualStylesEnabled);
            }
        }

        /// <summary>
        /// Written at the start of every OnRenderItemText call, so these hold the values of the
        /// item most recently painted; the width of itemTextRectangle bounds the string
        /// measurements made later in the same call.
        /// </summary>
        Rectangle itemTextRectangle;
        SizeF itemTextSize;
        /// <summary>
        /// Built in the constructor from inactiveMatrix, the half-alpha color matrix.
        /// </summary>
        ImageAttributes blendedImageAttr = null;
        /// <summary>
        /// Yellow copy of the checked menu item resource, drawn at the right of pressed command
        /// items.
        /// </summary>
        Bitmap checkImage = null;
        ColorMatrix inactiveMatrix = null;
        /// <summary>
        /// Set in the constructor to 2 px on the left and 1 px on the right, in the form
        /// DeflateRect takes.
        /// </summary>
        Padding dropDownMenuItemPaintPadding;

        /// <summary>
        /// Adjusts the text rectangle from item settings, then draws according to the item's
        /// TagInfo: ESC items get a left or up arrow and an optional level box, popup entries on
        /// drop-downs get their own text and a right or down arrow, and NEXT items or custom menu
        /// children on top-level strips get an arrow. The popup and custom-child cases draw their
        /// text themselves and return; every other path ends at the shared tail, which draws
        /// shadowed text for enabled items or items on a disabled strip and leaves disabled items
        /// on enabled strips to the base renderer.
        /// </summary>
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            MyToolStripMenuItem item1 = e.Item as MyToolStripMenuItem;
            // Only a positive TextOffsetY moves the text; zero or a negative value leaves the
            // rectangle where the base layout put it.
            if (item1 != null && item1.TextOffsetY > 0)
            {
                Rectangle rect = e.TextRectangle;
                rect.Offset(0, item1.TextOffsetY);
                e.TextRectangle = rect;
            }
            // A TextLeft of zero or more pins the text's left edge in item coordinates and gives
            // it the rest of the item's width; for a 120 px item with TextLeft 30 the rectangle
            // starts at x 30 and is 90 wide, and a TextLeft beyond the width yields width 0 rather
            // than a negative one.
            if (item1 != null && item1.TextLeft >= 0)
            {
                Rectangle rect = e.TextRectangle;
                e.TextRectangle = new Rectangle(item1.TextLeft, rect.Y, Math.Max(0, e.Item.Width - item1.TextLeft), rect.Height);
                // NoPadding stops TextRenderer adding its own left margin on top of the fixed
                // TextLeft.
                e.TextFormat |= TextFormatFlags.NoPadding;
            }
            
            // Set when the parent's command is a MainMenuImpl of type Menu or KDDM; its only
            // effect is a default shadow distance of 2 instead of 1 for items with no
            // TextShadowDistance of their own.
            bool IsKDDMItem = false;

            itemTextRectangle = e.TextRectangle;
            // Measured with wrapping at the text rectangle's width, so a long caption yields a
            // taller size rather than a wider one.
            itemTextSize = e.Graphics.MeasureString(e.Text, e.TextFont, itemTextRectangle.Width);
            if (e.Item.Tag is TagInfo)
            {
                TagInfo tagInfo = (TagInfo)e.Item.Tag;
                UIItemInfo tmpInfo = tagInfo.ItemInfo.ParentInfo;
                if (tmpInfo != null && tmpInfo.UICommand is MainMenuImpl)
                    if (((MainMenuImpl)tmpInfo.UICommand).Type == HostUICommandTypes.Menu || ((MainMenuImpl)tmpInfo.UICommand).Type == HostUICommandTypes.KDDM)
                        IsKDDMItem = true;
                // ESC items get an arrow to the left of the text, the text moved right to make
                // room for it, and when RuntimeTag is a short string a boxed value at the right
                // edge.
                if (tagInfo.TagName == "ESC")
                {
                    int arrowTop;
                    // The arrow is a square of about 45% of the item height, truncated; for a 24
                    // px item it is 10 px, and the top offset (24 - 10) / 2 = 7 is odd, so it is
                    // raised to 8.
                    int arrowSize = (int)(e.Item.Height / 2.2);
                    int arrowOffset = (e.Item.Height - arrowSize) / 2;
                    if (arrowOffset % 2 == 1)
                        arrowOffset++;
                    int arrowLeft;
                    int textWidth;
                    // Width of two spaces in the item font, used as the gap between arrow and text
                    // and, doubled, as the right margin of the level box.
                    SizeF spaceSize = e.Graphics.MeasureString("  ", e.TextFont, itemTextRectangle.Width);

                    Rectangle arrowRect;
                    Triangle.TriangleDirection arrowDirection;
                    // On a drop-down the arrow takes the original text left edge as its x and the
                    // text starts one arrow width plus two spaces further right, running to the
                    // content rectangle's right edge.
                    if (e.Item.IsOnDropDown)
                    {
                        arrowLeft = (int)(e.TextRectangle.Left + arrowSize + spaceSize.Width);
                        textWidth = e.Item.ContentRectangle.Right - arrowLeft;
                        arrowTop = e.TextRectangle.Left;
                    }
                    else
                    {
                        // On a top-level strip the arrow sits one space width in from the left and
                        // the text width also leaves room for the item's right padding.
                        SizeF textSize = e.Graphics.MeasureString(" ", e.TextFont);
                        arrowLeft = (int)(e.Item.Bounds.Left + arrowSize + spaceSize.Width);
                        textWidth = e.Item.Bounds.Width - arrowLeft - e.Item.Padding.Right;
                        arrowTop = (int)textSize.Width;
                    }
                    // The text height is capped at the item height so the moved text cannot draw
                    // below the item.
                    e.TextRectangle = new Rectangle(new Point(arrowLeft, e.TextRectangle.Top), new Size(textWidth, Math.Min(e.TextRectangle.Height, e.Item.Height)));
                    // arrowTop is used here as the arrow's x coordinate; the vertical position
                    // comes from arrowOffset.
                    arrowRect = new Rectangle(arrowTop, arrowOffset, arrowSize, arrowSize);
                    // The arrow points left by default and points up when the parent is a level 1
                    // PopupInfo or a QCB main menu.
                    arrowDirection = Triangle.TriangleDirection.Left;

                    UIItemInfo parentInfo = tagInfo.ItemInfo.ParentInfo;
                    if (parentInfo != null)
                    {
                        if (parentInfo is PopupInfo && ((PopupInfo)parentInfo).Level == 1)
                            arrowDirection = Triangle.TriangleDirection.Up;
                        else if (parentInfo.UICommand is MainMenuImpl && ((MainMenuImpl)parentInfo.UICommand).Type == HostUICommandTypes.QCB)
                            arrowDirection = Triangle.TriangleDirection.Up;
                    }

                    using (SolidBrush arrowBrush = new SolidBrush(e.Item.ForeColor))
                    {
                        using (Pen arrowPen = new Pen(arrowBrush))
                        {
                            Triangle.Paint(e.Graphics, arrowRect, arrowDirection, arrowBrush, arrowPen, true);
                        }
                    }
                    // Only a RuntimeTag string of at most two characters is shown in the level
                    // box; longer strings and non-string tags show no box.
                    if (tagInfo.RuntimeTag is string)
                    {
                        string levelText = (string)tagInfo.RuntimeTag;
                        if (levelText.Length <= 2)
                        {
                            // A bold copy of the item font is created for the box text and
                            // disposed once the box is drawn.
                            using (Font font = new Font(e.TextFont, FontStyle.Bold))
                            {
                                // The box's right edge sits two double-space widths in from the
                                // item's right bound.
                                RenderLevelBox(e, levelText, font, e.Item.Bounds.Right - (int)(spaceSize.Width * 2));
                            }
                        }
                    }
                }
                else if (e.Item.IsOnDropDown)
                {
                    // Only popup entries are handled on drop-downs; other drop-down items fall
                    // through to the shared tail.
                    if (tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Popup)
                    {
                        MenuItemInfo iteminfo = tagInfo.ItemInfo as MenuItemInfo;
                        // For a more item the text rectangle is clipped to the item height so the
                        // vertically centered text stays inside the item.
                        if (iteminfo != null && iteminfo.IsMoreItem)
                        {
                            if (e.TextRectangle.Height > e.Item.Height)
                            {
                                e.TextRectangle = new Rectangle(e.TextRectangle.Location, new Size(e.TextRectangle.Width, e.Item.Height));
                            }
                        }
                        // The caption is drawn here whether or not the item is enabled, always
                        // with shadow distance 1 and the event's own format flags.
                        RenderDropshadowText(e.Graphics, e.Text, e.TextFont, e.TextColor, Color.Black, 255, e.TextRectangle, e.TextFormat, 1);
                        // The submenu arrow is drawn only for enabled popup entries.
                        if (e.Item.Enabled)
                        {
                            int arrowSize = (int)(e.Item.Height / 2.2);
                            int arrowOffset = (e.Item.Height - arrowSize) / 2;
                            if (arrowOffset % 2 == 1)
                                arrowOffset++;
                            // The arrow occupies a square slot one item height wide at the right
                            // end of the item.
                            Rectangle arrowRect = new Rectangle(e.Item.Bounds.Right - e.Item.Height, arrowOffset, arrowSize, arrowSize);
                            Triangle.TriangleDirection dir = Triangle.TriangleDirection.Right;
                            TagInfo ownerTTag = e.Item.OwnerItem.Tag as TagInfo;
                            if (ownerTTag != null)
                            {
                                // The ItemInfo indexer, given the owner's own CommandId, yields
                                // the owner's PopupInfo; only a RowWrap owner can change the
                                // arrow.
                                PopupInfo ownerPopup = ownerTTag.ItemInfo[ownerTTag.ItemInfo.CommandId] as PopupInfo;
                                if (ownerPopup != null && ownerPopup.Direction == DropDownDirection.RowWrap)
                                {
                                    // In RowWrap mode the arrow points down when this popup's
                                    // command lies lower on screen (larger Y) than the command of
                                    // the owner popup's parent.
                                    if (tagInfo.ItemInfo.UICommand.Bounds.Y > ownerPopup.ParentInfo.UICommand.Bounds.Y)
                                    {
                                        dir = Triangle.TriangleDirection.Down;
                                    }
                                }
                            }
                            using (SolidBrush arrowBrush = new SolidBrush(e.Item.ForeColor))
                            {
                                using (Pen arrowPen = new Pen(arrowBrush))
                                {
                                    Triangle.Paint(e.Graphics, arrowRect, dir, arrowBrush, arrowPen, true);
                                }
                            }
                        }
                        // Returning here keeps the shared tail from drawing the caption a second
                        // time.
                        return;
                    }
                }
                else
                {
                    if (!e.Item.IsOnDropDown)
                    {
                        // A child of a custom menu is a popup entry whose owner is a MenuInfo with
                        // IsCustomMenu set, under a QCB main menu; it gets the same arrow
                        // treatment as NEXT items plus its own text layout.
                        bool isCustomMenuChild = false;
                        Triangle.TriangleDirection arrowDirection = Triangle.TriangleDirection.Left;
                        UIItemInfo parentInfo = tagInfo.ItemInfo.ParentInfo;
                        if (parentInfo != null)
                        {
                            // Under a QCB main menu the arrow points down instead of left.
                            if (parentInfo.UICommand is MainMenuImpl && ((MainMenuImpl)parentInfo.UICommand).Type == HostUICommandTypes.QCB)
                            {
                                arrowDirection = Triangle.TriangleDirection.Down;
                                if (tagInfo.ItemInfo.InfoType == UIItemInfoTypes.Popup && tagInfo.ItemInfo.OwnerInfo is MenuInfo && ((MenuInfo)tagInfo.ItemInfo.OwnerInfo).IsCustomMenu)
                                {
                                    isCustomMenuChild = true;
                                }
                            }
                        }
                        if (tagInfo.TagName == "NEXT" || isCustomMenuChild)
                        {
                            int arrowSize = (int)(e.Item.Height / 2.2);
                            int arrowOffset = (e.Item.Height - arrowSize) / 2;   // get the top position of where the arrow should appear
                            if (arrowOffset % 2 == 1)    // if odd number, we can't make it look centered, so let's make it even
                                arrowOffset++;
                            // Width of three spaces, truncated and doubled below to set the
                            // arrow's distance from the right edge.
                            SizeF symbolSize = e.Graphics.MeasureString("   ", e.TextFont, itemTextRectangle.Width);
                            if (isCustomMenuChild)
                            {
                                // For a 100 px wide item with a 10 px arrow and three spaces
                                // measuring 9.6 px, the truncation gives 9, so the arrow starts at
                                // 100 - (10 + 18) = 72.
                                Rectangle rect = new Rectangle(e.Item.Bounds.Width - (arrowSize + (int)symbolSize.Width * 2), arrowOffset, arrowSize, arrowSize);
                                using (SolidBrush arrowBrush = new SolidBrush((e.Item.Enabled || isCustomMenuChild) ? e.Item.ForeColor : Color.Gray))
                                {
                                    using (Pen arrowPen = new Pen(arrowBrush))
                                    {
                                        Triangle.Paint(e.Graphics, rect, arrowDirection, arrowBrush, arrowPen, true);
                                    }
                                }
                                // Uses the item's TextShadowDistance when positive, else 2 for
                                // KDDM-parented items and 1 otherwise.
                                int distance = ((MyToolStripMenuItem)e.Item).TextShadowDistance;
                                // The text starts at a fixed x of 2 and is centered vertically
                                // with mnemonic underlines hidden, independent of the event's own
                                // format flags.
                                Rectangle textRect = new Rectangle(2, e.TextRectangle.Top, e.TextRectangle.Width, e.TextRectangle.Height);
                                RenderDropshadowText(e.Graphics, e.Text, e.TextFont, e.TextColor, Color.Black, 255, textRect, TextFormatFlags.HidePrefix | TextFormatFlags.VerticalCenter, (distance > 0) ? distance : (IsKDDMItem ? 2 : 1));

                                // The caption is already drawn, so the shared tail is skipped.
                                return;
                            }
                            else
                            {
                                // NEXT items draw only the arrow here, gray when the item is
                                // disabled; the caption is left to the shared tail.
                                Rectangle rect = new Rectangle(e.Item.Bounds.Width - (arrowSize + (int)symbolSize.Width * 2), arrowOffset, arrowSize, arrowSize);
                                using (SolidBrush arrowBrush = new SolidBrush((e.Item.Enabled || isCustomMenuChild) ? e.Item.ForeColor : Color.Gray))
                                {
                                    using (Pen arrowPen = new Pen(arrowBrush))
                                    {
                                        Triangle.Paint(e.Graphics, rect, arrowDirection, arrowBrush, arrowPen, true);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Enabled items, and every item of a disabled strip, get shadowed text in the event's
            // text color; a disabled item on an enabled strip is drawn by the base renderer.
            if (e.Item.Enabled || !e.ToolStrip.Enabled)
            {
                int distance = 0;
                if (e.Item is MyToolStripMenuItem)
                {
                    distance = ((MyToolStripMenuItem)e.Item).TextShadowDistance;
                    // A pressed caption moves 1 px right and 1 px down, so the text appears pushed
                    // in.
                    if (((MyToolStripMenuItem)e.Item).CaptionPressed)
                    {
                        Rectangle rect = e.TextRectangle;
                        rect.Offset(1, 1);
                        e.TextRectangle = rect;
                    }
                }
                // Same distance rule as for custom menu children: the item's own
                // TextShadowDistance if positive, else 2 for KDDM-parented items or 1.
                RenderDropshadowText(e.Graphics, e.Text, e.TextFont, e.TextColor, Color.Black, 255, e.TextRectangle, e.TextFormat, (distance > 0) ? distance : (IsKDDMItem ? 2 : 1));
            }
            else
            {
                base.OnRenderItemText(e);
            }
        }

        /// <summary>
        /// Left empty, so the base renderer draws no submenu arrows; arrows come only from the
        /// Triangle.Paint calls in OnRenderItemText.
        /// </summary>
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
        }

        /// <summary>
        /// Draws the base border first, then for a QCB menu strip adds a shadow gradient when the
        /// row directly above it is active.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBorder(e);
            if (e.ToolStrip.Tag is TagInfo)
            {
                TagInfo tag = e.ToolStrip.Tag as TagInfo;
                if (tag.ItemInfo != null)
                {
                    UIItemInfo info = tag.ItemInfo;
                    if (info.InfoType == UIItemInfoTypes.Menu)
                    {
                        MenuInfo menuInfo = (MenuInfo)info;
                        // The command of a Menu-type info is cast directly to MainMenuImpl, so any
                        // other command type would throw here.
                        MainMenuImpl impl = (MainMenuImpl)menuInfo.UICommand;
                        if (impl.Type == HostUICommandTypes.QCB)
                        {
                            bool renderDropShadow = false;
                            UIItemInfo row1 = info.Manager.QCBRow1MenuInfo;
                            UIItemInfo row2 = info.Manager.QCBRow2MenuInfo;
                            UIItemInfo row3 = info.Manager.QCBRow3MenuInfo;
                            UIItemInfo row4 = info.Manager.QCBRow4MenuInfo;
                            UIItemInfo row5 = info.Manager.QCBRow5MenuInfo;
                            UIItemInfo row6 = info.Manager.QCBRow6MenuInfo;
                            UIItemInfo row7 = info.Manager.QCBRow7MenuInfo;
                            UIItemInfo row8 = info.Manager.QCBRow8MenuInfo;
                            UIItemInfo row9 = info.Manager.QCBRow9MenuInfo;
                            UIItemInfo row10 = info.Manager.QCBRow10MenuInfo;
                            UIItemInfo row11 = info.Manager.QCBRow11MenuInfo;
                            UIItemInfo row12 = info.Manager.QCBRow12MenuInfo;

                            // Row 1 is shadowed when the top menu is active and row N when row N -
                            // 1 is active; for example row 3 is shadowed while row 2 is active.
                            // The first matching row wins.
                            if ((info.Equals(row1) && info.Manager.IsInfoActive(info.Manager.TopMenuInfo)))
                                renderDropShadow = true;
                            else if (info.Equals(row2) && impl.Manager.IsInfoActive(row1))
                                renderDropShadow = true;
                            else if (info.Equals(row3) && impl.Manager.IsInfoActive(row2))
                                renderDropShadow = true;
                            else if (info.Equals(row4) && impl.Manager.IsInfoActive(row3))
                                renderDropShadow = true;
                            else if (info.Equals(row5) && impl.Manager.IsInfoActive(row4))
                                renderDropShadow = true;
                            else if (info.Equals(row6) && impl.Manager.IsInfoActive(row5))
                                renderDropShadow = true;
                            else if (info.Equals(row7) && impl.Manager.IsInfoActive(row6))
                                renderDropShadow = true;
                            else if (info.Equals(row8) && impl.Manager.IsInfoActive(row7))
                                renderDropShadow = true;
                            else if (info.Equals(row9) && impl.Manager.IsInfoActive(row8))
                                renderDropShadow = true;
                            else if (info.Equals(row10) && impl.Manager.IsInfoActive(row9))
                                renderDropShadow = true;
                            else if (info.Equals(row11) && impl.Manager.IsInfoActive(row10))
                                renderDropShadow = true;
                            else if (info.Equals(row12) && impl.Manager.IsInfoActive(row11))
                                renderDropShadow = true;
                            
                            // The gradient runs from the command's normal start color to its end
                            // color.
                            if (renderDropShadow)
                                ((MyMenuStrip)e.ToolStrip).PaintShadowGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColor, impl.BackgroundEndColor, renderDropShadow);
                        }
                        else if (impl.Type == HostUICommandTypes.KDDM)
                        {
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Paints popup drop-downs and host menu strips with the start and end colors of their
        /// commands, switching to the active colors for the strip that is active, and returns;
        /// anything not handled falls to the base background.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            ToolStrip ts = e.ToolStrip;
            // An overflow panel with no Tag of its own borrows the TagInfo of the strip that owns
            // its overflow button, so it is painted like that strip.
            if (ts.Tag == null && ts is ToolStripOverflow)
            {
                ToolStripOverflow overflow = (ToolStripOverflow)ts;
                ts = overflow.OwnerItem.GetCurrentParent();
            }
            if (ts.Tag is TagInfo)
            {
                TagInfo tag = ts.Tag as TagInfo;
                if (tag.ItemInfo != null)
                {
                    UIItemInfo info = tag.ItemInfo;

                    if (info.InfoType == UIItemInfoTypes.Popup)
                    {
                        // The indexer with the info's own CommandId gives its PopupInfo; both it
                        // and the PopupImpl must be present, or painting falls to the base.
                        PopupInfo popup = info[info.CommandId] as PopupInfo;
                        PopupImpl impl = (PopupImpl)info.UICommand;
                        if (popup != null && impl != null)
                        {
                            // In row mode the gradient is painted only when the manager is not in
                            // ensure-visible mode or is in drop-down row mode; ensure-visible mode
                            // without drop-down row mode leaves the background to the base
                            // renderer.
                            if (popup.RowMode)
                            {
                                if (!popup.Manager.IsEnsureVisibleMode)
                                {
                                    // The active colors go only to the strip the popup reports as
                                    // active, so one popup can show an active strip and inactive
                                    // ones at the same time.
                                    if (impl.IsToolStripActive(ts))
                                    {
                                        ((MyToolStripDropDownMenu)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColorActive, impl.BackgroundEndColorActive);
                                        return;
                                    }
                                    else
                                    {
                                        ((MyToolStripDropDownMenu)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColor, impl.BackgroundEndColor);
                                        return;
                                    }
                                }
                                else if (popup.Manager.IsDropDownRowMode)
                                {
                                    if (impl.IsToolStripActive(ts))
                                    {
                                        ((MyToolStripDropDownMenu)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColorActive, impl.BackgroundEndColorActive);
                                        return;
                                    }
                                    else
                                    {
                                        ((MyToolStripDropDownMenu)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColor, impl.BackgroundEndColor);
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                if (impl.IsToolStripActive(ts))
                                {
                                    ((MyToolStripDropDownMenu)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColorActive, impl.BackgroundEndColorActive);
                                    return;
                                }
                                else
                                {
                                    ((MyToolStripDropDownMenu)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColor, impl.BackgroundEndColor);
                                    return;
                                }
                            }
                        }
                    }
                    else if (info.InfoType == UIItemInfoTypes.Menu)
                    {
                        MenuInfo menuInfo = (MenuInfo)info;
                        MainMenuImpl impl = (MainMenuImpl)menuInfo.UICommand;
                        if (impl.Type == HostUICommandTypes.Menu)
                        {
                            // While QCB rows are active the Menu strip keeps its normal colors
                            // even if it is itself active; when neither condition holds, the base
                            // renderer paints it.
                            if (menuInfo.Manager.IsQCBRowsActive)
                            {
                                ((MyMenuStrip)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColor, impl.BackgroundEndColor);
                                return;
                            }
                            else if (impl.IsMenuActive)
                            {
                                bool renderDropShadow = false;
                                ((MyMenuStrip)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColorActive, impl.BackgroundEndColorActive);
                                // The active strip also gets a two-pixel top and left edge in the
                                // command's active line colors.
                                Draw3DCorner(e.Graphics, e.AffectedBounds, impl.ActiveLineStartColor, impl.ActiveLineEndColor);
                                return;
                            }
                        }
                        else if (impl.Type == HostUICommandTypes.QCB || impl.Type == HostUICommandTypes.KDDM)
                        {
                            // QCB and KDDM strips count as active while the menu is active or one
                            // of their commands is executing; every branch here returns, so the
                            // base renderer never paints them.
                            if (impl.IsMenuActive || menuInfo.IsQCBCommandExecuting || menuInfo.IsKDDMCommandExecuting)
                            {
                                // While a dialog is open the strip is painted in a fixed dark gray
                                // gradient instead of the command's colors.
                                if (((MyMenuStrip)ts).DialogOpened)
                                {
                                    ((MyMenuStrip)ts).PaintGradient(e.Graphics, e.AffectedBounds, Color.DarkGray, Color.FromArgb(255, 64, 64, 64));
                                }
                                else
                                {
                                    bool renderDropShadow = false;
                                    ((MyMenuStrip)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColorActive, impl.BackgroundEndColorActive);
                                    Draw3DCorner(e.Graphics, e.AffectedBounds, impl.ActiveLineStartColor, impl.ActiveLineEndColor);
                                }
                                return;
                            }
                            else
                            {
                                bool renderDropShadow = false;
                                ((MyMenuStrip)ts).PaintGradient(e.Graphics, e.AffectedBounds, impl.BackgroundStartColor, impl.BackgroundEndColor);
                                return;
                            }
                        }
                    }
                }
            }
            base.OnRenderToolStripBackground(e);
        }

        /// <summary>
        /// Draws value, at most two characters, in a small white-framed box whose right edge is
        /// near right, with the glyphs centered on their visible outline rather than on the line
        /// box.
        /// </summary>
        void RenderLevelBox(ToolStripItemTextRenderEventArgs e, string value, Font font, int right)
        {
            Size textSize = TextRenderer.MeasureText(e.Graphics, value, font, Size.Empty, TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);

            // The box is at least as wide as the item is tall, and at most 3 px shorter than the
            // item; if ScaleToDpi(6) and ScaleToDpi(2) give 6 and 2 and "12" measures 14 by 13 in
            // a 24 px item, the box is max(20, 24) = 24 wide and min(15, 21) = 15 tall.
            int width = Math.Max(textSize.Width + (HostUIContainer.ScaleToDpi(6)), e.Item.Height);
            int height = Math.Min(textSize.Height + (HostUIContainer.ScaleToDpi(2)), e.Item.Height - 3);

            // Continuing the example with right 200, the box sits at x 200 - 24 - 1 = 175 and y
            // (24 - 15 - 1) / 2 = 4, centered in the item.
            Rectangle rect = new Rectangle(right - width - 1, (e.Item.Height - height - 1) / 2, width, height);

            // Half the measured height is the fallback center for when the outline has no height.
            float middleY = textSize.Height / 2.0f;

            using (var path = new GraphicsPath())
            {
                // Converts the font's point size to pixels (points times DpiY over 72) so the
                // outline matches the drawn text, then takes the vertical middle of the glyphs'
                // ink.
                path.AddString(value, font.FontFamily, (int)font.Style, font.SizeInPoints * e.Graphics.DpiY / 72, PointF.Empty, StringFormat.GenericTypographic);
                RectangleF bounds = path.GetBounds();
                if (bounds.Height > 0)
                    middleY = bounds.Y + bounds.Height / 2;
            }

            // Center of the box's interior, inset 1 px from each side.
            float middleX = (rect.Left + 1) + ((rect.Width - 2) / 2.0f);
            float middleY2 = (rect.Top + 1) + ((rect.Height - 2) / 2.0f);

            // Places the text so its ink center falls on the box center; rounding away from zero
            // avoids a half-pixel lean toward the top left.
            Rectangle textRect = new Rectangle(
                (int)Math.Round(middleX - (textSize.Width / 2.0f), MidpointRounding.AwayFromZero),
                (int)Math.Round(middleY2 - middleY, MidpointRounding.AwayFromZero),
                textSize.Width, textSize.Height
                );

            // The text is drawn before the frame, so the frame lines are painted over any text
            // that reaches the edge.
            RenderDropshadowText(e.Graphics, value, font, e.TextColor, Color.Black, 255, textRect, TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding, 1);

            using (Pen shadow = new Pen(Color.Black))
            {
                // The black rectangle is offset by 1 px and drawn first, so the white frame drawn
                // next covers it except along the right and bottom, giving the frame its shadow.
                e.Graphics.DrawRectangle(shadow, rect.X + 1, rect.Y + 1, rect.Width, rect.Height);
            }

            using (Pen border = new Pen(Color.White))
            {
                e.Graphics.DrawRectangle(border, rect);
            }
        }

        /// <summary>
        /// Draws the text twice: first in the shadow color offset by distance on both axes, then in
        /// the foreground color at textRect, so the foreground always ends on top.
        /// </summary>
        void RenderDropshadowText(Graphics graphics, string text, Font font, Color foreground, Color shadow, int shadowAlpha, Rectangle textRect, TextFormatFlags format, int distance)
        {
            // The loop runs i = 1 (shadow) then i = 0 (text); with distance 2 and textRect at (10,
            // 5), the shadow is drawn at (12, 7) and the text at (10, 5).
            for (int i = 1; 0 <= i; --i)
            {
                Color color = (i < 1) ? foreground : Color.FromArgb(shadowAlpha, shadow);
                using (var brush = new SolidBrush(color))
                {
                    var tr = new Rectangle()
                    {
                        X = textRect.X + i * distance,
                        Y = textRect.Y + i * distance,
                        Width = textRect.Width,
                        Height = textRect.Height,
                    };
                    TextRenderer.DrawText(graphics, text, font, tr, color, format);
                }
            }
        }

        /// <summary>
        /// Draws a two-pixel top and left edge from the origin: startColor on row 0 and column 0,
        /// endColor one pixel inside; only the size of affectedBounds is used, not its location.
        /// </summary>
        void Draw3DCorner(Graphics g, Rectangle affectedBounds, Color startColor, Color endColor)
        {
            using (Pen pen = new Pen(startColor))
            {
                g.DrawLine(pen, 0, 0, affectedBounds.Width - 1, 0);
                g.DrawLine(pen, 0, 0, 0, affectedBounds.Height - 1);
            }
            using (Pen pen = new Pen(endColor))
            {
                g.DrawLine(pen, 1, 1, affectedBounds.Width - 2, 1);
                g.DrawLine(pen, 1, 1, 1, affectedBounds.Height - 2);
            }
        }



        /// <summary>
        /// Draws the path d times, each copy one step further right by 1 px and down by 0.75 px
        /// because the translations accumulate, with colors fading from c toward backColor.
        /// </summary>
        void DrawShadowPath(Graphics G, Color c, GraphicsPath GP, int d, Color backColor)
        {
            // getColorVector returns exactly d colors, so the loop index always stays within the
            // array.
            Color[] clrs = getColorVector(c, backColor, d).ToArray();
            for (int i = 0; i < d; i++)
            {
                G.TranslateTransform(1, 0.75f);
                using (Pen P = new Pen(clrs[i], 1.75f))
                {
                    G.DrawPath(P, GP);
                }
            }
            // Clears every transform on the Graphics, including any the caller set before this
            // call.
            G.ResetTransform();
        }

        /// <summary>
        /// Returns depth colors stepping linearly from fc toward bc, starting one step away from fc
        /// and ending at bc; for black toward (90, 90, 90) with depth 3 the result is 30, 60 and 90
        /// per channel. A depth of 0 returns an empty list.
        /// </summary>
        List<Color> getColorVector(Color fc, Color bc, int depth)
        {
            List<Color> clrs = new List<Color>();
            float rdiff = 1.0f * (bc.R - fc.R) / depth;
            float gdiff = 1.0f * (bc.G - fc.G) / depth;
            float bdiff = 1.0f * (bc.B - fc.B) / depth;
            for (int i = 1; i <= depth; i++)
                clrs.Add(Color.FromArgb(255, (int)(fc.R + rdiff * i), (int)(fc.G + gdiff * i), (int)(fc.B + bdiff * i)));
            return clrs;

        }

        /// <summary>
        /// Builds an open three-point path tracing the bottom edge from left to right and then the
        /// right edge up to the top, each point marked with type 1, a line point.
        /// </summary>
        GraphicsPath getRectPath(Rectangle R)
        {
            byte[] bt = new byte[3];
            for (int i = 0; i < 3; i++) bt[i] = 1;
            List<Point> lp = new List<Point>();
            lp.Add(new Point(R.Left, R.Bottom));
            lp.Add(new Point(R.Right, R.Bottom));
            lp.Add(new Point(R.Right, R.Top));
            return new GraphicsPath(lp.ToArray(), bt);
        }

        /// <summary>
        /// Two int fields in order, matching the layout of the Win32 POINT the two imports fill.
        /// </summary>
        [ComVisible(false)]
        private struct POINT {
            public int x;
            public int y;
        }
        /// <summary>
        /// Fills lpPoint with the cursor position in screen coordinates and returns false on
        /// failure.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out POINT lpPoint);

        /// <summary>
        /// Converts lpPoint in place from screen coordinates to the client coordinates of hWnd.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool ScreenToClient(IntPtr hWnd, ref POINT lpPoint);
        


        /// <summary>
        /// Paints item backgrounds according to the item's info type: popup entries, menu control
        /// hosts, and command or dialog items each get gradients and borders chosen by selection,
        /// edit mode, pressed state and the KDDM or row-mode state of their parents. Each of these
        /// three info types returns once its case is handled, even when nothing was drawn, so only
        /// items without such a TagInfo reach the base renderer.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Tag is TagInfo)
            {
                TagInfo tag = (TagInfo)e.Item.Tag;
                if (tag.ItemInfo != null)
                {
                    UIItemInfo info = tag.ItemInfo;
                    if (info.InfoType == UIItemInfoTypes.Popup)
                    {
                        if (info.UICommand is PopupImpl)
                        {
                            PopupImpl impl = (PopupImpl)info.UICommand;
                            if (e.Item.Enabled)
                            {
                                // Drop-down popup entries are painted only while selected;
                                // unselected ones draw nothing, which leaves the strip background
                                // showing.
                                if (e.Item.IsOnDropDown)
                                {
                                    if (e.Item.Selected)
                                    {
                                        PopupInfo parent = info.ParentInfo as PopupInfo;
                                        // In drop-down row mode a selected entry under a popup
                                        // whose parent is not focused is not painted at all.
                                        if (parent != null && parent.Manager.IsDropDownRowMode && parent.ParentInfo != null)
                                        {
                                            if (parent.ParentInfo.Focused == false)
                                            {
                                                return; // stop rendering more item over a different popup than the focused one
                                            }
                                            else // popup focused
                                            {
                                                MenuItemInfo menuitem = tag.ItemInfo as MenuItemInfo;
                                                if (menuitem != null && menuitem.IsMoreItem)
                                                {
                                                    // Converts the cursor position to the owning strip's
                                                    // client coordinates and asks which item lies under
                                                    // it.
                                                    POINT pt;
                                                    if (GetCursorPos(out pt))
                                                    {
                                                        ToolStrip ts = e.Item.Owner;
                                                        ScreenToClient(ts.Handle, ref pt);
                                                        ToolStripItem tsi = ts.GetItemAt(pt.x, pt.y);
                                                        // A more item is left unpainted when the cursor is
                                                        // over a separator and the last user activity came
                                                        // from the mouse.
                                                        if (tsi is ToolStripSeparator && menuitem.Manager.LastUserActivityType == UserActivityType.Mouse)
                                                        {
                                                            // this is the more item under a popup from qcb row. don render it
                                                            return;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Edit mode paints the popup's normal background colors,
                                        // otherwise its selected colors are used.
                                        if (((MenuItemInfo)info).EditMode)
                                        {
                                            ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColor, impl.BackgroundEndColor);
                                        }
                                        else
                                        {
                                            ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.MenuItemSelectedStartColor, impl.MenuItemSelectedEndColor);
                                        }
                                        // Each highlight here is followed by a 1 px frame in the
                                        // color table's MenuItemBorder color when the item asks
                                        // for one; the last pixel row and column are excluded so
                                        // the frame stays inside the item.
                                        if (((MyToolStripMenuItem)e.Item).ShowSelectedItemBorder)
                                        {
                                            using (Pen pen = new Pen(ColorTable.MenuItemBorder))
                                            {
                                                e.Graphics.DrawRectangle(pen, 0, 0, e.Item.Width - 1, e.Item.Height - 1);
                                            }
                                        }
                                        return;
                                    }
                                }
                                else
                                {
                                    if (e.Item.Selected)
                                    {
                                        if (((MenuItemInfo)info).EditMode)
                                        {
                                            ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColor, impl.BackgroundEndColor);
                                        }
                                        else
                                        {
                                            ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.MenuItemSelectedStartColor, impl.MenuItemSelectedEndColor);
                                        }
                                        if (((MyToolStripMenuItem)e.Item).ShowSelectedItemBorder)
                                        {
                                            using (Pen pen = new Pen(ColorTable.MenuItemBorder))
                                            {
                                                e.Graphics.DrawRectangle(pen, 0, 0, e.Item.Width - 1, e.Item.Height - 1);
                                            }
                                        }
                                        return;
                                    }
                                    else if (((MyToolStripMenuItem)e.Item).DropDown.Visible)
                                    {
                                        if (((MenuItemInfo)info).EditMode)
                                        {
                                            ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColor, impl.BackgroundEndColor);
                                        }
                                        else
                                        {
                                            ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.MenuItemSelectedStartColor, impl.MenuItemSelectedEndColor);
                                        }
                                        if (((MyToolStripMenuItem)e.Item).ShowSelectedItemBorder)
                                        {
                                            using (Pen pen = new Pen(ColorTable.MenuItemBorder))
                                            {
                                                e.Graphics.DrawRectangle(pen, 0, 0, e.Item.Width - 1, e.Item.Height - 1);
                                            }
                                        }
                                        return;
                                    }
                                    else
                                    {
                                        // An unselected top-level popup entry with a closed
                                        // drop-down is painted only in edit mode.
                                        if (((MenuItemInfo)info).EditMode)
                                        {
                                            ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColor, impl.BackgroundEndColor);
                                            if (((MyToolStripMenuItem)e.Item).ShowSelectedItemBorder)
                                            {
                                                using (Pen pen = new Pen(ColorTable.MenuItemBorder))
                                                {
                                                    e.Graphics.DrawRectangle(pen, 0, 0, e.Item.Width - 1, e.Item.Height - 1);
                                                }
                                            }
                                            return;
                                        }
                                    }
                                }
                            }
                            // Disabled popup entries, and every case above that painted nothing,
                            // return without calling the base renderer.
                            return;
                        }
                    }
                    else if (info.InfoType == UIItemInfoTypes.Menu)
                    {
                        // For Menu infos only control hosts on a QCB strip are painted, active or
                        // normal by the menu's state; all other Menu items draw nothing.
                        if (e.Item is ToolStripControlHost)
                        {
                            if (info.UICommand is MainMenuImpl)
                            {
                                MainMenuImpl impl = (MainMenuImpl)info.UICommand;
                                if (impl.Type == HostUICommandTypes.QCB)
                                {
                                    if (impl.IsMenuActive)
                                    {
                                        ((MyMenuStrip)e.ToolStrip).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColorActive, impl.BackgroundEndColorActive);
                                    }
                                    else
                                    {
                                        ((MyMenuStrip)e.ToolStrip).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColor, impl.BackgroundEndColor);
                                    }
                                }
                            }
                        }
                        return;
                    }
                    else if (info.InfoType == UIItemInfoTypes.Command || info.InfoType == UIItemInfoTypes.Dialog)
                    {
                        // Control hosts under a main menu follow the strip's own rule: normal
                        // colors while QCB rows are active, active colors while the menu is
                        // active, normal colors otherwise.
                        if (e.Item is ToolStripControlHost)
                        {
                            if (info.ParentInfo is MenuInfo)
                            {
                                MenuInfo parent = (MenuInfo)info.ParentInfo;
                                if (parent.UICommand is MainMenuImpl)
                                {
                                    MainMenuImpl impl = (MainMenuImpl)parent.UICommand;
                                    bool renderDropShadow = false;
                                    if (parent.Manager.IsQCBRowsActive)
                                    {
                                        ((MyMenuStrip)e.ToolStrip).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColor, impl.BackgroundEndColor);
                                    }
                                    else if (impl.IsMenuActive)
                                    {
                                        ((MyMenuStrip)e.ToolStrip).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColorActive, impl.BackgroundEndColorActive);
                                    }
                                    else
                                    {
                                        ((MyMenuStrip)e.ToolStrip).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColor, impl.BackgroundEndColor);
                                    }
                                    
                                }
                            }
                        }
                        else
                        {
                            if (info.UICommand != null)
                            {
                                HostUICommand command = info.UICommand;
                                if (e.Item.Enabled)
                                {
                                    if (info.ParentInfo != null && info.ParentInfo is MenuInfo)
                                    {
                                        MenuInfo parent = (MenuInfo)info.ParentInfo;
                                        MainMenuImpl impl = parent.UICommand as MainMenuImpl;
                                        if (impl != null)
                                        {
                                            if (e.Item.Selected)
                                            {
                                                bool allowSelectedDraw = true;
                                                    // On a KDDM toolbar with an active drop-down, only
                                                    // the item matching that drop-down's Id gets the
                                                    // selected highlight.
                                                    if (parent.IsKDDMToolbar)
                                                    {
                                                        KDDMenuInfo kddmInfo = parent as KDDMenuInfo;
                                                        if (kddmInfo != null)
                                                        {
                                                            if (kddmInfo.ActiveDropDown != null && (info.Id != kddmInfo.ActiveDropDown.Id))
                                                            {
                                                                allowSelectedDraw = false;
                                                            }
                                                        }
                                                    }

                                                if (allowSelectedDraw)
                                                {
                                                    ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), command.BackgroundStartColorSelected, command.BackgroundEndColorSelected);
                                                    if (((MyToolStripMenuItem)e.Item).ShowSelectedItemBorder)
                                                    {
                                                        using (Pen pen = new Pen(ColorTable.MenuItemBorder))
                                                        {
                                                            e.Graphics.DrawRectangle(pen, 0, 0, e.Item.Width - 1, e.Item.Height - 1);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // On a KDDM toolbar the item of the active drop-down
                                                // stays highlighted while unselected, in fixed grays
                                                // while a dialog is open; the other items show dark
                                                // gray in menu edit mode or the command's active
                                                // colors otherwise.
                                                if (parent.IsKDDMToolbar)
                                                {
                                                    KDDMenuInfo kddmInfo = parent as KDDMenuInfo;
                                                    if (kddmInfo != null)
                                                    {
                                                        if (kddmInfo.ActiveDropDown != null && (info.Id == kddmInfo.ActiveDropDown.Id))
                                                        {
                                                            if (((MyMenuStrip)kddmInfo.UICommand.Control).DialogOpened)
                                                            {
                                                                ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), Color.FromArgb(255, 128, 128, 128), Color.FromArgb(255, 64, 64, 64));
                                                            }
                                                            else
                                                            {
                                                                ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), command.BackgroundStartColorSelected, command.BackgroundEndColorSelected);
                                                            }
                                                            if (((MyToolStripMenuItem)e.Item).ShowSelectedItemBorder)
                                                            {
                                                                using (Pen pen = new Pen(ColorTable.MenuItemBorder))
                                                                {
                                                                    e.Graphics.DrawRectangle(pen, 0, 0, e.Item.Width - 1, e.Item.Height - 1);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (parent.UICommand.Container.IsMenuEditMode)
                                                                ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), Color.DarkGray, Color.FromArgb(255, 64, 64, 64));
                                                            else
                                                                ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), command.BackgroundStartColorActive, command.BackgroundEndColorActive);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Outside KDDM toolbars an unselected item is
                                                    // painted only in edit mode, with the selected
                                                    // colors and optional border.
                                                    if (((MenuItemInfo)info).EditMode)
                                                    {
                                                        ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), command.BackgroundStartColorSelected, command.BackgroundEndColorSelected);
                                                        if (((MyToolStripMenuItem)e.Item).ShowSelectedItemBorder)
                                                        {
                                                            using (Pen pen = new Pen(ColorTable.MenuItemBorder))
                                                            {
                                                                e.Graphics.DrawRectangle(pen, 0, 0, e.Item.Width - 1, e.Item.Height - 1);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            MenuItemInfo iteminfo = info as MenuItemInfo;
                                            if (iteminfo != null)
                                            {
                                                if (iteminfo.UICommand != null)
                                                {
                                                    // A pressed command outside menu edit mode gets a
                                                    // yellow frame inset 1 px and the yellow check at
                                                    // the right; for a 100 px item and a 16 px check,
                                                    // the check's x is 100 - 16 - 4 = 80, centered
                                                    // vertically.
                                                    if (iteminfo.UICommand.Pressed && iteminfo.UICommand.Container != null && !iteminfo.UICommand.Container.IsMenuEditMode)
                                                    {
                                                        using (Pen pen = new Pen(Color.Yellow))
                                                        {
                                                            e.Graphics.DrawRectangle(pen, 1, 1, e.Item.Width - 3, e.Item.Height - 3);
                                                            e.Graphics.DrawImage(checkImage, e.Item.Width - checkImage.Width - checkImage.Width / 4, (e.Item.Height - checkImage.Height) / 2);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Items whose parent is not a MenuInfo are highlighted
                                        // while selected, except in drop-down row mode when their
                                        // drop-down is not the active strip of the grandparent
                                        // popup.
                                        if (e.Item.Selected)
                                        {
                                            bool canDraw = true;
                                            PopupInfo parent = info.ParentInfo as PopupInfo;
                                            if (parent != null && parent.Manager.IsDropDownRowMode && parent.ParentInfo != null)
                                            {
                                                if (e.Item.Owner is MyToolStripDropDownMenu && !((PopupImpl)parent.ParentInfo.UICommand).IsToolStripActive(e.Item.Owner))
                                                {
                                                    canDraw = false;
                                                }
                                            }
                                            if (canDraw)
                                            {
                                                ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), command.BackgroundStartColorSelected, command.BackgroundEndColorSelected);

                                                MenuItemInfo iteminfo = info as MenuItemInfo;
                                                if (iteminfo != null)
                                                {
                                                    if (iteminfo.UICommand.Pressed && iteminfo.UICommand.Container != null && !iteminfo.UICommand.Container.IsMenuEditMode)
                                                    {
                                                        using (Pen pen = new Pen(Color.Yellow))
                                                        {
                                                            e.Graphics.DrawRectangle(pen, 1, 1, e.Item.Width - 3, e.Item.Height - 3);
                                                            // Here the check is placed a fixed 10 px in from the
                                                            // right edge instead of a quarter of its width.
                                                            e.Graphics.DrawImage(checkImage, e.Item.Width - checkImage.Width - 10, (e.Item.Height - checkImage.Height) / 2);
                                                        }
                                                    }
                                                }
                                                if (((MyToolStripMenuItem)e.Item).ShowSelectedItemBorder)
                                                {
                                                    using (Pen pen = new Pen(ColorTable.MenuItemBorder))
                                                    {
                                                        e.Graphics.DrawRectangle(pen, 0, 0, e.Item.Width - 1, e.Item.Height - 1);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Unselected items show the command's normal colors in
                                            // edit mode; outside edit mode only a pressed command
                                            // draws its yellow frame and check.
                                            MenuItemInfo iteminfo = info as MenuItemInfo;
                                            if (iteminfo != null)
                                            {
                                                if (iteminfo.EditMode)
                                                {
                                                    ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), command.BackgroundStartColor, command.BackgroundEndColor);
                                                }
                                                else
                                                {
                                                    if (iteminfo.UICommand != null)
                                                    {
                                                        if (iteminfo.UICommand.Pressed && iteminfo.UICommand.Container != null && !iteminfo.UICommand.Container.IsMenuEditMode)
                                                        {
                                                            using (Pen pen = new Pen(Color.Yellow))
                                                            {
                                                                e.Graphics.DrawRectangle(pen, 1, 1, e.Item.Width - 3, e.Item.Height - 3);
                                                                e.Graphics.DrawImage(checkImage, e.Item.Width - checkImage.Width - 10, (e.Item.Height - checkImage.Height) / 2);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Disabled items are painted only when they are popup entries in
                                // edit mode, with the popup's normal colors.
                                if (info.UICommand is PopupImpl)
                                {
                                    MenuItemInfo iteminfo = info as MenuItemInfo;
                                    if (iteminfo != null && iteminfo.EditMode)
                                    {
                                        PopupImpl impl = (PopupImpl)info.UICommand;
                                        ((MyToolStripMenuItem)e.Item).PaintGradient(e.Graphics, new Rectangle(0, 0, e.Item.Width, e.Item.Height), impl.BackgroundStartColor, impl.BackgroundEndColor);
                                        return;
                                    }
                                }
                            }
                        }
                        return;
                    }
                }
            }
            base.OnRenderMenuItemBackground(e);
        }


        /// <summary>
        /// Shrinks rect by the padding on each side; Rectangle is a struct, so the caller's value
        /// is unchanged. With padding (2, 0, 1, 0), (0, 0, 100, 20) becomes (2, 0, 97, 20).
        /// </summary>
        Rectangle DeflateRect(Rectangle rect, Padding padding)
        {
            rect.X += padding.Left;
            rect.Y += padding.Top;
            rect.Width -= padding.Horizontal;
            rect.Height -= padding.Vertical;
            return rect;
        }

        

        /// <summary>
        /// Fills bounds with the color table's vertical selected-button gradient, or its solid
        /// highlight when system colors apply.
        /// </summary>
        void RenderSelectedButtonFill(Graphics g, Rectangle bounds)
        {
            // Empty bounds are skipped, since LinearGradientBrush rejects a rectangle with zero
            // width or height.
            if (bounds.Width != 0 && bounds.Height != 0)
            {
                if (!this.UseSystemColors)
                {
                    using (Brush pb = new LinearGradientBrush(bounds, ColorTable.ButtonSelectedGradientBegin, ColorTable.ButtonSelectedGradientEnd, LinearGradientMode.Vertical))
                    {
                        g.FillRectangle(pb, bounds);
                    }
                }
                else
                {
                    using (Brush pb = new SolidBrush(ColorTable.ButtonSelectedHighlight))
                    {
                        g.FillRectangle(pb, bounds);
                    }
                }
            }
        }

        /// <summary>
        /// Outlines a rectangle with rounded corners: four quarter arcs of the given diameter
        /// joined by straight sides inset by half the diameter, so a diameter of 8 starts each side
        /// 4 px from the corner. The right and bottom sides lie at x + width and y + height, so the
        /// outline covers width + 1 by height + 1 pixels.
        /// </summary>
        public void DrawRoundedRectangle(Graphics g, int x, int y, int width, int height, int m_diameter, Color color)
        {

            using (Pen pen = new Pen(color))
            {
                RectangleF m_rectangle = new RectangleF(x, y, width, height);

                // One arc rectangle is moved around the corners, top-left, top-right,
                // bottom-right, bottom-left, by changing X, then Y, then X again, with start
                // angles 180, 270, 0 and 90.
                RectangleF arc = new RectangleF(m_rectangle.Location, new SizeF(m_diameter, m_diameter));
                g.DrawArc(pen, arc, 180, 90);
                g.DrawLine(pen, x + Convert.ToInt32(m_diameter / 2), y, x + width - Convert.ToInt32(m_diameter / 2), y);

                arc.X = m_rectangle.Right - m_diameter;
                g.DrawArc(pen, arc, 270, 90);
                g.DrawLine(pen, x + width, y + Convert.ToInt32(m_diameter / 2), x + width, y + height - Convert.ToInt32(m_diameter / 2));

                arc.Y = m_rectangle.Bottom - m_diameter;
                g.DrawArc(pen, arc, 0, 90);
                g.DrawLine(pen, x + Convert.ToInt32(m_diameter / 2), y + height, x + width - Convert.ToInt32(m_diameter / 2), y + height);

                arc.X = m_rectangle.Left;
                g.DrawArc(pen, arc, 90, 90);
                g.DrawLine(pen, x, y + Convert.ToInt32(m_diameter / 2), x, y + height - Convert.ToInt32(m_diameter / 2));
            }
        }


        protected void DrawMyTriangle(PaintEventArgs e)
        {
        }
    }
}
