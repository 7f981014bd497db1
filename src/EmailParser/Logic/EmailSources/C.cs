using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace EmailParser.Logic.EmailSources
{
    /// <summary>
    /// Text of the Word and PDF attachments that AddAttachmentContentToBody appends to the body.
    /// </summary>
    internal static class C
    {
        /// <summary>
        /// A Word (.docx) file: the text runs of its main document part, one paragraph a line.
        /// </summary>
        internal static string convert2txt_word(string path)
        {
            using (ZipArchive docx = new ZipArchive(File.OpenRead(path)))
            using (Stream document = docx.GetEntry("word/document.xml").Open())
            {
                XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
                return String.Join(Environment.NewLine, XDocument.Load(document).Descendants(w + "p").Select(p => String.Concat(p.Descendants(w + "t").Select(t => t.Value))));
            }
        }

        internal static string convert2txt_pdf_oxy(string path) => global::Helpers.PDFConverter.Convert(File.ReadAllBytes(path));
    }
}

namespace A
{
    /// <summary>
    /// OB's short name for EmailSourceBase.GetOrCreateDb. It is an extension method because a
    /// method named C inside EmailSourceBase would hide the converter class C there.
    /// </summary>
    public static class EmailSourceBaseC
    {
        public static void C(this EmailParser.Logic.EmailSources.EmailSourceBase source) => source.GetOrCreateDb();
    }
}
