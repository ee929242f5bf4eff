/*
 * Writes timestamped messages to the System.Diagnostics.Trace listeners, with InitializeFile
 * optionally adding a file listener first. Every WriteLine overload formats its arguments and ends
 * in the single-string WriteLine, which stamps the time on the first line, indents any later
 * lines, and flushes after each message.
 */
using System;

namespace Logging
{
	public static class TraceLog
	{
		const string TimeFormat = "yyyy/MM/dd HH:mm:ss";

		public static void InitializeFile(string _fileName)
		{
			// Calling this twice adds a second listener to the shared Trace.Listeners collection,
			// so each message would then be written twice.
			System.Diagnostics.TextWriterTraceListener listener = new System.Diagnostics.TextWriterTraceListener(_fileName);
			System.Diagnostics.Trace.Listeners.Add(listener);
		}

		public static void WriteLine(string _message)
		{
			// Converting CRLF to LF first lets one Split on '\n' handle both line endings.
			_message = _message.Replace("\r\n", "\n");
			var lines = _message.Split('\n');

			string time = System.DateTime.Now.ToString(TimeFormat);
			System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}", time, lines[0]));
			for (int i = 1; i < lines.Length; ++i)
			{
				// Twenty spaces match the 19-character "yyyy/MM/dd HH:mm:ss" stamp plus its
				// trailing space, so continuation lines align under the first line's text.
				System.Diagnostics.Trace.WriteLine(string.Format("                    {0}", lines[i]));
			}

			System.Diagnostics.Trace.Flush();
		}

		public static void WriteLine(string _format, params object[] _args)
		{
			string message = string.Format(_format, _args);

			WriteLine(message);
		}

		public static void WriteLine(string _format, string _arg1)
		{
			// Passing an explicit object array makes this call bind to the params overload instead
			// of back to a string overload.
			WriteLine(_format, new object[] { _arg1 });
		}

		public static void WriteLine(string _format, string _arg1, string _arg2)
		{
			WriteLine(_format, new object[] { _arg1, _arg2 });
		}

		public static void WriteLine(string _format, string _arg1, string _arg2, string _arg3)
		{
			WriteLine(_format, new object[] { _arg1, _arg2, _arg3 });
		}

		public static void WriteLine(string _format, string _arg1, string _arg2, string _arg3, string _arg4)
		{
			WriteLine(_format, new object[] { _arg1, _arg2, _arg3, _arg4 });
		}

		public static void WriteExceptionInfo(Exception _ex)
		{
			WriteLine(_ex.ToString());
		}
	}
}
