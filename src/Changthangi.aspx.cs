/*
 * Declares the Changthangi page class, whose empty Page_Load handler runs no code when the page
 * loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Changthangi : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
