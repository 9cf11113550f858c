/*
 * Holds two strings, DISPLAYNAME and USERNAME. The class has no JSON attributes, so Newtonsoft
 * matches incoming keys to these property names, ignoring case.
 */
using Newtonsoft.Json;
using System.Net.Http;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.ErrorManagement;
using static GarvaRel.Shared.ErrorManagement.ErrorHandler;
using Res;

namespace GarvaRel.Shared.Model
{
    public class AccessTokenDecodedName
    {
        public string DISPLAYNAME { get; set; }
        public string USERNAME { get; set; }
    }
}
