using SQLite;

namespace GarvaRel.Shared.Db
{
    /// <summary>
    /// A row of a table with a generated integer key. An Id of 0 means the row was never stored.
    /// </summary>
    public abstract class Entity
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
    }
}
