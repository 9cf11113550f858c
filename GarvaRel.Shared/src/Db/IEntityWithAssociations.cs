/*
 * Contract for entities that run their own persistence hooks: before insert, and after insert,
 * update, delete and load. Each hook is handed an ISQLiteConnectionWrapper for further reads or
 * writes.
 */
using System.Linq.Expressions;
using SQLite;
using GarvaRel.Shared.Interface;

namespace GarvaRel.Shared.Db
{
    public interface IEntityWithAssociations
    {
        int Id { get; set; }
        void BeforeInsert(ISQLiteConnectionWrapper db);
        void AfterInsert(ISQLiteConnectionWrapper db);
        void AfterUpdate(ISQLiteConnectionWrapper db);
        void AfterDelete(ISQLiteConnectionWrapper db);
        void AfterLoad(ISQLiteConnectionWrapper db);
    }
}
