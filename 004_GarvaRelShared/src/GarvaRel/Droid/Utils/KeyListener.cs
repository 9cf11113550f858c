
namespace GarvaRel.Droid.Utils
{
}
