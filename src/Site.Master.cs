using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace C1GridView_overview {
    public partial class SiteMaster : System.Web.UI.MasterPage {
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        /// <summary>
        /// HeadLoginView is the login status area shared by every page; it shows different content
        /// to anonymous and signed-in users.
        /// </summary>
        protected System.Web.UI.WebControls.LoginView HeadLoginView;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
        
        /// <summary>
        /// Occurs when the server control is loaded into the Page object.
        /// </summary>
        /// <param name="sender">The source of the event, typically the Page object.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
