/*
 * Gathers fixed values shared across the plugin: licensing and user identifiers, logging
 * endpoints, release metadata and the project, source and plugin names.
 */
namespace Plugin.Extension
{
    public static class Consts
    {
        public const int PluginLicenseModuleId = 61040018;
        /// <summary>
        /// Const values are inlined into callers at compile time.
        /// </summary>
        public const string IikoUserPin = "000000";

        public const string SentryDsn = "https://SENTRY_PUBLIC_KEY@sentry.example/49";
        public const string ElkUrl = "https://logs.example";

        public const string ReleaseVersion = "0.5.49.7";
        public const string ReleaseType = "market";

        public const string ProjectName = "iiko-ixtano";
        public const string SourceName = "plugin";
        public const string PluginName = "IxtanoPlugin";
    }
}
