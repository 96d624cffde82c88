namespace Garvidor.Enterprise.Common.WebReports
{
    public struct ContentReport
    {
        public string Stylesheet;
        public string Body;
        public string Header;
        public string Footer;

        public ContentReport(string stylesheet, string body, string header, string footer)
        {
            this.Stylesheet = stylesheet;
            this.Body = body;
            this.Header = header;
            this.Footer = footer;
        }
    }
}
