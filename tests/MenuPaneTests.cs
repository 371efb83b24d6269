// The menu pane on screen: what the add-in shows in the Word window at its start (the example host's start, the
// task-pane manager making WordMenuPane): the top menu and the QCB rows the viewport setting asks for, each row whole
// inside the pane and the window, and each item wide and tall enough for its text.
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriraLin.AppContainer;
using Microsoft.Win32;
using Xunit;

namespace BriraLin.Tests
{
    public class MenuPaneTests
    {
        /// <summary>The strip of a menu row, which every window it sits in shows whole.</summary>
        private static ToolStrip AssertShownWhole(MenuInfo row)
        {
            ToolStrip strip = row.UICommand.Control as ToolStrip;
            Assert.True(strip.Visible);
            Rectangle whole = strip.RectangleToScreen(strip.ClientRectangle);
            Rectangle shown = whole;
            for (Control parent = strip.Parent; parent != null; parent = parent.Parent)
                shown.Intersect(parent.RectangleToScreen(parent.ClientRectangle));

            Assert.Equal(whole, shown);
            return strip;
        }

        [Fact]
        public void StartShowsTopMenuAndQCBRowWithWholeItemTexts()
        {
            // A new user's start: the task-pane manager keeps no size of a top pane yet.
            using (RegistryKey panes = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Office\Word\AddIns\ObroVikWDForms"))
                panes.DeleteValue("TopSize", false);
            using (WordSession s = new WordSession("First paragraph\rSecond paragraph"))
            {
                Assert.Same(s.Window, s.Pane.TopLevelControl);   // docked in the Word window by the task-pane manager
                Assert.Equal(1, s.Pane.QCBRowVisibleCount);
                AssertShownWhole(s.Pane.Manager.TopMenuInfo);
                ToolStrip qcb = AssertShownWhole(s.Pane.Manager.QCBRow1MenuInfo);

                ToolStripItem[] items = qcb.Items.Cast<ToolStripItem>().Where(i => i.Available && i.Text.Length > 0).ToArray();
                Assert.Contains(items, i => i.Text.Contains("Paste Special"));
                foreach (ToolStripItem item in items)
                {
                    Size text = TextRenderer.MeasureText(item.Text, item.Font);
                    Assert.True(item.Width >= text.Width && item.Height >= text.Height, item.Text + ": " + item.Size + " for a text of " + text);
                }

                // Each Esc and each popup opened and closed lays the menu out again: the rows keep their height.
                ToolStrip top = (ToolStrip)s.Pane.Manager.TopMenuInfo.UICommand.Control;
                int topHeight = top.Height, qcbHeight = qcb.Height;
                for (int i = 0; i < 6; i++)
                    s.Press(Keys.Escape);
                for (int i = 0; i < 3; i++)
                {
                    s.Press(Keys.F2);   // File
                    ToolStripDropDownItem file = (ToolStripDropDownItem)top.Items.Cast<ToolStripItem>().First(item => item.Text.StartsWith("F2 "));
                    WordSession.RunUntil(() => file.DropDown.Visible);
                    s.Press(Keys.Escape);
                    s.Press(Keys.Escape);
                    WordSession.RunUntil(() => !file.DropDown.Visible);
                }
                Assert.Equal(new[] { topHeight, qcbHeight }, new[] { top.Height, qcb.Height });
                AssertShownWhole(s.Pane.Manager.TopMenuInfo);
                AssertShownWhole(s.Pane.Manager.QCBRow1MenuInfo);
            }
        }
    }
}
