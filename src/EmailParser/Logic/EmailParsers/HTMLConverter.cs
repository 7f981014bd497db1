using System.IO;
using HtmlAgilityPack;
using Helpers;
using EmailParser.Logic.EmailSources;
using System.Xml.Serialization;

namespace EmailParser.Logic.EmailParsers
{
	public partial class HTMLConverter
	{
		public HTMLConverter() { }

		/// <summary>
		/// Convert HTML to plain text, for easier parsing.
		/// </summary>
		public string HtmlToPlainTextCode(string html)
		{
			// create and initialize HtmlDocument
			HtmlDocument doc = new HtmlDocument();
			doc.LoadHtml(html);
			// select only text node
			StringWriter sw = new StringWriter();
			ConvertTo(doc.DocumentNode, sw);
			sw.Flush();

			return sw.ToString();
		}

		public string HtmlToPlainTextFile(string html)
		{
			var doc = new HtmlDocument();
			// Load takes a path or stream, so this argument is treated as a file location, not
			// markup.
			doc.Load(html);
			// select only text node
			StringWriter sw = new StringWriter();
			ConvertTo(doc.DocumentNode, sw);
			sw.Flush();
			return sw.ToString();
		}

		private void ConvertContentTo(HtmlNode node, TextWriter outText)
		{
			foreach (HtmlNode subnode in node.ChildNodes)
			{
				ConvertTo(subnode, outText);
			}
		}
	}
}
