/*
 * Drives the running web site over HTTP and checks its grid page, master page and account flows.
 * Browser keeps one cookie-holding handler per visitor, follows redirects that stay on the site,
 * and keeps the last URL and HTML so that Post can read hidden fields and the form action from
 * that page. SiteTests builds Register and LogIn helpers on Browser. Each test instance gets a
 * fresh random user name, so tests never meet each other's accounts.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace C1GridView_overview.Tests {
    /// <summary>
    /// A visitor of the started site: keeps cookies, follows redirects within the site and posts forms back.
    /// </summary>
    public class Browser {
        /// <summary>
        /// The port comes from the PORT environment variable and defaults to 8080; Send compares
        /// redirect targets against this authority.
        /// </summary>
        static readonly Uri Site = new Uri("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080"));
        /// <summary>
        /// Redirects are handled by Send so it can refuse off-site ones, and the handler's cookie
        /// container carries the sign-in across every request of this Browser.
        /// </summary>
        readonly HttpClientHandler handler = new HttpClientHandler { AllowAutoRedirect = false };
        public Uri Url = Site;
        public string Html;

        public Browser(string path) {
            Send(HttpMethod.Get, path, null);
        }

        /// <summary>
        /// Reads the cookie jar, so a cookie the site removed on its last response no longer
        /// counts.
        /// </summary>
        public bool SignedIn => handler.CookieContainer.GetAllCookies().Any(cookie => cookie.Name.EndsWith("AUTH"));

        /// <summary>
        /// Posts the form with its hidden fields and the pairs given, each name the end of a field's name.
        /// </summary>
        public Browser Post(params string[] fields) {
            // Only hidden inputs whose name is made of word characters, such as __VIEWSTATE, are
            // collected, with HTML-decoded values. ToDictionary throws if two share a name.
            var form = Regex.Matches(Html, "hidden\" name=\"(\\w*)\"[^>]*value=\"([^\"]*)")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // Arguments come in name and value pairs. An odd count runs past the array.
            for (int i = 0; i < fields.Length; i += 2) {
                // The given name is a regex suffix: the first name attribute on the page ending in
                // it gets the value. This way callers need not know the container prefixes.
                form[Regex.Match(Html, "name=\"([^\"]*" + fields[i] + ")\"").Groups[1].Value] = fields[i + 1];
            }
            // The decoded action is resolved against the current Url in Send, so a relative action
            // posts back beside the current page.
            Send(HttpMethod.Post, WebUtility.HtmlDecode(Regex.Match(Html, "action=\"([^\"]*)").Groups[1].Value), new FormUrlEncodedContent(form));
            return this;
        }

        void Send(HttpMethod method, string path, HttpContent content) {
            Url = new Uri(Url, path);
            // The client is created without owning the handler, so disposing or dropping it keeps
            // the shared cookies alive.
            HttpResponseMessage response = new HttpClient(handler, false).Send(new HttpRequestMessage(method, Url) { Content = content });
            Uri location = response.Headers.Location;
            // Example: a Location of //another.host/ resolves to another authority, so it is not
            // followed; Url stays at the page that answered and its body is kept.
            if (location != null && new Uri(Url, location).Authority == Site.Authority) {
                Send(HttpMethod.Get, location.OriginalString, null);
            } else {
                Html = response.Content.ReadAsStringAsync().Result;
            }
        }
    }

    public class SiteTests {
        const string Password = "Passw0rd!";
        /// <summary>
        /// 'u' plus 12 hex digits, for example u3f9a0c1b2d4e.
        /// </summary>
        readonly string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 12);

        static Browser Register(string name, string returnUrl = "", string confirmPassword = Password) {
            return new Browser("/Account/Register.aspx?ReturnUrl=" + WebUtility.UrlEncode(returnUrl)).Post("UserName", name,
                "Password", Password, "ConfirmPassword", confirmPassword, "Email", "a@b.c", "Question", "Q", "Answer", "A",
                "StepNextButtonButton", "Create User");
        }

        static Browser LogIn(string name, string password, string returnUrl = "") {
            return new Browser("/Account/Login.aspx?ReturnUrl=" + WebUtility.UrlEncode(returnUrl))
                .Post("UserName", name, "Password", password, "LoginButton", "Log In");
        }

        [Fact]
        public void OverviewGridShowsTheSampleRows() {
            foreach (string path in new[] { "/", "/Default.aspx" }) {
                Assert.Matches("C1GridView1\"[\\s\\S]*<td>Aniseed Syrup</td>[\\s\\S]*<td>Konbu</td>", new Browser(path).Html);
            }
        }

        [Fact]
        public void AboutOpensInTheMasterPageWithTheLogInLink() {
            string html = new Browser("/About.aspx").Html;
            Assert.Contains("<h2>About</h2>", html);
            Assert.Contains("href=\"Account/Login.aspx\">Log In</a>", html);
        }

        [Fact]
        public void RegisterSignsInAndLogOutSignsOut() {
            Browser browser = Register(name);
            Assert.Equal("/", browser.Url.AbsolutePath);
            Assert.Contains("Welcome <span>" + name + "</span>", browser.Html);
            // The log-out link is a postback link, so the first __doPostBack target in the page
            // (quote encoded as &#39;) is posted as __EVENTTARGET.
            browser.Post("__EVENTTARGET", Regex.Match(browser.Html, "__doPostBack\\(&#39;([^&]*)").Groups[1].Value);
            Assert.Contains(">Log In</a>", browser.Html);
            Assert.False(browser.SignedIn);
        }

        [Theory]
        [InlineData("/About.aspx", "/About.aspx")]
        [InlineData("~/About.aspx", "/About.aspx")]
        [InlineData("//another.host/", "/")]
        [InlineData("~//another.host/", "/")]
        [InlineData("http://another.host/", "/")]
        public void RegisterContinuesOnlyToALocalReturnUrl(string returnUrl, string landing) {
            // Any return URL leaving the site, written absolute, protocol-relative or behind ~,
            // must end on the home page.
            Assert.Equal(landing, Register(name, returnUrl).Url.AbsolutePath);
        }

        [Fact]
        public void RegisterRefusesATakenNameAndMismatchedPasswords() {
            Register(name);
            Assert.Contains("Please enter a different user name.", Register(name).Html);
            Browser browser = Register(name + "x", "", "Other0ne!");
            Assert.Contains("must match", browser.Html);
            // Neither the refused registration's own response nor a later log-in may show a
            // sign-in for the name.
            Assert.False(browser.SignedIn || LogIn(name + "x", Password).SignedIn);
        }

        [Fact]
        public void LogInChecksThePasswordAndReturnsToReturnUrl() {
            Register(name);
            Browser browser = LogIn(name, Password, "/About.aspx");
            Assert.True(browser.SignedIn);
            Assert.Equal("/About.aspx", browser.Url.AbsolutePath);
            browser = LogIn(name, "Wr0ng!pass");
            Assert.Contains("login attempt was not successful", browser.Html);
            Assert.False(browser.SignedIn);
        }

        [Fact]
        public void LogInLinksToRegisterWithTheReturnUrlEncoded() {
            // The return URL must be passed on still encoded, with the site's lower-case escapes.
            Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fAbout.aspx%3fa%3d1%26b%3d2\"",
                new Browser("/Account/Login.aspx?ReturnUrl=%2fAbout.aspx%3fa%3d1%26b%3d2").Html);
        }

        [Fact]
        public void ChangePasswordNeedsASignedInUserAndTheCurrentPassword() {
            // An anonymous visit is redirected to log-in with the page as ReturnUrl.
            Assert.Equal("/Account/Login.aspx?ReturnUrl=%2fAccount%2fChangePassword.aspx",
                new Browser("/Account/ChangePassword.aspx").Url.PathAndQuery);
            Browser browser = Register(name, "/Account/ChangePassword.aspx");
            string[] fields = { "CurrentPassword", "Wr0ng!pass", "NewPassword", "N3w!pass", "ConfirmNewPassword", "N3w!pass",
                "ChangePasswordPushButton", "Change Password" };
            Assert.Contains("Password incorrect", browser.Post(fields).Html);
            // Only the current password changes; the new-password pairs are reused.
            fields[1] = Password;
            browser.Post(fields).Post("ContinuePushButton", "Continue");
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", browser.Url.AbsolutePath);
            // Without a return URL a successful log-in lands on /Default.aspx.
            Assert.Equal("/Default.aspx", LogIn(name, "N3w!pass").Url.AbsolutePath);
            Assert.False(LogIn(name, Password).SignedIn);
        }
    }
}
