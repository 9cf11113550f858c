// Stand-in for the Xamarin.Auth package: the OAuth2 authenticator the app subclasses, and a login presenter acting as a headless browser.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Auth
{
    public delegate Task<string> GetUsernameAsyncFunc(IDictionary<string, string> accountProperties);

    public class Account
    {
        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = properties == null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
        }

        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; }
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account) { Account = account; }
        public bool IsAuthenticated => Account != null;
        public Account Account { get; }
    }

    public class AuthenticatorErrorEventArgs : EventArgs
    {
        public AuthenticatorErrorEventArgs(string message) { Message = message; }
        public AuthenticatorErrorEventArgs(Exception exception) { Message = exception.Message; Exception = exception; }
        public string Message { get; }
        public Exception Exception { get; }
    }

    public abstract class Authenticator
    {
        /// <summary>
        /// ShowErrors is never read in this stub, so errors reach only the Error event; in
        /// Xamarin.Auth it also decides whether the login UI shows them to the user.
        /// </summary>
        public bool ShowErrors { get; set; } = true;
        public bool HasCompleted { get; private set; }
        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;
        public event EventHandler<AuthenticatorErrorEventArgs> Error;

        public void OnSucceeded(Account account)
        {
            if (HasCompleted) return;
            HasCompleted = true;
            Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));
        }

        public void OnCancelled()
        {
            if (HasCompleted) return;
            HasCompleted = true;
            Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(null));
        }

        public virtual void OnError(string message) => Error?.Invoke(this, new AuthenticatorErrorEventArgs(message));

        public virtual void OnError(Exception ex) => Error?.Invoke(this, new AuthenticatorErrorEventArgs(ex));
    }

    /// <summary>Watches the pages the browser loads and reacts when it reaches the redirect URL.</summary>
    public abstract class WebRedirectAuthenticator : Authenticator
    {
        protected WebRedirectAuthenticator(Uri initialUrl, Uri redirectUrl)
        {
            InitialUrl = initialUrl;
            RedirectUrl = redirectUrl;
        }

        protected Uri InitialUrl { get; }
        public Uri RedirectUrl { get; }

        public virtual Task<Uri> GetInitialUrlAsync(Dictionary<string, string> custom_query_parameters = null) => Task.FromResult(InitialUrl);

        public bool IsRedirect(Uri url) =>
            RedirectUrl != null && url.GetLeftPart(UriPartial.Path).TrimEnd('/').Equals(RedirectUrl.GetLeftPart(UriPartial.Path).TrimEnd('/'), StringComparison.OrdinalIgnoreCase);

        public virtual void OnPageLoading(Uri url)
        {
            if (!IsRedirect(url)) return;
            OnRedirectPageLoaded(url, ParseForm(url.Query), ParseForm(url.Fragment));
        }

        protected virtual void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
        }

        internal static Dictionary<string, string> ParseForm(string encoded)
        {
            var result = new Dictionary<string, string>();
            encoded = (encoded ?? string.Empty).TrimStart('?', '#');
            foreach (var pair in encoded.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = pair.Split(new[] { '=' }, 2);
                result[Uri.UnescapeDataString(kv[0])] = kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : string.Empty;
            }
            return result;
        }
    }

    public class OAuth2Authenticator : WebRedirectAuthenticator
    {
        readonly string clientId, clientSecret, scope;
        readonly Uri authorizeUrl, accessTokenUrl;
        readonly GetUsernameAsyncFunc getUsernameAsync;
        readonly string requestState = Guid.NewGuid().ToString("N");

        public OAuth2Authenticator(string clientId, string scope, Uri authorizeUrl, Uri redirectUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
            : base(redirectUrl, redirectUrl)
        {
            this.clientId = clientId;
            this.scope = scope ?? string.Empty;
            this.authorizeUrl = authorizeUrl ?? throw new ArgumentNullException(nameof(authorizeUrl));
            this.getUsernameAsync = getUsernameAsync;
            // The flag is only stored here and no code reads it, unlike Xamarin.Auth, which uses
            // it to choose the system browser over an embedded web view.
            IsUsingNativeUI = isUsingNativeUI;
        }

        public OAuth2Authenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl, GetUsernameAsyncFunc getUsernameAsync = null, bool isUsingNativeUI = false)
            : this(clientId, scope, authorizeUrl, redirectUrl, getUsernameAsync, isUsingNativeUI)
        {
            this.clientSecret = clientSecret;
            this.accessTokenUrl = accessTokenUrl ?? throw new ArgumentNullException(nameof(accessTokenUrl));
        }

        public bool IsUsingNativeUI { get; }

        bool IsImplicit => accessTokenUrl == null;

        public override Task<Uri> GetInitialUrlAsync(Dictionary<string, string> custom_query_parameters = null)
        {
            var query = new Dictionary<string, string>
            {
                ["client_id"] = clientId,
                ["redirect_uri"] = RedirectUrl.AbsoluteUri,
                ["response_type"] = IsImplicit ? "token" : "code",
                ["scope"] = scope,
                ["state"] = requestState,
            };
            if (custom_query_parameters != null)
                foreach (var p in custom_query_parameters) query[p.Key] = p.Value;
            OnCreatingInitialUrl(query);
            var text = string.Join("&", query.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)));
            return Task.FromResult(new Uri(authorizeUrl.AbsoluteUri + (authorizeUrl.Query.Length > 0 ? "&" : "?") + text));
        }

        protected virtual void OnCreatingInitialUrl(IDictionary<string, string> query)
        {
        }

        protected override async void OnRedirectPageLoaded(Uri url, IDictionary<string, string> query, IDictionary<string, string> fragment)
        {
            var all = new Dictionary<string, string>(query);
            foreach (var p in fragment) all[p.Key] = p.Value;
            // The redirect's state value is not compared with requestState in this stub, unlike
            // Xamarin.Auth, which reports an error when the two differ.
            if (all.TryGetValue("error", out var error))
            {
                OnError(all.TryGetValue("error_description", out var description) ? description : error);
            }
            else if (IsImplicit && all.ContainsKey("access_token"))
            {
                OnRetrievedAccountProperties(all);
            }
            else if (!IsImplicit && all.TryGetValue("code", out var code))
            {
                try
                {
                    OnRetrievedAccountProperties(await RequestAccessTokenAsync(code));
                }
                catch (Exception ex)
                {
                    OnError(ex);
                }
            }
            else
            {
                OnError("Expected " + (IsImplicit ? "access_token" : "code") + " in the redirect.");
            }
        }

        async Task<IDictionary<string, string>> RequestAccessTokenAsync(string code)
        {
            var form = new Dictionary<string, string>
            {
                ["grant_type"] = "authorization_code",
                ["code"] = code,
                ["redirect_uri"] = RedirectUrl.AbsoluteUri,
                ["client_id"] = clientId,
            };
            if (!string.IsNullOrEmpty(clientSecret)) form["client_secret"] = clientSecret;
            using (var client = new HttpClient())
            {
                var response = await client.PostAsync(accessTokenUrl, new FormUrlEncodedContent(form));
                var text = await response.Content.ReadAsStringAsync();
                var data = JsonConvert.DeserializeObject<Dictionary<string, string>>(text);
                if (data == null || !data.ContainsKey("access_token"))
                    throw new InvalidOperationException("Expected access_token in access token response, but did not receive one.");
                return data;
            }
        }

        protected virtual async void OnRetrievedAccountProperties(IDictionary<string, string> accountProperties)
        {
            var username = getUsernameAsync == null ? string.Empty : await getUsernameAsync(accountProperties);
            OnSucceeded(new Account(username, accountProperties));
        }
    }
}

namespace Xamarin.Auth.Presenters
{
    /// <summary>
    /// Presents the login. There is no screen here: it acts as a browser that loads the initial URL and
    /// follows the server's redirects until it reaches the redirect URL, which it hands to the authenticator.
    /// </summary>
    public class OAuthLoginPresenter
    {
        const int MaxRedirects = 10;

        public void Login(Authenticator authenticator)
        {
            if (authenticator is WebRedirectAuthenticator web) _ = BrowseAsync(web);
        }

        static async Task BrowseAsync(WebRedirectAuthenticator authenticator)
        {
            try
            {
                var url = await authenticator.GetInitialUrlAsync();
                using (var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
                {
                    for (int i = 0; i < MaxRedirects; i++)
                    {
                        if (authenticator.IsRedirect(url))
                        {
                            authenticator.OnPageLoading(url);
                            return;
                        }
                        var response = await client.GetAsync(url);
                        var location = response.Headers.Location;
                        if ((int)response.StatusCode / 100 != 3 || location == null)
                        {
                            authenticator.OnError("The login page answered " + (int)response.StatusCode + " without reaching the redirect URL.");
                            return;
                        }
                        url = location.IsAbsoluteUri ? location : new Uri(url, location);
                    }
                    authenticator.OnError("Too many redirects.");
                }
            }
            catch (Exception ex)
            {
                authenticator.OnError(ex);
            }
        }
    }
}
