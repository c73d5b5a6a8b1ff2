/*
 * Routes Serilog events into the iiko front log through PluginContext. Emit renders each message
 * with the stored format provider, then picks one PluginContext.Log method by level, passing the
 * exception only on the Error and Warning paths.
 */
using System;
using Resto.Front.Api;
using Serilog.Core;
using Serilog.Events;

namespace Plugin.Extension.LogEventSinks
{
    public class IikoSink : ILogEventSink
    {
        /// <summary>
        /// Null when the extension method is called without a provider.
        /// </summary>
        private readonly IFormatProvider _formatProvider;

        public IikoSink(IFormatProvider formatProvider)
        {
            _formatProvider = formatProvider;
        }

        public void Emit(LogEvent logEvent)
        {
            var renderedMessage = logEvent.RenderMessage(_formatProvider);
            // Fatal goes to Error, Debug and Verbose to Debug; Error and Warn keep the exception.
            if (logEvent.Level >= LogEventLevel.Error && logEvent.Exception != null)
            {
                PluginContext.Log.Error(renderedMessage, logEvent.Exception);
            }
            else if (logEvent.Level >= LogEventLevel.Error)
            {
                PluginContext.Log.Error(renderedMessage);
            }
            else if (logEvent.Level == LogEventLevel.Information)
            {
                PluginContext.Log.Info(renderedMessage);
            }
            else if (logEvent.Level < LogEventLevel.Information)
            {
                PluginContext.Log.Debug(renderedMessage);
            }
            else if (logEvent.Exception != null)
            {
                PluginContext.Log.Warn(renderedMessage, logEvent.Exception);
            }
            else
            {
                PluginContext.Log.Warn(renderedMessage);
            }
        }
    }
}
