// Replacement for Serilog.Sinks.Http: posts each batch of log events to a URL as one JSON array.
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting.Json;

namespace Serilog
{
    public static class HttpLoggerConfigurationExtensions
    {
        public static LoggerConfiguration Http(this LoggerSinkConfiguration loggerConfiguration, string requestUri)
        {
            return loggerConfiguration.Sink(new HttpSink(requestUri), new BatchingOptions());
        }
    }

    public class HttpSink : IBatchedLogEventSink
    {
        private readonly HttpClient _client = new HttpClient();
        private readonly JsonFormatter _formatter = new JsonFormatter(",", true);
        private readonly string _requestUri;

        public HttpSink(string requestUri)
        {
            _requestUri = requestUri;
        }

        public async Task EmitBatchAsync(IReadOnlyCollection<LogEvent> batch)
        {
            var writer = new StringWriter();
            foreach (var logEvent in batch)
            {
                _formatter.Format(logEvent, writer);
            }

            var content = new StringContent("[" + writer.ToString().TrimEnd(',') + "]", Encoding.UTF8, "application/json");
            using var response = await _client.PostAsync(_requestUri, content);
            response.EnsureSuccessStatusCode();
        }
    }
}
