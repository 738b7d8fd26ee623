/*
 * Tests the running site end to end over HTTP, and tests the network in process. The xUnit
 * collection fixture Site starts the server with make once for every SiteTests case, waits until
 * Home.aspx answers, and kills the process tree afterwards. Each SiteTests case sends its requests
 * through a client that keeps cookies and does not follow redirects, so a session carries from
 * Submission.aspx to Result.aspx and redirect targets can be asserted. PostBack copies a fetched
 * page's hidden fields into each post, so a post-back carries them as a browser's would.
 * NNModelTests feeds the same sample row to Statistica_MLP directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

/// <summary>
/// Starts the site with `make start`, as the README does, and stops it after the tests.
/// </summary>
public class Site : IDisposable
{
    public const string Url = "http://127.0.0.1:8080/";
    private readonly Process server;

    public Site()
    {
        // With the usual bin/<configuration>/<framework> output folder under the test project,
        // four levels up is the repository root, where make start is run.
        string root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));
        this.server = Process.Start(new ProcessStartInfo("make", "start") { WorkingDirectory = root });
        using HttpClient client = new HttpClient();
        // Polls once a second. A refused connection surfaces from .Result as an
        // AggregateException, which the filter swallows only until three minutes have passed;
        // after that it escapes and the fixture fails to start.
        for (DateTime end = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000))
        {
            try { if (client.GetAsync(Url + "Home.aspx").Result.IsSuccessStatusCode) return; }
            catch (AggregateException) when (DateTime.Now < end) { }
        }
    }

    public void Dispose()
    {
        // Passing true kills the whole process tree, so the server launched by make stops too, not
        // just make.
        this.server.Kill(true);
    }
}

/// <summary>
/// Binds Site as a collection fixture, so every test class in the "site" collection shares one
/// running server instead of starting one per test.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

[Collection("site")]
public class SiteTests
{
    /// <summary>
    /// Eighteen sizes in nine pairs. NNModel skips indices 14 and 15 (ILSTS082). NNModelTests
    /// reuses this row, so the site tests and the model tests read the same sample.
    /// </summary>
    internal const string Row = "148,152,160,176,112,118,150,156,160,166,118,124,140,150,104,110,102,108";
    /// <summary>
    /// xUnit builds a new SiteTests for each test, so each test gets its own client and cookie
    /// container, and therefore its own session.
    /// </summary>
    private readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site.Url) };

    private string Get(string page)
    {
        HttpResponseMessage response = this.client.GetAsync(page).Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

    /// <summary>
    /// Posts a page back with its hidden fields and the given ones, as a browser does.
    /// </summary>
    private HttpResponseMessage PostBack(string page, string html, Dictionary<string, string> fields, string upload = null)
    {
        // The pattern expects the attribute order type, name, id, value, in which the page writes
        // its hidden inputs. TryAdd lets fields the caller passes, such as __EVENTTARGET, win over
        // the page's values. HtmlDecode undoes attribute encoding before the value is posted back.
        foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
        {
            fields.TryAdd(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value));
        }
        MultipartFormDataContent form = new MultipartFormDataContent();
        foreach (KeyValuePair<string, string> field in fields)
        {
            form.Add(new StringContent(field.Value), field.Key);
        }
        // The file body is always the same header and row; only the file name passed in differs,
        // so the csv and pdf cases differ only in name.
        if (upload != null)
        {
            // A header line of eighteen names comes before the row, as a spreadsheet writes it.
            form.Add(new StringContent(Regex.Replace(Row, "\\d+", "size") + "\n" + Row + "\n"), "FileUpload1", upload);
        }
        return this.client.PostAsync(page, form).Result;
    }

    private HttpResponseMessage Submit(string first = "148", string upload = null)
    {
        string html = this.Get("Submission.aspx");
        // Fills the txt_ boxes in page order with the row's values, so the boxes must appear in
        // the same order as the row's columns. With 148 as the default first value, the posted row
        // equals Row except for the blank ILSTS082 pair.
        string[] values = Row.Split(',');
        values[0] = first;
        values[14] = values[15] = "";
        Dictionary<string, string> fields = Regex.Matches(html, "name=\"(txt_\\w+)\"").Select((m, i) => (m.Groups[1].Value, values[i])).ToDictionary();
        // Posting the button's name with its text is how a browser reports the click.
        fields["btn_submit"] = "Submit";
        return this.PostBack("Submission.aspx", html, fields, upload);
    }

    [Theory]
    [InlineData("Home"), InlineData("Description"), InlineData("Algorithm"), InlineData("Help"), InlineData("Team"), InlineData("Error")]
    [InlineData("Changthangi"), InlineData("Gaddi"), InlineData("Gohilwari"), InlineData("Jamunapari"), InlineData("Kanniadu"), InlineData("Marwari")]
    public void PageShowsItsHeading(string page)
    {
        // Home is the one page whose heading is not its own name.
        Assert.Contains(page == "Home" ? "<h1>Goat Breed Identification</h1>" : "<h1>" + page + "</h1>", this.Get(page + ".aspx"));
    }

    [Fact]
    public void TeamDownloadsResume()
    {
        // Setting __EVENTTARGET to the link button's name posts what a click on that link would
        // post.
        HttpResponseMessage response = this.PostBack("Team.aspx", this.Get("Team.aspx"), new Dictionary<string, string> { ["__EVENTTARGET"] = "LinkButton1" });
        Assert.Equal("application/pdf", response.Content.Headers.ContentType.MediaType);
        Assert.StartsWith("%PDF", response.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void TypedValuesWithoutIlsts082Predict()
    {
        // A valid submission answers with a redirect; the Location header is checked without
        // following it.
        Assert.Equal("/Result.aspx", this.Submit().Headers.Location.OriginalString);
    }

    [Theory]
    [InlineData(""), InlineData("1000"), InlineData("12a")]
    public void EmptyOrOutOfRangeValueShowsMessage(string first)
    {
        HttpResponseMessage response = this.Submit(first);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Contains("only 0 to 999 values are allowed", response.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void CsvUploadPredictsAndPdfUploadShowsError()
    {
        Assert.Equal("/Result.aspx", this.Submit(upload: "row.csv").Headers.Location.OriginalString);
        // The pdf case returns the error page in the response body, not as a redirect.
        Assert.Contains("<h1>Error</h1>", this.Submit(upload: "row.pdf").Content.ReadAsStringAsync().Result);
    }

    [Theory]
    [InlineData("lb_txt", "sample_txt.txt"), InlineData("lb_csv", "sample_csv.csv")]
    public void SampleLinkDownloadsRow(string link, string file)
    {
        HttpResponseMessage response = this.PostBack("Submission.aspx", this.Get("Submission.aspx"), new Dictionary<string, string> { ["__EVENTTARGET"] = link });
        Assert.Equal(("attachment", file), (response.Content.Headers.ContentDisposition.DispositionType, response.Content.Headers.ContentDisposition.FileName));
        // The downloaded sample holds one row of eighteen comma-separated values.
        Assert.Equal(18, response.Content.ReadAsStringAsync().Result.Trim().Split(',').Length);
    }

    [Fact]
    public void ResultShowsTopThreeAndPhotoLeadsToBreed()
    {
        this.Submit();
        string html = this.Get("Result.aspx");
        // The page shows the top three breeds as links and accuracy labels. The labels must read
        // in descending order, and the pie must have exactly three slices, one path each.
        string[] breeds = Regex.Matches(html, "<a id=\"HyperLink\\d\" href=\"(\\w+)\\.aspx\"").Select(m => m.Groups[1].Value).ToArray();
        double[] values = Regex.Matches(html, "id=\"lbl_accuracy\\d\">(0\\.\\d{1,4})<").Select(m => double.Parse(m.Groups[1].Value)).ToArray();
        Assert.Equal(new[] { 3, 3 }, new[] { breeds.Length, values.Length });
        Assert.Equal(values.OrderByDescending(v => v), values);
        Assert.Equal(3, Regex.Matches(html, "<path ").Count);
        Assert.Contains(">Visualisation of Prediction </text>", html);
        Assert.Contains("src=\"images/" + breeds[0] + ".jpg\"", html);

        // A browser posts an image button click as the button's name with .x and .y coordinates.
        // That click must redirect to the page of the breed ranked first.
        HttpResponseMessage response = this.PostBack("Result.aspx", html, new Dictionary<string, string> { ["img_photo.x"] = "1", ["img_photo.y"] = "1" });
        Assert.Equal("/" + breeds[0] + ".aspx", response.Headers.Location.OriginalString);
    }

    [Fact]
    public void ResultWithoutSubmissionGoesHome()
    {
        // Without a submission in the session, Result.aspx redirects home. Only visiting
        // Submission.aspx, without posting it, still redirects.
        Assert.EndsWith("/Home.aspx", this.client.GetAsync("Result.aspx").Result.Headers.Location.OriginalString);
        this.Get("Submission.aspx");
        Assert.EndsWith("/Home.aspx", this.client.GetAsync("Result.aspx").Result.Headers.Location.OriginalString);
    }
}

public class NNModelTests
{
    private static Dictionary<string, double> Predict(string row)
    {
        // Statistica_MLP reads by index up to 17, so the row needs all eighteen fields, including
        // the pair it ignores.
        return new NNModel().Statistica_MLP(row.Split(','));
    }

    [Fact]
    public void GivesSixBreedsSummingToOne()
    {
        Dictionary<string, double> result = Predict(SiteTests.Row);
        Assert.Equal(new[] { "Changthangi", "Gaddi", "Gohilwari", "Jamunapari", "Kanniadu", "Marwari" }, result.Keys);
        // The sum is compared to 1 to nine decimal places.
        Assert.Equal(1.0, result.Values.Sum(), 9);
    }

    [Fact]
    public void IgnoresIlsts082AndDependsOnOtherMarkers()
    {
        Dictionary<string, double> sample = Predict(SiteTests.Row);
        // Changing only indices 14 and 15, to 999 and 0, must give exactly the same dictionary,
        // since those positions are never read.
        Assert.Equal(sample, Predict("148,152,160,176,112,118,150,156,160,166,118,124,140,150,999,0,102,108"));
        Func<Dictionary<string, double>, string> top = d => d.MaxBy(p => p.Value).Key;
        // A uniform low row must change the top breed, which shows that the other markers affect
        // the ranking.
        Assert.NotEqual(top(sample), top(Predict("10,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10,10")));
    }
}
