/*
 * Run logs a start message and Stop logs a stop message through PluginContext.Log, which
 * Initialize must set before either is called.
 */
using System;
using System.Collections.Generic;

namespace TestPlugin
{
    public static class Plugin
    {
        public static void Run(Stack<IDisposable> subscriptions)
        {
            PluginContext.Log.Information("Plugin started.");
        }

        public static void Stop()
        {
            PluginContext.Log.Information("Plugin stopping.");
        }
    }
}
