/*
 * Declares KeyType, an enumeration with two members, XCover and Top, in the Android utilities
 * namespace.
 */
using System.Net.Http.Headers;
using System.Net.Http;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using Shared.Interface;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace GarvaRel.Core.Android.Source.Utils
{
    public enum KeyType
    {
        XCover,
        Top
    }
}
