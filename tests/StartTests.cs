// The add-in's start: the data files it ships, the licence gate that stays shut when the activation window is
// declined, and, started as the example host starts it with the licence granted, the menu container of the Word
// window (wdUI.xml with every command that WordCommands.Init registers) and the new-version check against an index
// served on this machine (127.0.0.1).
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
            using (WordSession s = new WordSession("Document"))
            {
                HostUIContainer pane = s.Pane;
                Assert.True(s.Addin.ReportedErrors.Count == 0, string.Join(Environment.NewLine, s.Addin.ReportedErrors));
                Assert.Equal(Path.Combine(AddinDir, "Xml", "wdUI.xml"), pane.XmlUIFilePath);
                XmlUIManager manager = pane.Manager;
                Assert.NotNull(manager);
                Assert.NotNull(manager.TopMenuInfo);
                Assert.False(pane.TopMenuBounds.IsEmpty);
                Assert.NotNull(manager.KDDMInfo);
                Assert.True(manager.Themes.ContainsKey("Default"));
                // The QCB template is not a QCB of its own; the first QCB shows on row 1.
                Assert.DoesNotContain("qcb_custom_template", pane.QCBList.Keys);
                Assert.True(pane.QCBRow1Visible);
                Assert.Equal(pane.QCBOrder.First(), manager.QCBRow1MenuInfo.Id);

                XDocument ui = XDocument.Load(Path.Combine(AddinDir, "Xml", "wdUI.xml"));
                HashSet<string> named = new HashSet<string>(ui.Descendants()
                    .Where(e => e.Parent == null || e.Parent.Name != Ns + "commands")
                    .Select(e => (string)e.Attribute("commandId")).Where(id => id != null));

                // Every command the menu names is registered, and the menu built an item for it. The manager keys
                // AllCommands by the id the command object gives itself, which for two commands differs from the id
                // they are registered under (BriraLin.Word.MorePageSizes gives MorePaperSizes,
                // BriraLin.Word.TranslatorPreferences gives TranslationLanguage); their items are found by the command
                // id the menu gave them.
                HashSet<string> built = new HashSet<string>(manager.AllInfos.Values.OfType<UIItemInfo>()
                    .Where(info => info.UICommand != null).Select(info => info.CommandId).Where(id => id != null));
                foreach (string id in named)
                {
                    Assert.True(pane.Commands.ContainsKey(id), "not registered: " + id);
                    Assert.True(manager.AllCommands.ContainsKey(id) || built.Contains(id), "no item built for: " + id);
                }

                // Every registered command is reachable: named by the menu, or one of the menu engine's own
                // (separators, popups, Esc ...), or a dialog or pane that its command opens by id, or an item that a
                // popup makes at run time.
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
                // The prompt is shown here, not by the timer the quiet check started: stopped, that timer does not
                // show it a second time (over the Word window) while this one is up.
                TestHost.Field<System.Windows.Forms.Timer>(addin, "licensePromptTimer").Stop();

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
                Assert.True(shown, "the activation window was not shown");

                Assert.Equal("Declined", TestHost.Field<object>(addin, "licenseState").ToString());
                Assert.False((bool)Call(addin, "IsLicenseGranted"));

                // No pane is shown again, and a Word window gets no custom UI.
                foreach (ObroVik.WD.ADXWordTaskPanesCollectionItem item in TestHost.Field<ObroVik.WD.ADXWordTaskPanesManager>(addin, "taskPanesManager").Items)
                    Assert.False(item.Enabled);
                object[] args = { null, IntPtr.Zero, null };
                typeof(AddinModule).GetMethod("rebarManager_OnCreateCustomUI", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(addin, args);
                Assert.Null(args[2]);
            }
        }

        /// <summary>
        /// Starts the add-in while the download index on this machine (127.0.0.1) names the given version, and runs
        /// the test once the check that AddinStartupComplete starts has asked it.
        /// </summary>
        private static void StartedAgainstIndex(string version, Action<WordSession> test)
        {
            string saved = Environment.GetEnvironmentVariable("BRIRALIN_DOWNLOADS_URL");
            using (IndexServer server = new IndexServer("{ \"word\": { \"version\": \"" + version + "\" } }"))
            {
                Environment.SetEnvironmentVariable("BRIRALIN_DOWNLOADS_URL", server.Url);
                try
                {
                    using (WordSession s = new WordSession("Document"))
                    {
                        WordSession.RunUntil(() => TestHost.Field<bool>(s.Addin, "versionCheckDone"));
                        Assert.True(TestHost.Field<bool>(s.Addin, "versionCheckDone"), "the check did not finish");
                        Assert.True(server.Requests > 0);
                        test(s);
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("BRIRALIN_DOWNLOADS_URL", saved);
                }
            }
        }

        [Fact]
        public void VersionCheckShowsANoteOnlyForANewerVersionAndOnRequestSaysUpToDate()
        {
            // The same version: the note timer's next tick sees nothing newer, stops, and no note is shown; asked
            // through Check for Updates, the add-in answers that it is up to date.
            Version current = (Version)typeof(AddinModule).GetMethod("CurrentVersion", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            StartedAgainstIndex(current.ToString(), s =>
            {
                Assert.Null(TestHost.Field<Version>(s.Addin, "newerVersion"));
                System.Windows.Forms.Timer timer = TestHost.Field<System.Windows.Forms.Timer>(s.Addin, "updateNoteTimer");
                WordSession.RunUntil(() => !timer.Enabled);
                Assert.False(timer.Enabled);
                Assert.Null(TestHost.Field<UpdateNotificationForm>(s.Addin, "updateNote"));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is UpdateNotificationForm);

                object answer = null;
                using (System.Windows.Forms.Timer reader = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    reader.Tick += delegate
                    {
                        UpdateNotificationForm note = Application.OpenForms.OfType<UpdateNotificationForm>().FirstOrDefault(f => f.Visible);
                        if (note == null)
                            return;
                        answer = TestHost.Field<UpdateNoteKind>(note, "kind");
                        note.Close();
                    };
                    reader.Start();
                    s.Run("BriraLin.CheckForUpdates");
                    WordSession.RunUntil(() => answer != null && !TestHost.Field<bool>(s.Addin, "manualCheckRunning"));
                }
                Assert.Equal(UpdateNoteKind.UpToDate, answer);
            });

            // A newer one: recorded, and its note shown over Word once the menu has settled.
            StartedAgainstIndex("99.1.0", s =>
            {
                Assert.Equal(new Version(99, 1, 0), TestHost.Field<Version>(s.Addin, "newerVersion"));
                WordSession.RunUntil(() => TestHost.Field<UpdateNotificationForm>(s.Addin, "updateNote") != null);
                UpdateNotificationForm note = TestHost.Field<UpdateNotificationForm>(s.Addin, "updateNote");
                Assert.NotNull(note);
                Assert.True(note.Visible);
                note.Close();
            });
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
