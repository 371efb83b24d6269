// The menu framework of 001 on its own: a HostUIContainer whose XmlUIManager loads a small menu file (with the
// project's schemas), the commands it attaches and runs, the quick command bar (QCB) rows it keeps, and its
// colour themes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using Xunit;

namespace BriraLin.Tests
{
    /// <summary>A menu command that counts how often it ran.</summary>
    public class CountingCommandImpl : MainMenuItemCommandBase
    {
        public static int Runs;
        public static string LastArgs;

        public override string Id { get { return "Test.Count"; } }
        public override string Alias { get { return null; } }

        public override void Execute(string args)
        {
            Runs++;
            LastArgs = args;
            base.Execute(args);
        }
    }

    public class MenuFrameworkTests : IDisposable
    {
        private static readonly string[] Schemas = { "BriraLinApp.xsd", "ExcelUI.xsd", "OutlookUI.xsd", "PowerPointUI.xsd", "WordUI.xsd", "BriraLin.xsd" };

        private readonly string dir;
        private readonly AppRebarManager rebarManager;
        private readonly List<Form> forms = new List<Form>();

        public MenuFrameworkTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "BriraLinMenuTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Xml"));
            Directory.CreateDirectory(Path.Combine(dir, "schema"));
            string schemaDir = Path.Combine(Path.GetDirectoryName(new Uri(typeof(HostUIContainer).Assembly.CodeBase).LocalPath), "schema");
            foreach (string schema in Schemas)
                File.Copy(Path.Combine(schemaDir, schema), Path.Combine(dir, "schema", schema));
            File.WriteAllText(Path.Combine(dir, "Xml", "testUI.xml"), MenuXml(), Encoding.UTF8);

            // The menu strips look up the active container through the rebar manager, as in Word.
            rebarManager = new AppRebarManager();
            CountingCommandImpl.Runs = 0;
            CountingCommandImpl.LastArgs = null;
        }

        public void Dispose()
        {
            foreach (Form form in forms)
                form.Dispose();
            rebarManager.Dispose();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>A top menu (an item and a popup), the QCB template, two QCBs, and two themes.</summary>
        private static string MenuXml()
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<customUI xmlns=\"http://bondinterface.org/customui\">\n");
            xml.Append("<commands><command id=\"Test.Count\" name=\"Count\" shortName=\"Count\" /></commands>\n<topUI><menus>\n");
            xml.Append("<menu id=\"topMenu\" title=\"Test\" showEsc=\"true\" escItemLabel=\"Esc\" itemsInSection=\"4\">");
            xml.Append("<menuItem id=\"tm_count\" label=\"Count\" commandId=\"Test.Count\" fkey=\"F1\" />");
            xml.Append("<menuItem id=\"tm_more\" label=\"More\" popupId=\"pp_more\" fkey=\"F2\" /></menu>\n");
            xml.Append("<qcb id=\"qcb_custom_template\" title=\"New QCB\" itemsInSection=\"4\" showEsc=\"true\" escItemLabel=\"Esc\" nextItemLabel=\"Next QCB\" visibleInUI=\"false\">");
            xml.Append("<menuItem id=\"qcb_custom_template_item\" label=\"Empty\" commandId=\"dummyCommand\" tag=\"EMPTY\" fkey=\"F1\" /></qcb>\n");
            foreach (string name in new[] { "one", "two" })
            {
                xml.Append("<qcb id=\"qcb_" + name + "\" title=\"" + name + "\" itemsInSection=\"4\" showEsc=\"true\" escItemLabel=\"Esc\" nextItemLabel=\"Next QCB\" visibleInUI=\"true\">");
                xml.Append("<menuItem id=\"qcb_" + name + "_1\" label=\"Count\" commandId=\"Test.Count\" fkey=\"F1\" /></qcb>\n");
            }
            xml.Append("</menus>\n<popups><popupMenu id=\"pp_more\" itemsCount=\"12\" itemsInSection=\"4\">");
            xml.Append("<menuItem id=\"pp_more_count\" label=\"Count again\" commandId=\"Test.Count\" fkey=\"F1\" /></popupMenu></popups>\n");
            xml.Append("<dropdowns /></topUI>\n<themes>\n");
            xml.Append(Theme("Default", "#FFFFFF"));
            xml.Append(Theme("Dark", "#202020"));
            xml.Append("</themes>\n</customUI>\n");
            return xml.ToString();
        }

        private static string Theme(string name, string background)
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<theme name=\"" + name + "\" font=\"Segoe UI\" fontStyle=\"regular\" fontSize=\"normal\" textAlign=\"middleLeft\" doubleSizeSeparators=\"false\" showQCBSeparator=\"true\">\n");
            foreach (string part in Enum.GetNames(typeof(ThemePartNames)))
                xml.Append("<part name=\"" + part + "\" value=\"" + (part == "backgroundColor" ? background : "#808080") + "\" />\n");
            xml.Append("</theme>\n");
            return xml.ToString();
        }

        /// <summary>A container on a wide form, its commands registered by the host as AddinModule does.</summary>
        private HostUIContainer CreateContainer()
        {
            HostUIContainer container = new HostUIContainer(dir, Schemas, null);
            container.OnCreateHostCommands += (HostUIContainer sender, out string ui, out string customUI) =>
            {
                ui = "testUI.xml";
                customUI = "testCustomUI.xml";
                sender.Commands.Add("topMenu", typeof(MainMenuImpl));
                sender.Commands.Add("qcb", typeof(QCBMenuImpl));
                sender.Commands.Add("kddMenu", new KDDMImpl());
                sender.Commands.Add("findBox", typeof(TopMenuFindBoxImpl));
                sender.Commands.Add("menuSeparator", typeof(MenuSeparatorImpl));
                sender.Commands.Add("popupMenu", typeof(PopupImpl));
                sender.Commands.Add("escMenuItem", typeof(ESCImpl));
                sender.Commands.Add("nextMenuItem", typeof(NextQCBImpl));
                sender.Commands.Add("dummyCommand", typeof(DummyCommandImpl));
                sender.Commands.Add("Test.Count", typeof(CountingCommandImpl));
                sender.Commands.Add("BriraLin.QCBViewportDialog", new QCBViewportDialogImpl());
            };

            Form form = new Form { Size = new Size(1400, 400) };
            forms.Add(form);
            container.Dock = DockStyle.Fill;
            form.Controls.Add(container);
            IntPtr handle = form.Handle;

            container.InitCommands();
            container.CreateMenu();
            container.LoadResources();
            return container;
        }

        [Fact]
        public void TheMenuFileBecomesTheTopMenuStripAndItsQcbs()
        {
            HostUIContainer container = CreateContainer();

            MenuInfo top = container.Manager.TopMenuInfo;
            Assert.NotNull(top);
            ToolStrip strip = top.UICommand.Control as ToolStrip;
            Assert.NotNull(strip);
            Assert.Contains(strip.Items.Cast<ToolStripItem>(), item => item.Text == "F1 Count");
            Assert.False(container.TopMenuBounds.IsEmpty);
            // The template is not a QCB of its own; without a saved layout the first QCB is on row 1.
            Assert.Equal(new[] { "qcb_one", "qcb_two" }, container.QCBList.Keys.ToArray());
            Assert.True(container.QCBRow1Visible);
            Assert.False(container.QCBRow2Visible);
            Assert.Equal("qcb_one", container.Manager.QCBRow1MenuInfo.Id);
        }

        [Fact]
        public void AnItemOfTheMenuRunsTheCommandAttachedToIt()
        {
            HostUIContainer container = CreateContainer();

            UIItemInfo info = container.Manager.AllCommands["Test.Count"] as UIItemInfo;
            Assert.NotNull(info);
            Assert.IsType<CountingCommandImpl>(info.UICommand);
            Assert.Same(container, info.UICommand.Container);

            info.Execute("from the menu");

            Assert.Equal(1, CountingCommandImpl.Runs);
            Assert.Equal("from the menu", CountingCommandImpl.LastArgs);
        }

        [Fact]
        public void ACommandPostedByIdRunsFromTheContainersQueue()
        {
            HostUIContainer container = CreateContainer();

            container.Manager.ExecuteCommandAsync("Test.Count", "posted");
            Assert.Equal(0, CountingCommandImpl.Runs);
            for (int i = 0; i < 20 && CountingCommandImpl.Runs == 0; i++)
                Application.DoEvents();

            Assert.Equal(1, CountingCommandImpl.Runs);
            Assert.Equal("posted", CountingCommandImpl.LastArgs);
        }

        [Fact]
        public void QcbRowsAreSavedAndReadBackByTheNextContainer()
        {
            HostUIContainer first = CreateContainer();
            first.SetQCBRowVisibleCount(2, false);
            first.ArrangeVisibleQCBs(new List<string> { "qcb_two", "qcb_one" }, new List<string> { "qcb_two", "qcb_one" }, null, null, false, false);
            Assert.Equal("qcb_two", first.Manager.QCBRow1MenuInfo.Id);
            Assert.Equal("qcb_one", first.Manager.QCBRow2MenuInfo.Id);
            first.SaveQCBs();

            HostUIContainer next = CreateContainer();

            Assert.Equal(2, next.QCBRowVisibleCount);
            Assert.Equal(new[] { "qcb_two", "qcb_one" }, next.QCBOrder.ToArray());
            Assert.Equal(new[] { "qcb_two", "qcb_one" }, next.QCBSelectedIDs.Keys.ToArray());
            Assert.True(next.QCBRow2Visible);
            Assert.Equal("qcb_two", next.Manager.QCBRow1MenuInfo.Id);
            Assert.Equal("qcb_one", next.Manager.QCBRow2MenuInfo.Id);
        }

        [Fact]
        public void TheViewportDialogSetsHowManyQcbRowsShow()
        {
            HostUIContainer container = CreateContainer();
            container.ArrangeVisibleQCBs(new List<string> { "qcb_one", "qcb_two" }, new List<string> { "qcb_one", "qcb_two" }, null, null, false, false);
            Assert.False(container.QCBRow2Visible);

            // While the dialog is open the container hands it the keys, as it does with the keyboard hook's.
            List<string> seen = new List<string>();
            Timer keys = new Timer { Interval = 200 };
            keys.Tick += (s, e) =>
            {
                keys.Stop();
                seen.Add(container.ActiveDialog == null ? null : container.ActiveDialog.GetType().Name);
                foreach (Keys key in new[] { Keys.F2, Keys.Return })
                {
                    bool handled = false;
                    container.OnKeyDown((int)key, Keys.None, false, ref handled);
                    container.OnKeyUp((int)key, Keys.None, ref handled);
                }
            };
            keys.Start();

            container.Manager.ExecuteCommandAsync("BriraLin.QCBViewportDialog");
            for (int i = 0; i < 100 && container.QCBRowVisibleCount != 2; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            keys.Dispose();

            Assert.Equal(new[] { "QCBViewPortForm" }, seen.ToArray());
            Assert.Null(container.ActiveDialog);
            Assert.Equal(2, container.QCBRowVisibleCount);
            Assert.True(container.QCBRow2Visible);
            Assert.Equal("qcb_two", container.Manager.QCBRow2MenuInfo.Id);
        }

        [Fact]
        public void SelectingAThemeGoesThroughTheHostAndRecoloursTheContainer()
        {
            HostUIContainer container = CreateContainer();
            Assert.Equal("Default", container.CurrentThemeName);

            // AddinModule answers OnThemeSelected by applying the theme to every pane (AppRebarManager.ApplyCustomTheme).
            List<string> asked = new List<string>();
            container.OnThemeSelected += (sender, name) => { asked.Add(name); sender.OnThemeChanged(name); };

            container.SelectTheme("Dark", false);

            Assert.Equal(new[] { "Dark" }, asked.ToArray());
            Assert.Equal("Dark", container.CurrentThemeName);
            Assert.Same(container.Manager.Themes["Dark"], container.CurrentTheme);
            Assert.Equal(Color.FromArgb(0x20, 0x20, 0x20).ToArgb(), container.BackColor.ToArgb());

            // Choosing the theme already shown asks nothing.
            container.SelectTheme("Dark", false);
            Assert.Single(asked);
        }
    }
}
