using System;
using SQLite;

namespace LanvoBex.ShopApp.Repository;

/// <summary>
/// 数据库上下文选项
/// </summary>
public class DataContextOptions
{
    /// <summary>
    /// 数据库路径
    /// </summary>
    public string? Database { get; set; }

    /// <summary>
    /// 打开数据库参数 (默认打开选项：ReadWrite | Create | FullMutex | SharedCache)
    /// </summary>
    public SQLiteOpenFlags Flags { get; set; } = SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.SharedCache;

    /// <summary>
    /// 日志委托
    /// </summary>
    public Action<string>? Tracer { get; set; }

    /// <summary>
    /// 等待数据库被锁定的超时时间
    /// </summary>
    public TimeSpan? Timeout { get; set; }

    /// <summary>
    /// 启用预写日志模式 (参见 http://sqlite.org/wal.html)
    /// </summary>
    public bool EnableWriteAheadLogging { get; set; }
}
