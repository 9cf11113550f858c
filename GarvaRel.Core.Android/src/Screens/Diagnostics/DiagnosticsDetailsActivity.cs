using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using Shared.Model;

namespace GarvaRel.Core.Android.Source.Screens.Diagnostics
{
    /// <summary>
    /// Shows one recorded server call: request line, headers and body, and the answer.
    /// </summary>
    [Activity(Label = "Diagnostics")]
    public class DiagnosticsDetailsActivity : BaseActivity
    {
        /// <summary>
        /// The call to show, set by the list before it opens this screen.
        /// </summary>
        public static ApiRequestResponseDiagnostics Record { get; set; }

        protected override void ManageOnCreate(Bundle bundle)
        {
            var text = new TextView(this);
            var scrollView = new ScrollView(this);
            scrollView.AddView(text);
            SetContentView(scrollView);

            var r = Record;
            if (r == null)
                return;
            string headers = r.Headers == null ? "" : string.Join("\n", r.Headers.Select(h => $"{h.Key}: {h.Value}"));
            text.Text = $"{r.Method} {r.Url}\n{r.StartTime.ToLocalTime()}\n\n{headers}\n\n{r.Body}\n\n" +
                        $"{(int)r.ResponseCode} {r.ResponseCode}\n{r.ResponseMessage}";
        }

        protected override void ManageThemeChange() { }
    }
}
