using SQLite;
using System.Linq.Expressions;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Db;

namespace GarvaRel.Shared.Model
{
}
