using System.Threading.Tasks;
using SQLite;
using Xamarin.Essentials;

namespace GarvaRel.Shared.Db.Upgrade
{
    /// <summary>
    /// A database migration strategy for upgrading Sqlite-net
    /// based databases. 
    /// </summary>
    public interface IDbMigrationStrategy
    {
        /// <summary>
        /// Identifies the strategy.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// When true, the strategy runs on every upgrade.
        /// </summary>
        bool ShouldRunOnEveryUpgrade { get; }
        /// <summary>
        /// Gets the open connection before Upgrade runs; the returned bool reports whether to go
        /// on.
        /// </summary>
        bool Init(SQLiteConnection db);
        Task Upgrade();
    }
}
