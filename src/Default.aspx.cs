using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace C1GridView_overview {
    public partial class Overview : System.Web.UI.Page {
        /// <summary>
        /// The grid takes its rows from SqlDataSource1 through markup binding; Page_Load adds
        /// nothing.
        /// </summary>
        protected C1.Web.Wijmo.Controls.C1GridView.C1GridView C1GridView1;
        protected System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        
        /// <summary>
        /// Occurs when the server control is loaded into the Page object.
        /// </summary>
        /// <param name="sender">The source of the event, typically the Page object.</param>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
        protected void Page_Load(object sender, EventArgs e) {
        }
    }
}
