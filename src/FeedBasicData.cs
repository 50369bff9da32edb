/*
 * Holds the summary of one feed (title, description, last post date and address) and can download
 * that feed again from Url to turn each entry into a FeedItem. The caller fills the properties
 * first; GetFeedItemsAsync reads only Url and returns a new list on each call.
 */
#region Using Directives

using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Web.Syndication;
using System;

#endregion

namespace CzytnikRSS
{
    public class FeedBasicData
    {
        private string _title;
        private string _description;
        private DateTime _lastPost;
        private string _url;

        /// <summary>
        ///     Przydatne informacje o danej RSSce.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public DateTime LastPost
        {
            get { return _lastPost; }
            set { _lastPost = value; }
        }

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        /// <summary>
        ///     Lista informacji w tej RSSce.
        /// </summary>
        /// <returns></returns>
        public async Task<List<FeedItem>> GetFeedItemsAsync()
        {
            var items = new List<FeedItem>();

            //pobranie RSS
            var Client = new SyndicationClient();
            // Url must already be set to an absolute URI string; a null or malformed value throws
            // here, and download errors are not caught, so they reach the caller.
            var feed = await Client.RetrieveFeedAsync(new Uri(Url));

            foreach (SyndicationItem feedItem in feed.Items)
            {
                // Tworzenie FeedItema
                var item = new FeedItem();

                item.Title = feedItem.Title?.Text; // tytuł
                // PublishedDate is a DateTimeOffset, and taking DateTime drops the offset, so the
                // feed's own clock time is kept.
                item.PubDate = feedItem.PublishedDate.DateTime; // data publikacji
                item.Author = feedItem.Authors[0].Name.ToString(); // autor
                // Content is used when present, otherwise Summary; Text stays null when both are
                // missing.
                item.Content = (feedItem.Content ?? feedItem.Summary)?.Text; // opis/zawartość
                // Each entry needs at least one author and an Id that parses as an absolute URI,
                // otherwise the exception ends the whole call.
                item.Link = new Uri(feedItem.Id); // link do wiadomości

                items.Add(item);
            }
            return items;
        }
    }
}
