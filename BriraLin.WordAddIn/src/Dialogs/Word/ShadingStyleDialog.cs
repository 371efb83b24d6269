/*
 * Offers a pick list of 37 shading swatches, from Clear and Solid through 23 percentage tints to
 * twelve dark and light hatch patterns, each drawn as a small GDI+ bitmap. ApplyTheme has to run
 * before SetStyleValue and before SelectedImage is read, because it supplies the theme, the list
 * font and the highlight colour they use. SetStyleValue stores the chosen colours, builds one list
 * item per index with a preview from GetImageByIndex and then selects the given index.
 * SelectedImage redraws the selected swatch with its label through GetItemImage. GetItemText and
 * DrawPatternByIndex share the index range 0 to 36, and that index is the only link between a
 * label and its pattern.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.Common;
using BriraLin.Controls;
using BriraLin.MVP;
using Color = System.Drawing.Color;
using ContentAlignment = System.Drawing.ContentAlignment;
using FontStyle = System.Drawing.FontStyle;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using RectangleF = System.Drawing.RectangleF;
using Size = System.Drawing.Size;
using StringFormat = System.Drawing.StringFormat;

namespace BriraLin.Dialogs.Word
{
    [PresenterBinding(typeof (EmptyPresenter))]
    internal partial class ShadingStyleDialog : FunctionKeysPageDialog
    {
        /// <summary>
        /// Set by ApplyTheme; until then it is Color.Empty, whose ARGB value is 0, so SelectedImage
        /// would clear its bitmap to fully transparent black.
        /// </summary>
        private Color popupItemSelectedBackgroundColor;
        /// <summary>
        /// Kept by ApplyTheme so SetStyleValue can theme each item it creates; it is null before
        /// that call.
        /// </summary>
        private ThemeInfo theme = null;
        /// <summary>
        /// Written in OnHandleCreated each time the window handle is created.
        /// </summary>
        volatile IntPtr dialogHandle = IntPtr.Zero;
        /// <summary>
        /// Built by ApplyTheme and used only for the label drawn by SelectedImage; it stays null
        /// until then, and DrawString does not accept a null font.
        /// </summary>
        private Font defaultFont = null;
        /// <summary>
        /// Set only by the constructor that takes a form; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private Form parentDialog = null;

        /// <summary>
        /// Both colours are stored by SetStyleValue so SelectedImage redraws the swatch with the
        /// colours the list was built with; Color.Empty in foreground means no colour was chosen.
        /// </summary>
        private Color background = Color.Empty;
        private Color foreground = Color.Empty;

        #region UI Property

        /// <summary>
        /// Builds a new labelled swatch image for the selected item on each read, rather than
        /// reusing the preview shown in the list.
        /// </summary>
        public Image SelectedImage
        {
            get
            {
                // A negative index means nothing is selected, and then there is no image; width
                // 170 and height 38 fix the layout described in GetItemImage.
                if (this.SelectedItemIndex >= 0)
                {
                    return GetItemImage(SelectedItemIndex, GetItemText(SelectedItemIndex)
                        , 170, 38, this.defaultFont
                        , popupItemSelectedBackgroundColor
                        , this.background
                        , this.foreground);
                }
                return null;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// 建構式，設置初始界面長寬
        /// </summary>
        public ShadingStyleDialog()
        {
            // Both constructors build the designer controls first and then set defaultSize; the
            // second one also keeps the parent form.
            InitializeComponent();
            this.defaultSize = FunctionKeysPageDialog.ScaleToDpi(new Size(280, 209));
        }

        public ShadingStyleDialog(Form parentDialog)
        {
            InitializeComponent();
            this.parentDialog = parentDialog;
            // The size is given for 96 DPI and scaled so the dialog keeps its proportions on
            // high-DPI screens.
            this.defaultSize = FunctionKeysPageDialog.ScaleToDpi(new Size(280, 209));
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Runs the base setup with the container first, then turns on hover highlighting for the
        /// list items.
        /// </summary>
        public override void Init(HostUIContainer container)
        {
            base.Init(container);

            // Items react to the mouse hover as well as to the selection.
            base.EnableSelectionHover = true;
        }

        public override void ApplyTheme(ThemeInfo theme)
        {
            // The base dialog is themed first; the stored theme, font and highlight colour are
            // then derived for the items built later by SetStyleValue and for SelectedImage. For
            // example, a 9 pt theme font gives a 10 pt regular font in the same family.
            base.ApplyTheme(theme);
            this.theme = theme;
            // The list font is one point larger than the theme font and replaces the previous one
            // on every call.
            this.defaultFont = new Font(theme.Font.FontFamily, theme.Font.Size + 1, FontStyle.Regular);
            // This colour is the fill behind the swatch and label in SelectedImage, so the
            // returned image matches a highlighted row.
            this.popupItemSelectedBackgroundColor = theme.GetColorOf(ThemePartNames.PopupItemSelectedBackgroundColor);
        }

        /// <summary>
        /// 根據Index設置不同樣式，并添加到PopupFunctionButton集合
        /// </summary>
        /// <param name="index">選擇樣式Index</param>
        /// <param name="textCollection">是否有文本</param>
        public void SetStyleValue(int index, bool textCollection,Color background,Color foreground)
        {
            // The busy cursor covers the 37 items, since each one draws its own preview bitmap.
            HourGlass.Enabled = true;
            // Kept for SelectedImage, which reads them later; the previews built in the loop below
            // use the parameters directly.
            this.background = background;
            this.foreground = foreground;
            // Layout is suspended while the items are added and resumed in the finally block.
            BeginLayout();

            // The try starts only after BeginLayout has run, so the finally block calls EndLayout
            // only when layout has actually begun, and it runs even if building one item throws.
            try
            {
                // The count of 37 has to match the cases in GetItemText and DrawPatternByIndex; an
                // index past 36 gets a null label and a blank preview.
                for (int i = 0; i < 37; i++)
                {
                    // Each item is fully set up, including its preview bitmap and theme, before
                    // AddItem puts it in the list.
                    PopupFunctionButton item = new PopupFunctionButton();
                    // The label comes from the same index as the preview, so the text and the
                    // pattern of a row always match.
                    item.ItemText.Text = GetItemText(i);
                    item.ItemText.Visible = true;
                    // Only the left padding changes, to 5 pixels; the top, right and bottom keep
                    // the values the item already had.
                    item.ItemText.Padding = new Padding(5
                        , item.ItemText.Padding.Top
                        , item.ItemText.Padding.Right
                        , item.ItemText.Padding.Bottom);
                    // The status line is emptied and hidden, so each row shows only the swatch and
                    // its label.
                    item.StatusText.Text = string.Empty;
                    item.StatusText.Visible = false;
                    item.ItemPanel.BorderAppearance = BorderAppearance.Surrounded;

                    // The picture box gets no border because the preview already draws its own
                    // black outline inside the bitmap.
                    item.ImagePictureBox.BorderStyle = BorderStyle.None;
                    // The preview fills the whole picture box minus a small margin and has no
                    // label, so itemText is null here.
                    item.ImagePictureBox.Image = GetImageByIndex(i
                        , null
                        , item.ImagePictureBox.Width
                        , item.ImagePictureBox.Height
                        , background
                        , foreground);
                    // CenterImage keeps the bitmap at its own size instead of stretching it, and
                    // docking left places the swatch before the label.
                    item.ImagePictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    item.ImagePictureBox.Dock = DockStyle.Left;

                    // The tag keeps the pattern index, so the item's position in the list and its
                    // index stay the same only while items are added in order 0 to 36.
                    item.Tag = i;
                    // The item is initialised with this dialog before it is themed and added.
                    item.Init(this, null);
                    // This needs ApplyTheme to have run first, or the item gets a null theme.
                    item.ApplyTheme(this.theme);
                    // The outer colour of the item follows the dialog's main panel so the rows
                    // blend into it.
                    item.BackColor = this.MainPanel.BackColor;
                    // A white panel keeps the white hatch backgrounds and the translucent tints
                    // readable whatever colour the theme uses.
                    item.ItemPanel.BackColor = Color.White;

                    // Items are appended in index order, which keeps each row's position equal to
                    // its Tag.
                    this.AddItem(item);
                }
                // The selection is set after all items are added, so any index from 0 to 36 has an
                // item to select; a negative index leaves nothing selected.
                if (index >= 0)
                {
                    this.SelectedItemIndex = index;
                }
            }
            finally
            {
                EndLayout();
                // The busy cursor is turned off only after EndLayout, so it stays up while the new
                // list is laid out.
                HourGlass.Enabled = false;
            }
        }

        #endregion

        #region Override

        /// <summary>
        /// Base handling runs first, so the handle already exists when it is read and stored.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // The handle is kept in a volatile field so a read from another thread sees the latest
            // value.
            this.dialogHandle = this.Handle;
        }

        #region Hotkey Handling

        /// <summary>
        /// Key and mouse handling is passed straight to the base dialog with the same arguments,
        /// and its result is returned unchanged.
        /// </summary>
        public override bool ProcessKeyDown(Keys keyData, bool stillPressed)
        {
            return base.ProcessKeyDown(keyData, stillPressed);
        }

        public override bool ProcessKeyUp(Keys keyData)
        {
            return base.ProcessKeyUp(keyData);
        }

        public override bool ProcessMouseMessage(int message, IntPtr wParam, IntPtr lParam)
        {
            return base.ProcessMouseMessage(message, wParam, lParam);
        }

        #endregion

        #region Render Item Image

        /// <summary>
        /// Renders a swatch with its label: the bitmap is cleared to fillColor, the pattern goes
        /// into the left area and the label from GetItemText is drawn in black to its right; font
        /// has to be non-null, since DrawString takes it.
        /// </summary>
        public static Image GetItemImage(int index
            , string itemText
            , int width
            , int height
            , Font font
            , Color fillColor
            , Color background
            , Color foreground)
        {
            // The returned bitmap belongs to the caller, who has to dispose it; each read of
            // SelectedImage creates a new one.
            Bitmap b = new Bitmap(width, height);
            // The swatch is sized from the bitmap height only: at the 38-pixel height used by
            // SelectedImage it is 26 wide and 23 high, starting 2 pixels in and 7 down, so the
            // width passed in affects only the text area.
            Rectangle imgRect = new Rectangle(2, 7, b.Height - 12, b.Height - 15);
            // The Graphics is disposed before the bitmap is returned, so all drawing is finished
            // when the caller gets it.
            using (Graphics g = Graphics.FromImage(b))
            {
                // Clearing with the theme's selected-item colour makes the image look like the
                // highlighted row in the list.
                g.Clear(fillColor);
                // The pattern is drawn after the clear and before the label, so it sits on the
                // highlight colour and never covers the text.
                DrawPatternByIndex(g, index, itemText, imgRect, background, foreground);
                // Near alignment starts the label at the left of its rectangle and Center places
                // it halfway down; at height 38 the text rectangle spans the same rows, 7 to 30,
                // as the swatch, so a one-line label sits level with it.
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;
                // The label starts 10 pixels right of the swatch and keeps the swatch's 7-pixel
                // top offset; with width 170 it gets 170 - 26 - 20 = 124 pixels, and a label
                // longer than that is clipped or wrapped by DrawString.
                RectangleF textRect = new RectangleF(imgRect.Right + 10
                    , 7
                    , width - imgRect.Width - 20
                    , height - 15);
                // The label is looked up again from the index, so the itemText argument never
                // affects the drawn text, and an index outside 0 to 36 draws no label because
                // GetItemText returns null.
                g.DrawString(GetItemText(index), font, Brushes.Black, textRect, sf);
            }
            return b;
        }

        /// <summary>
        /// Maps an index to its list label; this is the only source of label text, for the list
        /// rows and for SelectedImage alike.
        /// </summary>
        public static string GetItemText(int index)
        {
            // Labels run 0 Clear, 1 Solid, 2 to 24 the percentage tints in rising order, 25 to 30
            // the dark patterns and 31 to 36 the light ones; DrawPatternByIndex uses the same
            // numbering.
            switch (index)
            {
                case 0:
                    return "Clear";
                case 1:
                    return "Solid (100%)";
                case 2:
                    return "5%";
                case 3:
                    return "10%";
                case 4:
                    return "12.5%";
                case 5:
                    return "15%";
                case 6:
                    return "20%";
                case 7:
                    return "25%";
                case 8:
                    return "30%";
                case 9:
                    return "35%";
                case 10:
                    return "37.5%";
                case 11:
                    return "40%";
                case 12:
                    return "45%";
                case 13:
                    return "50%";
                case 14:
                    return "55%";
                case 15:
                    return "60%";
                case 16:
                    return "62.5%";
                case 17:
                    return "65%";
                case 18:
                    return "70%";
                case 19:
                    return "75%";
                case 20:
                    return "80%";
                case 21:
                    return "85%";
                case 22:
                    return "87.5%";
                case 23:
                    return "90%";
                case 24:
                    return "95%";
                case 25:
                    return "Dk Horizontal";
                case 26:
                    return "Dk Vertical";
                case 27:
                    return "Dk Dwn Diagonal";
                case 28:
                    return "Dk Up Diagonal";
                case 29:
                    return "Dk Grid";
                case 30:
                    return "Dk Trellis";
                case 31:
                    return "Lt Horizontal";
                case 32:
                    return "Lt Vertical";
                case 33:
                    return "Lt Dwn Diagonal";
                case 34:
                    return "Lt Up Diagonal";
                case 35:
                    return "Lt Grid";
                case 36:
                    return "Lt Trellis";
                default:
                    // Any other index, negative or above 36, has no label.
                    return null;
            }
        }

        /// <summary>
        /// Draws the preview shown in each list row: the swatch fills the bitmap apart from a
        /// 2-pixel margin and nothing clears the bitmap first, so unpainted pixels stay
        /// transparent. For a 40 by 24 box the rectangle is (2, 2, 35, 19) and the outline reaches
        /// x 37 and y 21, inside the bitmap.
        /// </summary>
        private static Image GetImageByIndex(int index
            , string itemText
            , int width
            , int height
            , Color background,Color foreground)
        {
            Bitmap b = new Bitmap(width, height);
            // The 5-pixel trim leaves room for the 1-pixel outline, which DrawRectangle draws one
            // pixel past the right and bottom edges of the rectangle.
            Rectangle imgRect = new Rectangle(2, 2, b.Width - 5, b.Height - 5);
            using (Graphics g = Graphics.FromImage(b))
            {
                DrawPatternByIndex(g, index, itemText, imgRect, background, foreground);
            }
            return b;
        }

        /// <summary>
        /// Draws one swatch into drawingRect; every case except Clear fills and then outlines it in
        /// black, and an index with no case draws nothing.
        /// </summary>
        private static void DrawPatternByIndex(Graphics g
            , int index
            , string itemText
            , Rectangle drawingRect
            , Color background
            , Color foreground)
        {
            // An empty foreground means no colour was chosen: the outline falls back to black, and
            // the percentage cases switch from a hatch to a translucent black fill whose alpha
            // tracks the label, e.g. 50% uses alpha 127 of 255.
            Color foreImageColor = foreground.Equals(Color.Empty) ? Color.Black : foreground;
            // Each case fills first and draws the outline last, so the outline stays on top of the
            // fill.
            switch (index)
            {
                case 0:
                    // Clear only draws the outline, so whatever is under the swatch shows through.
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 1:
                    // Solid uses the foreground itself, or black when none was given.
                    using (SolidBrush brush = new SolidBrush(foreImageColor))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    break;
                case 2:
                    // With no foreground the 5% tint is a solid black at alpha 13, about 5% of
                    // 255; with a foreground it becomes a 5% hatch of that colour on white.
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(13, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent05, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 10%: alpha 25 is 25 of 255, about 9.8%, or a Percent10 hatch when a colour is
                // given.
                case 3:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(25, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                            HatchStyle.Percent10, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 12.5% has no hatch style of its own, so it reuses Percent10, the same as 10% and
                // 15%; only the no-colour fill, alpha 32 (12.5% of 255 is 31.9), tells it apart.
                case 4:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(32, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                            HatchStyle.Percent10, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 15%: alpha 39 is 15% of 255 rounded up from 38.25, while the hatch stays at
                // Percent10.
                case 5:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(39, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent10, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 20%: alpha 50, about 19.6% of 255, or a Percent20 hatch.
                case 6:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(50, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent20, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 25%: alpha 64 is a quarter of 255 rounded up from 63.75, or a Percent25 hatch.
                case 7:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(64, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                            HatchStyle.Percent25, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 30% and 35% share the Percent30 hatch and differ only in the no-colour alpha, 76
                // and 90.
                case 8:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(76, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent30, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 9:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(90, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                            HatchStyle.Percent30, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 37.5% moves up to the Percent40 hatch; alpha 96 is 37.5% of 255 rounded up from
                // 95.6.
                case 10:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(96, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent40, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 40%: alpha 102 is exactly 40% of 255.
                case 11:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(102, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent40, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 45% uses the Percent50 hatch, shared with 50%; alpha 115 is 45% of 255 rounded
                // up from 114.75.
                case 12:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(115, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent50, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 13:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(127, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                            HatchStyle.Percent50, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 55%, 60% and 62.5% share the Percent60 hatch; their no-colour alphas are 140,
                // 153 and 160.
                case 14:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(140, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent60, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 15:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(153, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                            HatchStyle.Percent60, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 16:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(160, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent60, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 65% and 70% share the Percent70 hatch, with no-colour alphas 166 and 179.
                case 17:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(166, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                            HatchStyle.Percent70, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 18:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(179, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                            HatchStyle.Percent70, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 75%: alpha 191, rounded down from 191.25, or a Percent75 hatch.
                case 19:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(191, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                            HatchStyle.Percent75, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 80% and 85% share the Percent80 hatch, with no-colour alphas 204 and 217.
                case 20:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(204, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent80, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 21:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(217, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent80, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 87.5% and 90% share the Percent90 hatch, with no-colour alphas 223 and 230.
                case 22:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(223, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent90, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 23:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(230, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent90, foreImageColor, Color.White))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // 95% with no colour is alpha 242, as 95% of 255 is 242.25.
                case 24:
                    if (foreground.Equals(Color.Empty))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(242, Color.Black)))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    else
                    {
                        // The colours are swapped here: 5% white dots over the foreground give
                        // about 95% coverage.
                        using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Percent05, Color.White, foreImageColor))
                        {
                            g.FillRectangle(brush, drawingRect);
                        }
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // From here on the patterns do not check whether a foreground was given:
                // foreImageColor, black when none was chosen, is drawn on white.
                case 25:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.DarkHorizontal, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 26:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.DarkVertical, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 27:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.DarkDownwardDiagonal, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 28:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.DarkUpwardDiagonal, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // Dk Grid is drawn with the diagonal cross hatch.
                case 29:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.DiagonalCross, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // Dk Trellis uses the colours of case 36 swapped, with white as the hatch colour
                // and the foreground behind it.
                case 30:
                    using (HatchBrush brush = new HatchBrush(
                        HatchStyle.Trellis, Color.White, foreImageColor))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // Light patterns 31 to 34 use the thin-line hatch styles matching the dark ones in
                // 25 to 28, with the same colours.
                case 31:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.LightHorizontal, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 32:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.LightVertical, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 33:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.LightDownwardDiagonal, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 34:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.LightUpwardDiagonal, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                case 35:
                    // A transparent background lets the surface behind show between the grid lines
                    // instead of white.
                    using (HatchBrush brush = new HatchBrush(HatchStyle.Cross, foreImageColor, Color.Transparent))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
                // Lt Trellis keeps the foreground as the hatch colour on white, the reverse of
                // case 30.
                case 36:
                    using (HatchBrush brush = new HatchBrush(HatchStyle.Trellis, foreImageColor, Color.White))
                    {
                        g.FillRectangle(brush, drawingRect);
                    }
                    g.DrawRectangle(Pens.Black, drawingRect);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Window messages go straight to the base form with no extra handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        #endregion
    }
}
