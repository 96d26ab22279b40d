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
        static readonly Uri Site = new Uri("http://127.0.0.1:" + (Environment.GetEnvironmentVariable("PORT") ?? "8080"));
        readonly HttpClientHandler handler = new HttpClientHandler { AllowAutoRedirect = false };
        public Uri Url = Site;
        public string Html;

        public Browser(string path) {
            Send(HttpMethod.Get, path, null);
        }

        public bool SignedIn => handler.CookieContainer.GetAllCookies().Any(cookie => cookie.Name.EndsWith("AUTH"));

        /// <summary>
        /// Posts the form with its hidden fields and the pairs given, each name the end of a field's name.
        /// </summary>
        public Browser Post(params string[] fields) {
            var form = Regex.Matches(Html, "hidden\" name=\"(\\w*)\"[^>]*value=\"([^\"]*)")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            for (int i = 0; i < fields.Length; i += 2) {
                form[Regex.Match(Html, "name=\"([^\"]*" + fields[i] + ")\"").Groups[1].Value] = fields[i + 1];
            }
            Send(HttpMethod.Post, WebUtility.HtmlDecode(Regex.Match(Html, "action=\"([^\"]*)").Groups[1].Value), new FormUrlEncodedContent(form));
            return this;
        }

        void Send(HttpMethod method, string path, HttpContent content) {
            Url = new Uri(Url, path);
            HttpResponseMessage response = new HttpClient(handler, false).Send(new HttpRequestMessage(method, Url) { Content = content });
            Uri location = response.Headers.Location;
            if (location != null && new Uri(Url, location).Authority == Site.Authority) {
                Send(HttpMethod.Get, location.OriginalString, null);
            } else {
                Html = response.Content.ReadAsStringAsync().Result;
            }
        }
    }

    public class SiteTests {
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
    }
}
