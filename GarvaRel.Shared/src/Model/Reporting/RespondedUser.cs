/*
 * Describes one user in a report: status, login, display name, and phone and email entries whose
 * values are string pairs. The constructor creates both dictionaries empty, so they are non-null
 * unless reassigned.
 */
using System;
using System.Collections.Generic;

namespace GarvaRel.Shared.Model.Reporting
{
    public class RespondedUser
    {
        public RespondedUser()
        {
            PhoneGroup = new Dictionary<string, Tuple<string, string>>();
            EmailGroup = new Dictionary<string, Tuple<string, string>>();
        }
        public string Status { get; set; }
        public string LOGIN_ID { get; set; }
        public string DisplayName { get; set; }
        public Dictionary<string, Tuple<string, string>> PhoneGroup { get; set; }
        public Dictionary<string, Tuple<string, string>> EmailGroup { get; set; }
    }
}
