using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Widget;
using GarvaRel.Core.Android;
using GarvaRel.Core.Android.Source;
using GarvaRel.Core.Android.Source.Implementation;
using GarvaRel.Core.Android.Source.Screens;
using GarvaRel.Core.Android.Source.Views;
using GarvaRel.Core.Android.Source.Views.EventDetailsViews;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using Xunit;
using IEnvironment = Shared.Interface.IEnvironment;

namespace GarvaRel.Tests.Core
{
    /// <summary>
    /// The tests that drive views on the host stand-in run on their own, after the others: the
    /// host has one UI thread for the whole test run.
    /// </summary>
    [CollectionDefinition("Android host", DisableParallelization = true)]
    public class AndroidHostCollection { }

    /// <summary>
    /// Trimming the video of a report with 001's VideoCroppingView: its start, end and play
    /// bars, dragged as the user would on the stand-in device.
    /// </summary>
    [Collection("Android host")]
    public class VideoCropTests
    {
        sealed class Seeks : Java.Lang.Object, VideoCroppingView.OnScrubberMoveListener
        {
            public readonly List<int> Times = new List<int>();
            public void OnClipBoundsChanged() { }
            public void OnSeekBegin() { }
            public void OnScrubberSeekComplete(int seekTime) { }
            public void OnScrubberSeek(int seekTime) => Times.Add(seekTime);
        }

        static VideoCroppingView Cropper(int durationMs, Seeks seeks)
        {
            VideoCroppingView view = null;
            AndroidHost.Run(() =>
            {
                view = new VideoCroppingView(Application.Context);
                view.SetOnScrubberMoveListener(seeks);
                view.SetVideoInfo(durationMs, Android.Net.Uri.Parse("file:///clip.mp4"));
            });
            return view;
        }

        static SeekBar Bar(VideoCroppingView view, int id) => view.FindViewById<SeekBar>(id);

        [Fact]
        public void ALongVideoOpensAsItsFirstMinute()
        {
            var view = Cropper(90000, new Seeks());

            Assert.Equal(0, view.GetScrubberStartTime());
            Assert.Equal(60000, view.GetScrubberEndTime());
        }

        [Fact]
        public void AClipShorterThanFiveSecondsPullsTheOtherEndAlong()
        {
            var seeks = new Seeks();
            var view = Cropper(30000, seeks);

            Bar(view, Resource.Id.lowerBoundSeekBar).SlideTo(20000);
            Bar(view, Resource.Id.upperBoundSeekBar).SlideTo(22000);
            Assert.Equal(17000, view.GetScrubberStartTime());
            Assert.Equal(22000, view.GetScrubberEndTime());

            // Near the end of the video the end is pinned there and the start is pulled back.
            Bar(view, Resource.Id.lowerBoundSeekBar).SlideTo(28000);
            Assert.Equal(30000, view.GetScrubberEndTime());
            Assert.Equal(25000, view.GetScrubberStartTime());
            Assert.Equal(25000, seeks.Times[seeks.Times.Count - 1]);
        }

        [Fact]
        public void ThePlayPositionStaysInsideTheClip()
        {
            var view = Cropper(30000, new Seeks());
            Bar(view, Resource.Id.lowerBoundSeekBar).SlideTo(10000);
            Bar(view, Resource.Id.upperBoundSeekBar).SlideTo(20000);
            var position = Bar(view, Resource.Id.videoPositionSeekBar);

            position.SlideTo(2000);
            Assert.Equal(10000, position.Progress);
            position.SlideTo(29000);
            Assert.Equal(20000, position.Progress);
        }
    }

    /// <summary>
    /// The click throttle the buttons of 001 go through: a tap taken keeps the view disabled for
    /// the window, so a double tap cannot start the action twice.
    /// </summary>
    [Collection("Android host")]
    public class ClickThrottleTests
    {
        [Fact]
        public void ASecondTapInsideTheWindowIsDroppedAndTheViewComesBackAfterIt()
        {
            int runs = 0;
            Button button = null;
            AndroidHost.Run(() =>
            {
                button = new Button(Application.Context);
                button.SetOnClickListener(new ThrottlingOnClickListener(() => runs++, TimeSpan.FromMilliseconds(300)));
            });

            button.PerformClick();
            button.PerformClick();
            Assert.Equal(1, runs);
            Assert.False(button.Enabled);

            Assert.True(AndroidHost.WaitFor(() => button.Enabled, 5000));
            button.PerformClick();
            Assert.Equal(2, runs);
        }
    }

    /// <summary>
    /// The detail screen of an event: DetailsViewFactory builds the view of the event's
    /// type, and EventDetailsActivity keeps a view only while the events it shows have that type.
    /// </summary>
    [Collection("Android host")]
    public class DetailViewTests
    {
        internal sealed class HostActivity : BaseActivity
        {
            protected override void ManageOnCreate(Bundle bundle) { }
            protected override void ManageThemeChange() { }
        }

        /// <summary>
        /// Runs the test with an environment: the views log through the Logger, which reads it;
        /// one registered here is taken away again.
        /// </summary>
        internal static void WithEnvironment(Action test)
        {
            IEnvironment registered = null;
            try { DiContainer.Default.Resolve<IEnvironment>(); }
            catch (InvalidOperationException)
            {
                registered = new AndroidMobileEnvironment();
                DiContainer.Default.Register(registered);
            }

            try
            {
                test();
            }
            finally
            {
                if (registered != null)
                    DiContainer.Default.DeRegister(registered);
            }
        }

        [Fact]
        public void CheckInsAndCheckOutsOpenTheirOwnDetailViewAndAConnectionNone()
        {
            WithEnvironment(() =>
            {
                AndroidHost.Run(() =>
                {
                    var activity = new HostActivity();
                    var checkIn = DetailsViewFactory.GetViewForEvent(activity, new CheckinEvent());
                    var checkOut = DetailsViewFactory.GetViewForEvent(activity, new CheckoutEvent());

                    Assert.IsType<CheckInDetailsView>(checkIn);
                    Assert.Equal(EventType.Checkin, checkIn.EventType);
                    Assert.IsType<CheckOutDetailsView>(checkOut);
                    Assert.Equal(EventType.Checkout, checkOut.EventType);
                    Assert.Null(DetailsViewFactory.GetViewForEvent(activity, new ConnectedToOrganizationEvent()));
                });
            });
        }
    }

    /// <summary>
    /// From API 23 location is a permission the user grants at run time, so the check reports it
    /// granted only once the user has granted it.
    /// </summary>
    [Collection("Android host")]
    public class LocationPermissionTests
    {
        [Fact]
        public async System.Threading.Tasks.Task OnAnAPI26DeviceLocationCountsAsGrantedOnlyOnceTheUserGrantedIt()
        {
            string[] location = { "android.permission.ACCESS_FINE_LOCATION", "android.permission.ACCESS_COARSE_LOCATION" };
            var sdk = Build.VERSION.SdkInt;
            Build.VERSION.SdkInt = BuildVersionCodes.O;
            try
            {
                BaseActivity activity = null;
                AndroidHost.Run(() => activity = new DetailViewTests.HostActivity());
                Array.ForEach(location, p => AndroidHost.GrantedPermissions.Remove(p));
                Assert.False(await activity.CheckLocationPermissionAsync());

                Array.ForEach(location, p => AndroidHost.GrantedPermissions.Add(p));
                Assert.True(await activity.CheckLocationPermissionAsync());
            }
            finally
            {
                Build.VERSION.SdkInt = sdk;
                Array.ForEach(location, p => AndroidHost.GrantedPermissions.Remove(p));
            }
        }
    }

    /// <summary>
    /// A map that becomes ready only after the view's five-second wait still takes the drawing
    /// asked of it afterwards.
    /// </summary>
    [Collection("Android host")]
    public class MapViewTests
    {
        [Fact]
        public void AMapReadyOnlyAfterTheFiveSecondWaitStillTakesLaterDrawing()
        {
            DetailViewTests.WithEnvironment(() =>
            {
                AHMapView view = null;
                AndroidHost.Run(() =>
                {
                    view = new AHMapView(new DetailViewTests.HostActivity(), EventType.Alert);
                    view.OnResume();
                });
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(6));
                AndroidHost.Run(() => view.OnCreate(null));

                view.DrawCircle(new Android.Gms.Maps.Model.LatLng(52.37, 4.89), 100).GetAwaiter().GetResult();
                Assert.True(AndroidHost.WaitFor(() => view.FindViewById<Android.Gms.Maps.MapView>(Resource.Id.mapView).Map.Circles.Count == 1, 5000));
            });
        }
    }
}
