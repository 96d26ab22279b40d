using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C1GridView_overview.Account {
    public partial class ChangePassword : System.Web.UI.Page {
        /// <summary>
        /// The ChangePassword control handles the password change in markup, so Page_Load has
        /// nothing to do.
        /// </summary>
        protected System.Web.UI.WebControls.ChangePassword ChangeUserPassword;
        
        /// <summary>
        /// Occurs when the server control is loaded into the Page object.
        /// </summary>
        /// <param name="sender">The source of the event, typically the Page object.</param>
        /// <param name="e">An <see cref="EventArgs"/> that  contains the event data.</param>
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
