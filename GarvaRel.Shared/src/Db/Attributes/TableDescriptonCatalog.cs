using SQLite;

namespace GarvaRel.Shared.Db.Attributes
{
}
