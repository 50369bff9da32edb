// Stand-in for the Windows Runtime's Windows.Web.Syndication, which exists only on Windows:
// only the members that src/ calls. It downloads with HttpClient and hands the parsing of
// Atom 1.0 and RSS 2.0 to the NuGet package System.ServiceModel.Syndication.

#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;
using Sys = System.ServiceModel.Syndication;

#endregion

namespace Windows.Web.Syndication
{
    public class SyndicationClient
    {
        private readonly HttpClient _http = new HttpClient();

        /// <summary>
        ///     Downloads the address and reads it as a feed; a failed download, or a document
        ///     that is not a feed, throws.
        /// </summary>
        public async Task<SyndicationFeed> RetrieveFeedAsync(Uri uri)
        {
            var data = await _http.GetByteArrayAsync(uri);
            var feed = Sys.SyndicationFeed.Load(XmlReader.Create(new MemoryStream(data)));

            return new SyndicationFeed
            {
                Title = SyndicationText.From(feed.Title),
                Subtitle = SyndicationText.From(feed.Description),
                Items = feed.Items.Select(item => new SyndicationItem
                {
                    Title = SyndicationText.From(item.Title),
                    PublishedDate = item.PublishDate,
                    // RSS 2.0's author element holds an address, which the package reads as Email.
                    Authors = item.Authors.Select(a => new SyndicationPerson { Name = a.Name ?? a.Email }).ToList(),
                    Content = SyndicationText.From(item.Content as Sys.TextSyndicationContent),
                    Summary = SyndicationText.From(item.Summary),
                    Id = item.Id
                }).ToList()
            };
        }
    }

    public class SyndicationFeed
    {
        public SyndicationText Title { get; internal set; }
        public SyndicationText Subtitle { get; internal set; }
        public IList<SyndicationItem> Items { get; internal set; }
    }

    public class SyndicationItem
    {
        public SyndicationText Title { get; internal set; }
        public DateTimeOffset PublishedDate { get; internal set; }
        public IList<SyndicationPerson> Authors { get; internal set; }
        public SyndicationText Content { get; internal set; }
        public SyndicationText Summary { get; internal set; }
        public string Id { get; internal set; }
    }

    public class SyndicationPerson
    {
        public string Name { get; internal set; }
    }

    public class SyndicationText
    {
        public string Text { get; internal set; }

        internal static SyndicationText From(Sys.TextSyndicationContent content)
        {
            return content == null ? null : new SyndicationText { Text = content.Text };
        }
    }
}
