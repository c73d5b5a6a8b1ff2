/*
 * Checks that IikoSink hands each Serilog level to the matching PluginContext.Log call and formats
 * with the given provider. HostLog captures those calls by redirecting Console.Out, where each
 * call becomes one line.
 */
using System;
using System.Globalization;
using System.IO;
using Plugin.Extension;
using Serilog;
using Xunit;

namespace Tests
{
    public class IikoSinkTests
    {
        private static string[] HostLog(IFormatProvider formatProvider, Action<ILogger> log)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                // Verbose is needed so the Debug event reaches the sink, since Serilog's default
                // minimum level is Information.
                log(new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink(formatProvider).CreateLogger());
            }
            finally
            {
                // Restoring in finally keeps console output from staying captured when a log call
                // throws.
                Console.SetOut(console);
            }
            // RemoveEmptyEntries drops the empty piece after the final newline, leaving one
            // element per event.
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void EmitHandsEachLevelToItsHostLogCall()
        {
            var lines = HostLog(null, logger =>
            {
                logger.Error(new Exception("boom"), "failed");
                logger.Error("no exception");
                logger.Information("info");
                logger.Warning("warning");
                logger.Debug("debug");
                // Fatal events are expected as Error lines that carry their exception.
                logger.Fatal(new Exception("kept"), "fatal");
                logger.Warning(new Exception("slow"), "late");
            });

            Assert.Equal(7, lines.Length);
            Assert.StartsWith("Error: failed System.Exception: boom", lines[0]);
            Assert.Equal(new[] { "Error: no exception", "Info: info", "Warn: warning", "Debug: debug" }, lines[1..5]);
            Assert.StartsWith("Error: fatal System.Exception: kept", lines[5]);
            Assert.StartsWith("Warn: late System.Exception: slow", lines[6]);
        }

        [Fact]
        public void RegisteredSinkRendersWithGivenProvider()
        {
            // German culture writes 1.5 as 1,5, which shows the provider reaches rendering.
            Assert.Equal(new[] { "Info: 1,5" }, HostLog(new CultureInfo("de-DE"), logger => logger.Information("{Value}", 1.5)));
        }
    }
}
