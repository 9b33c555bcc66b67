// Stand-in for iikoFront: hands the plug-in a log on standard output, starts it, and stops it after one line of input.
using System;
using Plugin;
using Resto.Front.Api;

namespace FrontHost
{
    public class ConsoleLog : ILog
    {
        public void Info(string message)
        {
            Console.WriteLine("INFO " + message);
        }

        public void Warn(string message)
        {
            Console.WriteLine("WARN " + message);
        }

        public void Error(string message)
        {
            Console.WriteLine("ERROR " + message);
        }

        public void Error(string message, Exception exception)
        {
            Console.WriteLine("ERROR " + message + " " + exception);
        }
    }

    public static class Program
    {
        public static void Main()
        {
            PluginContext.Log = new ConsoleLog();
            var plugin = new EntryPoint();
            Console.ReadLine();
            plugin.Dispose();
        }
    }
}
