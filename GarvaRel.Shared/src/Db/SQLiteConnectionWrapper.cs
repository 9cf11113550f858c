using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using GarvaRel.Shared.FileManager;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.Db
{
    /// <summary>
    /// Synchronous table operations on one connection. Entities with associations get their
    /// hooks called around each operation, so their associated rows go through this same wrapper.
    /// </summary>
    public class SQLiteConnectionWrapper : ISQLiteConnectionWrapper
    {
        private readonly SQLiteConnection connection;

        /// <summary>
        /// Uses the shared connection of <see cref="DbContext"/>.
        /// </summary>
        public SQLiteConnectionWrapper()
        {
        }

        public SQLiteConnectionWrapper(SQLiteConnection connection)
        {
            this.connection = connection;
        }

        private SQLiteConnection Db => connection ?? DbContext.DbConnection().GetConnection();

        /// <summary>
        /// A file stored with its entry; nothing has to be done on this platform beyond handing it to the file manager.
        /// </summary>
        public void Add(FileEntry fileName)
        {
            DiContainer.Default.Resolve<IFileManager>().HandleNewFile(fileName.FullFileName);
        }

        /// <summary>
        /// Removes the file of a deleted entry from the disk.
        /// </summary>
        public void Delete(FileEntry fileName)
        {
            DiContainer.Default.Resolve<IFileManager>().DeleteFileEntry(fileName);
        }

        public int DeleteAll<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : new()
        {
            var entities = FindAll(predicate).ToList();
            DeleteAll((IEnumerable<TEntity>)entities);
            return entities.Count;
        }

        public List<TEntity> LoadAll<TEntity>() where TEntity : new()
        {
            return Loaded(Db.Table<TEntity>().ToList());
        }

        public void DeleteAll<TEntity>(IEnumerable<TEntity> entities)
        {
            if (entities == null)
            {
                return;
            }
            foreach (var entity in entities.ToList())
            {
                Delete(entity);
            }
        }

        public void Delete<TEntity>(TEntity entity)
        {
            Db.Delete(entity);
            (entity as IEntityWithAssociations)?.AfterDelete(this);
        }

        public void DeleteAll<TEntity>() where TEntity : new()
        {
            DeleteAll((IEnumerable<TEntity>)LoadAll<TEntity>());
        }

        public void Insert<TEntity>(TEntity entity)
        {
            var withAssociations = entity as IEntityWithAssociations;
            withAssociations?.BeforeInsert(this);
            Db.Insert(entity, entity.GetType());
            withAssociations?.AfterInsert(this);
        }

        public void Update<TEntity>(TEntity entity)
        {
            Db.Update(entity, entity.GetType());
            (entity as IEntityWithAssociations)?.AfterUpdate(this);
        }

        public TEntity Find<TEntity>(object pk) where TEntity : class, new()
        {
            return Loaded(Db.Find<TEntity>(pk));
        }

        public TEntity Find<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : class, new()
        {
            return Loaded(Db.Table<TEntity>().Where(predicate).FirstOrDefault());
        }

        public IEnumerable<TEntity> FindAll<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : new()
        {
            return Loaded(Db.Table<TEntity>().Where(predicate).ToList());
        }

        /// <summary>
        /// A never stored entity (Id 0) is inserted and gets a new Id; a stored one replaces its row.
        /// </summary>
        public void InsertOrReplace<TEntity>(TEntity entity) where TEntity : Entity
        {
            if (entity.Id == 0)
            {
                Insert(entity);
                return;
            }
            var withAssociations = entity as IEntityWithAssociations;
            withAssociations?.BeforeInsert(this);
            Db.InsertOrReplace(entity, entity.GetType());
            withAssociations?.AfterInsert(this);
        }

        /// <summary>
        /// Takes over the Id of the row the predicate finds, so that row is replaced instead of a new one added.
        /// </summary>
        public void InsertOrReplace<TEntity>(TEntity entity, Expression<Func<TEntity, bool>> predicate) where TEntity : Entity, new()
        {
            var existing = Db.Table<TEntity>().Where(predicate).FirstOrDefault();
            if (existing != null)
            {
                entity.Id = existing.Id;
            }
            InsertOrReplace(entity);
        }

        public void InsertAll<TEntity>(IEnumerable<TEntity> entities) where TEntity : new()
        {
            foreach (var entity in entities)
            {
                Insert(entity);
            }
        }

        public void InsertOrReplaceAll<TEntity>(IEnumerable<TEntity> entities) where TEntity : Entity, new()
        {
            foreach (var entity in entities)
            {
                InsertOrReplace(entity);
            }
        }

        /// <summary>
        /// The first row of a query, read into an object of the given type.
        /// </summary>
        internal object Query(Type type, string sql, object[] args)
        {
            return Db.Query(Db.GetMapping(type), sql, args).FirstOrDefault();
        }

        private TEntity Loaded<TEntity>(TEntity entity)
        {
            (entity as IEntityWithAssociations)?.AfterLoad(this);
            return entity;
        }

        private List<TEntity> Loaded<TEntity>(List<TEntity> entities)
        {
            entities.ForEach(e => Loaded(e));
            return entities;
        }
    }
}
