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
                log(new LoggerConfiguration().WriteTo.IikoSink(formatProvider).CreateLogger());
            }
            finally
            {
                Console.SetOut(console);
            }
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
                logger.Fatal(new Exception("dropped"), "fatal");
            });

            Assert.Equal(5, lines.Length);
            Assert.StartsWith("Error: failed System.Exception: boom", lines[0]);
            Assert.Equal(new[] { "Error: no exception", "Info: info", "Warn: warning", "Warn: fatal" }, lines[1..]);
        }

        [Fact]
        public void RegisteredSinkRendersWithGivenProvider()
        {
            Assert.Equal(new[] { "Info: 1,5" }, HostLog(new CultureInfo("de-DE"), logger => logger.Information("{Value}", 1.5)));
        }
    }
}
