// Stand-in for the IE document interfaces that the browser control hands out (no Linux build):
// the page's document and its elements, with the members the HTML host uses. The AxWebBrowser
// stand-in has no document, so nothing implements them here.
namespace AxSHDocVw
{
    public interface IHTMLElement
    {
        void SetInnerHTML(string html);
    }

    public interface IHTMLDocument2
    {
        IHTMLElement GetBody();
        object CreateStyleSheet(string url, int index);
    }
}
