using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C1GridView_overview.Account {
    /// <summary>
    /// Represents a login page.
    /// </summary>
    public partial class Login : System.Web.UI.Page {
        protected System.Web.UI.WebControls.HyperLink RegisterHyperLink;
        protected System.Web.UI.WebControls.Login LoginUser;
        
        /// <summary>
        /// Occurs when the server control is loaded into the Page object.
        /// </summary>
        /// <param name="sender">The source of the event, typically the Page object.</param>
        /// <param name="e">An <see cref="EventArgs"/> that  contains the event data.</param>
        protected void Page_Load(object sender, EventArgs e) {
            // The ReturnUrl is passed on URL-encoded so its own '&' or '=' stay inside one query
            // value; with no ReturnUrl, the encoded value is empty or null and the link ends in
            // "ReturnUrl=".
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }
    }
}
