/*
 * Serves a page whose link button sends a PDF from App_Data to the browser.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class Team : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // Reads the whole file into memory through WebClient from a local path, sets the length
        // from its byte count, writes the bytes and ends the response so nothing else follows.
        string pdfPath = Server.MapPath("~/App_Data/Member_Resume.pdf");
        System.Net.WebClient client = new System.Net.WebClient();
        Byte[] Content = client.DownloadData(pdfPath);
        client.Dispose();
        Response.ContentType = "application/pdf";
        Response.AddHeader("content-length", Content.Length.ToString());
        Response.BinaryWrite(Content);
        Response.End();

    }
}
