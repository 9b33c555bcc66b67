// Replacement for Sentry.Serilog: starts the Sentry SDK and sends log events to it as events or breadcrumbs.
using System;
using Sentry;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Serilog
{
    public class SentrySerilogOptions : SentryOptions
    {
        /// <summary>
        /// Both levels here default to Verbose, so without configuration every log event becomes a
        /// Sentry event and none becomes a breadcrumb; Sentry.Serilog defaults to Information for
        /// breadcrumbs and Error for events.
        /// </summary>
        public LogEventLevel MinimumBreadcrumbLevel { get; set; }
        public LogEventLevel MinimumEventLevel { get; set; }
    }

    public static class SentryLoggerConfigurationExtensions
    {
        public static LoggerConfiguration Sentry(this LoggerSinkConfiguration loggerConfiguration, Action<SentrySerilogOptions> configureOptions)
        {
            var options = new SentrySerilogOptions();
            configureOptions(options);
            return loggerConfiguration.Sink(new SentrySink(options));
        }
    }

    public class SentrySink : ILogEventSink, IDisposable
    {
        private readonly SentrySerilogOptions _options;
        private readonly IDisposable _sdk;

        public SentrySink(SentrySerilogOptions options)
        {
            _options = options;
            _sdk = SentrySdk.Init(options);
        }

        public void Emit(LogEvent logEvent)
        {
            var message = logEvent.RenderMessage();
            var level = logEvent.Level switch
            {
                LogEventLevel.Fatal => SentryLevel.Fatal,
                LogEventLevel.Error => SentryLevel.Error,
                LogEventLevel.Warning => SentryLevel.Warning,
                LogEventLevel.Information => SentryLevel.Info,
                _ => SentryLevel.Debug
            };
            if (logEvent.Level >= _options.MinimumEventLevel)
            {
                SentrySdk.CaptureEvent(new SentryEvent(logEvent.Exception) { Message = message, Level = level });
                return;
            }

            if (logEvent.Level >= _options.MinimumBreadcrumbLevel)
            {
                SentrySdk.AddBreadcrumb(message, level: Enum.Parse<BreadcrumbLevel>(level.ToString()));
            }
        }

        public void Dispose()
        {
            _sdk.Dispose();
        }
    }
}
