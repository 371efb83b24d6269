/*
 * Hosts a docked or embedded pane inside a host application's windows and adjusts its layout,
 * painting and scrollbars to the host version held in AppVersion. Initialize and DoThemeChanged
 * pick the background color. Padding, HeaderHeight and GetSkinPartOffset compute geometry from the
 * version, FormLayout, FormItemType and the base offsets table. GetExistingLayouts supplies the
 * side bitmask that Padding turns into per-side 0/1 factors. navigationPaneRect is captured by
 * GetNavigationPanel during Initialize and refreshed through OffsetNavigationArea, and Padding
 * reads it for fluent task panes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ObroVik.Extensions
{
	/// <summary>
	/// Hidden from COM; every behavior here refines the base container for one host family through
	/// overrides, and most switch on AppVersion.
	/// </summary>
	[ComVisible(false)]
	public class ADXContainerControlOL : ObroVik.Extensions.ADXContainerControl
	{
		/// <summary>
		/// Color returned by BackColor at run time; it is filled from the painter in Initialize and
		/// DoThemeChanged, and the value given to the BackColor setter does not change it.
		/// </summary>
		private Color backColor = SystemColors.Control;
		/// <summary>
		/// Set in Initialize to whether ItemType is 10.
		/// </summary>
		private bool fIsReadingPaneLayout = false;
		/// <summary>
		/// Screen rectangle of the navigation panel found by GetNavigationPanel; it stays Empty, so
		/// its width is 0, when no panel was found. Padding adds its width on the left for fluent
		/// DockTop and DockBottom task panes.
		/// </summary>
		private Rectangle navigationPaneRect = Rectangle.Empty;

		public ADXContainerControlOL()
			: base() { }

		public ADXContainerControlOL(ADXForm owner)
			: base(owner) { }

		/// <summary>
		/// Prepares version-dependent state after the base has run its own initialization with the
		/// same arguments.
		/// </summary>
		override internal void Initialize(int ItemType, IntPtr AHostHandle)
		{
			base.Initialize(ItemType, AHostHandle);

			// Records whether ItemType is 10; the check runs after the base call, which receives
			// the same ItemType.
			fIsReadingPaneLayout = ItemType == 10;

			// Only ever switches newDesign on, so a value of true already set by the base survives
			// on older versions.
			if (this.AppVersion >= ADXHostVersion.v2013)
				this.newDesign = true;
			// Resets the inspector flag before asking the owner, so a control without an owner
			// always counts as not an inspector.
			this.fIsInspector = false;
			if (this.Owner != null)
				this.fIsInspector = this.Owner.IsInspector();
			// Reads the painter's background after the base call; DoThemeChanged repeats this
			// exact color rule and must stay in step with it.
			backColor = Painter.WndColor.Background;

			// On v2013 the painter color is kept for inspectors, docked layouts and ItemType 3,
			// and white is used for every other pane; other versions always keep the painter
			// color.
			if (this.AppVersion == ADXHostVersion.v2013)
				if (this.fIsInspector || this.IsDockLayout()  || ItemType == 3) { }
				else
					backColor = Color.White;

			// The navigation panel rectangle is captured once here and afterwards only refreshed
			// by the synchronous branch of OffsetNavigationArea.
			var navPaneHandle = GetNavigationPanel();
			if (navPaneHandle != IntPtr.Zero)
				navigationPaneRect = WindowsAPI.GetWindowRect(navPaneHandle);
		}

		/// <summary>
		/// Finds the first visible child of the host window with class NetUINativeHWNDHost that is
		/// taller than it is wide and whose left edge lies at most offsets[8] pixels right of the
		/// host's left edge. It returns IntPtr.Zero when no child matches.
		/// </summary>
		private IntPtr GetNavigationPanel()
		{
			IntPtr navPanel = IntPtr.Zero;
			// The host rectangle is taken once, before enumeration, and every candidate's left
			// edge is measured against it.
			var rMain = WindowsAPI.GetWindowRect(this.HostHandle);
			WindowsAPI.EnumChildWindows(this.HostHandle, (hwnd, lparam) => {
				if (WindowsAPI.GetClassName(hwnd) == "NetUINativeHWNDHost" && WindowsAPI.IsWindowVisible(hwnd))
				{
					var r = WindowsAPI.GetWindowRect(hwnd);
					if (r.Width < r.Height && (r.Left - rMain.Left) <= offsets[8])
					{
						navPanel = hwnd;
						// A zero result stops EnumChildWindows, so the first match in enumeration
						// order wins.
						return 0;
					}
				}
				// A nonzero result continues the enumeration to the next child.
				return 1;
			}, 0);
			return navPanel;
		}

		/// <summary>
		/// Refreshes the background color after a theme change with the same rule as Initialize,
		/// using the current ItemType property.
		/// </summary>
		internal override void DoThemeChanged()
		{
			base.DoThemeChanged();
			backColor = Painter.WndColor.Background;

			if (this.AppVersion == ADXHostVersion.v2013)
				if (this.fIsInspector || this.IsDockLayout() || this.ItemType == 3) { }
				else
					backColor = Color.White;
		}

		/// <summary>
		/// In the designer the ordinary control color is shown. At run time the cached backColor is
		/// returned, so assigning BackColor has no visible effect outside design mode.
		/// </summary>
		override public Color BackColor
		{
			get
			{
				if (this.DesignMode)
					return base.BackColor;
				else
					return backColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// hostVersion is compared as an integer with the enum values: v2016 or later gets the 2016
		/// painter, exactly v2013 gets the 2013 painter, and every other version, including those
		/// older than v2007, gets the basic painter.
		/// </summary>
		internal override SkinPainter CreatePainter(int hostVersion)
		{
			if (hostVersion >= (int)ADXHostVersion.v2016)
				return new SkinPainterOL2016(this);
			else if (hostVersion == (int)ADXHostVersion.v2013)
				return new SkinPainterOL2013(this);
			else
				return new SkinPainterOL(this);
		}

		/// <summary>
		/// Empty override, so no extra pane repositioning is performed for this control.
		/// </summary>
		internal override void OffsetPanePosition() { }

		/// <summary>
		/// Computes the inner padding from the host version, whether the pane is an inspector, the
		/// item type and the layout. Any combination not matched below keeps base.Padding, and so
		/// does a control without an owner. Many values come from the base offsets table, so their
		/// pixel sizes depend on how that table is filled.
		/// </summary>
		public override Padding Padding
		{
			get
			{
				Padding padding = base.Padding;
				if (this.Owner == null)
					return padding;

				ADXWindowLayout layout = this.FormLayout;
				AdxItemType itemType = this.FormItemType;
				// Neighbor bits are only queried in the new design; otherwise the mask is 0, which
				// makes every side factor 1 below.
				int existsLayouts = this.NewDesign ? this.GetExistingLayouts() : 0;
				// Converts the side bitmask into 0/1 factors in Padding order (left, top, right,
				// bottom): a side is 1 when its bit is clear. Bit 0x01 maps to Left, 0x02 to
				// Right, 0x04 to Top and 0x08 to Bottom. Example: a mask of 0x05 gives Left 0, Top
				// 0, Right 1, Bottom 1.
				var existsLayout = new Padding(
										Convert.ToByte((existsLayouts & 0x01) == 0)
									, Convert.ToByte((existsLayouts & 0x04) == 0)
									, Convert.ToByte((existsLayouts & 0x02) == 0)
									, Convert.ToByte((existsLayouts & 0x08) == 0));

				switch (this.AppVersion)
				{
					// v2007 uses fixed pixel paddings for inspectors and for task panes; every
					// other item type keeps the base padding.
					case ADXHostVersion.v2007:
						if (fIsInspector)
							switch (layout)
							{
								case ADXWindowLayout.Left:
									padding = new Padding(5, 6, 0, 7);
									break;
								case ADXWindowLayout.Right:
									padding = new Padding(0, 6, 5, 7);
									break;
								case ADXWindowLayout.Top:
									padding = new Padding(5, 6, 5, 0);
									break;
								case ADXWindowLayout.Bottom:
									padding = new Padding(5, 0, 5, 7);
									break;
								case ADXWindowLayout.Client:
									// For a client layout, IsClientLayout decides whether the
									// bottom padding is 0 or 7.
									padding = IsClientLayout() ? new Padding(5, 6, 5, 0) : new Padding(5, 6, 5, 7);
									break;
							}
						else
							if (itemType == AdxItemType.OfficeTaskPane)
							switch (layout)
							{
								case ADXWindowLayout.DockLeft:
									padding = new Padding(3, 3, 1, 3);
									break;
								case ADXWindowLayout.DockRight:
									padding = new Padding(1, 3, 3, 3);
									break;
								case ADXWindowLayout.DockTop:
									padding = new Padding(3, 3, 3, 1);
									break;
								case ADXWindowLayout.DockBottom:
									padding = new Padding(3, 1, 3, 3);
									break;
							}
						break;
					// v2010 uses fixed pixel paddings that differ between the new and old designs
					// and, for reading panes and other items, depend on which sides border other
					// panes.
					case ADXHostVersion.v2010:
						if (fIsInspector)
							switch (layout)
							{
								case ADXWindowLayout.Left:
									padding = new Padding(5, 6, 0, 7);
									break;
								case ADXWindowLayout.Right:
									padding = new Padding(0, 6, 5, 7);
									break;
								case ADXWindowLayout.Top:
									padding = new Padding(5, 6, 5, 0);
									break;
								case ADXWindowLayout.Bottom:
									padding = new Padding(5, 0, 5, 7);
									break;
								case ADXWindowLayout.Client:
									padding = IsClientLayout() ? new Padding(5, 6, 5, 0) : new Padding(5, 6, 5, 7);
									break;
							}
						else
							if (itemType == AdxItemType.OfficeTaskPane)
						{
							if (this.NewDesign)
								switch (layout)
								{
									case ADXWindowLayout.DockLeft:
										padding = new Padding(4, 4, 4, 5);
										break;
									case ADXWindowLayout.DockRight:
										padding = new Padding(4, 4, 4, 5);
										break;
									case ADXWindowLayout.DockTop:
										padding = new Padding(4, 4, 4, 4);
										break;
									case ADXWindowLayout.DockBottom:
										padding = new Padding(4, 4, 4, 5);
										break;
								}
							else
								switch (layout)
								{
									case ADXWindowLayout.DockLeft:
										padding = new Padding(3, 3, 0, 6);
										break;
									case ADXWindowLayout.DockRight:
										padding = new Padding(0, 3, 3, 6);
										break;
									case ADXWindowLayout.DockTop:
										padding = new Padding(3, 3, 3, 0);
										break;
									case ADXWindowLayout.DockBottom:
										padding = new Padding(3, 0, 3, 6);
										break;
								}
						}
						else
							if (itemType == AdxItemType.OlNavigationPane)
						{
							if (this.NewDesign)
								padding = new Padding(4, 0, 0, 5);
							else
								padding = new Padding(4, 0, 0, 6);
						}
						else
							if (itemType == AdxItemType.OlTodoBar)
						{
							if (this.NewDesign)
								padding = new Padding(0, 0, 0, 0);
							else
								padding = new Padding(0, 0, 0, 1);
						}
						else
							if (itemType == AdxItemType.OlReadingPane)
						{
							if (this.NewDesign)
								switch (layout)
								{
									case ADXWindowLayout.Left:
										// A side bordering no other pane (factor 1) gets 6 pixels
										// and a side with a neighbor gets 2. Example: mask 0x04
										// makes existsLayout.Top 0, so a Left layout gets a top
										// padding of 2.
										padding = new Padding(6, existsLayout.Top == 1 ? 6 : 2, 0, existsLayout.Bottom == 1 ? 6 : 2);
										break;
									case ADXWindowLayout.Right:
										padding = new Padding(0, existsLayout.Top == 1 ? 6 : 2, 6, existsLayout.Bottom == 1 ? 6 : 2);
										break;
									case ADXWindowLayout.Top:
										padding = new Padding(existsLayout.Left == 1 ? 6 : 2, 6, existsLayout.Right == 1 ? 6 : 2, 0);
										break;
									case ADXWindowLayout.Bottom:
										padding = new Padding(existsLayout.Left == 1 ? 6 : 2, 0, existsLayout.Right == 1 ? 6 : 2, 6);
										break;
									case ADXWindowLayout.Client:
										padding = new Padding(existsLayout.Left == 1 ? 6 : 2, existsLayout.Top == 1 ? 6 : 2, existsLayout.Right == 1 ? 6 : 2, existsLayout.Bottom == 1 ? 6 : 2);
										break;
								}
						}
						else
						{
							// Non-matched item types in the new design get negative paddings of -1
							// or 0 that extend the content beyond the edges; multiplying by a
							// factor drops the extension on a side with a neighbor.
							if (this.NewDesign)
								switch (layout)
								{
									case ADXWindowLayout.Left:
										padding = new Padding(-1 * existsLayout.Left, 0, 0, -1);
										break;
									case ADXWindowLayout.Right:
										padding = new Padding(0, 0, -1, -1);
										break;
									case ADXWindowLayout.Top:
										padding = new Padding(-1 * existsLayout.Left, 0, -1 * existsLayout.Right, 0);
										break;
									case ADXWindowLayout.Bottom:
										padding = new Padding(-1 * existsLayout.Left, 0, -1 * existsLayout.Right, -1);
										break;
								}
						}
						break;
					// v2013 takes all sizes from the offsets table instead of fixed pixels.
					case ADXHostVersion.v2013:
						if (this.fIsInspector)
							switch (layout)
							{
								case ADXWindowLayout.Left:
									padding = new Padding(base.offsets[5], base.offsets[6], 0, base.offsets[7]);
									break;
								case ADXWindowLayout.Right:
									padding = new Padding(0, base.offsets[6], base.offsets[5], base.offsets[7]);
									break;
								case ADXWindowLayout.Top:
									padding = new Padding(base.offsets[5], base.offsets[6], base.offsets[5], 0);
									break;
								case ADXWindowLayout.Bottom:
									padding = new Padding(base.offsets[5], 0, base.offsets[5], base.offsets[7]);
									break;
								case ADXWindowLayout.Client:
									padding = this.IsClientLayout() ? new Padding(base.offsets[5], base.offsets[6], base.offsets[5], 0) : new Padding(base.offsets[5], base.offsets[6], base.offsets[5], base.offsets[7]);
									break;
							}
						else
							switch (itemType)
							{
								case AdxItemType.OfficeTaskPane:
									switch (layout)
									{
										case ADXWindowLayout.DockLeft:
											padding = new Padding(base.offsets[4], base.offsets[4], base.offsets[4], base.offsets[5]);
											break;
										case ADXWindowLayout.DockRight:
											padding = new Padding(base.offsets[4], base.offsets[4], base.offsets[4], base.offsets[5]);
											break;
										case ADXWindowLayout.DockTop:
											padding = new Padding(base.offsets[4], base.offsets[4], base.offsets[4], base.offsets[4]);
											break;
										case ADXWindowLayout.DockBottom:
											padding = new Padding(base.offsets[4], base.offsets[4], base.offsets[4], base.offsets[5]);
											break;
									}
									break;
								case AdxItemType.OlNavigationPane:
									padding = new Padding(0, base.offsets[2], 0, base.offsets[4]);
									break;
								case AdxItemType.OlTodoBar:
									padding = new Padding(0, 0, 0, 0);
									break;
								case AdxItemType.OlReadingPane:
									switch (layout)
									{
										case ADXWindowLayout.Left:
											// Multiplying an offset by a side factor zeroes that
											// side when a neighbor is reported. Example: mask 0x08
											// gives Bottom 0, so a Left reading pane loses its
											// offsets[3] bottom padding.
											padding = new Padding(0, base.offsets[8] * existsLayout.Top, 0, base.offsets[3] * existsLayout.Bottom);
											break;
										case ADXWindowLayout.Right:
											padding = new Padding(0, base.offsets[8] * existsLayout.Top, base.offsets[4] * existsLayout.Right, base.offsets[3] * existsLayout.Bottom);
											break;
										case ADXWindowLayout.Top:
											padding = new Padding(0, base.offsets[8] * existsLayout.Top, base.offsets[4] * existsLayout.Right, base.offsets[4] * existsLayout.Bottom);
											break;
										case ADXWindowLayout.Bottom:
											padding = new Padding(0, base.offsets[4] * existsLayout.Top, base.offsets[4] * existsLayout.Right, base.offsets[3] * existsLayout.Bottom);
											break;
										case ADXWindowLayout.Client:
											// The Client case always keeps the offsets[8] top,
											// whatever the Top factor is.
											padding = new Padding(0, base.offsets[8], base.offsets[4] * existsLayout.Right, base.offsets[3] * existsLayout.Bottom);
											break;
									}
									break;
								default:
									switch (layout)
									{
										case ADXWindowLayout.Left:
											padding = new Padding(base.offsets[2], base.offsets[4], base.offsets[2], base.offsets[4]);
											break;
										case ADXWindowLayout.Right:
											padding = new Padding(base.offsets[2], base.offsets[4], base.offsets[2], base.offsets[4]);
											break;
										case ADXWindowLayout.Top:
											padding = new Padding(base.offsets[2], base.offsets[4], base.offsets[4] * existsLayout.Right, base.offsets[2]);
											break;
										case ADXWindowLayout.Bottom:
											padding = new Padding(base.offsets[2], base.offsets[4], base.offsets[4] * existsLayout.Right, base.offsets[4]);
											break;
										case ADXWindowLayout.Client:
											padding = new Padding(base.offsets[4] * existsLayout.Left, 0, base.offsets[4] * existsLayout.Right, base.offsets[4] * existsLayout.Bottom);
											break;
									}
									break;
							}
						break;					
					// Covers every version other than v2007, v2010 and v2013; only v2016 and later
					// change the padding here, and older versions keep the base padding.
					default:
						{
							if (this.AppVersion >= ADXHostVersion.v2016)
								if (fIsInspector)
								{
									// A fluent painter gives inspectors a single offsets[6] gap on
									// the side facing away from the layout edge, such as the right
									// side for a Left layout.
									if (this.Painter != null && this.Painter.isFluent)
									{
										switch (layout)
										{
											case ADXWindowLayout.Left:
												padding = new Padding(0, 0, base.offsets[6], 0);
												break;
											case ADXWindowLayout.Right:
												padding = new Padding(base.offsets[6], 0, 0, 0);
												break;
											case ADXWindowLayout.Top:
												padding = new Padding(0, 0, 0, base.offsets[6]);
												break;
											case ADXWindowLayout.Bottom:
												padding = new Padding(0, base.offsets[6], 0, 0);
												break;
											case ADXWindowLayout.Client:
												padding = this.IsClientLayout() ? new Padding(0, 0, 0, base.offsets[5]) : new Padding(0, 0, 0, 0);
												break;
										}
									}

									else
									   switch (layout)
									{
										case ADXWindowLayout.Left:
											padding = new Padding(base.offsets[5], base.offsets[6], 0, base.offsets[7]);
											break;
										case ADXWindowLayout.Right:
											padding = new Padding(0, base.offsets[6], base.offsets[5], base.offsets[7]);
											break;
										case ADXWindowLayout.Top:
											padding = new Padding(base.offsets[5], base.offsets[6], base.offsets[5], 0);
											break;
										case ADXWindowLayout.Bottom:
											padding = new Padding(base.offsets[5], 0, base.offsets[5], base.offsets[7]);
											break;
										case ADXWindowLayout.Client:
											padding = this.IsClientLayout() ? new Padding(base.offsets[5], base.offsets[6], base.offsets[5], base.offsets[5]) : new Padding(base.offsets[5], base.offsets[6], base.offsets[5], base.offsets[7]);
											break;
									}
								}
								else
									switch (itemType)
									{
										case AdxItemType.OfficeTaskPane:
											// The navigation panel width is read only for the
											// fluent DockTop and DockBottom cases, where it is
											// added to the left padding.
											int widthNavigationPane = this.navigationPaneRect.Width;
											if (this.Painter != null && this.Painter.isFluent)
											{
												switch (layout)
												{
													case ADXWindowLayout.DockLeft:
														padding = new Padding(base.offsets[8], base.offsets[6], 0, 0);
														break;

													case ADXWindowLayout.DockRight:
														padding = new Padding(0, base.offsets[6], base.offsets[8], 0);
														break;

													case ADXWindowLayout.DockTop:
														padding = new Padding(base.offsets[8] + widthNavigationPane, base.offsets[6], base.offsets[8], 0);
														break;

													case ADXWindowLayout.DockBottom:
														padding = new Padding(base.offsets[8] + widthNavigationPane, base.offsets[6], base.offsets[8], 0);
														break;
												}
											}
											else
											{
												// Zeroing the width in the non-fluent branch leaves
												// DockTop and DockBottom with only offsets[4] on the
												// left.
												widthNavigationPane = 0;
												switch (layout)
												{
													case ADXWindowLayout.DockLeft:
														padding = new Padding(base.offsets[4], base.offsets[4], base.offsets[4], base.offsets[5]);
														break;

													case ADXWindowLayout.DockRight:
														padding = new Padding(base.offsets[8], base.offsets[4], base.offsets[8], base.offsets[5]);
														break;

													case ADXWindowLayout.DockTop:
														padding = new Padding(base.offsets[4] + widthNavigationPane, base.offsets[4], base.offsets[4], base.offsets[4]);
														break;

													case ADXWindowLayout.DockBottom:
														padding = new Padding(base.offsets[4] + widthNavigationPane, base.offsets[4], base.offsets[4], base.offsets[5]);
														break;
												}
											}

											break;
										case AdxItemType.OlNavigationPane:
											padding = new Padding(0, base.offsets[4], 0, base.offsets[4]);
											break;
										case AdxItemType.OlTodoBar:
											padding = new Padding(0, 0, 0, 0);
											break;
										case AdxItemType.OlReadingPane:
											switch (layout)
											{
												case ADXWindowLayout.Left:
													// Reading panes on v2016 and later use the same side
													// factors as v2013, but with extra left and right
													// offsets.
													padding = new Padding(base.offsets[2], base.offsets[8] * existsLayout.Top, base.offsets[4], base.offsets[4] * existsLayout.Bottom);
													break;
												case ADXWindowLayout.Right:
													padding = new Padding(base.offsets[4], base.offsets[8] * existsLayout.Top, base.offsets[4] * existsLayout.Right, base.offsets[4] * existsLayout.Bottom);
													break;
												case ADXWindowLayout.Top:
													padding = new Padding(base.offsets[5] * existsLayout.Left, base.offsets[8] * existsLayout.Top, base.offsets[5] * existsLayout.Right, base.offsets[4] * existsLayout.Bottom);
													break;
												case ADXWindowLayout.Bottom:
													padding = new Padding(base.offsets[5] * existsLayout.Left, base.offsets[4] * existsLayout.Top, base.offsets[5] * existsLayout.Right, base.offsets[4] * existsLayout.Bottom);
													break;
												case ADXWindowLayout.Client:
													padding = new Padding(base.offsets[5] * existsLayout.Left, base.offsets[8], base.offsets[5] * existsLayout.Right, base.offsets[4] * existsLayout.Bottom);
													break;
											}
											break;
										default:
											switch (layout)
											{
												case ADXWindowLayout.Left:
													padding = new Padding(base.offsets[2], base.offsets[4], base.offsets[4], base.offsets[4]);
													break;
												case ADXWindowLayout.Right:
													padding = new Padding(base.offsets[4], base.offsets[4], base.offsets[2], base.offsets[4]);
													break;
												case ADXWindowLayout.Top:
													padding = new Padding(base.offsets[2], base.offsets[4], base.offsets[4] * existsLayout.Right, base.offsets[6]);
													break;
												case ADXWindowLayout.Bottom:
													padding = new Padding(base.offsets[2], base.offsets[6], base.offsets[2] * existsLayout.Right, base.offsets[4]);
													break;
												case ADXWindowLayout.Client:
													padding = new Padding(base.offsets[4] * existsLayout.Left, 0, base.offsets[4] * existsLayout.Right, base.offsets[4] * existsLayout.Bottom);
													break;
											}
											break;
									}
							// Leaves the default block; every path falls through to return
							// padding.
							break;
						}
				}
				return padding;
			}
		}
		/// <summary>
		/// Returns a handle value of 1 instead of the base value on v2010 when the pane is not
		/// hidden, and on v2007 for a Top layout that is not a reading pane.
		/// </summary>
		internal override IntPtr PositionInZOrder
		{
			get
			{
				if ((this.AppVersion == ADXHostVersion.v2010) && !IsHiddenState())
					return new IntPtr(1);
				else if ((this.AppVersion == ADXHostVersion.v2007) && (this.FormLayout == ADXWindowLayout.Top) && (this.FormItemType != AdxItemType.OlReadingPane))
					return new IntPtr(1);
				else
					return base.PositionInZOrder;
			}
		}
		/// <summary>
		/// Separator is on by default. In the new design, v2007 turns it off, and a minimized pane
		/// then shows it only with a vertical pane layout; the minimized check overrides the v2007
		/// result.
		/// </summary>
		internal override bool EnableSeparator()
		{
			bool result = true;
			if (this.NewDesign)
			{
				if (this.AppVersion == ADXHostVersion.v2007)
					result = false;
				if (this.IsMinimizedState())
					result = (this.PaneLayout == AdxPaneLayout.plVertical);
			}
			return result;
		}
		/// <summary>
		/// Fluent panes of a supported kind use a split area 12 units wide, scaled by GetDPISize;
		/// all others use the base size.
		/// </summary>
		internal override int GetSplitAreaSize()
		{
			if (this.Painter != null && this.Painter.isFluent && IsSupportFluent())
				return GetDPISize(12);
			else
				return base.GetSplitAreaSize();
		}
		/// <summary>
		/// Header height per host version; any result that is still 0 or negative falls back to
		/// base.HeaderHeight. Example: a v2010 pane that is not both docked and minimized leaves 0
		/// here and gets the base height.
		/// </summary>
		internal override int HeaderHeight
		{
			get
			{
				int result = 0;
				bool fDockLayout = IsDockLayout();
				bool fIsMinimized = IsMinimizedState();
				switch (this.AppVersion)
				{
					case ADXHostVersion.v2007:
						if (fDockLayout)
						{
							// The new-design 28 is replaced by the minimized size when both apply.
							if (NewDesign)
								result = GetDPISize(28);
							if (fIsMinimized)
							{
								// A minimized docked v2007 pane uses 70 units with a horizontal
								// pane layout and 42 otherwise, scaled by GetDPISize.
								int ySize = this.PaneLayout == AdxPaneLayout.plHorizontal ? 70 : 42;
								result = GetDPISize(ySize);
							}
						}

						break;
					case ADXHostVersion.v2010:
						if (fDockLayout && fIsMinimized)
						{
							int ySize = this.PaneLayout == AdxPaneLayout.plHorizontal ? 66 : 26;
							result = GetDPISize(ySize);
						}
						break;
					case ADXHostVersion.v2013:
						// v2013 starts at 23 units and switches to 72 or 24 for a docked minimized
						// pane.
						result = GetDPISize(23);
						if (fDockLayout && fIsMinimized)
						{
							int yS = this.PaneLayout == AdxPaneLayout.plHorizontal ? 72 : 24;
							result = GetDPISize(yS);
						}
						break;
					default:
						if (this.AppVersion >= ADXHostVersion.v2016)
						{
							result = GetDPISize(28);
							// From v2016 the base is 28 units. A docked pane that is minimized or
							// in client layout takes 72 or 36 instead, while a non-docked fluent
							// pane adds 8, giving 36 scaled units.
							if (fIsMinimized || IsClientLayout())
							{
								if ((fDockLayout))
								{
									int yS = this.PaneLayout == AdxPaneLayout.plHorizontal ? 72 : 36;
									result = GetDPISize(yS);
								}
								else if (this.Painter != null && this.Painter.isFluent && IsSupportFluent())
								{
									result += GetDPISize(8);
								}
							}
						}
						break;
				}
				if (result <= 0)
					result = base.HeaderHeight;
				return result;
			}
			set
			{
				base.HeaderHeight = value;
			}
		}
		/// <summary>
		/// Fluent drawing applies only to inspectors and to ItemType 110; GetSplitAreaSize,
		/// HeaderHeight and GetSkinPartOffset also check the painter's isFluent flag.
		/// </summary>
		protected internal override Boolean IsSupportFluent()
		{
			return fIsInspector || this.ItemType == 110;
		}
		/// <summary>
		/// The base fills both sizes first. Only the Minimize button of a dock-minimized v2007 pane
		/// in the new design has its width replaced, set to two pixels less than the scaled 28.
		/// </summary>
		internal override void GetButtonSize(ADXDrawControlType kind, ref int AWidth, ref int AHeight)
		{
			base.GetButtonSize(kind, ref AWidth, ref AHeight);
			if (this.NewDesign)
			if (this.AppVersion == ADXHostVersion.v2007)
				if (kind == ADXDrawControlType.Minimize)
					if (this.IsDockMinimizedState())
						AWidth = GetDPISize(28) - 2;
		}
		/// <summary>
		/// Builds a BorderFlag bitmask of sides where the pane borders other content; Padding reads
		/// it through existsLayout. Inspectors, versions before v2010 and the Left and Right
		/// layouts of the message-based branches return 0.
		/// </summary>
		internal override int GetExistingLayouts()
		{
			int result = 0;
			if (!fIsInspector)
			{
				if (this.AppVersion == ADXHostVersion.v2010)
				{
					ADXWindowLayout layout = this.FormLayout;
					// For ItemType 10 on v2010 the sides are found by geometry instead of by
					// asking the host window.
					if (this.ItemType == 10)
					{
						if (this.AppWindow != null)
						{
							WindowsAPI.RECT rOutlook;
							// The pane's ScreenPos is shifted by the parent window's origin so
							// that both rectangles are in screen coordinates before they are
							// compared.
							WindowsAPI.GetWindowRect(this.AppWindow.Parent, out rOutlook);

							WindowsAPI.RECT rThis = new WindowsAPI.RECT();
							WindowsAPI.WindowPosToRect(this.ScreenPos, ref rThis);
							WindowsAPI.OffsetRect(ref rThis, rOutlook.Left, rOutlook.Top);
							// A side is flagged when its edge is more than 2 pixels away from the
							// parent's matching edge. Example: parent top 100 and pane top 103
							// give a gap of 3 and set the Top flag, while 102 does not.
							int precision = 2;
							switch (layout)
							{
								case ADXWindowLayout.Left:
								case ADXWindowLayout.Right:
									if (Math.Abs(rOutlook.Top - rThis.Top) > precision)
										result |= (int)BorderFlag.Top;
									if (Math.Abs(rOutlook.Bottom - rThis.Bottom) > precision)
										result |= (int)BorderFlag.Bottom;
									break;
								case ADXWindowLayout.Top:
								case ADXWindowLayout.Bottom:
									if (Math.Abs(rOutlook.Left - rThis.Left) > precision)
										result |= (int)BorderFlag.Left;
									if (Math.Abs(rOutlook.Right - rThis.Right) > precision)
										result |= (int)BorderFlag.Right;
									break;
								case ADXWindowLayout.Client:
									if (Math.Abs(rOutlook.Top - rThis.Top) > precision)
										result |= (int)BorderFlag.Top;
									if (Math.Abs(rOutlook.Bottom - rThis.Bottom) > precision)
										result |= (int)BorderFlag.Bottom;
									if (Math.Abs(rOutlook.Left - rThis.Left) > precision)
										result |= (int)BorderFlag.Left;
									if (Math.Abs(rOutlook.Right - rThis.Right) > precision)
										result |= (int)BorderFlag.Right;
									break;
							}
						}
					}
					else
					{
						switch (layout)
						{
							case ADXWindowLayout.Top:
							case ADXWindowLayout.Bottom:
							case ADXWindowLayout.Client:
								// Sends msgExistsLayout straight to the window's current
								// procedure, with wParam 1 for the left side and 2 for the right;
								// a reply of 77 sets that side's flag.
								IntPtr Proc = WindowsAPI.GetWindowLongCheckUnicode(this.AppWindow.Handle, (int)WindowsAPI.GWL.WNDPROC);
								if (WindowsAPI.CallWindowProc(Proc, this.AppWindow.Handle, (int)SubclassMessages.msgExistsLayout, new IntPtr(1), IntPtr.Zero) == (IntPtr)77)
									result |= (int)BorderFlag.Left;
								if (WindowsAPI.CallWindowProc(Proc, this.AppWindow.Handle, (int)SubclassMessages.msgExistsLayout, new IntPtr(2), IntPtr.Zero) == (IntPtr)77)
									result |= (int)BorderFlag.Right;
								break;
						}
					}
				}
				else if (this.AppVersion >= ADXHostVersion.v2013)
				{
					ADXWindowLayout layout = this.FormLayout;
					switch (layout)
					{
						case ADXWindowLayout.Top:
						case ADXWindowLayout.Bottom:
						case ADXWindowLayout.Client:
							IntPtr Proc = WindowsAPI.GetWindowLongCheckUnicode(this.AppWindow.Handle, (int)WindowsAPI.GWL.WNDPROC);
							if (WindowsAPI.CallWindowProc(Proc, this.AppWindow.Handle, (int)SubclassMessages.msgExistsLayout, new IntPtr(1), IntPtr.Zero) == (IntPtr)77)
								result |= (int)BorderFlag.Left;
							if (WindowsAPI.CallWindowProc(Proc, this.AppWindow.Handle, (int)SubclassMessages.msgExistsLayout, new IntPtr(2), IntPtr.Zero) == (IntPtr)77)
								result |= (int)BorderFlag.Right;
							break;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Gives drawing offsets for skin parts on v2016 and later (header and main area) and on
		/// v2013 (header only); every other kind and version uses the base offset.
		/// </summary>
		internal override Point GetSkinPartOffset(AdxSkinPartKind kind)
		{
			if (this.AppVersion >= ADXHostVersion.v2016)
			{
				if (kind == AdxSkinPartKind.Header)
					return PaneLayout == AdxPaneLayout.plHorizontal ? new Point(offsets[4], offsets[2]) : new Point(0, offsets[1]);
				else if (kind == AdxSkinPartKind.MainArea)
				{
					if (this.Painter != null && this.Painter.isFluent && IsSupportFluent())
						return new Point(offsets[4], offsets[4]);
					else
						return new Point(0, 0);
				}
			}
			else if (this.AppVersion == ADXHostVersion.v2013)
			{
				if (kind == AdxSkinPartKind.Header)
					return PaneLayout == AdxPaneLayout.plHorizontal ? new Point(1, 0) : new Point(0, 1);
			}
			return base.GetSkinPartOffset(kind);
		}
		/// <summary>
		/// From v2013, starts from the host window's screen rectangle and shrinks it around its
		/// visible direct children, walking them in z order.
		/// </summary>
		internal override WindowsAPI.RECT GetSuperGridArea(IntPtr hostHandle)
		{
			if (this.AppVersion >= ADXHostVersion.v2013)
			{
				WindowsAPI.RECT result = new WindowsAPI.RECT();
				WindowsAPI.GetWindowRect(hostHandle, out result);
				for (IntPtr child = WindowsAPI.GetWindow(hostHandle, (int)WindowsAPI.GW.CHILD); child != IntPtr.Zero; child = WindowsAPI.GetWindow(child, (int)WindowsAPI.GW.HWNDNEXT))
				{
					if (WindowsAPI.IsWindowVisible(child))
					{
						string classNameChildWindow = Utils.GetWindowClassName(child);
						WindowsAPI.RECT rChild;
						WindowsAPI.GetWindowRect(child, out rChild);
						if (classNameChildWindow == "NetUINativeHWNDHost")
						{
							// The child is treated as a side column: when its left gap is smaller
							// than its right gap it sits on the left, so the area starts at its
							// right edge; otherwise the area ends at its left edge. Example: host
							// 0 to 1000 and child 0 to 200 give gaps 0 and 800, so Left becomes
							// 200. Later children are compared against the already shrunk
							// rectangle.
							if (rChild.Left - result.Left < result.Right - rChild.Right)
								result.Left = rChild.Right;
							else
								result.Right = rChild.Left;

							// The top is only ever moved up to a higher column, never down.
							if (result.Top > rChild.Top)
								result.Top = rChild.Top;
						}
						else if (classNameChildWindow == "AwesomeBar")
						{
							// The area ends where an AwesomeBar child begins.
							result.Bottom = rChild.Top;
						}
					}
				}
				return result;
			}
			else
				return base.GetSuperGridArea(hostHandle);
		}
		/// <summary>
		/// Only hosts older than v2010 lock window updates; newer ones report success without
		/// locking anything.
		/// </summary>
		internal override bool AdxLockWindowUpdate(IntPtr HwndLock)
		{
			if (this.AppVersion < ADXHostVersion.v2010)
				return WindowsAPI.APILockWindowUpdate(HwndLock);
			else
				return true;
		}
		/// <summary>
		/// Moves the host's NUIScrollbar children to the right and bottom edges of the app window,
		/// so that a vertical and a horizontal bar do not overlap. Runs only on v2010 and later
		/// with an app window, and never for ItemType 7.
		/// </summary>
		internal override void UpdateAppScrollBar()
		{
			// Scrollbar thickness reserved where the bars meet: 17 times the scaled size of one
			// unit.
			int CAPCYHSCROLL = 17 * GetDPISize(1);
			IntPtr HwndScroll = IntPtr.Zero;
			IntPtr HwndVert = IntPtr.Zero;
			IntPtr HwndHoriz = IntPtr.Zero;
			WindowsAPI.RECT r;
			Rectangle rNet, rOutlook;
			int marginRight = 0;
			bool fVert = false;
			bool fHoriz = false;
			if (AppVersion >= ADXHostVersion.v2010 && AppWindow != null)
			{
				if (this.ItemType == 7)
					return;

				try {
					// A reply of 77 to msgExists sent to the old window procedure, or any
					// exception from that call, ends the method without moving anything.
					if (WindowsAPI.CallWindowProc(AppWindow.OldWindowProc, AppWindow.Handle, (int)SubclassMessages.msgExists, IntPtr.Zero, IntPtr.Zero) == (IntPtr)77)
						return;
				}
				catch { return; }
				// The right margin applies only to ItemType 6: 1 unit from v2013 and 36 units on
				// v2010, scaled by GetDPISize.
				int marginOutlook = AppVersion >= ADXHostVersion.v2013 ? 1 : 36;
				HwndScroll = WindowsAPI.GetWindow(AppWindow.Handle, (int)WindowsAPI.GW.CHILD);
				// Scans all direct children; if several bars have the same orientation, the last
				// one found is used.
				for (; HwndScroll != IntPtr.Zero; HwndScroll = WindowsAPI.GetWindow(HwndScroll, (int)WindowsAPI.GW.HWNDNEXT))
				{
					if (Utils.GetWindowClassName(HwndScroll) == "NUIScrollbar")
					{
						switch (WindowsAPI.GetScrollType(HwndScroll))
						{
							case WindowsAPI.ScrollType.vertical:
								HwndVert = HwndScroll;
								fVert = true;
								break;
							case WindowsAPI.ScrollType.horizontal:
								HwndHoriz = HwndScroll;
								fHoriz = true;
								break;
						}
					}
				}
				bool needProcessing = true;
				if (this.ItemType == 6)
				{
					marginRight = GetDPISize(marginOutlook);
					string className = Utils.GetWindowClassName(AppWindow.Handle);
					// ItemType 6 windows whose own class is SUPERGRID are left untouched.
					needProcessing = className != "SUPERGRID";
				}
				if (needProcessing)
				{
					if (fVert)
					{//Vertical scroll
						WindowsAPI.GetWindowRect(AppWindow.Handle, out r);
						rNet = WindowsAPI.GetNetRect(r);
						WindowsAPI.GetWindowRect(HwndVert, out r);
						rOutlook = WindowsAPI.GetNetRect(r);
						// The app window rectangle is shifted to origin 0,0 so that the positions
						// passed to SetWindowPosAndRestoreStyle are relative to that window.
						rNet.Offset(-rNet.Left, -rNet.Top);
						// The vertical bar is moved only when the window, less the margin, is
						// wider than the bar. Example: width 500, margin 0 and bar width 17 place
						// it at x 483, shortened by the reserved thickness when a horizontal bar
						// also exists.
						if (rNet.Width - marginRight > rOutlook.Width)
						{
							if (fHoriz)
								rNet.Height -= CAPCYHSCROLL;
							WindowsAPI.SetWindowPosAndRestoreStyle(HwndVert, IntPtr.Zero
								, rNet.Right - rOutlook.Width - marginRight, 0, rOutlook.Width, rNet.Bottom, (uint)(WindowsAPI.SWPOption.SWP_NOZORDER | WindowsAPI.SWPOption.SWP_NOACTIVATE));
						}
					}
					if (fHoriz)
					{//Horizontal scroll
						WindowsAPI.GetWindowRect(AppWindow.Handle, out r);
						rNet = WindowsAPI.GetNetRect(r);
						WindowsAPI.GetWindowRect(HwndHoriz, out r);
						rOutlook = WindowsAPI.GetNetRect(r);
						rNet.Offset(-rNet.Left, -rNet.Top);
						if (fVert)
							rNet.Width -= CAPCYHSCROLL;

						// The horizontal bar sits along the bottom edge, starting at the right
						// margin from v2013 and at 0 on v2010, and is narrowed by the reserved
						// thickness when a vertical bar exists. Both moves keep z order and
						// activation unchanged.
						WindowsAPI.SetWindowPosAndRestoreStyle(HwndHoriz, IntPtr.Zero
							, AppVersion >= ADXHostVersion.v2013 ? marginRight : 0
							, rNet.Bottom - rOutlook.Height, rNet.Right - marginRight, rOutlook.Height, (uint)(WindowsAPI.SWPOption.SWP_NOZORDER | WindowsAPI.SWPOption.SWP_NOACTIVATE));
					}
				}
			}
		}
		/// <summary>
		/// UI state updates are disabled only for an ItemType 14 inspector on v2003; every other
		/// case enables them.
		/// </summary>
		internal override bool EnableUpdateUIState()
		{
			if (this.fIsInspector)
				if (this.AppVersion == ADXHostVersion.v2003)
					if (this.ItemType == 14)
						return false;
			return true;
		}

		/// <summary>
		/// Intercepts WM_WINDOWPOSCHANGING so that the pane cannot be shown while its v2010 owner
		/// is hidden.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			const Int32 WM_WINDOWPOSCHANGING = 0x0046;
			if (m.Msg == WM_WINDOWPOSCHANGING)
			{
				WindowsAPI.WINDOWPOS wndPos = AdxMarshal.PtrToWINDOWPOS(m.LParam);
				bool showWindow = (wndPos.flags & WindowsAPI.NativeMethods.SWP_SHOWWINDOW) > 0;
				if (showWindow && this.Owner != null && this.Owner.HostVersion == (int)ADXHostVersion.v2010 && !this.Owner.Visible)
				{
					// Clears only the show flag and writes the structure back into LParam, so the
					// rest of the move or resize goes ahead with the changed flags. The base
					// handler always runs afterwards.
					wndPos.flags = wndPos.flags & (~WindowsAPI.NativeMethods.SWP_SHOWWINDOW);
					Marshal.StructureToPtr(wndPos, m.LParam, false);
				}
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// From v2013, printing fills the clip rectangle with BackColor and draws the cached pane
		/// bitmap at the origin instead of calling the base.
		/// </summary>
		protected override void OnPrint(PaintEventArgs e)
		{
			if (this.AppVersion >= ADXHostVersion.v2013)
			{
				Painter.FillColor(e.Graphics, e.ClipRectangle, BackColor);
				if (this.fPaneBitmap != null)
					e.Graphics.DrawImage((Bitmap)this.fPaneBitmap, new Point(0, 0));
			}
			else
				base.OnPrint(e);
		}

		/// <summary>
		/// From v2013, the background is drawn from the cached pane bitmap, inside a clip region
		/// that fMainParts may adjust first.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			if (this.AppVersion >= ADXHostVersion.v2013)
			{
				try
				{
					Region r = new Region(new Rectangle(0, 0, Width, Height));
					if (this.fMainParts != null)
						fMainParts.UpdateRegion(r, 0, 0);
					pevent.Graphics.SetClip(r, System.Drawing.Drawing2D.CombineMode.Replace);
					Painter.FillColor(pevent.Graphics, pevent.ClipRectangle, BackColor);
					// The bitmap is built on demand when no cached bitmap exists yet, then drawn
					// at the origin.
					if (fPaneBitmap == null)
						PaintBitmap(Width, Height);
					if (this.fPaneBitmap != null)
						pevent.Graphics.DrawImage((Bitmap)this.fPaneBitmap, new Point(0, 0));
					r.Dispose();
				}
				catch (Exception ex)
				{
					// Any drawing error is logged, and the base background painting is used for
					// that paint instead.
					Log.AddException(ex.Message, "ADXContainerControlOL.OnPaintBackground error: ");
					base.OnPaintBackground(pevent);
				}
			}
			else
				base.OnPaintBackground(pevent);
		}

		/// <summary>
		/// After a DPI change, docked Top and Bottom panes on v2016 and later have their navigation
		/// area refresh queued rather than run during the DPI handling.
		/// </summary>
		protected override void OnDpiChanged()
		{
			base.OnDpiChanged();
			ADXWindowLayout layout = this.FormLayout;
			if (this.AppVersion >= ADXHostVersion.v2016 && (layout == ADXWindowLayout.DockTop || layout == ADXWindowLayout.DockBottom))
				OffsetNavigationArea(true);
		}

		/// <summary>
		/// An lparam of 1, the value posted by the asynchronous branch of OffsetNavigationArea,
		/// runs the synchronous navigation refresh after the base has handled the command.
		/// </summary>
		internal override void PostCommand(System.IntPtr lparam)
		{
			base.PostCommand(lparam);

			if (lparam.ToInt32() == 1)
				OffsetNavigationArea(false);
		}

		/// <summary>
		/// Either posts msgAdxCommand with wParam 122 and lParam 1 to the control's handle, or
		/// refreshes at once. The immediate path re-reads the navigation panel rectangle, which
		/// Padding uses, and keeps the old rectangle if no panel is found.
		/// </summary>
		private void OffsetNavigationArea(bool async = true)
		{
			if (async)
				SubclassMessages.msgAdxCommand.PostMessage(this.AdxHandle, new IntPtr(122), new IntPtr(1));
			else
			{
				var navHandle = GetNavigationPanel();
				if (navHandle != IntPtr.Zero)
					navigationPaneRect = WindowsAPI.GetWindowRect(navHandle);

				// The host refresh and the canvas update run between BeginUpdate and EndUpdate.
				this.BeginUpdate();
				this.AppWindow.AdxRefresh();
				this.CanvasChanged();
				this.EndUpdate();
			}
		}
	}
}
