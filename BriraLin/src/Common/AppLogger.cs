using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace BriraLin.Common
{
	/// <summary>
	/// Application log. Lines are appended to %TEMP%\BriraLin\BriraLin.log (Path.GetTempPath()),
	/// one line per entry: time, level, thread id, message and, when given, the exception.
	/// Safe to call from any thread; a failure to write is swallowed so logging never breaks the caller.
	/// </summary>
	public static class AppLogger
	{
		private static readonly object sync = new object();
		private static string logFile = null;

		/// <summary>
		/// Full path of the log file.
		/// </summary>
		public static string LogFile
		{
			get
			{
				if (logFile == null)
					logFile = Path.Combine(Path.Combine(Path.GetTempPath(), "BriraLin"), "BriraLin.log");
				return logFile;
			}
		}

		public static void Debug(string message, Exception ex = null)
		{
			Write("DEBUG", message, ex);
		}

		public static void Info(string message, Exception ex = null)
		{
			Write("INFO", message, ex);
		}

		public static void Warn(string message, Exception ex = null)
		{
			Write("WARN", message, ex);
		}

		public static void Error(string message, Exception ex = null)
		{
			Write("ERROR", message, ex);
		}

		public static void Fatal(string message, Exception ex = null)
		{
			Write("FATAL", message, ex);
		}

		private static void Write(string level, string message, Exception ex)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
			sb.Append(' ').Append(level.PadRight(5));
			sb.Append(" [").Append(Thread.CurrentThread.ManagedThreadId).Append("] ");
			sb.Append(message);
			if (ex != null)
				sb.Append(Environment.NewLine).Append(ex.ToString());

			string line = sb.ToString();
			lock (sync)
			{
				try
				{
					string dir = Path.GetDirectoryName(LogFile);
					if (!Directory.Exists(dir))
						Directory.CreateDirectory(dir);
					File.AppendAllText(LogFile, line + Environment.NewLine, Encoding.UTF8);
				}
				catch (Exception)
				{
					// The log is a diagnostic aid only.
				}
			}
			System.Diagnostics.Debug.WriteLine(line);
		}
	}
}
