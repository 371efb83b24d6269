/*
 * A ToolStrip menu item with its own preferred sizing, a drop-down position that can be shifted,
 * an optional mode that opens the drop-down on mouse up instead of mouse down, and a gradient fill
 * painted into a shape path. Every constructor runs InitItem and then InitGradient. Its drop-downs
 * are MyToolStripDropDownMenu instances with MyUIRenderer and this item as OwnerItem.
 * PaintGradient sets the fill colors, and UpdatePath then fits a shape path to the rectangle and
 * rebuilds the brush before the path is filled. Sizing reads TagInfo metadata from Tag and falls
 * back to the base size when Tag holds anything else.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System;
using BriraLin.AppContainer;
using BriraLin.Common;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using BriraLin.Controls;
using System.Drawing.Drawing2D;


namespace BriraLin.Menus {
	public class MyToolStripMenuItem : ToolStripMenuItem {
		/// <summary>
		/// Brush is rebuilt by UpdateBrush every time UpdatePath runs, so it always matches the
		/// last painted rectangle.
		/// </summary>
		private Brush b;
		private GraphicsPath path;
		/// <summary>
		/// Holds the untransformed shape. It is fetched once and then cloned for each paint, so the
		/// cached copy is never transformed.
		/// </summary>
		private GraphicsPath purePath;
		private Fill fill = new Fill(FillStyle.Solid);
		private ShapeStyle shape = ShapeStyle.Rectangle;
		private bool regular = false;
		private float rotation = 0.0f;
		private int ligthPercent = 0;
		[Browsable(true), DefaultValue(0)]
		private int textLeft = -1;
		private int textShadowDistance = 0;
		private bool showSelectedItemBorder = true;
		private bool captionPressed = false;
		/// <summary>
		/// Added to the base drop-down location. Size.Empty leaves the drop-down where the base
		/// class puts it.
		/// </summary>
		private Size dropDownOffset = Size.Empty;
		private bool openDropDownOnMouseUp = false;
		/// <summary>
		/// True between a deferred left press and the mouse up that follows it.
		/// </summary>
		private bool mousePressed = false;
		Bitmap checkImage = null;
		/// <summary>
		/// This cache is static and shared by all instances. MeasureText runs again only when an
		/// item's Font is a different object from the last one measured.
		/// </summary>
		static Font lineFont;
		static int lineHeight;
		/// <summary>
		/// Written by GetPreferredSize for items on a drop-down. It is half of the extra height
		/// added to reach the minimum item height.
		/// </summary>
		int textOffsetY = 0;


		public MyToolStripMenuItem()
			: base() {
			InitItem();
			InitGradient();
		}

		public MyToolStripMenuItem(Image image)
			: base(image) {
			InitItem();
			InitGradient();
		}

		public MyToolStripMenuItem(string text)
			: base(text) {
			InitItem();
			InitGradient();
		}

		public MyToolStripMenuItem(string text, Image image)
			: base(text, image) {
			InitItem();
			InitGradient();
		}

		public MyToolStripMenuItem(string text, Image image, EventHandler onClick)
			: base(text, image, onClick) {
			InitItem();
			InitGradient();
		}

		public MyToolStripMenuItem(string text, Image image, params ToolStripItem[] dropDownItems)
			: base(text, image, dropDownItems) {
			InitItem();
			InitGradient();
		}

		public MyToolStripMenuItem(string text, Image image, EventHandler onClick, Keys shortcutKeys)
			: base(text, image, onClick, shortcutKeys) {
			InitItem();
			InitGradient();
		}

		public MyToolStripMenuItem(string text, Image image, EventHandler onClick, string name)
			: base(text, image, onClick, name) {
			InitItem();
			InitGradient();
		}


		[Browsable(true), DefaultValue(0)]
		public int LigthPercent {
			get { return ligthPercent; }
			set { ligthPercent = value; }
		}

		public int TextLeft {
			get { return textLeft; }
			set { textLeft = value; }
		}

		public int TextShadowDistance {
			get { return textShadowDistance; }
			set {
				textShadowDistance = value;
			}
		}

		[Browsable(true), DefaultValue(true)]
		public bool ShowSelectedItemBorder {
			get { return showSelectedItemBorder; }
			set {
				showSelectedItemBorder = value;
			}
		}


		[Browsable(false), DefaultValue(false)]
		public bool CaptionPressed {
			get { return captionPressed; }
			set {
				if (captionPressed == value)
					return;
				captionPressed = value;
				// Repaints only when the value actually changes.
				Invalidate();
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Fill Fill {
			get { return fill; }
			// The value is cloned so that later edits to the caller's Fill don't change this item.
			// A null value throws.
			set { fill = (Fill)value.Clone(); }
		}

		protected override ToolStripDropDown CreateDefaultDropDown() {
			MyToolStripDropDownMenu toolStripContainer = new MyToolStripDropDownMenu();
			toolStripContainer.OwnerItem = this;
			toolStripContainer.RenderMode = ToolStripRenderMode.Professional;
			toolStripContainer.Renderer = new MyUIRenderer();
			return toolStripContainer;
		}

		public Point DropDownPosition {
			get {
				// Reads the non-public DropDownLocation through reflection. The getter dispatches
				// virtually, so the result includes dropDownOffset. Returns Point.Empty when the
				// property can't be found.
				PropertyInfo pi = GetType().BaseType.GetProperty("DropDownLocation", BindingFlags.Instance | BindingFlags.NonPublic);
				if (pi != null)
					return (Point)pi.GetValue(this, null);
				return Point.Empty;
			}
		}

		protected override void OnDropDownShow(EventArgs e) {
			base.OnDropDownShow(e);
		}


		protected override Point DropDownLocation {
			get {
				// Example: a base location of (100,40) with an offset of (5,-3) gives (105,37).
				return base.DropDownLocation + dropDownOffset;
			}
		}

		public void AlignDropDownTo(Point screenLocation) {
			// The offset is measured from the base location, not the shifted one, so repeated
			// calls don't add up. Example: base (100,40) and target (120,30) give an offset of
			// (20,-10).
			Point p = base.DropDownLocation;
			dropDownOffset = new Size(screenLocation.X - p.X, screenLocation.Y - p.Y);
		}

		[Browsable(false), DefaultValue(false)]
		public bool OpenDropDownOnMouseUp {
			get { return openDropDownOnMouseUp; }
			set { openDropDownOnMouseUp = value; }
		}

		[Browsable(false)]
		public bool MousePressed {
			get { return mousePressed; }
		}

		public event EventHandler MousePressedChanged;

		void SetMousePressed(bool pressed) {
			// The event is raised only on a real change.
			if (mousePressed != pressed) {
				mousePressed = pressed;

				if (MousePressedChanged != null)
					MousePressedChanged(this, EventArgs.Empty);
			}
		}

		internal void EndMousePress() {
			SetMousePressed(false);
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			// In deferred mode, a left press on an enabled top-level item whose drop-down is
			// closed only records the press. Base OnMouseDown is skipped, so the drop-down does
			// not open yet.
			if (openDropDownOnMouseUp && e.Button == MouseButtons.Left && !IsOnDropDown && Enabled && HasDropDownItems && !DropDown.Visible) {
				SetMousePressed(true);
				return;
			}

			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			if (mousePressed) {
				SetMousePressed(false);
				// The skipped base OnMouseDown is replayed on a left release, so the drop-down
				// opens now. A release with any other button only clears the flag. Base OnMouseUp
				// runs in every case.
				if (e.Button == MouseButtons.Left)
					base.OnMouseDown(e);
			}

			base.OnMouseUp(e);
		}

		public override bool CanSelect {
			get {
				if (!Enabled)
					return false;
				if (HasDropDownItems) {
					// Items with drop-down items require Tag to hold a TagInfo; any other value
					// makes this cast throw.
					TagInfo info = (TagInfo)Tag;
					if (info.ItemInfo != null) {
						MenuItemInfo tii = info.ItemInfo as MenuItemInfo;
						// A "more" item inside a row-mode popup can be selected only while its
						// parent's UICommand has focus.
						if (tii != null && tii.IsMoreItem) {
							PopupInfo parentInfo = tii.ParentInfo as PopupInfo;
							if (parentInfo != null && parentInfo.RowMode && parentInfo.ParentInfo != null && parentInfo.ParentInfo.UICommand != null) {
								if (!parentInfo.ParentInfo.UICommand.Focused)
									return false;
							}
						}
					}
				}
				return base.CanSelect;
			}
		}

		protected override Padding DefaultPadding {
			get {
				return base.DefaultPadding;
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
		}


		internal int TextOffsetY {
			get { return IsOnDropDown ? textOffsetY : 0; }
		}

		int DropDownItemHeight() {
			Font font = Font;
			if (font != lineFont) {
				// "Wg" is measured to get the text line height for the current font.
				lineHeight = TextRenderer.MeasureText("Wg", font).Height;
				lineFont = font;
			}

			// Example at a scale factor of 1: a line height of 15 gives max(17, 20) = 20, and a
			// vertical padding of 4 makes it 24.
			return Math.Max(lineHeight + HostUIContainer.ScaleToDpi(2), HostUIContainer.ScaleToDpi(20)) + HostUIContainer.ScaleToDpi(Padding.Vertical);
		}




		public override Size GetPreferredSize(Size constrainingSize) {
			if (Tag is TagInfo) {
				TagInfo info = (TagInfo)Tag;
				if (!IsOnDropDown) {
					Size r = base.GetPreferredSize(constrainingSize);
					// ESC and NEXT share one width formula: label width + 4 + bullet (Height /
					// 2.2) + width of "..". Example: Height 22 gives a bullet of 10. ESC measures
					// with TextRenderer plus padding; NEXT uses Graphics.MeasureString.
					if (info.TagName == "ESC") {
						// Owner must be non-null here, because its Graphics does the measuring.
						using (Graphics g = Owner.CreateGraphics()) {
							SizeF sz = g.MeasureString("..", Font);
							// The label as the renderer draws it, inside the item's padding.
							SizeF sz2 = TextRenderer.MeasureText(g, Text, Font) + Padding.Size;
							int bullet = (int)(Height / 2.2);
							int w = bullet + (int)sz.Width;
							r.Width = (int)sz2.Width+4 + w;
						}

						return r;
					} else if (info.TagName == "NEXT") {
						using (Graphics g = Owner.CreateGraphics()) {
							SizeF sz = g.MeasureString("..", Font);
							SizeF sz2 = g.MeasureString(Text, Font);
							int bullet = (int)(Height / 2.2);
							int w = bullet + (int)sz.Width;
							r.Width = (int)sz2.Width + 4 + w;
						}

						return r;
					} else {
						using (Graphics g = Owner.CreateGraphics()) {
							// Here info.ItemInfo is used without a null check, so it must be set.
							HostUICommand uiCommand = info.ItemInfo.UICommand;
							if (uiCommand != null && uiCommand.ItemInfo != null) {
								switch (uiCommand.ItemInfo.InfoType) {
									case UIItemInfoTypes.Popup: {
											MenuInfo mInfo = uiCommand.ItemInfo.OwnerInfo as MenuInfo;
											if (mInfo != null) {
												// Only popups whose owner is an IsQCB MenuInfo are
												// widened, by label + 6 + bullet + "..". Other
												// popups keep the base width.
												if (mInfo.IsQCB) {
													SizeF sz = g.MeasureString("..", Font);
													SizeF sz2 = g.MeasureString(Text, Font);
													int bullet = (int)(Height / 2.2);
													int w = bullet + (int)sz.Width;
													r.Width = (int)sz2.Width + 6 + w;
												}
											}
										}
										break;
									default: {
											// The label as the renderer draws it, inside the item's padding.
											SizeF sz = TextRenderer.MeasureText(g, Text, Font) + Padding.Size;
											// IsKDDMToolbar owners get 12 pixels beyond the padded
											// label. Others get 4, plus 24 when a pressed-state
											// command is pressed outside menu edit mode.
											if (uiCommand.ItemInfo.OwnerInfo is MenuInfo && ((MenuInfo)uiCommand.ItemInfo.OwnerInfo).IsKDDMToolbar) {
												r.Width = (int)sz.Width + 12;
											} else {
												r.Width = (int)sz.Width + 4;
												if (uiCommand.SupportPressedState && uiCommand.Container != null && !uiCommand.Container.IsMenuEditMode) {
													if (uiCommand.Pressed) {

														r.Width += 24;
													}

												}
											}
										}
										break;
								}
							}
						}
					}
					return r;
				} else {
					Size r = base.GetPreferredSize(constrainingSize);
					int itemHeight = DropDownItemHeight();
					// Example: itemHeight 24 and a base height of 20 give an offset of 2 and a
					// height of 24. A taller base size gives an offset of 0.
					textOffsetY = Math.Max(0, itemHeight - r.Height) / 2;
					r.Height = Math.Max(r.Height, itemHeight);
					if (OwnerItem?.Tag is TagInfo) {
						TagInfo parentTag = (TagInfo)OwnerItem.Tag;
						if (parentTag.ItemInfo != null && parentTag.ItemInfo.InfoType == UIItemInfoTypes.Popup) {
							if (parentTag.ItemInfo.Manager.LongestLabelLength > 0) {
								// Items of the same popup all take the manager's
								// LongestLabelLength minus one, so their widths line up. A
								// pressed-state command adds 24.
								r.Width = parentTag.ItemInfo.Manager.LongestLabelLength - 1;
								HostUICommand uiCommand = info.ItemInfo.UICommand;
								if (uiCommand != null && uiCommand.SupportPressedState && uiCommand.Container != null && !uiCommand.Container.IsMenuEditMode) {
									if (uiCommand.Pressed) {

										r.Width += 24;
									}

								}
							}
						}
					}
					return r;
				}
			} else
				return base.GetPreferredSize(constrainingSize);
		}

		internal void PaintGradient(Graphics graphics, Rectangle paintRect, Color colorStart, Color colorEnd) {
			// When ligthPercent is positive, colorEnd is ignored: the gradient runs from a
			// lightened colorStart to colorStart itself.
			if (ligthPercent > 0) {
				Fill.Color2 = colorStart;
				using (HSLColor c = new HSLColor(colorStart)) {
					c.Light(ligthPercent);
					Fill.Color1 = (Color)c;
				}
			} else {
				Fill.Color1 = colorStart;
				Fill.Color2 = colorEnd;
			}

			// Both the path and the brush are rebuilt for this rectangle on every call. Filling
			// happens only when a brush was produced.
			UpdatePath(paintRect);

			if (b != null)
				graphics.FillPath(b, path);
		}

		private void InitItem() {
			ImageAlign = ContentAlignment.MiddleRight;
			CheckedChanged += new EventHandler(this.MyToolStripMenuItem_CheckedChanged);
			// A clone is recolored so the resource bitmap itself is left unchanged.
			checkImage = (Bitmap)Resources.checked_menu_item.Clone();
			SetBitmapForeColor(checkImage, Color.Yellow);
		}

		/// <summary>
		/// Pixels are compared by exact ARGB value, so only opaque pure black pixels take
		/// foreColor. GetPixel and SetPixel run once for each pixel.
		/// </summary>
		private static void SetBitmapForeColor(Bitmap bitmap, Color foreColor) {
			Color color;
			for (int i = 0; i < bitmap.Width; i++) {
				for (int j = 0; j < bitmap.Height; j++) {
					color = bitmap.GetPixel(i, j);
					if (color.ToArgb() == Color.Black.ToArgb()) {
						bitmap.SetPixel(i, j, foreColor);
					}
				}
			}
		}

		private void MyToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
			// Checked items left-align their text; unchecked items center it.
			if (Checked) {
				TextAlign = ContentAlignment.MiddleLeft;
			} else {
				TextAlign = ContentAlignment.MiddleCenter;
			}
		}

		private void InitGradient() {
			fill.GradientAngle = 90f;
			fill.GradientCenter = -0.5f;
			// Replaces the Solid style set by the field initializer. The angle of 90 makes the
			// gradient vertical.
			fill.Style = FillStyle.LinearGradient;
		}

		private void UpdateBrush(Rectangle paintRect) {
			b = fill.GetBrush(paintRect, path);
		}
		/// <summary>
		/// A subclass may return a ready path. It is then used as-is and the shape fitting below is
		/// skipped.
		/// </summary>
		protected virtual GraphicsPath GetPreferedPath() {
			return null;
		}

		private void UpdatePath(Rectangle paintRect) {
			path = GetPreferedPath();
			if (path == null) {
				if (purePath == null)
					UpdateShape();

				path = (GraphicsPath)purePath.Clone();

				// get transform matrix rotation
				Matrix matrix = new Matrix();
				// The path is rotated first and then normalized, so its larger side becomes 1.
				matrix.Rotate(rotation, MatrixOrder.Append);

				// get shape region
				RectangleF rect = path.GetBounds(matrix);

				// larger figure's side will be 1.0f
				float imageSide = Math.Max(rect.Width, rect.Height);

				// scale it to make largest side 1.0f
				matrix.Scale(1.0f / imageSide, 1.0f / imageSide, MatrixOrder.Append);

				// get shape region again
				rect = path.GetBounds(matrix);

				// rectangle, we should paint into
				Rectangle srcRect = paintRect;
				// A regular shape keeps its aspect ratio by one uniform factor; otherwise it is
				// stretched to fill the rectangle. Example: bounds of 1×0.5 in 100×20 give factor
				// min(100, 40) = 40, so 40×20 when regular and 100×20 otherwise.
				if (regular) {
					float factor = Math.Min(srcRect.Width / rect.Width,
						srcRect.Height / rect.Height);
					matrix.Scale(factor, factor, MatrixOrder.Append);
				} else {
					// make our shape fit the whole given rectangle
					matrix.Scale(srcRect.Width / rect.Width, srcRect.Height / rect.Height,
						MatrixOrder.Append);
				}

				// get region again
				rect = path.GetBounds(matrix);

				// A tall shape is centered horizontally and a wide one vertically; a square one is
				// aligned to the corner. Positions are relative to (0,0), not to
				// paintRect.Location.
				if (rect.Height > rect.Width)
					matrix.Translate((srcRect.Width - rect.Width) / 2.0f - rect.X, -rect.Y,
						MatrixOrder.Append);
				else if (rect.Width > rect.Height)
					matrix.Translate(-rect.X, (srcRect.Height - rect.Height) / 2.0f - rect.Y,
						MatrixOrder.Append);
				else
					matrix.Translate(-rect.X, -rect.Y, MatrixOrder.Append);

				// perform projection from shape space into our space
				path.Transform(matrix); 
			}
				// Runs in both branches, so a subclass path also gets a fresh brush.
				UpdateBrush(paintRect);
		}

		private void UpdateShape() {
			purePath = ShapePathProvider.GetShapePath(shape);
		}
	}
}
