using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using GarvaRel.Shared.BiometricAuthentication;
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Controllers;
using GarvaRel.Shared.Db;
using GarvaRel.Shared.Db.Upgrade;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Network;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Newtonsoft.Json;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;
using Res;
using SQLite;
using Xamarin.Essentials;
using global::Shared.Interface;
using global::Shared.Utils;
using System.IdentityModel.Tokens.Jwt;

namespace GarvaRel.Droid.UnitTest.Mocks
{
}
