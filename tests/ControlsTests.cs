// Rules of the UI library's controls that the dialogs and panes rely on: keyboard selection and paging of the
// pane lists, the numbers-only edit fields, collapsible sections, scroll bars whose moves a dialog may refuse,
// popup rows chosen by tag or by click, and the height of popup rows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriraLin.Common;
using BriraLin.Controls;
using Xunit;
using ListBox = BriraLin.Controls.ListBox;

namespace BriraLin.Tests
{
	public class ControlsTests
	{
		private static ListBox ListOf(Form form, int count)
		{
			var list = new ListBox { Size = new Size(200, 100) };
			form.Controls.Add(list);
			list.BeginLayout();
			for (int i = 0; i < count; i++)
			{
				var row = new PopupTextButton { Tag = i, Height = 25 };
				row.ItemText.Text = "item " + i;
				row.Init(null, list);
				list.AddItem(row);
			}
			list.EndLayout(false);
			return list;
		}

		// InsertCrossReferencePane / SearchNavigationPane: arrows move the selection, the view follows it a page
		// of 4 rows at a time, Enter clicks the selected row, and other keys are left to the pane.
		[Fact]
		public void ListSelectionFollowsTheKeysAndScrollsTheView()
		{
			using (var form = new Form { Size = new Size(300, 300) })
			{
				var list = ListOf(form, 10);
				form.Show();
				var changes = new List<int>();
				object clicked = null;
				list.OnSelectedItemChanged += (s, i) => changes.Add(i);
				list.OnItemClick += (s, k) => clicked = s;

				Assert.True(list.ProcessKeyDown(Keys.Down, false));
				Assert.True(list.ProcessKeyUp(Keys.Down));
				Assert.Equal(0, list.SelectedItemIndex);
				Assert.Equal(3, list.LastItemIndex);

				for (int i = 0; i < 6; i++)
					list.SelectNextItem();
				Assert.Equal(6, list.SelectedItemIndex);
				Assert.Equal(3, list.StartItemIndex);
				Assert.Equal(6, list.LastItemIndex);

				Assert.True(list.ProcessKeyDown(Keys.Return, false));
				Assert.Same(list.ItemList[6], clicked);

				Assert.True(list.ProcessKeyDown(Keys.Home, false));
				Assert.Equal(0, list.StartItemIndex);
				Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 0 }, changes.ToArray());

				Assert.False(list.ProcessKeyDown(Keys.F5, false));
				Assert.False(list.ProcessKeyUp(Keys.F5));
			}
		}

		// Page Setup's paper width/height fields (NumbersOnly, AllowFloatNumbers, MaxNumber 99) and the
		// spin edits: a keystroke that would make the text an unaccepted number is refused.
		[Fact]
		public void NumbersOnlyFieldAcceptsOnlyNumbersInItsRange()
		{
			var box = new TextBoxEx { NumbersOnly = true, MaxNumber = 99 };
			Assert.True(box.IsAcceptedNumber("42"));
			Assert.False(box.IsAcceptedNumber("100"));
			Assert.False(box.IsAcceptedNumber("4a"));
			Assert.False(box.IsAcceptedNumber("-1"));

			string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			Assert.False(box.IsAcceptedNumber("8" + sep + "5"));
			box.AllowFloatNumbers = true;
			Assert.True(box.IsAcceptedNumber("8" + sep + "5"));
			Assert.True(box.IsAcceptedNumber("8" + sep));

			box.AllowNegativeNumbers = true;
			Assert.True(box.IsAcceptedNumber("-"));
			Assert.True(box.IsAcceptedNumber("-12"));

			box.NumbersOnly = false;
			Assert.True(box.IsAcceptedNumber("any text"));
		}

		// The tab sections of the Font, Paragraph and Sort dialogs: collapsing shrinks a section to its header,
		// expanding gives it ExpandedHeight back, and each switch is reported with the new state.
		[Fact]
		public void SectionCollapsesToItsHeaderAndExpandsBack()
		{
			var section = new ExpandCollapsePanel { ExpandedHeight = 200, UseAnimation = false };
			var states = new List<bool>();
			section.ExpandCollapse += (s, e) => states.Add(e.IsExpanded);

			section.IsExpanded = true;
			Assert.Equal(200, section.Height);

			section.IsExpanded = false;
			Assert.Equal(section.HeaderControl.Height + section.Padding.Vertical, section.Height);
			Assert.False(section.HeaderControl.IsExpanded);

			section.IsExpanded = true;
			Assert.Equal(200, section.Height);
			Assert.Equal(new[] { true, false, true }, states.ToArray());
		}

		// The designer code of the sections sets IsExpanded = false before Size: the section stays collapsed
		// and opens to that size.
		[Fact]
		public void CollapsedSectionKeepsItsHeaderHeightWhenTheDesignerSizesIt()
		{
			var section = new ExpandCollapsePanel { UseAnimation = false };
			section.IsExpanded = false;
			section.Size = new Size(400, 250);
			Assert.Equal(section.CollapsedHeight, section.Height);
			Assert.Equal(400, section.Width);

			section.IsExpanded = true;
			Assert.Equal(250, section.Height);
		}

		private class ClickableScrollBar : ScrollBarEx
		{
			public void Click(int x, int y)
			{
				var args = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
				OnMouseDown(args);
				OnMouseUp(args);
			}
		}

		// The popup lists (DropDownForm, RollForm) refuse a jump while an animated scroll runs by putting
		// NewValue back in BeforeScroll; the bar keeps its value and Scroll reports the refused move.
		[Fact]
		public void ScrollBarMovesBySmallChangeUnlessBeforeScrollRefuses()
		{
			var bar = new ClickableScrollBar { Size = new Size(17, 200) };
			bar.SetValueRange(1, 20, 5, 1, 3);
			var seen = new List<string>();
			bar.BeforeScroll += (s, pressed, changed, e) => seen.Add("before " + e.Type + " " + e.NewValue);
			bar.Scroll += (s, pressed, changed, e) => seen.Add("scroll " + e.Type + " " + e.NewValue);

			bar.Click(8, 195);   // down arrow
			Assert.Equal(6, bar.Value);
			Assert.Equal("before SmallIncrement 6", seen[0]);
			Assert.Equal("scroll SmallIncrement 6", seen[1]);

			bar.BeforeScroll += (s, pressed, changed, e) => e.NewValue = e.OldValue;
			bar.Click(8, 5);     // up arrow, refused
			Assert.Equal(6, bar.Value);
			Assert.Contains("scroll SmallDecrement 6", seen);
		}

		private class TestPopup : PopupWindowBase
		{
			public void Choose(int index, bool keyboard)
			{
				DoItemClick(index, keyboard);
			}
		}

		// RollForm.SelectedItem(items[i]) selects the row whose Tag is the text; choosing a row closes the
		// popup and reports the row itself to OnItemClick, which the dialogs read the Tag from.
		[Fact]
		public void PopupRowIsFoundByTagAndReportedWhenChosen()
		{
			using (var popup = new TestPopup())
			{
				foreach (string text in new[] { "Text", "Number", "Date" })
				{
					var row = new PopupTextButton { Tag = text };
					row.Init(popup, null);
					popup.AddItem(row);
				}
				int selected = -1;
				popup.OnItemSelected += (s, i) => selected = i;
				object chosen = null;
				bool? byKeyboard = null;
				popup.OnItemClick += (s, k) => { chosen = s; byKeyboard = k; };
				int closed = 0;
				popup.OnPopupClosed += (s, e) => closed++;

				popup.SelectedItem("Number");
				Assert.Equal(1, popup.SelectedItemIndex);
				Assert.Equal(1, selected);
				Assert.True(((IPopupItemBase)popup.ItemList[1]).Selected);

				popup.ShowPopup((IDialogBase)null);
				popup.Choose(2, true);
				Assert.Same(popup.ItemList[2], chosen);
				Assert.True(byKeyboard);
				Assert.Equal(2, popup.SelectedItemIndex);
				Assert.False(popup.Visible);
				Assert.Equal(1, closed);
			}
		}

		// A row clicked with the mouse posts WM_ITEMCLICK (row index, 0 = mouse) to its popup window; the popup
		// handles it from its message queue like a keyboard choice.
		[Fact]
		public void RowClickPostedToThePopupIsHandledFromItsQueue()
		{
			using (var popup = new TestPopup())
			{
				foreach (string text in new[] { "A", "B" })
				{
					var row = new PopupTextButton { Tag = text };
					row.Init(popup, null);
					popup.AddItem(row);
				}
				object chosen = null;
				bool? byKeyboard = null;
				popup.OnItemClick += (s, k) => { chosen = s; byKeyboard = k; };

				Assert.True(Win32.PostMessage(popup.Handle, PopupWindowBase.WM_ITEMCLICK, (IntPtr)1, IntPtr.Zero));
				for (int i = 0; i < 20 && chosen == null; i++)
					Application.DoEvents();

				Assert.Same(popup.ItemList[1], chosen);
				Assert.False(byKeyboard);
			}
		}

		// DropDownForm and RollForm size their page by the tallest row, never below the designer's row height.
		[Fact]
		public void PopupRowHeightIsTheTallestRow()
		{
			var rows = new List<IPopupItemBase> { new PopupTextButton { Height = 20 }, new PopupTextButton { Height = 34 } };
			Assert.Equal(34, PopupLayout.ItemHeightOf(rows, 25));
			Assert.Equal(40, PopupLayout.ItemHeightOf(rows, 40));
			Assert.Equal(25, PopupLayout.ItemHeightOf(new List<IPopupItemBase>(), 25));
		}

		// F-key handling (KeyboardPressedButton): releasing a different key leaves the pressed button alone,
		// releasing the same key clicks it; a disabled button does not click.
		[Fact]
		public void FunctionKeyReleaseClicksThePressedButton()
		{
			var button = new SharpButton();
			int clicks = 0;
			button.ClickButtonArea += (s, e) => clicks++;
			var keys = new KeyboardPressedButton();

			keys.Press(button, Keys.F3);
			Assert.False(keys.Release(Keys.F4, true));
			Assert.True(keys.Release(Keys.F3, true));
			Assert.Equal(1, clicks);

			button.Enabled = false;
			button.PerformClick();
			Assert.Equal(1, clicks);
		}
	}
}
