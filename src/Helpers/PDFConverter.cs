/*
 * Extracts the text of the first page of a PDF given as bytes, and returns an empty string on any
 * failure. PDFConverterCustomFilter receives text chunks in rendering order. It starts a new line
 * when a chunk begins away from the previous chunk's baseline, and otherwise separates chunks with
 * tabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

namespace Helpers
{
	public static class PDFConverter
	{
		public static string Convert(byte[] PDF)
		{
			string out_text = string.Empty;
			try
			{
				PdfReader reader = new PdfReader(PDF);

				ITextExtractionStrategy its = new PDFConverterCustomFilter();
				string out_text_raw = PdfTextExtractor.GetTextFromPage(reader, 1, its);

				// The extracted text is already a .NET string and is used as is.
				out_text = out_text_raw;
				reader.Close();
			}
			catch { }
			return out_text;
		}
	}
	/// <summary>A text extraction renderer that tries to keep the text physically laid out like it would appear in a PDF viewer.</summary>
	public class PDFConverterCustomFilter : ITextExtractionStrategy
	{
		private Vector topLeftOfPrevSegment;
		private Vector bottomRightOfPrevSegment;
		private StringBuilder result = new StringBuilder();

		public void BeginTextBlock()
		{
		}

		public void EndTextBlock()
		{
		}

		/// <returns>The built up text.</returns>
		public string GetResultantText()
		{
			return this.result.ToString();
		}

		public void RenderText(TextRenderInfo renderInfo)
		{
			bool firstRender = result.Length == 0;
			bool newline = false;
			LineSegment segment = renderInfo.GetBaseline();
			Vector start = segment.GetStartPoint();
			Vector end = segment.GetEndPoint();

			if (!firstRender)
			{
				Vector x0 = start;
				Vector x1 = this.topLeftOfPrevSegment;
				Vector x2 = this.bottomRightOfPrevSegment;


				// Distance from the new start point to the line through the previous baseline.
				// Example: a previous baseline (0,700)-(100,700) and a start at (0,688) give 1200
				// / 100 = 12, above the tolerance of 1, so a newline is written.
				float dist = (x2.Subtract(x1)).Cross((x1.Subtract(x0))).Length / (x2.Subtract(x1)).Length;

				float spacingTolerance = 1; //defult font spacing tolerance value
				if (dist > spacingTolerance)
				{
					newline = true;
				}
			}

			if (newline)
			{
				result.Append(Environment.NewLine);
			}

			else
			{

				if (!firstRender)
				{
					if (result.ToString()[result.Length - 1] != ' ')
					{
						if (renderInfo.GetText().Length > 0)
						{
							if (renderInfo.GetText()[0] != ' ')
							{
								// The squared distance from the previous baseline's end to this
								// start must exceed half a space width before a tab is added.
								float spacing = (bottomRightOfPrevSegment.Subtract(start)).LengthSquared;
								if (spacing > renderInfo.GetSingleSpaceWidth() / 2f)
								{
									result.Append('\t');
								}
							}
						}
					}
				}
			}

			// A trailing tab is dropped before the text is appended, so chunks on one line join
			// unless a tab was just added for a gap. Example: after "\tA\t", a B with a gap gives
			// "\tA\tB\t", a touching B gives "\tAB\t", and a C on a new line gives
			// "\tA\t\r\n\tC\t".
			if (!firstRender && result.ToString()[result.Length - 1] == '\t')
			{
				result.Remove(result.Length - 1, 1);
				result.Append(renderInfo.GetText() + "\t");
			}
			else
			{
				result.Append("\t" + renderInfo.GetText() + "\t");
			}
			topLeftOfPrevSegment = start;
			bottomRightOfPrevSegment = end;
		}

		public void RenderImage(ImageRenderInfo renderInfo)
		{
			//do nothing
		}
	}
}
