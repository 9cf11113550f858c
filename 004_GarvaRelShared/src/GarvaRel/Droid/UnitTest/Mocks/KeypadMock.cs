using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

using GarvaRel.Droid.Utils;

namespace GarvaRel.Droid.UnitTest.Mocks
{
}
