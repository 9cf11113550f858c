using Android.Views;

namespace GarvaRel.Droid.Utils
{
}
