using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Brabefen.Auditing;
using Xunit;

namespace Brabefen.Auditing.Tests
{
    public class LogFailureHandlerTests
    {
        [Fact]
        public void ReportsAFailureAtMostOncePerInterval()
        {
            // Mono's file-backed event log: each entry becomes a file under the folder.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
            Func<string[]> entries = () => Directory.Exists(dir)
                ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(File.ReadAllText).ToArray()
                : new string[0];

            // Three failures within one interval give a single event log entry; the later two are
            // only counted.
            LogFailureHandler.WriteFailure("AuditTest", new Exception("first"));
            LogFailureHandler.WriteFailure("AuditTest", new Exception("second"));
            LogFailureHandler.WriteFailure("AuditTest", new Exception("third"));
            Assert.Single(entries());
            Assert.Contains("An audit logging failure occured", entries()[0]);

            // Move the last report six minutes back: the interval of five has passed.
            object instance = typeof(LogFailureHandler).GetNestedType("InstanceHolder", BindingFlags.NonPublic).GetField("Instance").GetValue(null);
            // This reaches the singleton's private state by name, so renaming InstanceHolder,
            // Instance or _lastCommit breaks the test.
            FieldInfo last = typeof(LogFailureHandler).GetField("_lastCommit", BindingFlags.NonPublic | BindingFlags.Instance);
            last.SetValue(instance, (DateTime?)DateTime.Now.AddMinutes(-6));

            LogFailureHandler.WriteFailure("AuditTest", new Exception("fourth"));
            string report = entries().Single(e => e.Contains("fourth"));
            // The next report carries the count of failures gathered since the previous report.
            Assert.Contains("There were 3 audit logging failures since", report);
        }
    }
}
