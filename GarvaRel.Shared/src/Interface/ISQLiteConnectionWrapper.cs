/*
 * Synchronous data-access contract handed to IDao transaction callbacks and to entity hooks. It
 * mirrors most IDao operations without tasks, and adds direct Add and Delete for FileEntry
 * records. InsertAll and InsertOrReplaceAll accept any IEnumerable, whereas IDao takes a List.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.FileManager;

namespace GarvaRel.Shared.Interface
{
    public interface ISQLiteConnectionWrapper
    {
        void Add(FileEntry fileName);
        void Delete(FileEntry fileName);
        /// <summary>
        /// Unlike the other DeleteAll overloads, which return nothing, the predicate form returns
        /// an int.
        /// </summary>
        int DeleteAll<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : new();
        List<TEntity> LoadAll<TEntity>() where TEntity : new();
        void DeleteAll<TEntity>(IEnumerable<TEntity> entities);
        void Delete<TEntity>(TEntity entity);
        void DeleteAll<TEntity>() where TEntity : new();
        void Insert<TEntity>(TEntity entity);
        void Update<TEntity>(TEntity entity);
        TEntity Find<TEntity>(object pk) where TEntity : class, new();
        TEntity Find<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : class, new();
        IEnumerable<TEntity> FindAll<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : new();
        void InsertOrReplace<TEntity>(TEntity entity) where TEntity : Entity;
        /// <summary>
        /// Predicate form of InsertOrReplace; IDao exposes the same shape under the name Insert.
        /// </summary>
        void InsertOrReplace<TEntity>(TEntity entity, Expression<Func<TEntity, bool>> predicate) where TEntity : Entity, new();
        void InsertAll<TEntity>(IEnumerable<TEntity> entities) where TEntity : new();
        void InsertOrReplaceAll<TEntity>(IEnumerable<TEntity> entities) where TEntity : Entity, new();
    }
}
