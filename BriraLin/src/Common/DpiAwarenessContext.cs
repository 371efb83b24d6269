using System;
using System.Runtime.InteropServices;

namespace BriraLin.Common
{
	/// <summary>
	/// Switches the calling thread to per-monitor DPI awareness for the lifetime of the returned
	/// object, so that windows created inside a <c>using (DpiAwarenessContext.Activate())</c>
	/// block get their own DPI scaling; Dispose restores the thread's previous awareness.
	/// Where the system has no per-thread DPI awareness the scope does nothing.
	/// </summary>
	public sealed class DpiAwarenessContext : IDisposable
	{
		private static readonly IntPtr DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2 = new IntPtr(-4);

		[DllImport("user32.dll")]
		private static extern IntPtr SetThreadDpiAwarenessContext(IntPtr dpiContext);

		private IntPtr previous = IntPtr.Zero;
		private bool disposed = false;

		private DpiAwarenessContext()
		{
		}

		public static DpiAwarenessContext Activate()
		{
			DpiAwarenessContext context = new DpiAwarenessContext();
			context.previous = TrySet(DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2);
			return context;
		}

		public void Dispose()
		{
			if (disposed)
				return;
			disposed = true;
			if (previous != IntPtr.Zero)
				TrySet(previous);
		}

		private static IntPtr TrySet(IntPtr context)
		{
			try
			{
				return SetThreadDpiAwarenessContext(context);
			}
			catch (EntryPointNotFoundException)
			{
				return IntPtr.Zero;
			}
			catch (DllNotFoundException)
			{
				return IntPtr.Zero;
			}
		}
	}
}
