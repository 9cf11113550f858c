using System.Linq;
using System.Threading.Tasks;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.Db.Upgrade
{
    /// <summary>
    /// A step that moves data of an older database into the current tables. <see cref="Init"/>
    /// looks at the database before the tables are brought up to date and says whether the step is
    /// needed; <see cref="Upgrade"/> runs afterwards.
    /// </summary>
    public abstract class DbMigrationStrategy : IDbMigrationStrategy
    {
        public abstract string Name { get; }

        /// <summary>
        /// False for steps that only apply once, to a database of an old version.
        /// </summary>
        public virtual bool ShouldRunOnEveryUpgrade => false;

        public abstract bool Init(SQLiteConnection db);

        public abstract Task Upgrade();

        /// <summary>
        /// Whether the table exists and has all the columns named.
        /// </summary>
        protected bool ColumnsExist(SQLiteConnection db, string table, params string[] columns)
        {
            var existing = db.GetTableInfo(table).Select(c => c.Name.ToLowerInvariant()).ToList();
            return existing.Count > 0 && columns.All(c => existing.Contains(c.ToLowerInvariant()));
        }

        protected void Log(string message)
        {
            Logger.Info($"DB migration [{Name}]: {message}");
        }
    }
}
