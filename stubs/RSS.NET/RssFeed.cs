// Stand-in for the RSS.NET feed reader (namespace Rss), which NuGet does not serve. It reads an
// RSS 2.0 feed over HTTP with System.Xml: the channels, and of each item its title, link,
// description, author and publication date. It writes no feeds.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;
using System.Xml;

namespace Rss
{
    public class RssFeed
    {
        private readonly RssChannelCollection channels = new RssChannelCollection();

        public RssChannelCollection Channels { get { return channels; } }

        public static RssFeed Read(string url)
        {
            return Read(url, null);
        }

        public static RssFeed Read(string url, IWebProxy proxy)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            if (proxy != null)
                request.Proxy = proxy;
            using (WebResponse response = request.GetResponse())
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(response.GetResponseStream());
                return Read(document);
            }
        }

        private static RssFeed Read(XmlDocument document)
        {
            RssFeed feed = new RssFeed();
            foreach (XmlElement channelElement in document.SelectNodes("/rss/channel"))
            {
                RssChannel channel = new RssChannel { Title = Text(channelElement, "title"), Description = Text(channelElement, "description") };
                foreach (XmlElement itemElement in channelElement.SelectNodes("item"))
                {
                    RssItem item = new RssItem
                    {
                        Title = Text(itemElement, "title"),
                        Description = Text(itemElement, "description"),
                        Author = Text(itemElement, "author")
                    };
                    string link = Text(itemElement, "link");
                    if (link.Length > 0)
                        item.Link = new Uri(link);
                    string date = Text(itemElement, "pubDate");
                    DateTime pubDate;
                    if (DateTime.TryParse(date.Replace("GMT", "+0000"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out pubDate))
                        item.PubDate = pubDate;
                    channel.Items.Add(item);
                }
                feed.Channels.Add(channel);
            }
            return feed;
        }

        private static string Text(XmlElement parent, string name)
        {
            XmlNode node = parent.SelectSingleNode(name);
            return node == null ? string.Empty : node.InnerText.Trim();
        }
    }

    public class RssChannel
    {
        private readonly RssItemCollection items = new RssItemCollection();

        public string Title { get; set; }

        public string Description { get; set; }

        public RssItemCollection Items { get { return items; } }
    }

    public class RssItem
    {
        public RssItem()
        {
            Title = Description = Author = string.Empty;
            PubDate = DateTime.MinValue;
            Link = new Uri("gopher://rss-net.sf.net");
        }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Author { get; set; }

        public Uri Link { get; set; }

        public DateTime PubDate { get; set; }
    }

    public class RssChannelCollection : Collection<RssChannel>
    {
    }

    public class RssItemCollection : Collection<RssItem>
    {
    }
}
