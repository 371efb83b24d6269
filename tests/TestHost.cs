using System;
using System.Windows.Forms;
using BriraLin.Common;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace BriraLin.Tests
{
	// Under Mono an exception in a window procedure ends the message loop (Application.Exit) unless a handler is set;
	// .NET reports it and carries on. The tests log it as the add-in logs, so that a failed paint (the find box's
	// frame needs a window DC, which Mono's drawing cannot take) does not close the dialog under test.
	internal static class TestHost
	{
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void Init()
		{
			Application.ThreadException += (sender, e) => AppLogger.Error("Exception in a window procedure", e.Exception);
			// Controls the tests leave to the garbage collector free their X11 drawables while the display is still open.
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => { GC.Collect(); GC.WaitForPendingFinalizers(); };
		}
	}
}
