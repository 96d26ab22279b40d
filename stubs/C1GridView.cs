// Stand-in for the commercial C1GridView control, which no registry serves: ASP.NET's own
// GridView renders the bound rows.
namespace C1.Web.Wijmo.Controls.C1GridView {
    public class C1GridView : System.Web.UI.WebControls.GridView {
    }
}
