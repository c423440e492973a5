/*
 * Provides generic data access over a SQLite DataContext for entities keyed by a long Id. Reads
 * and deletes go through the context's table queries, while UpdateAsync and RunTruncationAsync run
 * their work as a transaction on the underlying connection. RunAsync hands the context itself to
 * the caller.
 */
using System.Linq.Expressions;

namespace LanvoBex.ShopApp.Repository;

public class LocalDataService : ILocalDataService
{
    private readonly DataContext _context;

    public LocalDataService(DataContext context)
    {
        _context = context;
    }

    public async Task<List<TEntity>> SearchAsync<TEntity>(Expression<Func<TEntity, bool>> predicate, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new()
    {
        return await _context.Table<TEntity>().Where(predicate).ToListAsync();
    }

    public async Task<List<TEntity>> GetAsync<TEntity>(IEnumerable<long> ids, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new()
    {
        // The filter runs row by row, so duplicate ids still return each matching row once, and an
        // empty id list gives an empty list.
        var empties = await SearchAsync<TEntity>(t => ids.Contains(t.Id), cancellationToken);
        return empties;
    }

    public async Task<TEntity> GetAsync<TEntity>(long id, CancellationToken cancellationToken = default)
        where TEntity : IEntity<long>, new()
    {
        // Returns null when no row has this id.
        return await _context.Table<TEntity>().FirstOrDefaultAsync(t => t.Id == id);
    }

    public async Task<TEntity> GetAsync<TEntity>(Expression<Func<TEntity, bool>> predicate, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new()
    {
        return await _context.Table<TEntity>().FirstOrDefaultAsync(predicate);
    }

    public async Task UpdateAsync<TEntity>(long id, Action<TEntity> action, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new()
    {
        await _context.RunTransactionAsync(connection =>
        {
            var entity = connection.Find<TEntity>(id);
            // A missing id is ignored: nothing is inserted and no error is raised.
            if (entity == null)
            {
                return;
            }

            action?.Invoke(entity);

            // The lookup, the change and this write share one transaction, so the update applies
            // as a whole or not at all.
            connection.Update(entity);
        });
    }

    public async Task DeleteAsync<TEntity>(Expression<Func<TEntity, bool>> predicate, CancellationToken cancellationToken = default) where TEntity : IEntity<long>, new()
    {
        await _context.Table<TEntity>().DeleteAsync(predicate);
    }

    public async Task RunAsync(Func<DataContext, Task> action)
    {
        await action.Invoke(_context);
    }

    public async Task RunTruncationAsync(Action<SQLite.SQLiteConnection> action, CancellationToken cancellationToken = default)
    {
        await _context.RunTransactionAsync(action);
    }
}
