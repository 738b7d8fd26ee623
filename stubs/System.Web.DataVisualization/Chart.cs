// Stand-in for Microsoft's ASP.NET chart control (System.Web.DataVisualization.dll), which Mono
// lacks. It holds only the members that Result.aspx and its code-behind use, and draws a pie
// chart as inline SVG: one slice per bound point, the exploded point pulled out, and the titles.
// Other settings are kept, not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    public enum SeriesChartType { Pie }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartNamedElementCollection<T> : List<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            // A name that matches no element gives null here, through List.Find, unlike the
            // charting library, whose collection throws an ArgumentException for an unknown name.
            get { return this.Find(delegate(T item) { return item.Name == name; }); }
        }
    }

    /// <summary>
    /// Custom settings such as "PieRadius" or "Exploded", set through a string indexer.
    /// </summary>
    public class CustomSettings
    {
        private Dictionary<string, string> settings = new Dictionary<string, string>();

        public string this[string name]
        {
            get { string value; return this.settings.TryGetValue(name, out value) ? value : null; }
            set { this.settings[name] = value; }
        }
    }

    public class DataPoint : CustomSettings
    {
        internal string X;
        internal double Y;
    }

    public class DataPointCollection : List<DataPoint>
    {
        /// <summary>
        /// Replaces the points with one point per pair of X and Y values.
        /// </summary>
        public void DataBindXY(IEnumerable xValue, IEnumerable yValues)
        {
            this.Clear();
            IEnumerator y = yValues.GetEnumerator();
            foreach (object x in xValue)
            {
                y.MoveNext();
                DataPoint point = new DataPoint();
                point.X = Convert.ToString(x, CultureInfo.InvariantCulture);
                point.Y = Convert.ToDouble(y.Current, CultureInfo.InvariantCulture);
                this.Add(point);
            }
        }
    }

    public class Series : ChartNamedElement
    {
        private CustomSettings settings = new CustomSettings();
        private DataPointCollection points = new DataPointCollection();

        public SeriesChartType ChartType { get; set; }

        public DataPointCollection Points
        {
            get { return this.points; }
        }

        public string this[string name]
        {
            get { return this.settings[name]; }
            set { this.settings[name] = value; }
        }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        private ChartArea3DStyle style = new ChartArea3DStyle();

        public ChartArea3DStyle Area3DStyle
        {
            get { return this.style; }
        }
    }

    public class Title
    {
        public string Text { get; set; }
        public Color ForeColor { get; set; }
    }

    public class TitleCollection : List<Title>
    {
        public Title Add(string text)
        {
            Title title = new Title();
            title.Text = text;
            this.Add(title);
            return title;
        }
    }

    public class Chart : WebControl
    {
        private ChartNamedElementCollection<Series> series = new ChartNamedElementCollection<Series>();
        private ChartNamedElementCollection<ChartArea> chartAreas = new ChartNamedElementCollection<ChartArea>();
        private TitleCollection titles = new TitleCollection();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartNamedElementCollection<Series> Series
        {
            get { return this.series; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartNamedElementCollection<ChartArea> ChartAreas
        {
            get { return this.chartAreas; }
        }

        public TitleCollection Titles
        {
            get { return this.titles; }
        }

        /// <summary>
        /// Writes a 300 by 300 SVG: the titles on top, then each series' points as pie slices
        /// clockwise from twelve o'clock, each labelled with its X value.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            const double cx = 150, cy = 170, r = 90;
            // The library's chart control writes an img element pointing at a generated picture,
            // while this stub writes the SVG markup straight into the page, so the slices and
            // title text can be read from the HTML itself.
            writer.Write("<svg id=\"{0}\" xmlns=\"http://www.w3.org/2000/svg\" width=\"300\" height=\"300\">", this.ClientID);
            for (int i = 0; i < this.titles.Count; i++)
            {
                writer.Write("<text x=\"150\" y=\"{0}\" text-anchor=\"middle\" fill=\"{1}\">{2}</text>",
                    20 + 20 * i, ColorTranslator.ToHtml(this.titles[i].ForeColor), HttpUtility.HtmlEncode(this.titles[i].Text));
            }
            foreach (Series s in this.series)
            {
                double total = 0, start = 0;
                foreach (DataPoint p in s.Points)
                {
                    total += p.Y;
                }
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    double end = start + 2 * Math.PI * p.Y / total, mid = (start + end) / 2;
                    double shift = p["Exploded"] == "true" ? 10 : 0;
                    double x = cx + shift * Math.Sin(mid), y = cy - shift * Math.Cos(mid);
                    writer.Write(string.Format(CultureInfo.InvariantCulture,
                        "<path fill=\"hsl({0},60%,60%)\" stroke=\"white\" d=\"M{1:0.##},{2:0.##} L{3:0.##},{4:0.##} A{5},{5} 0 {6} 1 {7:0.##},{8:0.##} Z\" />",
                        i * 70, x, y, x + r * Math.Sin(start), y - r * Math.Cos(start), r, end - start > Math.PI ? 1 : 0,
                        x + r * Math.Sin(end), y - r * Math.Cos(end)));
                    writer.Write(string.Format(CultureInfo.InvariantCulture, "<text x=\"{0:0.##}\" y=\"{1:0.##}\" text-anchor=\"middle\">{2}</text>",
                        x + (r + 20) * Math.Sin(mid), y - (r + 20) * Math.Cos(mid), HttpUtility.HtmlEncode(p.X)));
                    start = end;
                }
            }
            writer.Write("</svg>");
        }
    }
}
