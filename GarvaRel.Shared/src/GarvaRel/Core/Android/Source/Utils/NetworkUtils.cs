using System.Net.Http;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Utils;
using ModernHttpClient;
using Newtonsoft.Json;
using static System.Net.Mime.MediaTypeNames;
using Error = GarvaRel.Shared.ErrorManagement.Error;
using System.Net.Http.Headers;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;

namespace GarvaRel.Core.Android.Source.Utils
{
}
