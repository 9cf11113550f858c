/*
 * Gives the rest of the app asynchronous access to the SQLite database that DbContext holds.
 * Almost every method wraps the matching SQLiteConnectionWrapper call in
 * Connection.RunInTransactionAsync, so association hooks run on the same connection and an
 * exception rolls back the whole operation. DeleteAllTables instead runs raw SQL. InitilizeDB must
 * run before anything else, or every access throws from the Connection getter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using GarvaRel.Shared.Interface;
using SQLite;

namespace GarvaRel.Shared.Db
{
    /// <summary>
    /// The application's data access: every operation runs on the shared connection of
    /// <see cref="DbContext"/> in its own transaction, so an entity and its associated rows are
    /// stored or removed together.
    /// </summary>
    public class Dao : IDao
    {
        /// <summary>
        /// Read anew on every call, so it picks up the connection once DbContext.InitDbPath has
        /// created it.
        /// </summary>
        private static SQLiteAsyncConnection Connection
        {
            get
            {
                var connection = DbContext.DbConnection();
                if (connection == null)
                {
                    throw new InvalidOperationException("The database is not initialized; call DbContext.InitDbPath first.");
                }
                return connection;
            }
        }

        public void InitilizeDB(string DatabaseFilePath)
        {
            DbContext.InitDbPath(DatabaseFilePath);
        }

        public Task<T> ExecuteScalarAsync<T>(string sql, params object[] args)
        {
            // A class type is read as the first row of the query, a value type as its first column.
            if (typeof(T).IsClass && typeof(T) != typeof(string))
            {
                // The cast is valid because ExecuteInTransactionAsync always passes a
                // SQLiteConnectionWrapper. When no row matches, Query returns null and the result
                // is null.
                return ExecuteInTransactionAsync(db =>
                    (T)((SQLiteConnectionWrapper)db).Query(typeof(T), sql, args));
            }
            // Strings and value types skip the transaction and go straight to sqlite-net's scalar
            // query.
            return Connection.ExecuteScalarAsync<T>(sql, args);
        }

        public Task ExecuteInTransactionAsync(Action<ISQLiteConnectionWrapper> action)
        {
            // The wrapper is built on the transaction's own synchronous connection, so nested hook
            // calls stay inside this transaction.
            return Connection.RunInTransactionAsync(db => action(new SQLiteConnectionWrapper(db)));
        }

        public async Task<TResult> ExecuteInTransactionAsync<TResult>(Func<ISQLiteConnectionWrapper, TResult> func)
        {
            TResult result = default(TResult);
            // The result is captured in the closure because RunInTransactionAsync returns no
            // value. If func throws, the exception propagates after rollback, and result is never
            // returned.
            await Connection.RunInTransactionAsync(db => { result = func(new SQLiteConnectionWrapper(db)); });
            return result;
        }

        public Task<List<TEntity>> LoadAll<TEntity>() where TEntity : new()
        {
            return ExecuteInTransactionAsync(db => db.LoadAll<TEntity>());
        }

        public Task DeleteAll<TEntity>(IEnumerable<TEntity> entities)
        {
            // Enumerated here, before the transaction starts, so a lazy sequence is read once on
            // the caller's side. A null sequence stays null and the wrapper then deletes nothing.
            var list = entities?.ToList();
            return ExecuteInTransactionAsync(db => db.DeleteAll(list));
        }

        public Task Delete<TEntity>(TEntity entity)
        {
            return ExecuteInTransactionAsync(db => db.Delete(entity));
        }

        public Task DeleteAll<TEntity>() where TEntity : new()
        {
            return ExecuteInTransactionAsync(db => db.DeleteAll<TEntity>());
        }

        public Task DeleteAll<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : new()
        {
            // The wrapper loads the matching rows first and deletes them one by one, so each
            // entity's AfterDelete hook runs.
            return ExecuteInTransactionAsync(db => { db.DeleteAll(predicate); });
        }

        public Task Insert<TEntity>(TEntity entity) where TEntity : Entity
        {
            return ExecuteInTransactionAsync(db => db.Insert(entity));
        }

        /// <summary>
        /// Stores the entity in place of the row the predicate finds, or as a new row.
        /// </summary>
        public Task Insert<TEntity>(TEntity entity, Expression<Func<TEntity, bool>> predicate) where TEntity : Entity, new()
        {
            // The lookup of the existing row and the write happen in the same transaction, so no
            // other write on this connection can come between them.
            return ExecuteInTransactionAsync(db => db.InsertOrReplace(entity, predicate));
        }

        public Task Update<TEntity>(TEntity entity)
        {
            return ExecuteInTransactionAsync(db => db.Update(entity));
        }

        public Task<TEntity> Find<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : class, new()
        {
            return ExecuteInTransactionAsync(db => db.Find(predicate));
        }

        public Task<TEntity> Find<TEntity>(object pk) where TEntity : class, new()
        {
            return ExecuteInTransactionAsync(db => db.Find<TEntity>(pk));
        }

        public Task<IEnumerable<TEntity>> FindAll<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : new()
        {
            return ExecuteInTransactionAsync(db => db.FindAll(predicate));
        }

        public Task InsertOrReplace<TEntity>(TEntity entity) where TEntity : Entity
        {
            return ExecuteInTransactionAsync(db => db.InsertOrReplace(entity));
        }

        public Task InsertOrReplaceAll<TEntity>(List<TEntity> entities) where TEntity : Entity, new()
        {
            return ExecuteInTransactionAsync(db => db.InsertOrReplaceAll(entities));
        }

        public Task InsertAll<TEntity>(List<TEntity> entities) where TEntity : new()
        {
            return ExecuteInTransactionAsync(db => db.InsertAll(entities));
        }

        /// <summary>
        /// Empties every table the application created; the tables themselves stay.
        /// </summary>
        public Task DeleteAllTables()
        {
            // Works on the raw connection, not the wrapper, so no AfterDelete hooks run and no
            // files of deleted entries are removed.
            return Connection.RunInTransactionAsync(db =>
            {
                // Names starting with sqlite_ belong to SQLite's own bookkeeping tables and are
                // left alone.
                var tables = db.QueryScalars<string>("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'");
                foreach (var table in tables)
                {
                    // The table name is quoted so names that are keywords or contain spaces still
                    // form valid SQL.
                    db.Execute($"DELETE FROM \"{table}\"");
                }
            });
        }
    }
}
