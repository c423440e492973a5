using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using SQLite;

namespace LanvoBex.ShopApp.Repository;

/// <summary>
/// 数据上下文，封装了 sqlite 的操作方法
/// </summary>
public sealed class DataContext
{
    private readonly DataContextOptions _options;
    public SQLiteAsyncConnection Connection { get; }

    /// <summary>
    /// Opens the connection from options and creates tables before returning, so the context is
    /// ready once constructed.
    /// </summary>
    public DataContext(IOptions<DataContextOptions> options)
    {
        _options = options.Value;
        var dbPath = _options.Database;
        // With storeDateTimeAsTicks false, DateTime values are stored as text rather than tick
        // counts, so existing databases must use the same setting to read dates back correctly.
        Connection = new SQLiteAsyncConnection(
            dbPath, // 数据库所在的路径
            _options.Flags, // 数据库参数
            storeDateTimeAsTicks: false); // 日期类型的数据是否直接保存为 ticks

        // 设置日志记录
        if (_options.Tracer is not null)
        {
            // Trace must be on for the Tracer delegate to receive any SQL.
            Connection.Trace = true;
            Connection.Tracer = options.Value.Tracer;
        }
        else
        {
            Connection.Trace = false;
        }

        // 设置连接超时
        if (_options.Timeout > TimeSpan.Zero)
        {
            Connection.SetBusyTimeoutAsync(_options.Timeout!.Value);
        }

        // 启用预写日志模式 (参见 http://sqlite.org/wal.html)
        if (_options.EnableWriteAheadLogging)
        {
            // Blocks until WAL mode is applied so later statements on this connection already run
            // in that mode.
            Connection.EnableWriteAheadLoggingAsync().Wait();
        }

        Initialization();
    }

    private static void Initialization(SQLiteConnection connection)
    {
        var types =
            from t in typeof(DataContext).Assembly.GetTypes()
            where typeof(IEntity).IsAssignableFrom(t)
            select t;
        connection.CreateTables(CreateFlags.None, types.ToArray());
    }

    private void Initialization()
    {
        // Only concrete classes that implement IEntity and carry a Table attribute get tables;
        // interfaces and abstract bases are excluded because they cannot be mapped.
        var types =
            from t in typeof(DataContext).Assembly.GetTypes()
            where
                typeof(IEntity).IsAssignableFrom(t) &&
                t is { IsAbstract: false, IsClass: true } &&
                t.GetCustomAttribute<TableAttribute>() != null
            select t;
        // Blocks the constructor until all tables exist; CreateTables also adds columns missing
        // from existing tables.
        Connection.CreateTablesAsync(CreateFlags.None, types.ToArray()).Wait();
    }

    /// <summary>
    /// 插入单条数据，自增主键的值将被自动设置
    /// </summary>
    /// <param name="entity"></param>
    /// <returns></returns>
    public async Task<int> CreateAsync(object entity)
    {
        // Returns the number of rows inserted; an auto-increment key is written back into the
        // entity.
        return await Connection.InsertAsync(entity);
    }

    /// <summary>
    /// 批量插入多条数据（最大变量数为 999），自增主键的值将被自动设置
    /// </summary>
    /// <param name="entities"></param>
    /// <param name="runInTransaction">默认启用事务</param>
    public async Task<int> CreateAsync(IEnumerable entities, bool runInTransaction = true)
    {
        // SQLite limits bound variables per statement, which is why rows are inserted one
        // statement each inside the transaction.
        return await Connection.InsertAllAsync(entities, runInTransaction);
    }

    /// <summary>
    /// 假如主键存在则修改，假如主键不存在则添加
    /// </summary>
    /// <param name="entity"></param>
    /// <returns></returns>
    public async Task<int> CreateOrUpdateAsync(object entity)
    {
        // Replace deletes and reinserts the row with the same key, so columns not set on the
        // entity are overwritten.
        return await Connection.InsertOrReplaceAsync(entity);
    }

    /// <summary>
    /// 根据主键删除单条数据
    /// </summary>
    /// <param name="primaryKey"></param>
    /// <typeparam name="TEntity"></typeparam>
    /// <returns></returns>
    public async Task<int> DeleteAsync<TEntity>(object primaryKey) where TEntity : new()
    {
        return await Connection.DeleteAsync<TEntity>(primaryKey);
    }

    /// <summary>
    /// 删除表中所有数据
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    /// <returns></returns>
    public async Task<int> DeleteAsync<TEntity>() where TEntity : new()
    {
        return await Connection.DeleteAllAsync<TEntity>();
    }

    /// <summary>
    /// 修改单条数据
    /// </summary>
    /// <param name="entity"></param>
    /// <returns></returns>
    public async Task<int> UpdateAsync(object entity)
    {
        return await Connection.UpdateAsync(entity);
    }

    /// <summary>
    /// 批量修改数据
    /// </summary>
    /// <param name="entities"></param>
    /// <returns></returns>
    public async Task<int> UpdateAllAsync(IEnumerable entities, bool runInTransaction = true)
    {
        return await Connection.UpdateAllAsync(entities, runInTransaction);
    }

    /// <summary>
    /// 条件查询的初始方法
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    /// <returns></returns>
    public AsyncTableQuery<TEntity> Table<TEntity>() where TEntity : new()
    {
        return Connection.Table<TEntity>();
    }

    /// <summary>
    /// 根据主键查询单条数据
    /// </summary>
    /// <param name="Id"></param>
    /// <typeparam name="TEntity"></typeparam>
    /// <returns></returns>
    public async Task<TEntity?> FindAsync<TEntity>(object Id) where TEntity : new()
    {
        // Returns null when no row has the given key.
        return await Connection.FindAsync<TEntity>(Id);
    }

    /// <summary>
    /// 事物
    /// </summary>
    /// <param name="tran"></param>
    /// <returns></returns>
    public async Task RunTransactionAsync(Action<SQLiteConnection> tran)
    {
        await Connection.RunInTransactionAsync(tran);
    }

    /// <summary>
    /// 执行 sql 查询 SELECT 语句，可以接受多参数
    /// </summary>
    /// <param name="sql"></param>
    /// <param name="args"></param>
    /// <typeparam name="TResult"></typeparam>
    public async Task<List<TResult>> QueryAsync<TResult>(string sql, params object[] args) where TResult : new()
    {
        return await Connection.QueryAsync<TResult>(sql, args);
    }

    /// <summary>
    /// 执行 sql 查询 SELECT 语句，可以接受多参数
    /// </summary>
    /// <param name="sql"></param>
    /// <param name="args"></param>
    /// <typeparam name="TResult"></typeparam>
    public async Task<TResult> ExecuteScalarAsync<TResult>(string sql, params object[] args)
    {
        return await Connection.ExecuteScalarAsync<TResult>(sql, args);
    }

    /// <summary>
    /// 执行 sql 查询 SELECT 语句，可以接受多参数
    /// </summary>
    /// <param name="sql"></param>
    /// <param name="args"></param>
    /// <typeparam name="TResult"></typeparam>
    public async Task<List<TResult>> QueryScalarsAsync<TResult>(string sql, params object[] args)
    {
        return await Connection.QueryScalarsAsync<TResult>(sql, args);
    }

    /// <summary>
    /// 执行 sql Command 命令，返回受影响的行数，可以接受多参数
    /// </summary>
    /// <param name="sql"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    public async Task<int> ExecuteAsync(string sql, params object[] args)
    {
        return await Connection.ExecuteAsync(sql, args);
    }

    /// <summary>
    /// 释放资源
    /// </summary>
    public async Task CloseAsync()
    {
        await Connection.CloseAsync();
    }

    /// <summary>
    /// 重置自增主键
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public async Task ResetSequenceAsync<TEntity>() where TEntity : class, new()
    {
        var mapping = await Connection.GetMappingAsync<TEntity>();
        // Removing the table's SQLITE_SEQUENCE row makes the next auto-increment id start again
        // from 1 when the table is empty, or from the current maximum key plus one.
        await Connection.ExecuteAsync("DELETE FROM SQLITE_SEQUENCE WHERE name=?;", mapping.TableName);
    }

    /// <summary>
    /// 重置自增主键
    /// </summary>
    public async Task ResetSequenceAsync(params Type[] types)
    {
        foreach (var type in types)
        {
            var mapping = await Connection.GetMappingAsync(type);
            await Connection.ExecuteAsync("DELETE FROM SQLITE_SEQUENCE WHERE name=?;", mapping.TableName);
        }
    }
}
