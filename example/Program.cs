/*
 * Sends four sample events at Information, Warning and Error levels through a Serilog logger whose
 * only sink is IikoSink.
 */
using System;
using System.Globalization;
using Plugin.Extension;
using Serilog;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            var logger = new LoggerConfiguration()
                .WriteTo.IikoSink(CultureInfo.InvariantCulture)
                .CreateLogger();

            logger.Information("Order {OrderNumber} closed", 17);
            logger.Warning("Order total {Total} is over the limit", 1250.5m);
            logger.Error("Printer is not answering");
            // Passing the exception lets the sink hand it to the host log together with the
            // message.
            logger.Error(new InvalidOperationException("Cash register is closed"), "Payment failed");
        }
    }
}
