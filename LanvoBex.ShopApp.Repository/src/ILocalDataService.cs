/*
 * Declares async access to the local database's entities with long keys. Entities can be found by
 * predicate, by id or by a list of ids, and updated in place through an action, or deleted by
 * predicate. RunAsync hands the caller the DataContext, and RunTruncationAsync hands it a raw
 * SQLite connection for work the typed methods cannot express.
 */
using System.Linq.Expressions;

namespace LanvoBex.ShopApp.Repository;

/// <summary>
/// Reads and writes the entities of the local database; see LocalDataService.
/// </summary>
public interface ILocalDataService
{
    Task<List<TEntity>> SearchAsync<TEntity>(Expression<Func<TEntity, bool>> predicate, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new();

    Task<List<TEntity>> GetAsync<TEntity>(IEnumerable<long> ids, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new();

    Task<TEntity> GetAsync<TEntity>(long id, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new();

    Task<TEntity> GetAsync<TEntity>(Expression<Func<TEntity, bool>> predicate, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new();

    /// <summary>
    /// The action receives the entity with this id to change its fields.
    /// </summary>
    Task UpdateAsync<TEntity>(long id, Action<TEntity> action, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new();

    Task DeleteAsync<TEntity>(Expression<Func<TEntity, bool>> predicate, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new();

    Task RunAsync(Func<DataContext, Task> action);

    /// <summary>
    /// The action is synchronous and works directly on the sqlite-net connection.
    /// </summary>
    Task RunTruncationAsync(Action<SQLite.SQLiteConnection> action, CancellationToken cancellationToken = default);
}
