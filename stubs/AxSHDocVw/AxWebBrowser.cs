// Stand-in for the IE WebBrowser ActiveX control (AxSHDocVw.AxWebBrowser), which has no Linux
// build. It renders nothing: it keeps the address it is sent to and the back/forward history,
// fetches an http(s) page with the cookies set for its site in the cookie jar that the wininet
// stand-in writes (WININET_COOKIES, default $HOME/.wininet-cookies), keeps the page's text in
// DocumentText, and raises NavigateComplete2 for each navigation, as the control does once a page
// has loaded. It has no document object (Document is null) and is never busy.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace AxSHDocVw
{
    public class DWebBrowserEvents2_NavigateComplete2Event
    {
        public object pDisp;
        public object uRL;

        public DWebBrowserEvents2_NavigateComplete2Event(object pDisp, object uRL)
        {
            this.pDisp = pDisp;
            this.uRL = uRL;
        }
    }

    public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);

    public class AxWebBrowser : Control
    {
        private readonly List<string> history = new List<string>();
        private int current = -1;

        public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;

        public bool Silent { get; set; }

        public bool Busy { get { return false; } }

        public object Document { get { return null; } }

        public string LocationURL { get { return current < 0 ? string.Empty : history[current]; } }

        public string DocumentText { get; private set; }

        public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(URL);
            current = history.Count - 1;
            Loaded();
        }

        public virtual void GoBack()
        {
            if (current <= 0) throw new InvalidOperationException("No page to go back to");
            current--;
            Loaded();
        }

        public virtual void GoForward()
        {
            if (current >= history.Count - 1) throw new InvalidOperationException("No page to go forward to");
            current++;
            Loaded();
        }

        public void Refresh2(ref object Level)
        {
            if (current >= 0) Loaded();
        }

        public void Stop()
        {
        }

        public void Quit()
        {
        }

        public void DoVerb(int verb)
        {
        }

        // The stand-in is itself the ActiveX object that a real control wraps.
        public object GetOcx()
        {
            return this;
        }

        private void Loaded()
        {
            Text = LocationURL;
            DocumentText = Fetch(LocationURL);
            DWebBrowserEvents2_NavigateComplete2EventHandler handler = NavigateComplete2;
            if (handler != null)
                handler(this, new DWebBrowserEvents2_NavigateComplete2Event(this, LocationURL));
        }

        private static string Fetch(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                List<string> cookies = new List<string>();
                string jar = Environment.GetEnvironmentVariable("WININET_COOKIES");
                if (string.IsNullOrEmpty(jar))
                    jar = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".wininet-cookies");
                if (File.Exists(jar))
                    foreach (string line in File.ReadAllLines(jar))
                    {
                        string[] parts = line.Split('\t');
                        if (parts.Length == 2 && url.StartsWith(parts[0], StringComparison.OrdinalIgnoreCase))
                            cookies.Add(parts[1]);
                    }
                if (cookies.Count > 0)
                    request.Headers[HttpRequestHeader.Cookie] = string.Join("; ", cookies);
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch (WebException ex)
            {
                return ex.Message;
            }
        }
    }
}
