/*
 * Regex helpers that pull anchor and title text from a page, test strings for Windows paths and
 * web addresses, and join a link onto a base address. Each regex method catches any exception and
 * returns its starting value: null, false or an empty string.
 */
using System;
using System.Text.RegularExpressions;

namespace RSSFeed.RSSClassLib
{
	public class PatternMatchers
	{
		private PatternMatchers()
		{
		}

		public static MatchCollection MatchUri(string bulkPage)
		{
			MatchCollection _matchCollection = null;
			try  
			{
				// Group 1 is the href value without quotes and group 2 the link text, which cannot
				// contain '<'. For example, <a href="news.html">News</a> gives "news.html" and
				// "News".
				string pattern = "<a[^>]*?href\\s*=\\s*[\"']?([^'\" >]+?)[ '\"]?>([\"']?[^<]+?)</a>";
				RegexOptions options = RegexOptions.IgnoreCase;
				_matchCollection = Regex.Matches(bulkPage, pattern, options);				  
				return _matchCollection;
			}
			catch
			{
				return _matchCollection;
			}
		}
		public static bool IsPath(string path)
		{
			bool found = false;
			try  
			{
				// Accepts a drive root such as C:\ or a share start such as \\server, followed by
				// anything.
				string pattern = "^(([a-zA-Z]:\\\\)|(\\\\{2}\\w+)\\$?)(\\w[\\w]*.*)*$";
				if(Regex.IsMatch(path, pattern))
				{
					found = true;
				}
				else
				{
					found = false;
				}
				return found;
			}
			catch
			{
				return found;
			}
		}
		public static string TitleString(string bulkPage)
		{
			string matches = "";
			try  
			{
				string pattern = "<title>([\"']?[^<]+?)</title>";
				RegexOptions options = RegexOptions.IgnoreCase;
				Match m = Regex.Match(bulkPage, pattern, options);
				GroupCollection g = m.Groups;
				// When there is no title match, group 1 is empty, so "" is returned.
				matches = g[1].Value;
				return matches;
			}
			catch
			{
				return matches;
			}
		}

		
		public static bool IsUri(string uri)
		{
			bool found = false;
			try  
			{
				// The pattern is not anchored, so a string that merely contains an address still
				// matches.
				string pattern ="(http|ftp|https):\\/\\/[\\w]+(\\.[\\w]+)+([\\w\\-\\.,@?^=%&:/~\\+#]*[\\w\\-\\@?^=%&/~\\+#])?";
				if(Regex.IsMatch(uri, pattern))
				{
					found = true;
				}
				else
				{
					found = false;
				}
				return found;
			}
			catch
			{
				return found;
			}
		}

		public static string Url(string data, string uri)
		{
			string url = "";
			// Links starting with http pass through unchanged, while mailto links leave url empty
			// and end as the placeholder below.
			if (!data.ToLower().StartsWith("http"))
			{
                if (!data.ToLower().StartsWith("mailto:"))
				{
					// A real address is resolved as a browser does, so a file name at its end and a
					// root-relative link both give the page that is meant.
					Uri baseUri, linkUri;
					if (Uri.TryCreate(uri, UriKind.Absolute, out baseUri) && Uri.TryCreate(baseUri, data, out linkUri))
					{
						url = linkUri.AbsoluteUri;
					}
					else if (uri.Substring(uri.Length - 1, 1).Trim().StartsWith("/")
						&& data.Substring(0, 1).Trim().StartsWith("/"))
					{
						// This is reached only when the base is not an absolute address: for
						// example, "site/" and "/a" give "site/a".
						url = uri.Substring(0, uri.Length - 1) + data;
					}
					else if (!uri.Substring(uri.Length - 1, 1).Trim().StartsWith("/")
						&& !data.Substring(0, 1).Trim().StartsWith("/"))
					{
						url = uri + "/" + data;
					}
					else
					{
						url = uri + data;
					}
				}
			}
			else
			{
				url = data;
			}
			
			if(url == "")
			{
				url = "Please enter the Url";
			}
			return url;
		}
	}
}
