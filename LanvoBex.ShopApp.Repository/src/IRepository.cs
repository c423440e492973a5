/*
 * Declares the async CRUD operations for one entity type on sqlite-net. Queries are passed as
 * functions that narrow an AsyncTableQuery and return it, so callers add Where and OrderBy clauses
 * without reaching the connection. Generic TResult overloads return a different row type,
 * optionally limited to the named fields.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;

namespace LanvoBex.ShopApp.Repository;

/// <summary>
/// Data access for one entity type; see BaseRepository.
/// </summary>
public interface IRepository<TKey, TEntity>
    where TEntity : class, IEntity<TKey>, new()
{
    Task CreateAsync(TEntity entity);

    Task CreateAsync(IList<TEntity> entities);

    Task CreateOrUpdateAsync(TEntity entity);

    Task DeleteAllAsync();

    /// <summary>
    /// Paired with DeleteAllAsync, it resets the table's key sequence.
    /// </summary>
    Task ResetSequenceAsync();

    Task DeleteAsync(TKey id);

    Task DeleteAsync(IList<TKey> idList);

    Task<List<TEntity>> GetEntitiesAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query);

    Task<List<TResult>> GetEntitiesAsync<TResult>(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query);

    Task<List<TResult>> GetEntitiesAsync<TResult>(string[] fields, Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query);

    Task<TEntity> GetEntityAsync(TKey id);

    Task<TEntity> GetEntityAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query);

    /// <summary>
    /// A call with only a query resolves to the overload above, because C# prefers the candidate
    /// with no omitted optional parameters. Paging applies only when pageIndex or pageSize is
    /// given; their defaults are 1 and 20.
    /// </summary>
    Task<List<TEntity>> GetEntitiesAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query, int pageIndex = 1, int pageSize = 20);

    Task<int> CountAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query);

    Task<bool> ExistsAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query);

    Task<bool> ExistsAsync(TKey id);

    Task UpdateAsync(TEntity entity);

    Task UpdateAsync(IList<TEntity> entities);
}
