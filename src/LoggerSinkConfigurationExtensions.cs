/*
 * Lets Serilog configuration call WriteTo.IikoSink(), which registers a new IikoSink with an
 * optional format provider.
 */
using System;
using JetBrains.Annotations;
using Plugin.Extension.LogEventSinks;
using Serilog;
using Serilog.Configuration;

namespace Plugin.Extension
{
    public static class LoggerSinkConfigurationExtensions
    {
        public static LoggerConfiguration IikoSink(
            [NotNull] this LoggerSinkConfiguration loggerConfiguration,
            IFormatProvider formatProvider = null)
        {
            // Sink returns the parent LoggerConfiguration, so further configuration can be
            // chained.
            return loggerConfiguration.Sink(new IikoSink(formatProvider));
        }
    }
}
