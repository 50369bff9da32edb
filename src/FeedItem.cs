/*
 * Plain data holder for one feed entry, filled in by FeedBasicData.GetFeedItemsAsync from a
 * downloaded item. Each property reads or writes its backing field with no checks, so null text
 * passes through unchanged.
 */
#region Using Directives

using System;

#endregion

namespace CzytnikRSS
{
    public class FeedItem
    {
        /// <summary>
        ///     Dane wiadomości na RSSie, takie jak tytuł, opis, link, autor, data.
        /// </summary>
        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _author;

        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }

        private string _content;

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        private DateTime _pubDate;

        public DateTime PubDate
        {
            get { return _pubDate; }
            set { _pubDate = value; }
        }

        private Uri _link;

        /// <summary>
        /// Link holds the entry's Id parsed as a URI, not a link element of the entry.
        /// </summary>
        public Uri Link
        {
            get { return _link; }
            set { _link = value; }
        }
    }
}
