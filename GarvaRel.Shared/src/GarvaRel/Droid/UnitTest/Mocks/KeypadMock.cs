
using GarvaRel.Droid.Utils;

namespace GarvaRel.Droid.UnitTest.Mocks
{
}
