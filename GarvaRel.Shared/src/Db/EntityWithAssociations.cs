using GarvaRel.Shared.Interface;

namespace GarvaRel.Shared.Db
{
    /// <summary>
    /// An entity that stores or loads other rows with it. The connection wrapper calls these hooks
    /// around each insert, update, delete and load, inside the same transaction.
    /// </summary>
    public abstract class EntityWithAssociations : Entity, IEntityWithAssociations
    {
        public virtual void BeforeInsert(ISQLiteConnectionWrapper db)
        {
        }

        public virtual void AfterInsert(ISQLiteConnectionWrapper db)
        {
        }

        public virtual void AfterUpdate(ISQLiteConnectionWrapper db)
        {
        }

        public virtual void AfterDelete(ISQLiteConnectionWrapper db)
        {
        }

        public virtual void AfterLoad(ISQLiteConnectionWrapper db)
        {
        }
    }
}
