// Stand-in for the Writer.Html HTML display control, which can't be had. It shows the text of the
// HTML it is given, without the markup, in a read-only text box, and keeps the HTML in Html.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Writer.Html
{
    public class HtmlControl : TextBox
    {
        public HtmlControl()
        {
            Multiline = true;
            ReadOnly = true;
            BorderStyle = BorderStyle.None;
        }

        public string Html { get; private set; }

        public void LoadHtml(string html)
        {
            Html = html;
            string text = Regex.Replace(html ?? string.Empty, "<(script|style)[^>]*>.*?</\\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<br\\s*/?>|</p>|</div>", "\r\n", RegexOptions.IgnoreCase);
            Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty)).Trim();
        }
    }
}
