/*
 * Shows the top predictions that Submission stored in session. On the first request it reads that
 * dictionary, keeps up to the three highest-scoring entries, and fills up to three link and label
 * pairs, a pie chart and a photo of the first kept entry. Visitors are sent to Home.aspx unless
 * Submission has set its page flag and stored a result. The trimmed dictionary lives in a field
 * only for the binding request, so the photo click handler falls back to the category label when
 * the field is empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Linq;
using System.Collections.Generic;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;

public partial class Result : System.Web.UI.Page
{
    /// <summary>
    /// Holds the kept entries only during the request that runs BindChart; each postback gets a new
    /// page instance, so the field is null there.
    /// </summary>
    private Dictionary<string, double> dic;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding happens only on the first request; on postbacks nothing is rebound.
        if (!this.Page.IsPostBack)
        {
            // Submission's Page_Load sets this flag and its submit stores the predictions, so both
            // are needed.
            if ((string)Session["Sub_page"] != "Submission.aspx" || Session["Dicobj"] == null)
            {
                Response.Redirect("Home.aspx");
            }
            else
            {
                this.BindChart();
            }
        }
    }
    /// <summary>
    /// Sorts by score and keeps three: for example, {A:0.7, B:0.2, C:0.08, D:0.02} keeps A, B and
    /// C, and both arrays get length 3; with two entries they get length 2.
    /// </summary>
    private void BindChart()
    {
        this.dic = (Dictionary<string, double>)Session["Dicobj"];

        double[] accuracies = new double[Math.Min(this.dic.Count, 3)];
        string[] breeds = new string[Math.Min(this.dic.Count, 3)];
        int count = 0;

        List<KeyValuePair<string, double>> pairs = this.dic.OrderByDescending(x => x.Value).Take(3).ToList();
        // Replaces the field with only the kept entries, so the chart loop below and the click
        // handler see the same ones.
        this.dic = pairs.ToDictionary(x => x.Key, x => x.Value);

        
        // Each branch fills one link and label per kept entry and hides the rest; a link goes to
        // the page named after its key, so key Gaddi gives Gaddi.aspx.
        if (pairs.Count > 2)
        {
            KeyValuePair<string, double> first = pairs[0];
            HyperLink1.Text = first.Key;
            this.HyperLink1.NavigateUrl = first.Key + ".aspx";
            // Scores are rounded to four places, so 0.123456 shows as 0.1235.
            lbl_accuracy1.Text = Math.Round(first.Value, 4).ToString();


            KeyValuePair<string, double> second = pairs[1];
            HyperLink2.Text = second.Key;
            this.lbl_accuracy2.Text = Math.Round(second.Value, 4).ToString();
            this.HyperLink2.NavigateUrl = second.Key + ".aspx";


            KeyValuePair<string, double> third = pairs[2];
            HyperLink3.Text = third.Key;
            this.lbl_accuracy3.Text = Math.Round(third.Value, 4).ToString();
            this.HyperLink3.NavigateUrl = third.Key + ".aspx";
        }
        else if (pairs.Count == 2)
        {
            KeyValuePair<string, double> first = pairs[0];
            HyperLink1.Text = first.Key;
            this.HyperLink1.NavigateUrl = first.Key + ".aspx";
            lbl_accuracy1.Text = Math.Round(first.Value, 4).ToString();


            KeyValuePair<string, double> second = pairs[1];
            HyperLink2.Text = second.Key;
            this.lbl_accuracy2.Text = Math.Round(second.Value, 4).ToString();
            this.HyperLink2.NavigateUrl = second.Key + ".aspx";

            
            this.HyperLink3.Visible = false;
            this.lbl_accuracy3.Visible = false;
        }
        else
        {
            KeyValuePair<string, double> first = pairs[0];
            HyperLink1.Text = first.Key;
            this.HyperLink1.NavigateUrl = first.Key + ".aspx";
            lbl_accuracy1.Text = Math.Round(first.Value, 4).ToString();

            this.HyperLink2.Visible = false;
            this.lbl_accuracy2.Visible = false;
            this.HyperLink3.Visible = false;
            this.lbl_accuracy3.Visible = false;
        }

        // accuracies and breeds are sized to the top entries kept above, so every slot is filled.
        foreach (string key in this.dic.Keys)
        {
            accuracies[count] = dic[key];
            breeds[count] = key;
            count += 1;
        }
        // Puts keys on the x axis and scores as y values, one point per kept entry; the points
        // must exist before LoadChartOptions, which counts and indexes them.
        this.Chart1.Series["Series1"].Points.DataBindXY(breeds, accuracies);
        LoadChartOptions();
        Chart1.Titles.Add("Visualisation of Prediction ").ForeColor = Color.Green;

        // Only the first key enumerated sets the category label and the photo path
        // images/<key>.jpg.
        int i = 0;
        foreach(string y in this.dic.Keys)
        {
            if(i == 0)
            {
                lbl_category.Text = y;
                this.img_photo.ImageUrl = "~/images/" + y + ".jpg";
                i++;
            }
        }
    }

    /// <summary>
    /// Styles Series1 as a 3D pie with outside labels and a radius of 40; it must run after the
    /// points are bound, since the explode step reads point 1.
    /// </summary>
    private void LoadChartOptions()
    {
        this.Chart1.Series["Series1"].ChartType = SeriesChartType.Pie;

        this.Chart1.Series["Series1"]["PieLabelStyle"] = "Outside";
        this.Chart1.Series["Series1"]["PieRadius"] = "40";
        // Pulls out the second slice when there is one.
        if (this.Chart1.Series["Series1"].Points.Count > 1)
        {
            this.Chart1.Series["Series1"].Points[1]["Exploded"] = "true";
        }

        this.Chart1.ChartAreas["ChartArea1"].Area3DStyle.Enable3D = true;
    }

    /// <summary>
    /// This click is a postback, so BindChart has not run and dic is null; the redirect then uses
    /// the category text kept from the first render.
    /// </summary>
    protected void img_photo_Click(object sender, ImageClickEventArgs e)
    {
        if (this.dic == null)
        {
            Response.Redirect(lbl_category.Text + ".aspx");
            return;
        }

        int i = 0;
        foreach(string y in this.dic.Keys)
        {
            if(i == 0)
            {
                Response.Redirect(y + ".aspx");
                i++;
            }
        }
        
    }

}
