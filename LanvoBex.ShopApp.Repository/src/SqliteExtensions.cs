/*
 * Reads rows into a result type that differs from the table entity. It reaches the wrapped
 * synchronous query inside an AsyncTableQuery through a compiled field accessor, then calls its
 * non-public command generator with a custom column list. The command runs on the thread pool
 * under the connection lock. Result-type properties are cached once per type and shared across
 * threads. The WhereIf helpers add a predicate only when a flag is set.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace LanvoBex.ShopApp.Repository;
using SQLite;

public static class SqliteExtensions
{
    /// <summary>
    /// These must match the member names inside the sqlite-net query classes, because they are
    /// looked up by name at runtime.
    /// </summary>
    private const string AsyncTableQueryInnerQueryFieldName = "_innerQuery";

    private const string TableQueryGenerateCommandMethodName = "GenerateCommand";
    /// <summary>
    /// Keyed by result type, so the reflection over a type's properties happens about once for each
    /// TResult.
    /// </summary>
    private static readonly ConcurrentDictionary<Type, PropertyInfo[]> _propertiesCache = new();

    /// <summary>
    /// AsyncTableQuery 扩展方法，对原有的 ToListAsync() 方法进行了改进：重载了实体映射
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    /// <typeparam name="TResult"></typeparam>
    /// <param name="asyncTableQuery"></param>
    /// <returns></returns>
    public static Task<List<TResult>> ToListAsync<TEntity, TResult>(this AsyncTableQuery<TEntity> asyncTableQuery)
        where TEntity : new()
    {
        var t = typeof(TResult);

        // Two threads may both miss the cache and compute the same array. AddOrUpdate keeps one of
        // them, and both arrays are equal.
        if (!_propertiesCache.TryGetValue(t, out var props))
        {
            props = typeof(TResult).GetProperties();
            _propertiesCache.AddOrUpdate(t, props, (key, old) => props);
        }

        // A TResult with properties Id and Name produces the column list "Id,Name".
        return asyncTableQuery.ToListAsync<TEntity, TResult>(props?.Select(p => p.Name).ToArray() ?? new[] { "*" });
    }

    /// <summary>
    /// AsyncTableQuery 扩展方法，对原有的 ToListAsync() 方法进行了改进：重载了实体映射
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    /// <typeparam name="TResult"></typeparam>
    /// <param name="asyncTableQuery"></param>
    /// <param name="fields">需要查询的字段</param>
    /// <returns></returns>
    public static Task<List<TResult>> ToListAsync<TEntity, TResult>(this AsyncTableQuery<TEntity> asyncTableQuery,
        params string[] fields) where TEntity : new()
    {
        var s = Expression.Parameter(typeof(AsyncTableQuery<TEntity>), "s");
        var query = Expression.Field(s, typeof(AsyncTableQuery<TEntity>), AsyncTableQueryInnerQueryFieldName);
        // The accessor is compiled again on every call and returns the synchronous TableQuery that
        // holds the filters.
        var tqDelegate = Expression.Lambda<Func<AsyncTableQuery<TEntity>, TableQuery<TEntity>>>(query, s).Compile();
        var inner = tqDelegate(asyncTableQuery);
        var s2 = Expression.Parameter(typeof(TableQuery<TEntity>), "s");
        // Passing {"Id","Name"} gives the single argument "Id,Name" to the generator.
        var fieldsExpr = Expression.Constant(string.Join(",", fields));
        var method = typeof(TableQuery<TEntity>).GetMethod(TableQueryGenerateCommandMethodName,
            BindingFlags.Instance | BindingFlags.NonPublic);
        var call = Expression.Call(s2, method, fieldsExpr);
        var tqDelegate2 = Expression.Lambda<Func<TableQuery<TEntity>, SQLiteCommand>>(call, s2).Compile();

        // The query runs on the thread pool, so the caller awaits it instead of blocking on
        // database I/O.
        var entityTask = Task.Factory.StartNew(() =>
            {
                var conn = (SQLiteConnectionWithLock)inner.Connection;
                // Holding the connection lock serializes this command with other operations on the
                // shared connection.
                using (conn.Lock())
                {
                    var command = tqDelegate2(inner);
                    return command.ExecuteQuery<TResult>();
                }
            },
            CancellationToken.None,
            TaskCreationOptions.DenyChildAttach,
            TaskScheduler.Default);

        return entityTask;
    }

    /// <summary>
    /// 追加条件表达式
    /// </summary>
    /// <param name="query"></param>
    /// <param name="condition"></param>
    /// <param name="predicate"></param>
    /// <typeparam name="TEntity"></typeparam>
    /// <returns></returns>
    public static TableQuery<TEntity> WhereIf<TEntity>(this TableQuery<TEntity> query, bool condition,
        Expression<Func<TEntity, bool>> predicate)
        where TEntity : class
    {
        // A null predicate is also skipped, so the query is returned unchanged.
        if (condition && predicate != null)
        {
            query = query.Where(predicate);
        }

        return query;
    }

    /// <summary>
    /// 追加条件表达式
    /// </summary>
    /// <param name="query"></param>
    /// <param name="condition"></param>
    /// <param name="predicate"></param>
    /// <typeparam name="TEntity"></typeparam>
    /// <returns></returns>
    public static AsyncTableQuery<TEntity> WhereIf<TEntity>(this AsyncTableQuery<TEntity> query, bool condition,
        Expression<Func<TEntity, bool>> predicate)
        where TEntity : class, new()
    {
        if (condition && predicate != null)
        {
            query = query.Where(predicate);
        }

        return query;
    }
}
