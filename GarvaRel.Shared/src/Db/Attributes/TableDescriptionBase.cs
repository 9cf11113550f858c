using GarvaRel.Shared.ErrorManagement;
using SQLite;

namespace GarvaRel.Shared.Db.Attributes
{
}
