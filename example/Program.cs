/*
 * Prints a summary line for each feed from Helper, then downloads that feed's entries and prints
 * them, one feed at a time.
 */
#region Using Directives

using System;
using CzytnikRSS;

#endregion

var feeds = await Helper.GetFeedsBasicDataAsync();
// Null means at least one listed feed could not be read, so nothing is printed.
if (feeds == null)
{
    Console.WriteLine("The feeds could not be read.");
    return;
}

foreach (var feed in feeds)
{
    Console.WriteLine($"{feed.Title}: {feed.Description} (last post {feed.LastPost}, {feed.Url})");
    foreach (var item in await feed.GetFeedItemsAsync())
    {
        Console.WriteLine($"  {item.PubDate} {item.Author}: {item.Title} <{item.Link}>");
        Console.WriteLine($"    {item.Content}");
    }
}
