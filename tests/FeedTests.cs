/*
 * Tests Helper and FeedBasicData against Atom feeds served locally, without real network access.
 * The static constructor starts a loopback HTTP server and makes it the default HttpClient proxy,
 * so every request for a listed feed URL reaches it. The server looks up the requested URL in the
 * shared Feeds dictionary. Each test first calls ServeListedFeeds, which rewrites every entry, so
 * a feed removed by one test is restored for the next.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

#endregion

namespace CzytnikRSS.Tests
{
    /// <summary>
    ///     .NET's HTTP proxy is a loopback HttpListener that serves Feeds, else 404.
    /// </summary>
    public class FeedTests
    {
        private static readonly Dictionary<string, string> Feeds = new Dictionary<string, string>();

        static FeedTests()
        {
            // Binding to port 0 lets the system pick a free port, which is released before
            // HttpListener takes it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://+:{port}/");
            listener.Start();
            HttpClient.DefaultProxy = new WebProxy($"http://127.0.0.1:{port}");
            Task.Run(async () =>
            {
                while (true)
                {
                    var context = await listener.GetContextAsync();
                    // A request sent through a proxy carries the absolute URL, so the keys are
                    // full feed URLs.
                    var found = Feeds.TryGetValue(context.Request.RawUrl, out var xml);
                    context.Response.StatusCode = found ? 200 : 404;
                    // An unknown URL gets an empty body with a 404, so the download fails.
                    context.Response.Close(Encoding.UTF8.GetBytes(xml ?? ""), false);
                }
            });
        }

        private static string Entry(string title, string published)
        {
            return $"<entry><id>http://feeds.test/{title}</id><title>{title}</title><published>{published}</published>"
                + $"<author><name>Ann</name></author><author><name>Bob</name></author><content>{title} text</content></entry>";
        }

        private static List<string> ServeListedFeeds()
        {
            var urls = Helper.GetFeedList();
            for (var i = 0; i < urls.Count; i++)
            {
                // Feed 1 has no subtitle element, which is why its description is expected to be
                // null.
                var subtitle = i == 1 ? "" : $"<subtitle>About {i}</subtitle>";
                Feeds[urls[i]] = $"<feed xmlns='http://www.w3.org/2005/Atom'><title>Feed {i}</title>{subtitle}"
                    + Entry("new", "2024-05-01T10:30:00+02:00")
                    // "old" has a summary and neither a title nor content.
                    + Entry("old", "2024-04-01T08:00:00Z").Replace("<title>old</title>", "").Replace("content>", "summary>")
                    + "</feed>";
            }
            return urls;
        }

        [Fact]
        public async Task GetFeedsBasicDataAsync_SummarisesEveryListedFeedInOrder()
        {
            var urls = ServeListedFeeds();

            var feeds = await Helper.GetFeedsBasicDataAsync();

            Assert.Equal(new[] { "Feed 0", "Feed 1", "Feed 2" }, feeds.Select(f => f.Title));
            Assert.Equal(new[] { "About 0", null, "About 2" }, feeds.Select(f => f.Description));
            // The entry was published at 10:30+02:00 and 10:30 is expected, so LastPost keeps the
            // written clock time rather than converting it. "new" is the newer of the two entries.
            Assert.All(feeds, f => Assert.Equal(new DateTime(2024, 5, 1, 10, 30, 0), f.LastPost));
            Assert.Equal(urls, feeds.Select(f => f.Url));
        }

        [Fact]
        public async Task GetFeedsBasicDataAsync_GivesNullWhenOneFeedFails()
        {
            // Feed 1 now answers 404, and this single failure makes the whole result null.
            Feeds.Remove(ServeListedFeeds()[1]);

            Assert.Null(await Helper.GetFeedsBasicDataAsync());
        }

        [Fact]
        public async Task GetFeedItemsAsync_ReadsEveryEntryInFeedOrder()
        {
            var items = await new FeedBasicData { Url = ServeListedFeeds()[0] }.GetFeedItemsAsync();

            // The "old" entry has no title element, so its title is null.
            Assert.Equal(new[] { "new", null }, items.Select(i => i.Title));
            Assert.Equal(new DateTime(2024, 5, 1, 10, 30, 0), items[0].PubDate);
            Assert.Equal("Ann", items[0].Author);
            // The "old" entry has no content, so "old text" must come from its summary.
            Assert.Equal(new[] { "new text", "old text" }, items.Select(i => i.Content));
            Assert.Equal(new Uri("http://feeds.test/new"), items[0].Link);
        }
    }
}
