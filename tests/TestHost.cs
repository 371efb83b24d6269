using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BriraLin.Common;
using Microsoft.Win32;
using Xunit;

[assembly: BriraLin.Tests.CheckWindowProcedures]

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace BriraLin.Tests
{
	// Under Mono an exception in a window procedure ends the message loop (Application.Exit) unless a handler is set;
	// .NET reports it and carries on. The tests log it as the add-in logs, so that it does not close the dialog under
	// test, and keep it: the test that raised it fails (CheckWindowProcedures). Only the find box's frame paint is let
	// pass: it needs a window DC, which Mono's drawing cannot take (see the README).
	internal static class TestHost
	{
		private static readonly List<Exception> thrown = new List<Exception>();

		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void Init()
		{
			Application.ThreadException += (sender, e) =>
			{
				AppLogger.Error("Exception in a window procedure", e.Exception);
				MethodBase site = e.Exception.TargetSite;
				if (!(e.Exception is System.ComponentModel.Win32Exception && site != null && site.Name == "WmNCPaint"
					&& site.DeclaringType.FullName == "BriraLin.Menus.FindControl+MyTextBoxControl"))
					lock (thrown)
						thrown.Add(e.Exception);
			};
			// Controls the tests leave to the garbage collector free their X11 drawables while the display is still open.
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => { GC.Collect(); GC.WaitForPendingFinalizers(); };
		}

		/// <summary>The exceptions thrown in window procedures since the last call, which forgets them.</summary>
		internal static List<Exception> TakeThrown()
		{
			lock (thrown)
			{
				List<Exception> taken = new List<Exception>(thrown);
				thrown.Clear();
				return taken;
			}
		}

		/// <summary>A private field of an object (a dialog's box, the add-in's state), as the tests read it.</summary>
		internal static T Field<T>(object owner, string name)
		{
			FieldInfo info = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
			Assert.True(info != null, owner.GetType().Name + " has no " + name);
			return (T)info.GetValue(owner);
		}

		/// <summary>The worker threads (scroll and move) of the popup lists of type TList a dialog has made.</summary>
		internal static Thread[] Workers<TList>(Form dialog) where TList : PopupWindowBase
		{
			return dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(f => f.GetValue(dialog)).OfType<TList>()
				.Select(list => Field<BriraLin.Controls.ScrollListManager>(list, "scrollableList"))
				.SelectMany(m => new[] { Field<Thread>(Field<BriraLin.Controls.ScrollListControl>(m, "listControl"), "scrollThread"),
					Field<Thread>(Field<BriraLin.Controls.ScrollTransitionControl>(m, "transitionForm"), "transitionThread") }).ToArray();
		}

		/// <summary>
		/// Runs the test in a culture with a region (en-US: inches), also on worker threads: the print and page
		/// settings read lengths in the units of the culture's region.
		/// </summary>
		internal static void InEnglish(Action test)
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture, defaultCulture = CultureInfo.DefaultThreadCurrentCulture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("en-US");
			try
			{
				test();
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				CultureInfo.DefaultThreadCurrentCulture = defaultCulture;
			}
		}

		/// <summary>
		/// Runs the test and puts the named values of an HKCU key back as they were; keys of the path the test made are
		/// removed.
		/// </summary>
		internal static void KeepingRegistry(string path, string[] names, Action test)
		{
			string[] parts = path.Split('\\');
			string made = null;
			for (int i = 1; i <= parts.Length && made == null; i++)
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(string.Join("\\", parts, 0, i)))
					made = key == null ? string.Join("\\", parts, 0, i) : null;
			}
			Dictionary<string, object> values = new Dictionary<string, object>();
			Dictionary<string, RegistryValueKind> kinds = new Dictionary<string, RegistryValueKind>();
			if (made == null)
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
				{
					foreach (string name in names)
					{
						values[name] = key.GetValue(name);
						if (values[name] != null)
							kinds[name] = key.GetValueKind(name);
					}
				}
			}
			try
			{
				test();
			}
			finally
			{
				if (made != null)
					Registry.CurrentUser.DeleteSubKeyTree(made, false);
				else
				{
					using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
					{
						foreach (KeyValuePair<string, object> value in values)
						{
							if (value.Value != null)
								key.SetValue(value.Key, value.Value, kinds[value.Key]);
							else
								key.DeleteValue(value.Key, false);
						}
					}
				}
			}
		}
	}

	/// <summary>Fails every test in whose run a window procedure threw (all but the find box's frame paint).</summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	internal sealed class CheckWindowProceduresAttribute : Xunit.Sdk.BeforeAfterTestAttribute
	{
		public override void Before(MethodInfo methodUnderTest)
		{
			TestHost.TakeThrown();
		}

		public override void After(MethodInfo methodUnderTest)
		{
			List<Exception> thrown = TestHost.TakeThrown();
			if (thrown.Count > 0)
				throw new AggregateException("Exception in a window procedure", thrown);
		}
	}
}
