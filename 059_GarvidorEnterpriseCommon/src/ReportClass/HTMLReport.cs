/*
 * Holds the four string parts of an HTML report, namely stylesheet, body, header and footer, as
 * public fields set together by the constructor.
 */
namespace Garvidor.Enterprise.Common.ReportClass
{
    public struct HTMLReport
    {
        public string Stylesheet;
        public string Body;
        public string Header;
        public string Footer;

        public HTMLReport(string Stylesheet, string Body, string Header, string Footer)
        {
            this.Stylesheet = Stylesheet;
            this.Body = Body;
            this.Header = Header;
            this.Footer = Footer;

        }
    }
}
