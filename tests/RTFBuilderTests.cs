// The rich-text snippets the Search navigation and Cross-reference panes show: built with RTFBuilder, read back by
// a RichTextBox.
using System.Drawing;
using System.Windows.Forms;
using BriraLin.RTF;
using Xunit;

namespace BriraLin.Tests
{
    public class RTFBuilderTests
    {
        [Fact]
        public void RunsKeepTheirTextAndFormat()
        {
            RTFBuilderbase builder = new RTFBuilder(10f);
            builder.FontStyle(FontStyle.Bold).Append("Head {1}");
            builder.Append(" plain \\ é ");
            builder.FontStyle(FontStyle.Bold | FontStyle.Underline).ForeColor(Color.Red).Append("hit");
            builder.Append("\r\nnext");

            using (RichTextBox box = new RichTextBox())
            {
                box.Rtf = builder.ToString();

                Assert.Equal("Head {1} plain \\ é hit\nnext", box.Text);
                box.Select(0, 4);
                Assert.True(box.SelectionFont.Bold);
                box.Select(box.Text.IndexOf("plain"), 5);
                Assert.False(box.SelectionFont.Bold);
                box.Select(box.Text.IndexOf("hit"), 3);
                Assert.True(box.SelectionFont.Bold);
                Assert.True(box.SelectionFont.Underline);
                Assert.Equal(Color.Red.ToArgb(), box.SelectionColor.ToArgb());
            }
        }
    }
}
