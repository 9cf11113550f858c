using System.Linq.Expressions;

namespace GarvaRel.Shared.Utils
{
}
