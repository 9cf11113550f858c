using SQLite;
using Res;
using GarvaRel.Shared.Db.Attributes;

namespace GarvaRel.Shared.Model
{
}
