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

		/// <summary>
		/// Writes the text of a node and its children; scripts, styles and comments are skipped,
		/// paragraphs and line breaks start a new line.
		/// </summary>
		public void ConvertTo(HtmlNode node, TextWriter outText)
		{
			switch (node.NodeType)
			{
				case HtmlNodeType.Document:
					ConvertContentTo(node, outText);
					break;
				case HtmlNodeType.Text:
					string parent_name = node.ParentNode.Name;
					if (parent_name == "script" || parent_name == "style")
						break;
					string html = ((HtmlTextNode)node).Text;
					if (HtmlNode.IsOverlappedClosingElement(html))
						break;
					if (html.Trim().Length > 0)
						outText.Write(HtmlEntity.DeEntitize(html));
					break;
				case HtmlNodeType.Element:
					if (node.Name == "p" || node.Name == "br")
						outText.Write("\r\n");
					if (node.HasChildNodes)
						ConvertContentTo(node, outText);
					break;
			}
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
