/*
 * Reads manifest resources embedded in the calling assembly: the RSS 2.0 schema for version "2.0",
 * and a GIF image.
 */
using System.Reflection;
using System.IO;
using RSSFeed.CustomControl;

namespace RSSFeed.RSSClassLib
{
	public class ResourceCollection
	{
		private ResourceCollection()
		{
		}

		public static Stream XSDFromResource(string version)
		{
			Stream manifestResourceStream = null;
			switch(version)
			{
				case "2.0":
					manifestResourceStream = 
						Assembly.GetCallingAssembly().GetManifestResourceStream("RSSFeed.UserIF.rss2.0.xsd");
					break;

			}
			// Any version other than "2.0" returns null, as does a missing resource.
			return manifestResourceStream;
		}
		public static Stream ImageFromResource()
		{
			Stream manifestResourceStream =
				Assembly.GetCallingAssembly().GetManifestResourceStream("RSSFeed.UserIF.rss.gif");
			return manifestResourceStream;
		}
	}
}
