/*
 * Checks the PatternMatchers helpers and the position arithmetic of StatusBarProgressPanel without
 * showing any window.
 */
using System.Linq;
using System.Text.RegularExpressions;
using RSSFeed.CustomControl;
using RSSFeed.RSSClassLib;
using Xunit;

namespace RSSFeed.Tests
{
	/// <summary>
	/// The rules of the class library that the generator and the Options screen rest on.
	/// </summary>
	public class LibraryTests
	{
		[Fact]
		public void LinksAreJoinedToTheBaseUri()
		{
			Assert.Equal("http://127.0.0.1/a/one.html", PatternMatchers.Url("one.html", "http://127.0.0.1/a/page.html"));
			Assert.Equal("http://127.0.0.1/one.html", PatternMatchers.Url("/one.html", "http://127.0.0.1/a/"));
			Assert.Equal("http://127.0.0.1/a/one.html", PatternMatchers.Url("one.html", "http://127.0.0.1/a/"));
			// A base that is not an address is still joined as plain text with a slash.
			Assert.Equal("Uri comes here/one.html", PatternMatchers.Url("one.html", "Uri comes here"));
			Assert.Equal("https://127.0.0.1/b", PatternMatchers.Url("https://127.0.0.1/b", "http://127.0.0.1/a"));
			// A mailto link gives back the prompt text, not a joined address.
			Assert.Equal("Please enter the Url", PatternMatchers.Url("mailto:me@127.0.0.1", "http://127.0.0.1/a"));
		}

		[Fact]
		public void PagesYieldTheirTitleAndPlainLinks()
		{
			string page = "<title>News</title><a class=x href=\"one.html\">One</a><a href='two.html'><b>Two</b></a>";
			MatchCollection links = PatternMatchers.MatchUri(page);

			// Only the first anchor matches. Its class attribute before href is allowed, but the
			// second anchor's text sits inside a b tag.
			Assert.Equal(new[] { "one.html|One" }, links.Cast<Match>().Select(m => m.Groups[1].Value + "|" + m.Groups[2].Value));
			Assert.Equal("News", PatternMatchers.TitleString(page));
			// A page with no title gives an empty string.
			Assert.Equal("", PatternMatchers.TitleString("<html></html>"));
		}

		[Fact]
		public void OnlyAddressesAndWindowsPathsPass()
		{
			Assert.True(PatternMatchers.IsUri("ftp://127.0.0.1/feeds"));
			Assert.False(PatternMatchers.IsUri("127.0.0.1/feeds"));
			Assert.True(PatternMatchers.IsPath(@"C:\feeds"));
			Assert.True(PatternMatchers.IsPath(@"\\server\feeds"));
			Assert.False(PatternMatchers.IsPath("feeds"));
			Assert.False(PatternMatchers.IsPath("/tmp/feeds"));
		}

		[Fact]
		public void ProgressStepsNoFurtherThanTheEnd()
		{
			StatusBarProgressPanel panel = new StatusBarProgressPanel();
			panel.StartPoint = 2;
			panel.EndPoint = 5;
			panel.StepSize = 2;
			panel.Reset();
			panel.Step();
			panel.Step();
			// Starting from 2: the first Step gives 2 + 2 = 4, the second gives min(6, 5) = 5, so
			// EndPoint caps it.
			Assert.Equal(5, panel.ProgressPosition);
			panel.Reset();
			Assert.Equal(2, panel.ProgressPosition);

			// No status bar holds this panel, so Redraw hooks nothing and the setters only store
			// values.
			panel.StartPoint = 0;
			panel.EndPoint = 0;
			panel.Reset();
			panel.Step();
			// With the empty range 0 to 0, Step gives min(0 + 2, 0) = 0.
			Assert.Equal(0, panel.ProgressPosition);
		}
	}
}
