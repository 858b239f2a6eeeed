/*
 * Sets log4net up once per run through the library's LogManager and checks what its logging facade
 * writes. TestLog writes a config whose FileAppender truncates a log file beside the tests and
 * uses the pattern level, logger, dash, message. It then initializes LogManager with the config's
 * relative name, and Lines rereads the whole file. Tests in the Log4Net collection run one at a
 * time, each calling Ensure first. Each assertion looks for its own line in a log that other tests
 * also write to.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Siemens.EvraVik.Infrastructure.Log;
using Xunit;

namespace Tests
{
    // The Infrastructure library's log4net, set up once for its tests: a config file beside the tests, named relatively,
    // writing "LEVEL logger - message" lines to a new file beside it.
    public static class TestLog
    {
        public static readonly string File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InfrastructureTests.log");
        /// <summary>
        /// Lazy runs the config write and initialization exactly once, however many constructors
        /// call Ensure; appendToFile false makes every run start with an empty log.
        /// </summary>
        private static readonly Lazy<bool> Configured = new Lazy<bool>(() =>
        {
            System.IO.File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InfrastructureTests.log4net.config"),
                "<log4net><appender name='f' type='log4net.Appender.FileAppender'><file value='" + File + "' /><appendToFile value='false' />" +
                "<layout type='log4net.Layout.PatternLayout'><conversionPattern value='%level %logger - %message%newline%exception' /></layout></appender>" +
                "<root><level value='ALL' /><appender-ref ref='f' /></root></log4net>");
            LogManager.Intialize("InfrastructureTests.log4net.config");
            return true;
        });

        public static void Ensure() => _ = Configured.Value;

        public static string[] Lines()
        {
            // Read and delete sharing lets the file open while the appender holds it; splitting on
            // newline and trimming carriage returns copes with either line ending.
            using (var reader = new StreamReader(new FileStream(File, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                return reader.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }
    }

    // log4net's set-up is global (the service's DomainService loads its own): the tests reading the log run alone.
    [CollectionDefinition("Log4Net", DisableParallelization = true)]
    public class Log4NetCollection
    {
    }

    // The logging facade writes each level as "line | method | message".
    [Collection("Log4Net")]
    public class InfrastructureLoggingTests
    {
        public InfrastructureLoggingTests() => TestLog.Ensure();

        /// <summary>
        /// CallerLineNumber supplies the caller's source line, so calling this on the same line as
        /// a log call gives the line number the facade should write.
        /// </summary>
        private static int Line([CallerLineNumber] int line = 0) => line;

        [Fact]
        public void EachLevelIsWrittenAsLineMethodMessage()
        {
            var log = LogManager.GetLogger(typeof(InfrastructureLoggingTests));
            var name = typeof(InfrastructureLoggingTests).FullName;
            var method = nameof(EachLevelIsWrittenAsLineMethodMessage);
            log.Fatal("test fatal"); var fatal = Line();
            log.Error("test error"); var error = Line();
            log.Warning("test warning"); var warning = Line();
            log.Info("test info"); var info = Line();
            log.Debug("test debug"); var debug = Line();

            var lines = TestLog.Lines();
            Assert.Contains($"FATAL {name} - {fatal} | {method} | test fatal", lines);
            Assert.Contains($"ERROR {name} - {error} | {method} | test error", lines);
            // The facade's Warning comes out at log4net's WARN level.
            Assert.Contains($"WARN {name} - {warning} | {method} | test warning", lines);
            Assert.Contains($"INFO {name} - {info} | {method} | test info", lines);
            Assert.Contains($"DEBUG {name} - {debug} | {method} | test debug", lines);
        }

        [Fact]
        public void NamedLoggerAndExceptionWrittenAfterTheMessage()
        {
            // The last two arguments take the place of the caller's method and line: the output
            // reads "42 | Save | failed".
            LogManager.GetLogger("Tests.Named").Error("failed", new InvalidOperationException("test cause"), "Save", 42);

            var lines = TestLog.Lines().ToList();
            var at = lines.IndexOf("ERROR Tests.Named - 42 | Save | failed");
            Assert.True(at >= 0);
            // The %exception part of the pattern comes after %newline, so the exception type and
            // message start on the line after the message.
            Assert.Equal("System.InvalidOperationException: test cause", lines[at + 1]);
        }
    }
}
