// The add-in's start, tried behind the licence gate: the data files it ships, the menu container that
// AddinModule.rebarManager_OnCreateClientPane builds for a licensed Word window (wdUI.xml with every command that
// WordCommands.Init registers), and the new-version check against an index served on this machine (127.0.0.1).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using BriraLin.AppContainer;
using BriraLin.AppContainer.Commands;
using BriraLin.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace BriraLin.Tests
{
    public class StartTests
    {
        private static readonly string[] Schemas = { "BriraLinApp.xsd", "ExcelUI.xsd", "OutlookUI.xsd", "PowerPointUI.xsd", "WordUI.xsd", "BriraLin.xsd" };
        private static readonly XNamespace Ns = "http://bondinterface.org/customui";

        /// <summary>Where the add-in finds its UI files: the folder of its assembly.</summary>
        private static string AddinDir
        {
            get { return Path.GetDirectoryName(new Uri(typeof(AddinModule).Assembly.CodeBase).LocalPath); }
        }

        [Fact]
        public void UiFilesShipBesideTheAddInAndValidate()
        {
            string dir = AddinDir;
            foreach (string file in new[] { "Xml/wdUI.xml", "Xml/wdCustomUI.xml" }.Concat(Directory.GetFiles(Path.Combine(dir, "Themes"), "*.xml")))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Path.Combine(dir, file));
                foreach (string schema in Schemas)
                    doc.Schemas.Add(null, Path.Combine(dir, "schema", schema));
                doc.Validate(null);   // throws when the file does not follow the schemas
            }
        }

        [Fact]
        public void ContainerLoadsTheWordMenuWithEveryRegisteredCommand()
        {
            Word.ApplicationClass word = new Word.ApplicationClass();
            // Inside Word the module makes the rebar manager itself (this process is not called winword).
            using (AppRebarManager rebars = new AppRebarManager())
            using (AddinModule addin = new AddinModule())
            {
                addin.ConnectHost(word);

                // What the licensed add-in does for a Word window's menu pane.
                object[] args = { null, null };
                typeof(AddinModule).GetMethod("rebarManager_OnCreateClientPane", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(addin, args);
                HostUIContainer pane = args[1] as HostUIContainer;
                Assert.True(addin.ReportedErrors.Count == 0, string.Join(Environment.NewLine, addin.ReportedErrors));
                Assert.NotNull(pane);

                try
                {
                    Assert.Equal(Path.Combine(AddinDir, "Xml", "wdUI.xml"), pane.XmlUIFilePath);
                    XmlUIManager manager = pane.Manager;
                    Assert.NotNull(manager);
                    Assert.NotNull(manager.TopMenuInfo);
                    Assert.NotNull(manager.KDDMInfo);
                    Assert.True(manager.Themes.ContainsKey("Default"));

                    XDocument ui = XDocument.Load(Path.Combine(AddinDir, "Xml", "wdUI.xml"));
                    HashSet<string> named = new HashSet<string>(ui.Descendants()
                        .Where(e => e.Parent == null || e.Parent.Name != Ns + "commands")
                        .Select(e => (string)e.Attribute("commandId")).Where(id => id != null));

                    // Every command the menu names is registered, and the menu built an item for it. The manager
                    // keys AllCommands by the id the command object gives itself, which for two commands differs
                    // from the id they are registered under (BriraLin.Word.MorePageSizes gives MorePaperSizes,
                    // BriraLin.Word.TranslatorPreferences gives TranslationLanguage); their items are found by the
                    // command id the menu gave them.
                    HashSet<string> built = new HashSet<string>(manager.AllInfos.Values.OfType<UIItemInfo>()
                        .Where(info => info.UICommand != null).Select(info => info.CommandId).Where(id => id != null));
                    foreach (string id in named)
                    {
                        Assert.True(pane.Commands.ContainsKey(id), "not registered: " + id);
                        Assert.True(manager.AllCommands.ContainsKey(id) || built.Contains(id), "no item built for: " + id);
                    }

                    // Every registered command is reachable: named by the menu, or one of the menu engine's own
                    // (separators, popups, Esc ...), or a dialog or pane that its command opens by id, or an item
                    // that a popup makes at run time.
                    string[] engine = { "topMenu", "qcb", "kddMenu", "findBox", "menuSeparator", "popupMenu", "escMenuItem", "nextMenuItem", "dummyCommand", "BriraLin.Empty" };
                    string[] madeByPopups = { "BriraLin.ApplyColorTheme", "BriraLin.Word.OpenPrevious", "BriraLin.Word.OpenPreviousAsync" };
                    List<string> unreachable = new List<string>();
                    foreach (KeyValuePair<string, object> command in pane.Commands)
                    {
                        string id = command.Key;
                        if (named.Contains(id) || engine.Contains(id) || madeByPopups.Contains(id))
                            continue;
                        if (command.Value is HostUICommand && !(command.Value is MainMenuItemCommandBase))
                            continue;   // a dialog, pane or drop-down instance, run by its command's id
                        unreachable.Add(id);
                    }
                    Assert.True(unreachable.Count == 0, "not in wdUI.xml: " + string.Join(", ", unreachable));
                    Assert.True(pane.Commands.Count >= 588, "registered: " + pane.Commands.Count);
                }
                finally
                {
                    pane.Dispose();
                }
            }
        }

        [Fact]
        public void DecliningTheActivationWindowLeavesNoCustomUi()
        {
            Word.ApplicationClass word = new Word.ApplicationClass();
            using (AddinModule addin = new AddinModule())
            using (Form wordWindow = new Form())
            {
                addin.ConnectHost(word);
                wordWindow.Show();

                // The licence stand-in refuses, so the quiet check fails and the gate stays shut.
                Assert.False((bool)Call(addin, "IsLicenseGranted"));

                // The activation window comes up over the Word window; the user leaves it with Exit (Escape).
                bool shown = false;
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer();
                user.Interval = 200;
                user.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is ActivateForm && form.Visible)
                        {
                            shown = true;
                            user.Stop();
                            form.Close();
                        }
                    }
                };
                user.Start();
                Call(addin, "ShowLicensePrompt", wordWindow.Handle);
                user.Stop();
                // The prompt was shown here, not by the timer the quiet check started: that timer would show it again
                // over the next Word window that comes up.
                ((System.Windows.Forms.Timer)Field(addin, "licensePromptTimer")).Stop();
                Assert.True(shown, "the activation window was not shown");

                Assert.Equal("Declined", Field(addin, "licenseState").ToString());
                Assert.False((bool)Call(addin, "IsLicenseGranted"));

                // No pane is shown again, and a Word window gets no custom UI.
                foreach (object item in (System.Collections.IEnumerable)Field(Field(addin, "taskPanesManager"), "Items", true))
                    Assert.False((bool)item.GetType().GetProperty("Enabled").GetValue(item, null));
                object[] args = { null, IntPtr.Zero, null };
                typeof(AddinModule).GetMethod("rebarManager_OnCreateCustomUI", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(addin, args);
                Assert.Null(args[2]);
            }
        }

        [Fact]
        public void VersionCheckFindsANewerVersionServedOnThisMachine()
        {
            using (IndexServer server = new IndexServer("{ \"word\": { \"version\": \"99.1.0\" } }"))
            using (AddinModule addin = new AddinModule())
            {
                Version newer = RunVersionCheck(addin, server);
                Assert.Equal(new Version(99, 1, 0), newer);
                Assert.True(server.Requests > 0);
            }
        }

        [Fact]
        public void VersionCheckSaysNothingForTheSameVersion()
        {
            Version current = (Version)typeof(AddinModule).GetMethod("CurrentVersion", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            using (IndexServer server = new IndexServer("{ \"word\": { \"version\": \"" + current + "\" } }"))
            using (AddinModule addin = new AddinModule())
            {
                Version newer = RunVersionCheck(addin, server);
                Assert.Null(newer);
                Assert.True(server.Requests > 0);

                // The note timer's next tick sees nothing newer: it stops and no note is shown.
                typeof(AddinModule).GetMethod("UpdateNoteTimer_Tick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(addin, new object[] { null, EventArgs.Empty });
                System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)Field(addin, "updateNoteTimer");
                Assert.False(timer.Enabled);
                Assert.Null(Field(addin, "updateNote"));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is UpdateNotificationForm);
            }
        }

        /// <summary>Runs the background check of AddinStartupComplete against the server and returns what it
        /// recorded as newer (null: nothing newer).</summary>
        private static Version RunVersionCheck(AddinModule addin, IndexServer server)
        {
            string saved = Environment.GetEnvironmentVariable("BRIRALIN_DOWNLOADS_URL");
            Environment.SetEnvironmentVariable("BRIRALIN_DOWNLOADS_URL", server.Url);
            try
            {
                typeof(AddinModule).GetMethod("StartVersionCheck", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(addin, null);
                DateTime until = DateTime.UtcNow.AddSeconds(30);
                while (!(bool)Field(addin, "versionCheckDone") && DateTime.UtcNow < until)
                    Thread.Sleep(50);
                Assert.True((bool)Field(addin, "versionCheckDone"), "the check did not finish");
                ((System.Windows.Forms.Timer)Field(addin, "updateNoteTimer")).Stop();
                return (Version)Field(addin, "newerVersion");
            }
            finally
            {
                Environment.SetEnvironmentVariable("BRIRALIN_DOWNLOADS_URL", saved);
            }
        }

        private static object Field(object target, string name, bool property = false)
        {
            if (property)
                return target.GetType().GetProperty(name).GetValue(target, null);
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>Serves one downloads.json on 127.0.0.1 (a free port) and counts the requests.</summary>
        private sealed class IndexServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly byte[] body;
            private int requests;

            public IndexServer(string json)
            {
                body = Encoding.UTF8.GetBytes(json);
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                string prefix = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(prefix);
                listener.Start();
                Url = prefix + "downloads/downloads.json";
                listener.BeginGetContext(Serve, null);
            }

            public string Url { get; private set; }
            public int Requests { get { return requests; } }

            private void Serve(IAsyncResult result)
            {
                HttpListenerContext context;
                try { context = listener.EndGetContext(result); }
                catch (Exception) { return; }   // stopped
                Interlocked.Increment(ref requests);
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                try { listener.BeginGetContext(Serve, null); } catch (Exception) { }
            }

            public void Dispose()
            {
                try { listener.Stop(); listener.Close(); } catch (Exception) { }
            }
        }
    }
}
