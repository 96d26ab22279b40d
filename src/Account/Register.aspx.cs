using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C1GridView_overview.Account {
    public partial class Register : System.Web.UI.Page {
        protected System.Web.UI.WebControls.CreateUserWizard RegisterUser;
        protected System.Web.UI.WebControls.CreateUserWizardStep RegisterUserWizardStep;
        
        /// <summary>
        /// Occurs when the server control is loaded into the Page object.
        /// </summary>
        /// <param name="sender">The source of the event, typically the Page object.</param>
        /// <param name="e">An <see cref="EventArgs"/> that  contains the event data.</param>
        protected void Page_Load(object sender, EventArgs e) {
            string returnUrl = Request.QueryString["ReturnUrl"];
            // An empty destination sends RegisterUser_CreatedUser to the "~/" fallback.
            RegisterUser.ContinueDestinationPageUrl = IsLocalUrl(returnUrl) ? returnUrl : String.Empty;
        }

        /// <summary>
        /// Only root-relative paths, and paths starting with "~/" whose rest is one, count as local,
        /// so registration never continues to another site. Null or empty input returns false.
        /// </summary>
        private static bool IsLocalUrl(string url) {
            if (String.IsNullOrEmpty(url)) {
                return false;
            }
            if (url[0] == '/') {
                // A second '/' or '\' makes a protocol-relative address such as "//host" that
                // browsers treat as another host; a lone "/" is the site root.
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            return url.Length > 1 && url[0] == '~' && url[1] == '/' && IsLocalUrl(url.Substring(1));
        }
        
        /// <summary>
        /// Occurs when a new user account has been created.
        /// </summary>
        /// <param name="sender">The source of the event, typically the <see cref="CreateUserWizard"/>.</param>
        /// <param name="e">An <see cref="EventArgs"/> that  contains the event data.</param>
        protected void RegisterUser_CreatedUser(object sender, EventArgs e) {
            // The cookie is not persistent, so the new user stays signed in only for the browser
            // session.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (String.IsNullOrEmpty(continueUrl)) {
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
