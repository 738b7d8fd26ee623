/*
 * Collects eighteen whole-number values, either typed into paired text boxes or read from one line
 * of an uploaded .txt or .csv file. It passes them in a fixed order to NNModel.Statistica_MLP,
 * stores the returned dictionary in session and redirects to Result.aspx. Page_Load marks the
 * session on every load, and Result.aspx checks that mark together with the stored dictionary.
 * Typed input must pass validData, which relies on ToNumber, before any prediction is made. Two
 * link handlers send sample input files from App_Data as downloads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Collections.Generic;
public partial class Submission : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every load, postbacks included, and before the submit handler, so the flag is
    /// already set when a result is stored.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Session["Sub_page"] = "Submission.aspx";
    }

    protected void btn_submit_Disposed(object sender, EventArgs e)
    {

    }
   
    /// <summary>
    /// An uploaded file takes priority: when one is present, the text boxes are neither read nor
    /// validated.
    /// </summary>
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        // Eighteen slots, filled in the same order on both paths below.
        String[] str_arr = new String[18];
        NNModel model = new NNModel();
        Dictionary<String, double> dic;
        int i;
        
        if (this.FileUpload1.HasFile)
        {
            // The extension check is exact and case-sensitive, so "data.CSV" goes to Error.aspx.
            String ext = Path.GetExtension(FileUpload1.PostedFile.FileName);

            if (ext == ".txt" || ext == ".csv")
            {
                String str;
                using (StreamReader inputstream = new StreamReader(FileUpload1.PostedFile.InputStream))
                {
                    // Lines are read until one has exactly eighteen whole numbers of 0 or more, so a
                    // header line is passed over. That line is predicted, and the redirect ends the
                    // request, so later lines are never read.
                    while ((str = inputstream.ReadLine()) != null)
                    {
                        // Empty entries are dropped, so "1,,2" yields two values and a trailing
                        // comma adds none; a line still needs exactly eighteen values.
                        string[] svalue = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        // Only a lower bound applies here: each value must parse and be 0 or more,
                        // so "1500" is accepted even though typed input stops at 999.
                        if (svalue.Length == 18 && Array.TrueForAll(svalue, value => ToNumber(value) > -1))
                        {
                            i = 0;
                            // The text boxes are filled as well, though the redirect below ends
                            // the request before this page renders.
                            this.txt_eth225_1.Text = svalue[0];
                            this.txt_eth225_2.Text = svalue[1];
                            this.txt_OarFCB304_1.Text = svalue[2];
                            this.txt_OarFCB304_2.Text = svalue[3];
                            this.txt_ILST065_1.Text = svalue[4];
                            this.txt_ILST065_2.Text = svalue[5];
                            this.txt_ILSTS058_1.Text = svalue[6];
                            this.txt_ILSTS058_2.Text = svalue[7];
                            this.txt_ILSTS029_1.Text = svalue[8];
                            this.txt_ILSTS029_2.Text = svalue[9];
                            this.txt_RM088_1.Text = svalue[10];
                            this.txt_RM088_2.Text = svalue[11];
                            this.txt_OarE129_1.Text = svalue[12];
                            this.txt_OarE129_2.Text = svalue[13];
                            this.txt_ILSTS082_1.Text = svalue[14];
                            this.txt_ILSTS082_2.Text = svalue[15];
                            this.txt_RM4_1.Text = svalue[16];
                            this.txt_RM4_2.Text = svalue[17];
                            str_arr[i++] = svalue[0];
                            str_arr[i++] = svalue[1];
                            str_arr[i++] = svalue[2];
                            str_arr[i++] = svalue[3];
                            str_arr[i++] = svalue[4];
                            str_arr[i++] = svalue[5];
                            str_arr[i++] = svalue[6];
                            str_arr[i++] = svalue[7];
                            str_arr[i++] = svalue[8];
                            str_arr[i++] = svalue[9];
                            str_arr[i++] = svalue[10];
                            str_arr[i++] = svalue[11];
                            str_arr[i++] = svalue[12];
                            str_arr[i++] = svalue[13];
                            str_arr[i++] = svalue[14];
                            str_arr[i++] = svalue[15];
                            str_arr[i++] = svalue[16];
                            str_arr[i++] = svalue[17];

                            // The returned dictionary goes under Session["Dicobj"], where
                            // Result.aspx reads it as a Dictionary<string, double>.
                            dic = model.Statistica_MLP(str_arr);
                            Session["Dicobj"] = dic;
                            Response.Redirect("Result.aspx");
                        }
                    }

                    // If no line has eighteen such numbers, the loop ends and the page posts back
                    // with no result and no message.
                    inputstream.Close();
                }
            }
            else
            {
                // Server.Transfer hands the request to Error.aspx on the server, so the browser's
                // address does not change.
                Server.Transfer("Error.aspx");
            }
        }
        else
        {
            // With no file, the typed values must pass validData first; on failure a message is
            // shown and nothing is stored in session.
            if (this.validData())
            {
                i = 0;
                str_arr[i++] = this.txt_eth225_1.Text;
                str_arr[i++] = this.txt_eth225_2.Text;
                str_arr[i++] = this.txt_OarFCB304_1.Text;
                str_arr[i++] = this.txt_OarFCB304_2.Text;
                str_arr[i++] = this.txt_ILST065_1.Text;
                str_arr[i++] = this.txt_ILST065_2.Text;
                str_arr[i++] = this.txt_ILSTS058_1.Text;
                str_arr[i++] = this.txt_ILSTS058_2.Text;
                str_arr[i++] = this.txt_ILSTS029_1.Text;
                str_arr[i++] = this.txt_ILSTS029_2.Text;
                str_arr[i++] = this.txt_RM088_1.Text;
                str_arr[i++] = this.txt_RM088_2.Text;
                str_arr[i++] = this.txt_OarE129_1.Text;
                str_arr[i++] = this.txt_OarE129_2.Text;
                str_arr[i++] = this.txt_ILSTS082_1.Text;
                str_arr[i++] = this.txt_ILSTS082_2.Text;
                str_arr[i++] = this.txt_RM4_1.Text;
                str_arr[i++] = this.txt_RM4_2.Text;

                dic = model.Statistica_MLP(str_arr);
                Session["Dicobj"] = dic;
                Response.Redirect("Result.aspx");
            }
            else
            {
                this.Label1.Text = "*Please check either some fields are missing or you are entering out of range values. ( only 0 to 999 values are allowed)";
                this.Label1.Visible = true;
            }
        }
    }

    /// <summary>
    /// Returns false when a checked box is empty; otherwise it returns true only if each
    /// range-checked box parses to a number from 0 to 999, so "999" passes while "1000" and "-3"
    /// fail.
    /// </summary>
    private bool validData()
    {
        // Emptiness is tested first, so an empty box returns false before any parsing is done.
        if (this.txt_eth225_1.Text == "" || this.txt_eth225_2.Text == "" || this.txt_OarFCB304_1.Text == "" || this.txt_OarFCB304_2.Text == "" || this.txt_ILST065_1.Text == "" || this.txt_ILST065_2.Text == "" || this.txt_ILSTS058_1.Text == "" || this.txt_ILSTS058_2.Text == "" || this.txt_RM088_1.Text == "" || this.txt_RM088_2.Text == "" || this.txt_OarE129_1.Text == "" || this.txt_OarE129_2.Text == "" || this.txt_ILSTS029_1.Text == "" || this.txt_ILSTS029_2.Text == "" || this.txt_RM4_1.Text == "" || this.txt_RM4_2.Text == "")
        {
            return false;
        }
        else
        {
            // ToNumber turns text that is not a whole number, such as "12a", into -1, so it fails
            // the range check.
            if((ToNumber(this.txt_ILST065_1.Text) > -1 && ToNumber(this.txt_ILST065_1.Text) < 1000) && (ToNumber(this.txt_ILST065_2.Text) > -1 && ToNumber(this.txt_ILST065_2.Text) < 1000) && (ToNumber(this.txt_ILSTS058_1.Text) > -1 && ToNumber(this.txt_ILSTS058_1.Text) < 1000) && (ToNumber(this.txt_ILSTS058_2.Text) > -1 && ToNumber(this.txt_ILSTS058_2.Text) < 1000) && (ToNumber(this.txt_ILSTS029_1.Text) > -1 && ToNumber(this.txt_ILSTS029_1.Text) < 1000) && (ToNumber(this.txt_ILSTS029_2.Text) > -1 && ToNumber(this.txt_ILSTS029_2.Text) < 1000) && (ToNumber(this.txt_RM088_1.Text) > -1 && ToNumber(this.txt_RM088_1.Text) < 1000) && (ToNumber(this.txt_RM088_2.Text) > -1 && ToNumber(this.txt_RM088_2.Text) < 1000) && (ToNumber(this.txt_OarE129_1.Text) > -1 && ToNumber(this.txt_OarE129_1.Text) < 1000) && (ToNumber(this.txt_OarE129_2.Text) > -1 && ToNumber(this.txt_OarE129_2.Text) < 1000) && (ToNumber(this.txt_eth225_1.Text) > -1 && ToNumber(this.txt_eth225_1.Text) < 1000) && (ToNumber(this.txt_eth225_2.Text) > -1 && ToNumber(this.txt_eth225_2.Text) < 1000) && (ToNumber(this.txt_OarFCB304_1.Text) > -1 && ToNumber(this.txt_OarFCB304_1.Text) < 1000) && (ToNumber(this.txt_OarFCB304_2.Text) > -1 && ToNumber(this.txt_OarFCB304_2.Text) < 1000))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Reads a field as a whole number, or -1 when it holds none.
    /// </summary>
    private static int ToNumber(string text)
    {
        int number;
        // Because -1 doubles as the failure marker, a typed "-1" is treated like bad text;
        // int.TryParse accepts surrounding spaces and a leading sign, so " 7" reads as 7, and a
        // value too large for int, such as "99999999999", gives -1.
        return int.TryParse(text, out number) ? number : -1;
    }

    /// <summary>
    /// Sends the sample .txt file as an attachment; Response.End stops processing, so none of the
    /// page's own output follows the file.
    /// </summary>
    protected void lb_txt_Click(object sender, EventArgs e)
    {
        Response.ContentType = "application/txt";
        Response.AppendHeader("Content-Disposition", "attachment;filename=sample_txt.txt");
        Response.TransmitFile(Server.MapPath("~/App_Data/sample_txt.txt"));
        Response.End();
    }
    /// <summary>
    /// Works like lb_txt_Click, but for the .csv sample.
    /// </summary>
    protected void lb_csv_Click(object sender, EventArgs e)
    {
        Response.ContentType = "application/csv";
        Response.AppendHeader("Content-Disposition", "attachment;filename=sample_csv.csv");
        Response.TransmitFile(Server.MapPath("~/App_Data/sample_csv.csv"));
        Response.End();
    }
    protected void txt_ILSTS058_1_TextChanged(object sender, EventArgs e)
    {

    }
}
