/*
 * Factory contract that produces an NLog logger.
 */
using NLog;

namespace LanvoBex.Mobile.Framework;

public interface ILoggerFactory
{
    ILogger CreateLogger();
}
