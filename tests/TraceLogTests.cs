/*
 * Checks the format TraceLog writes by pointing it at a fresh temp file, running the writes and
 * reading the file back split on newlines.
 */
using System;
using System.IO;
using Logging;
using Xunit;

namespace Tests
{
    public class TraceLogTests
    {
        private static string[] Log(Action write)
        {
            string path = Path.GetTempFileName();
            TraceLog.InitializeFile(path);
            write();
            // FileShare.ReadWrite lets this read open the file while a write handle to it may
            // still be open.
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd().Split('\n');
            }
        }

        [Fact]
        public void WriteLineStampsTimeIndentsBreaksAndFormats()
        {
            string[] lines = Log(() =>
            {
                TraceLog.WriteLine("first\r\nsecond\nthird");
                TraceLog.WriteLine("{0}-{1}", "a", "b");
                TraceLog.WriteLine("n={0}", 42);
            });

            Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d first$", lines[0]);
            // A 19-character yyyy/MM/dd HH:mm:ss stamp plus its space is 20 characters, so lines
            // split off at \r\n or \n are indented to line up after it.
            Assert.Equal(new string(' ', 20) + "second", lines[1]);
            Assert.Equal(new string(' ', 20) + "third", lines[2]);
            Assert.EndsWith(" a-b", lines[3]);
            Assert.EndsWith(" n=42", lines[4]);
        }

        [Fact]
        public void WriteExceptionInfoWritesTypeAndMessage()
        {
            string[] lines = Log(() => TraceLog.WriteExceptionInfo(new InvalidOperationException("broken")));

            Assert.EndsWith(" System.InvalidOperationException: broken", lines[0]);
        }
    }
}
