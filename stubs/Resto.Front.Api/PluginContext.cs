// Stand-in for the host program's plugin API, which no registry serves: only the members
// this library calls. Each log call writes one line to the console in place of the host's log.
using System;

namespace Resto.Front.Api
{
    public static class PluginContext
    {
        public static ConsoleLog Log { get; } = new ConsoleLog();
    }

    public class ConsoleLog
    {
        public void Debug(string message)
        {
            Write("Debug", message, null);
        }

        public void Error(string message)
        {
            Write("Error", message, null);
        }

        public void Error(string message, Exception exception)
        {
            Write("Error", message, exception);
        }

        public void Info(string message)
        {
            Write("Info", message, null);
        }

        public void Warn(string message)
        {
            Write("Warn", message, null);
        }

        public void Warn(string message, Exception exception)
        {
            Write("Warn", message, exception);
        }

        private static void Write(string level, string message, Exception exception)
        {
            Console.WriteLine(exception == null ? $"{level}: {message}" : $"{level}: {message} {exception}");
        }
    }
}
