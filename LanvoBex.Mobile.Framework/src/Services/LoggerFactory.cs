/*
 * Configures NLog from an XML resource embedded in the configured assembly, replacing the global
 * NLog configuration on each call, and returns a logger for the calling class.
 */
using Microsoft.Extensions.Options;
using NLog.Config;
using System.Xml;
using NLog;
using System.Reflection;

namespace LanvoBex.Mobile.Framework.Services;

public class LoggerFactory : ILoggerFactory
{
    private readonly LoggerOptions _options;

    public LoggerFactory(IOptions<LoggerOptions> options)
    {
        _options = options.Value;
    }

    public NLog.ILogger CreateLogger()
    {
        var asm = _options.Assembly;
        // Example: assembly App with Configuration Debug reads resource
        // App.Platforms.Android.Debug.
        var name = $"{asm.GetName().Name}.Platforms.Android.{_options.Configuration}";

        var xmlStream = asm.GetManifestResourceStream(name);
        var reader = new StreamReader(xmlStream);
        LogManager.Configuration = new XmlLoggingConfiguration(reader, null);
        return LogManager.GetCurrentClassLogger();
    }
}
