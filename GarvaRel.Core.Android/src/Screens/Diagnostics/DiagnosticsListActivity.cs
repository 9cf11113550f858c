/*
 * Lists the API calls in DiagnosticsQueue in the reverse of the queue's order. Each row shows the
 * local time, the method, the numeric response code and the URL. A tap stores the matching record
 * in DiagnosticsDetailsActivity.Record and opens that screen.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Shared.Model;
using Shared.Utils;

namespace GarvaRel.Core.Android.Source.Screens.Diagnostics
{
    /// <summary>
    /// Lists the server calls DiagnosticsQueue recorded, newest first; a tap shows one in full.
    /// </summary>
    [Activity(Label = "Diagnostics")]
    public class DiagnosticsListActivity : BaseActivity
    {
        private List<ApiRequestResponseDiagnostics> records;

        protected override void ManageOnCreate(Bundle bundle)
        {
            var listView = new ListView(this);
            SetContentView(listView);

            // The queue is copied once when the screen is created, so calls recorded later appear
            // only when the screen is created again. records and rows share indexes, which the
            // click handler depends on.
            records = DiagnosticsQueue.Instance.GetQueue().Reverse().ToList();
            var rows = records.Select(r => $"{r.StartTime.ToLocalTime():HH:mm:ss} {r.Method} {(int)r.ResponseCode}\n{r.Url}").ToList();
            listView.Adapter = new ArrayAdapter<string>(this, Resource.Layout.list_cell_simple, Resource.Id.nameText, rows);
            listView.ItemClick += (s, e) =>
            {
                // Record is static and is set just before the details screen starts, which reads
                // it while it is created.
                DiagnosticsDetailsActivity.Record = records[e.Position];
                StartActivity(new Intent(this, typeof(DiagnosticsDetailsActivity)));
            };
        }

        protected override void ManageThemeChange() { }
    }
}
