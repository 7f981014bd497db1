// Stand-in for iTextSharp 5.x `iTextSharp.text.pdf.PdfReader` (the members Helpers/PDFConverter.cs
// calls), reading the document with PdfPig.
using UglyToad.PdfPig;

namespace iTextSharp.text.pdf
{
	public class PdfReader
	{
		internal PdfDocument document;

		public PdfReader(byte[] pdfIn)
		{
			document = PdfDocument.Open(pdfIn);
		}

		public void Close()
		{
			document.Dispose();
		}
	}
}
