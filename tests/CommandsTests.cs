using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraLin.AppContainer;
using BriraLin.WordAddIn;
using ObroVik.MSO;
using Xunit;

namespace BriraLin.Tests
{
	// Ribbon-forwarding commands: a registered command's Execute hands its id and alias to
	// AddinModule.WordExecuteRibbonCommand, which posts them to the module; the module then runs the
	// alias as Word's own ribbon command (recorded by the framework stand-in).
	public class CommandsTests
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		// The pane the module builds for a Word window's rebar: its commands come from the module's
		// OnCreateHostCommands handler (WordCommands.Init), its menu from wdUI.xml. The pane sits in
		// the rebar's window, whose host window the forwarded commands go to.
		private static HostUIContainer CreatePane(AddinModule module)
		{
			// The module makes its rebar manager only inside winword; the test process is not.
			AppRebarManager rebarManager = new AppRebarManager();
			typeof(AddinModule).GetField("rebarManager", Private).SetValue(module, rebarManager);
			AppRebar rebar = new AppRebar(rebarManager, new IntPtr(0x1000));

			string dir = Path.GetDirectoryName(new Uri(typeof(AddinModule).Assembly.CodeBase).LocalPath);
			HostUIContainer pane = new HostUIContainer(dir,
				new string[] { "BriraLinApp.xsd", "ExcelUI.xsd", "OutlookUI.xsd", "PowerPointUI.xsd", "WordUI.xsd", "BriraLin.xsd" },
				rebar);
			MethodInfo createCommands = typeof(AddinModule).GetMethod("UiContainer_OnCreateHostCommands", Private);
			pane.OnCreateHostCommands += (CreateHostCommands_Callback)Delegate.CreateDelegate(typeof(CreateHostCommands_Callback), module, createCommands);
			pane.InitCommands();
			pane.CreateMenu();

			AppRebar.RebarWindow window = new AppRebar.RebarWindow(rebar);
			window.Controls.Add(pane);
			return pane;
		}

		private static HostUICommand CreateCommand(HostUIContainer pane, string id)
		{
			Assert.True(pane.Commands.ContainsKey(id), id + " is not registered");
			HostUICommand command = (HostUICommand)Activator.CreateInstance((Type)pane.Commands[id], true);
			command.Manager = pane.Manager;
			return command;
		}

		[Fact]
		public void CutRunsWordsCutRibbonCommand()
		{
			using (AddinModule module = new AddinModule())
			{
				module.ConnectHost(null, ADXOfficeHostApp.ohaWord);
				HostUIContainer pane = CreatePane(module);
				HostUICommand cut = CreateCommand(pane, "BriraLin.Word.Cut");
				Assert.Equal("Cut", cut.Alias);

				cut.Execute(null);
				// The command is posted to the module; it runs once the UI thread gets to the message.
				for (int i = 0; i < 200 && module.ExecutedRibbonControls.Count == 0; i++)
				{
					Application.DoEvents();
					Thread.Sleep(10);
				}

				Assert.Equal(new[] { "Cut" }, module.ExecutedRibbonControls);
				Assert.Empty(module.ReportedErrors);
			}
		}
	}
}
