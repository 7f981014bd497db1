// Stand-in for iTextSharp 5.x `iTextSharp.text.pdf.parser` (PdfTextExtractor, the extraction
// strategy interface and the render infos, the members Helpers/PDFConverter.cs calls). PdfPig reads
// the page; each of its show-text operations is handed to the strategy as one text chunk.
using System;
using System.Linq;
using UglyToad.PdfPig.Content;

namespace iTextSharp.text.pdf.parser
{
	public interface ITextExtractionStrategy
	{
		void BeginTextBlock();
		void EndTextBlock();
		string GetResultantText();
		void RenderText(TextRenderInfo renderInfo);
		void RenderImage(ImageRenderInfo renderInfo);
	}

	public static class PdfTextExtractor
	{
		public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
		{
			Page page = reader.document.GetPage(pageNumber);
			foreach (var chunk in page.Letters.GroupBy(letter => letter.TextSequence))
				strategy.RenderText(new TextRenderInfo(chunk.ToList()));
			return strategy.GetResultantText();
		}
	}

	public class TextRenderInfo
	{
		private readonly System.Collections.Generic.List<Letter> letters;

		internal TextRenderInfo(System.Collections.Generic.List<Letter> letters)
		{
			this.letters = letters;
		}

		public string GetText()
		{
			return string.Concat(letters.Select(letter => letter.Value));
		}

		public LineSegment GetBaseline()
		{
			var start = letters[0].StartBaseLine;
			var end = letters[letters.Count - 1].EndBaseLine;
			return new LineSegment(new Vector((float)start.X, (float)start.Y, 1), new Vector((float)end.X, (float)end.Y, 1));
		}

		/// <summary>The width of a space in the chunk's font, in user space.</summary>
		public float GetSingleSpaceWidth()
		{
			Letter first = letters[0];
			var font = first.GetFont();
			if (font == null)
				return 0;
			return (float)(font.GetBoundingBox(' ').Width * font.GetFontMatrix().A * first.PointSize);
		}
	}

	public class ImageRenderInfo
	{
	}

	public class LineSegment
	{
		private readonly Vector startPoint;
		private readonly Vector endPoint;

		public LineSegment(Vector startPoint, Vector endPoint)
		{
			this.startPoint = startPoint;
			this.endPoint = endPoint;
		}

		public Vector GetStartPoint()
		{
			return startPoint;
		}

		public Vector GetEndPoint()
		{
			return endPoint;
		}
	}

	public class Vector
	{
		private readonly float x, y, z;

		public Vector(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector Subtract(Vector v)
		{
			return new Vector(x - v.x, y - v.y, z - v.z);
		}

		public Vector Cross(Vector v)
		{
			return new Vector(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
		}

		public float Length
		{
			get { return (float)Math.Sqrt(LengthSquared); }
		}

		public float LengthSquared
		{
			get { return x * x + y * y + z * z; }
		}
	}
}
