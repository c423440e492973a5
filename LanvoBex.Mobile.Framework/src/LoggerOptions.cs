using System.Reflection;

namespace LanvoBex.Mobile.Framework;

/// <summary>
/// 日志配置
/// </summary>
public class LoggerOptions
{
    /// <summary>
    /// assembly of the configuration
    /// </summary>
    public Assembly? Assembly { get; set; }

    /// <summary>
    /// config name of the file
    /// </summary>
    public string? Configuration { get; set; }
}
