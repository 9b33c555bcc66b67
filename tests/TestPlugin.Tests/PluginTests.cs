/*
 * Checks what the plug-in writes through ILog by making the test class itself that log: the
 * constructor installs it in PluginContext.Log, and each ILog method appends a level word and the
 * message to a list. xUnit builds a new instance for each test, so the list starts empty every
 * time, and the asserts compare its exact contents and order.
 */
using System;
using System.Collections.Generic;
using Plugin.Extensions;
using Resto.Front.Api;
using Serilog;
using Xunit;

namespace Plugin.Tests
{
    public class PluginTests : ILog
    {
        private readonly List<string> _lines = new List<string>();

        public PluginTests()
        {
            PluginContext.Log = this;
        }

        void ILog.Info(string message)
        {
            _lines.Add("Info " + message);
        }

        void ILog.Warn(string message)
        {
            _lines.Add("Warn " + message);
        }

        void ILog.Error(string message)
        {
            _lines.Add("Error " + message);
        }

        void ILog.Error(string message, Exception exception)
        {
            // Keeps only the exception's Message, which is why the first expected line in
            // IikoSinkForwardsEachLevel is "Error failed boom".
            _lines.Add("Error " + message + " " + exception.Message);
        }

        [Fact]
        public void StartsAndStops()
        {
            new EntryPoint().Dispose();

            Assert.Equal(new[] { "Info Plugin started.", "Info Plugin stopping.", "Info Plugin stopped." }, _lines);
        }

        [Fact]
        public void IikoSinkForwardsEachLevel()
        {
            var logger = new LoggerConfiguration().WriteTo.IikoSink().CreateLogger();

            logger.Error(new InvalidOperationException("boom"), "failed");
            logger.Error("failed");
            logger.Information("done");
            logger.Warning("careful");

            Assert.Equal(new[] { "Error failed boom", "Error failed", "Info done", "Warn careful" }, _lines);
        }
    }
}
