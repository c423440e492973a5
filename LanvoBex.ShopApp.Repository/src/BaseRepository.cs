/*
 * A generic repository that checks its arguments and then hands each create, update, delete and
 * lookup call to the shared DataContext. Query methods take a caller delegate. The delegate gets a
 * fresh table query from the context, adds its filters and ordering, and returns it. The
 * repository then runs that query as a list, a page, a first row or a count. The projection
 * overloads go through SqliteExtensions.ToListAsync, so rows can be read into a type other than
 * the table entity. Batch deletes run as one transaction on the context's connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using SQLite;

namespace LanvoBex.ShopApp.Repository;

    /// <summary>
    /// The constraints let the class read Id (used by ExistsAsync) and satisfy the new() constraint
    /// that DataContext's generic methods require.
    /// </summary>
    public class BaseRepository<TKey, TEntity> : IRepository<TKey, TEntity>
        where TEntity : class, IEntity<TKey>, new()
    {
        /// <summary>
        /// Every operation goes through this context's single async connection, so all repositories
        /// built on the same context share one database handle.
        /// </summary>
        private readonly DataContext _context;

        public BaseRepository(DataContext context)
        {
            _context = context ?? throw new ArgumentNullException(nameof(context));
            // 禁用 sqlite 的一些功能以优化性能（需注意错误处理要完善，否则数据库可能损坏）
            _context.Connection.ExecuteAsync("PRAGMA synchronous = OFF");
        }

        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="entity"></param>
        public async Task CreateAsync(TEntity entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            await _context.CreateAsync(entity);
        }

        /// <summary>
        /// 批量创建
        /// </summary>
        /// <param name="entities"></param>
        public async Task CreateAsync(IList<TEntity> entities)
        {
            if (entities == null)
            {
                throw new ArgumentNullException(nameof(entities));
            }

            // This calls InsertAllAsync with the context's default runInTransaction = true, so the
            // list is inserted as one transaction.
            await _context.CreateAsync(entities);
        }
        
        /// <summary>
        /// 假如主键存在则修改，假如主键不存在则添加
        /// </summary>
        /// <param name="entity"></param>
        public async Task CreateOrUpdateAsync(TEntity entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // This maps to InsertOrReplaceAsync: when the key exists, the whole row is replaced by
            // the entity's current values.
            await _context.CreateOrUpdateAsync(entity);
        }

        /// <summary>
        /// 删除所有数据
        /// </summary>
        public async Task DeleteAllAsync()
        {
            // Deleting rows does not reset an AUTOINCREMENT counter. Call ResetSequenceAsync
            // afterwards if new keys should start from 1 again.
            await _context.DeleteAsync<TEntity>();
        }

        /// <summary>
        /// 重置自增主键
        /// </summary>
        public async Task ResetSequenceAsync()
        {
            // This removes the table's row from SQLITE_SEQUENCE, so the next autoincrement key
            // restarts from the table's current maximum.
            await _context.ResetSequenceAsync<TEntity>();
        }

        /// <summary>
        /// 根据主键删除单个数据
        /// </summary>
        /// <param name="id"></param>
        public async Task DeleteAsync(TKey id)
        {
            await _context.DeleteAsync<TEntity>(id);
        }

        /// <summary>
        /// 批量删除多个数据
        /// </summary>
        /// <param name="idList"></param>
        public async Task DeleteAsync(IList<TKey> idList)
        {
            if (idList == null)
            {
                throw new ArgumentNullException(nameof(idList));
            }

            // All deletes share one transaction. An exception from any of them rolls back the
            // deletes already done, and an empty list commits nothing.
            await _context.RunTransactionAsync(conn =>
            {
                foreach (var id in idList)
                {
                    // The callback receives the synchronous connection, so it uses Delete rather
                    // than DeleteAsync.
                    conn.Delete<TEntity>(id);
                }
            });
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public async Task<List<TEntity>> GetEntitiesAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query)
        {
            if (query is null) throw new ArgumentNullException(nameof(query));

            // Each call starts from an unfiltered table query. If the delegate returns it
            // unchanged, the whole table is read.
            var q = _context.Table<TEntity>();
            q = query(q);

            return await q.ToListAsync();
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public async Task<List<TResult>> GetEntitiesAsync<TResult>(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query)
        {
            if (query is null) throw new ArgumentNullException(nameof(query));

            var q = _context.Table<TEntity>();
            q = query(q);

            // Columns are chosen from TResult's public property names, so every such property must
            // match a column of the table.
            return await q.ToListAsync<TEntity, TResult>();
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <param name="query"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public async Task<List<TResult>> GetEntitiesAsync<TResult>(string[] fields, Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query)
        {
            if (query is null) throw new ArgumentNullException(nameof(query));

            var q = _context.Table<TEntity>();
            q = query(q);

            // The field names are joined with commas into the SELECT list, so each one must be a
            // column name or SQL expression.
            return await q.ToListAsync<TEntity, TResult>(fields);
        }

        /// <summary>
        /// 根据主键查询单条数据
        /// </summary>
        /// <param name="id"></param>
        public Task<TEntity> GetEntityAsync(TKey id)
        {
            // This returns the library task directly without awaiting it. The result is null when
            // no row has this key.
            return _context.FindAsync<TEntity>(id);
        }

        /// <summary>
        /// 按条件查询第一条数据
        /// </summary>
        /// <param name="query"></param>
        public async Task<TEntity> GetEntityAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query)
        {
            if (query is null) throw new ArgumentNullException(nameof(query));

            var q = _context.Table<TEntity>();
            q = query(q);

            // Returns null when the query matches no rows.
            return await q.FirstOrDefaultAsync();
        }

        /// <summary>
        /// 条件分页查询
        /// </summary>
        /// <param name="query"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public async Task<List<TEntity>> GetEntitiesAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query, int pageIndex = 1, int pageSize = 20)
        {
            if (query is null)
            {
                throw new ArgumentNullException(nameof(query));
            }

            var q = _context.Table<TEntity>();
            q = query(q);

            // pageIndex is 1-based. For example, pageIndex 3 with pageSize 20 skips 40 rows and
            // returns rows 41–60. Add an ordering in the delegate so the pages stay stable between
            // calls.
            var entities = await q
                .Skip((pageIndex - 1) * pageSize)
                .Take(pageSize)
                .ToListAsync();

            return entities;
        }

        /// <summary>
        /// 按条件统计数据数量
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public async Task<int> CountAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query)
        {
            if (query is null) throw new ArgumentNullException(nameof(query));

            var q = _context.Table<TEntity>();
            q = query(q);

            return await q.CountAsync();
        }

        /// <summary>
        /// 按条件判断数据是否存在
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public async Task<bool> ExistsAsync(Func<AsyncTableQuery<TEntity>, AsyncTableQuery<TEntity>> query)
        {
            // A null query makes CountAsync throw ArgumentNullException.
            var count = await CountAsync(query);
            return count > 0;
        }

        /// <summary>
        /// 判断数据是否存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public async Task<bool> ExistsAsync(TKey id)
        {
            // The key comparison is built into the query's WHERE clause. Any matching row makes
            // the result true.
            var count = await CountAsync(query => query.Where(t => t.Id.Equals(id)));
            return count > 0;
        }

        /// <summary>
        /// 更新单个
        /// </summary>
        /// <param name="entity"></param>
        public async Task UpdateAsync(TEntity entity)
        {
            if (entity is null) throw new ArgumentNullException(nameof(entity));
            await _context.UpdateAsync(entity);
        }

        /// <summary>
        /// 更新多个
        /// </summary>
        /// <param name="entities"></param>
        public async Task UpdateAsync(IList<TEntity> entities)
        {
            if (entities is null) throw new ArgumentNullException(nameof(entities));
            // This calls UpdateAllAsync with the default runInTransaction = true, so all updates
            // commit or fail together.
            await _context.UpdateAllAsync(entities);
        }
    }
