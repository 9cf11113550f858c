/*
 * Async data-access contract over the sqlite store. Simple operations are individual awaitable
 * calls. Work that must be atomic goes through ExecuteInTransactionAsync, whose callback receives
 * the synchronous ISQLiteConnectionWrapper. Insert, InsertOrReplace and InsertOrReplaceAll accept
 * only Entity subclasses, and Find requires reference types.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using GarvaRel.Shared.Db;

namespace GarvaRel.Shared.Interface
{
    public interface IDao
    {
        Task<T> ExecuteScalarAsync<T>(string sql, params object[] args);
        /// <summary>
        /// The second overload returns the callback's result once the transaction task completes.
        /// </summary>
        Task ExecuteInTransactionAsync(System.Action<ISQLiteConnectionWrapper> action);
        Task<TResult> ExecuteInTransactionAsync<TResult>(System.Func<ISQLiteConnectionWrapper, TResult> func);
        Task<List<TEntity>> LoadAll<TEntity>() where TEntity : new();
        Task DeleteAll<TEntity>(IEnumerable<TEntity> entities);
        Task Delete<TEntity>(TEntity entity);
        Task DeleteAll<TEntity>() where TEntity : new();
        /// <summary>
        /// This overload deletes by predicate; the parameterless one clears the whole table, and
        /// the one taking entities removes only those.
        /// </summary>
        Task DeleteAll<TEntity>(Expression<System.Func<TEntity, bool>> predicate) where TEntity : new();
        Task Insert<TEntity>(TEntity entity) where TEntity : Entity;
        Task Insert<TEntity>(TEntity entity, Expression<System.Func<TEntity, bool>> predicate) where TEntity : Entity, new();
        Task Update<TEntity>(TEntity entity);
        Task<TEntity> Find<TEntity>(Expression<System.Func<TEntity, bool>> predicate) where TEntity : class, new();
        Task<TEntity> Find<TEntity>(object pk) where TEntity : class, new();
        Task<IEnumerable<TEntity>> FindAll<TEntity>(Expression<System.Func<TEntity, bool>> predicate) where TEntity : new();
        Task InsertOrReplace<TEntity>(TEntity entity) where TEntity : Entity;
        Task InsertOrReplaceAll<TEntity>(List<TEntity> entities) where TEntity : Entity, new();
        Task InsertAll<TEntity>(List<TEntity> entities) where TEntity : new();
        /// <summary>
        /// Synchronous setup, taking the database file path, unlike the other members here, which
        /// are awaitable.
        /// </summary>
        void InitilizeDB(string DatabaseFilePath);
        Task DeleteAllTables();
    }
}
