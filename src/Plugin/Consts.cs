/*
 * Compile-time constants read by EntryPoint: the license module id for its attribute, the HTTP and
 * Sentry log endpoints, and the project and release values attached to log events.
 */
namespace Plugin
{
    public static class Consts
    {
        public const int PluginLicenseModuleId = 21016318;

        public const string SentryDsn = "https://PUBLIC_KEY@sentry.example/0";
        public const string ElkUrl = "https://logs.example";
        public const string ReleaseVersion = "0.7.9";
        public const string ReleaseType = "dev";

        public const string ProjectName = "iiko-sdk-v7";
        public const string SourceName = "plugin";
        public const string PluginName = "TestPlugin";
    }
}
