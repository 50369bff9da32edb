/*
 * Supplies three fixed feed addresses and fetches each in turn to build one FeedBasicData summary
 * per feed. GetFeedsBasicDataAsync calls GetFeedList and reuses a single SyndicationClient for
 * every download. It returns either a summary for every address, in list order, or null.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Web.Syndication;

#endregion

namespace CzytnikRSS
{
    public class Helper
    {
        /// <summary>
        ///     Tworzy listę adresów URL do RSS'ów.
        /// </summary>
        /// <returns>Lista tekstów.</returns>
        public static List<string> GetFeedList()
        {
            var feedList = new List<string>();

            feedList.Add("http://windowsteamblog.com/windows/b/developers/atom.aspx");
            feedList.Add("http://windowsteamblog.com/windows/b/windowsexperience/atom.aspx");
            feedList.Add("http://windowsteamblog.com/windows/b/extremewindows/atom.aspx");

            return feedList;
        }

        /// <summary>
        ///     Pobiera ogóle informacje o RSSach.
        /// </summary>
        /// <returns></returns>
        public static async Task<List<FeedBasicData>> GetFeedsBasicDataAsync()
        {
            var list = new List<FeedBasicData>();

            var Client = new SyndicationClient();
            var feedList = GetFeedList();

            foreach (var feedUrl in feedList)
            {
                try
                {
                    // Tworzenie obiektu z podstawowymi danymi
                    var item = new FeedBasicData();

                    //pobranie kanału wiadomości
                    var feed = await Client.RetrieveFeedAsync(new Uri(feedUrl));

                    item.Title = feed.Title.Text;

                    // Description is left null when the feed has no subtitle text.
                    if (feed.Subtitle != null && feed.Subtitle.Text != null)
                        item.Description = feed.Subtitle.Text;

                    // LastPost comes from the first item in the feed's own order; a feed with no
                    // items throws here, and the catch below turns that into a null result.
                    item.LastPost = feed.Items[0].PublishedDate.DateTime;
                    item.Url = feedUrl;

                    list.Add(item);
                }
                catch (Exception)
                {
                    // One failing feed discards every summary already collected, so callers
                    // receive null rather than a partial list.
                    return null;
                }
            }
            return list;
        }
    }
}
