/*
 * Summarises one response option in an alert report: its text, how many chose it, and those users,
 * in a list the constructor starts empty.
 */
using System.Collections.Generic;

namespace GarvaRel.Shared.Model.Reporting
{
    public class AlertReportSummaryUsersDetails
    {
        public AlertReportSummaryUsersDetails()
        {
            Users = new List<RespondedUser>();
        }
        public object UserDetails { get; set; }
        public List<RespondedUser> Users { get; set; }
        public string ResponseText { get; set; }
        public int ResponseCount { get; set; }
    }
}
