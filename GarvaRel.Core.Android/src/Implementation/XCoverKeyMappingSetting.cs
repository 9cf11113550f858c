/*
 * Starts or stops XCoverKeyMappingService from the current activity, which is looked up again in
 * the dependency container each time ContextObject is read. UI work is posted to that same
 * activity's UI thread.
 */
using GarvaRel.Core.Android.Source.Interface;
using GarvaRel.Core.Android.Source.Utils;
using GarvaRel.Shared;
using GarvaRel.Shared.Screens;
using GarvaRel.Shared.Utils;
using Shared.Utils;
using System;
using Activity = Android.App.Activity;
using Intent = Android.Content.Intent;

namespace GarvaRel.Core.Android.Source.Implementation
{
    public class XCoverKeyMappingSetting : IXCoverKeyMappingSetting, IView
    {
        /// <summary>
        /// Resolves the notifier application on every read, so it always follows whichever activity
        /// is current at that moment.
        /// </summary>
        public object ContextObject => DiContainer.Default.Resolve<IGarvaRelNotifierApplication>().CurrentActivity;

        public void RunOnUiThread(Action action)
        {
            ((Activity)ContextObject).RunOnUiThread(action);
        }

        public void HandleKeyMappingService(bool shouldStart)
        {
            Logger.Verbose("XCoverKeyMapping :: Implementation HandleKeyMappingService : " + shouldStart.ToString());
            try
            {            
                // Starting and stopping both go through StartService with only the intent action
                // differing, so the service itself must act on the stop action.
                var intent = new Intent((Activity)ContextObject, typeof(XCoverKeyMappingService));
                if (shouldStart)
                    intent.SetAction("action.start.key.mapping.service");
                else
                    intent.SetAction("action.stop.key.mapping.service");

                ((Activity)ContextObject).StartService(intent);
            }
            catch(Exception _ex)
            {
                // A failure is logged and swallowed, so callers get no sign that the service was
                // not reached.
                Logger.Error(_ex.Message, _ex);
            }
        }
    }
}
