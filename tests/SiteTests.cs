/*
 * Drives the running site over HTTP, much as a browser would. Get blocks on each request. Post
 * reads a page, collects every named input or select that has a value, overrides the named fields
 * and posts the form to its action. CreateEvent builds on Post and then finds the new event's
 * Details link in the list. The tests share only the site's database, so each gives its event a
 * subject with a fresh Guid to tell it apart from rows left by other runs.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EventPlannerForWebForm.Tests
{
    /// <summary>
    /// Talks HTTP to the site that start.sh started, as a browser would.
    /// </summary>
    public class SiteTests
    {
        /// <summary>
        /// Redirects are not followed, so Post can read the 3xx answer's Location header itself
        /// instead of getting the page it points to.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080")
        };

        private static string Get(string path)
        {
            return Client.GetStringAsync(path).Result;
        }

        private static string Input(string html, string field)
        {
            // Matches the input whose name ends in "$" + field + "Input" and returns its decoded
            // value. For example, "Subject" finds name="...$SubjectInput" value="New event". When
            // nothing matches, Groups[1].Value is "", so the asserts that follow fail with a
            // readable mismatch.
            return WebUtility.HtmlDecode(Regex.Match(html, "\\$" + field + "Input\" value=\"([^\"]*)\"").Groups[1].Value);
        }

        /// <summary>
        /// Posts the form of the page at path with the named inputs changed; it must redirect to the list.
        /// </summary>
        private static void Post(string path, params string[] fields)
        {
            var html = Get(path);
            // Only tags whose name attribute comes before a value attribute are collected, and
            // tags without a value are skipped. Two tags with the same name would make
            // ToDictionary throw.
            var form = Regex.Matches(html, "<(?:input|select)[^>]*name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\"")
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // The fields come as name/value pairs, so an odd count throws at fields[i + 1].
            for (int i = 0; i < fields.Length; i += 2)
            {
                // Single throws when no key, or more than one key, ends with that input suffix.
                // For example, "AllDay", "on" sets the key ending in "$AllDayInput".
                form[form.Keys.Single(k => k.EndsWith("$" + fields[i] + "Input"))] = fields[i + 1];
            }
            var action = WebUtility.HtmlDecode(Regex.Match(html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            var response = Client.PostAsync(action, new FormUrlEncodedContent(form)).Result;
            // A post that does not redirect to the event list fails here and throws. The edit test
            // counts on this when it posts a bad date.
            Assert.EndsWith("Main.aspx#appviewpage=Event/Index.aspx", response.Headers.Location?.OriginalString);
        }

        /// <summary>
        /// Creates an event through the Create page; returns the Details link that the list gives it.
        /// </summary>
        private static string CreateEvent(string subject, string start, string allDay)
        {
            // End is Start with "09:" changed to "10:". For example, "03/04/2027 09:00:00" gives
            // "03/04/2027 10:00:00", the value the details test expects back.
            Post("/Event/Create.aspx", "Subject", subject, "Location", "Room 1", "Start", start, "End", start.Replace("09:", "10:"), "AllDay", allDay);
            // Gives "" when the list has no link whose text is exactly this subject.
            return Regex.Match(Get("/Event/Index.aspx"), "href=\"(/Event/Details.aspx\\?id=\\d+)\">" + subject + "<").Groups[1].Value;
        }

        [Fact]
        public void CreateFirstLoadShowsDefaults()
        {
            var html = Get("/Event/Create.aspx");
            Assert.Equal("New event", Input(html, "Subject"));
            Assert.Equal(DateTime.Today.ToString("G", CultureInfo.InvariantCulture), Input(html, "Start"));
            // 86399 seconds is one second short of a day, so the expected default End is 23:59:59
            // today.
            Assert.Equal(DateTime.Today.AddSeconds(86399).ToString("G", CultureInfo.InvariantCulture), Input(html, "End"));
            Assert.Contains("\"off\" selected", html);
        }

        [Fact]
        public void CreatedEventIsListedAndDetailsShowsItWithLinks()
        {
            var details = CreateEvent("Planning " + Guid.NewGuid(), "03/04/2027 09:00:00", "on");
            var html = Get(details);
            Assert.Equal("03/04/2027 10:00:00", Input(html, "End"));
            Assert.Contains("\"on\" selected", html);
            Assert.Contains(details.Replace("Details", "Edit") + "\"", html);
            Assert.Contains(details.Replace("Details", "Delete") + "\"", html);
        }

        [Fact]
        public void EditChangesEveryFieldAndDeleteRemovesTheEvent()
        {
            var details = CreateEvent("Review " + Guid.NewGuid(), "05/06/2027 09:00:00", "on");
            var edit = details.Replace("Details", "Edit");
            // "no date" is not a valid Start, so the post is expected not to redirect. The next
            // line checks that the subject stayed unchanged.
            Assert.ThrowsAny<Exception>(() => Post(edit, "Subject", "Unsaved", "Start", "no date"));
            Assert.StartsWith("Review", Input(Get(details), "Subject"));
            var subject = "Edited " + Guid.NewGuid();
            Post(edit, "Subject", subject, "Location", "Hall", "Start", "05/07/2027 08:00:00",
                "End", "05/07/2027 18:00:00", "Description", "Moved & longer", "AllDay", "off");
            var html = Get(details);
            // The "&" in the description checks that Input decodes the HTML-encoded value back to
            // the text that was posted.
            Assert.Equal(new[] { subject, "Hall", "05/07/2027 08:00:00", "05/07/2027 18:00:00", "Moved & longer" },
                new[] { "Subject", "Location", "Start", "End", "Description" }.Select(f => Input(html, f)));
            Assert.Contains("\"off\" selected", html);
            Post(details.Replace("Details", "Delete"));
            Assert.DoesNotContain(subject, Get("/Event/Index.aspx"));
        }

        [Fact]
        public void CalendarShowsTheEventUnderItsDate()
        {
            var subject = "Concert " + Guid.NewGuid();
            CreateEvent(subject, "07/08/2027 09:00:00", "off");
            // The date heading must be followed by its list, with this event's item somewhere in
            // it, not necessarily first.
            Assert.Matches("2027-07-08\\s*</h3><ul>(\\s*<li>[^<]*</li>)*\\s*<li>[^<]*" + subject, Get("/Calendar/Index.aspx"));
        }

        [Fact]
        public void ShellLinksThePagesAndHomePagesAnswer()
        {
            var shell = Get("/");
            Assert.Contains("id=\"C1AppView1\"", shell);
            // The shell page must link each of the five pages by its root-relative path.
            Assert.All(new[] { "Home/Index", "Event/Index", "Calendar/Index", "Home/About", "Home/Contact" }, p => Assert.Contains("href=\"/" + p + ".aspx\"", shell));
            Assert.Contains("<h2>Home</h2>", Get("/Home/Index.aspx"));
            Assert.Contains("<h2>About</h2>", Get("/Home/About.aspx"));
            Assert.Contains("<h2>Contact</h2>", Get("/Home/Contact.aspx"));
        }
    }
}
