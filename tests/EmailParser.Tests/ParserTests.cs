using System.Collections.Specialized;
using System.Linq;
using System.Text;
using A;
using EmailParser.Logic.EmailParsers;
using EmailParser.Logic.EmailSources;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace EmailParser.Tests
{
    // The engine test puts a source and a parser into the configuration's lists, as ConfigTests do.
    [Collection("VS")]
    public class ParserTests
    {
        const string Text = "Dear customer,\r\n\r\nInvoice: 4711\r\nCode: AB-123\r\nTotal: 99.50 EUR\r\n";

        static EmailData Mail(string contentType, string body)
        {
            return new EmailData(Encoding.UTF8.GetBytes("From: shop@example.com\r\nTo: me@example.com\r\nSubject: Order\r\n" +
                "MIME-Version: 1.0\r\nContent-Type: " + contentType + "\r\n\r\n" + body));
        }

        static EmailData Mail(string text)
        {
            return Mail("text/plain; charset=utf-8", text);
        }

        // The engine hands each e-mail to the parser's Y, which applies the fields and adds their
        // values to the e-mail's field collection.
        static NameValueCollection Parse(EmailData email, params FieldBase[] fields)
        {
            new Logic.EmailParsers.EmailParser { name = "test", fields = fields.ToList() }.Y(email);
            return email.extra_items;
        }

        static FieldRegExp Regex(string name, string expression, string from)
        {
            return new FieldRegExp { field_name = name, expression = expression, field_from = from };
        }

        // The engine (OB.S) asks each parser for the e-mail its source puts out (W) and applies
        // the parser's fields to it (Y).
        [Fact]
        public void EngineAppliesTheParserToItsSourcesEmail()
        {
            var source = new EmailSourceEmpty { id = 9101, output_email = Mail(Text) };
            var parser = new Logic.EmailParsers.EmailParser { id = 9102, name = "engine", applied_to_emails_from_emailsource_or_filter_id = 9101 };
            parser.fields.Add(Regex("invoice", @"invoice: (?<invoice>\d+)", FieldBase.Body_FieldName));
            VS.email_sources.Add(source);
            VS.email_parsers.Add(parser);
            try
            {
                OB.S();
            }
            finally
            {
                VS.email_sources.Remove(source);
                VS.email_parsers.Remove(parser);
            }

            Assert.Same(source.output_email, parser.output_email);
            Assert.Equal("4711", parser.output_email.extra_items["invoice"]);
        }

        [Fact]
        public void RegularExpressionTakesTheNamedGroupAndLeavesANonMatchEmpty()
        {
            var fields = Parse(Mail(Text),
                Regex("invoice", @"invoice: (?<invoice>\d+)", FieldBase.Body_FieldName),
                Regex("order", @"Order: (?<order>\d+)", FieldBase.Body_FieldName));

            Assert.Equal("4711", fields["invoice"]);
            Assert.Equal("", fields["order"]);
        }

        // The pattern that turns * and ? into regular expression parts is hidden
        // (FieldWildcardExp.cs:29, EncodedStrings 97612/97617/97622/110), so here the expression
        // matches as literal text, ignoring case.
        [Fact]
        public void WildcardExpressionMatchesIgnoringCase()
        {
            var fields = Parse(Mail(Text),
                new FieldWildcardExp { field_name = "code", expression = "ab-123", field_from = FieldBase.Body_FieldName });

            Assert.Equal("AB-123", fields["code"]);
        }

        [Fact]
        public void StartsWithContinuesUntilByDelimiterAndByPosition()
        {
            var fields = Parse(Mail(Text),
                new FieldStartsWithContinuesUntil { field_name = "by_text", field_from = FieldBase.Body_FieldName,
                    start_delimiter = "Total: ", end_delimiter_type = FieldStartsWithContinuesUntil.DelimiterType.any_of_these_chars, end_delimiter = " " },
                new FieldStartsWithContinuesUntil { field_name = "by_position", field_from = FieldBase.Body_FieldName,
                    start_delimiter_type = FieldStartsWithContinuesUntil.DelimiterType.specific_position, start_line_pos = 4, start_char_pos = 7 },
                new FieldStartsWithContinuesUntil { field_name = "to_line_end", field_from = FieldBase.Body_FieldName, start_delimiter = "Invoice: " },
                new FieldStartsWithContinuesUntil { field_name = "nothing_before_line_end", field_from = FieldBase.Body_FieldName, start_delimiter = "customer," });

            Assert.Equal("99.50", fields["by_text"]);
            Assert.Equal("AB-123", fields["by_position"]);
            Assert.Equal("4711", fields["to_line_end"]);
            Assert.Equal("", fields["nothing_before_line_end"]);
        }

        // A script field compiles the C# script with CodeDom and runs its ScriptBasedParser. The
        // second referenced assembly's name is hidden (FieldScript.cs:93, EncodedStrings 91681),
        // so a correct script stops there: the compiler reports that reference as missing.
        [Fact]
        public void ScriptFieldCompilesTheScriptAndReportsCompileErrors()
        {
            const string script = "using System.Collections.Generic;\r\n" +
                "public class Upper : EmailParser.Logic.ScriptingInterface.ScriptBasedParser {\r\n" +
                "  public override List<string> ExtractTextFrom(string text) { return new List<string> { text.ToUpper() }; }\r\n}";
            var correct = new FieldScript { field_name = "upper", field_from = FieldBase.Body_FieldName, script = script };
            var broken = new FieldScript { field_name = "broken", field_from = FieldBase.Body_FieldName, script = script.Replace("};", "}") };
            var email = Mail(Text);

            FieldBase.ParseResult stopped = correct.ApplyField(email.extra_items[FieldBase.Body_FieldName]);
            FieldBase.ParseResult failed = broken.ApplyField(email.extra_items[FieldBase.Body_FieldName]);

            Assert.Equal(FieldBase.ParseResult.ResultType.Error, stopped.result_type);
            Assert.Contains("s91681", stopped.error);
            Assert.Equal(FieldBase.ParseResult.ResultType.Error, failed.result_type);
            Assert.Contains("Unexpected symbol", failed.error);
            Assert.Equal("", Parse(email, correct)["upper"]);
        }

        [Fact]
        public void FilteringAndReplacingChangesTheText()
        {
            var fields = Parse(Mail(Text), new FieldFilteringAndReplacing { field_name = "clean", field_from = FieldBase.Body_FieldName,
                remove_blank_lines = true, replace_the_following_text = true, replace_the_following_text_text = "EUR",
                replace_the_following_text_with_this_text = "euro", uppercase_the_text = true, trim_the_text = true });

            Assert.Equal("DEAR CUSTOMER,\r\nINVOICE: 4711\r\nCODE: AB-123\r\nTOTAL: 99.50 EURO", fields["clean"]);
        }

        // Listed before the field it reads, "amount" gets its value on the parser's second pass;
        // a field reading a field that never gets a value stays empty.
        [Fact]
        public void FieldsReadOtherFieldsOverRepeatedPasses()
        {
            var fields = Parse(Mail(Text),
                new FieldFilteringAndReplacing { field_name = "amount", field_from = "total",
                    replace_the_following_text = true, replace_the_following_text_text = ".", replace_the_following_text_with_this_text = "," },
                Regex("total", @"Total: (?<total>[\d.]+)", FieldBase.Body_FieldName),
                Regex("cents", @"\d+$", "nothing"));

            Assert.Equal("99,50", fields["amount"]);
            Assert.Equal("", fields["cents"]);
        }

        [Fact]
        public void HtmlBodyBecomesReadableText()
        {
            var email = Mail("text/html; charset=utf-8",
                "<html><head><style>p { color: red }</style></head><body>Invoice &amp; code:<p><b>4711</b><br>paid</p></body></html>\r\n");

            var fields = Parse(email, new FieldFilteringAndReplacing { field_name = "text", field_from = StandardFieldKeys.BodyHtml,
                convert_html_to_plain_text = true });

            Assert.Equal("Invoice & code:\r\n4711\r\npaid", fields["text"]);
        }

        class PdfSource : EmailSourceEmpty
        {
            public void Add(EmailData email, byte[] raw)
            {
                var message = new MailBee.Mime.MailMessage();
                message.LoadMessage(raw);
                AddAttachmentContentToBody(email, message);
            }
        }

        // A source appends the text of a PDF attachment to the body, where fields read it. The
        // pattern that picks PDF attachments by name is hidden (Strings.Get(97794) in
        // EmailSourceBase.AddAttachmentContentToBody), so the attachment's name carries that
        // placeholder.
        [Fact]
        public void PdfAttachmentTextIsAddedToTheBody()
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            var page = builder.AddPage(PageSize.A4);
            page.AddText("Invoice number: 4711", 12, new PdfPoint(50, 700), font);
            page.AddText("Total", 12, new PdfPoint(50, 680), font);
            page.AddText("99.50", 12, new PdfPoint(150, 680), font);
            byte[] raw = Encoding.UTF8.GetBytes("From: shop@example.com\r\nTo: me@example.com\r\nSubject: Order\r\nMIME-Version: 1.0\r\n" +
                "Content-Type: multipart/mixed; boundary=\"b\"\r\n\r\n--b\r\nContent-Type: text/plain\r\n\r\nSee the attachment.\r\n--b\r\n" +
                "Content-Type: application/pdf; name=\"s97794.pdf\"\r\nContent-Disposition: attachment; filename=\"s97794.pdf\"\r\n" +
                "Content-Transfer-Encoding: base64\r\n\r\n" + System.Convert.ToBase64String(builder.Build(), System.Base64FormattingOptions.InsertLineBreaks) + "\r\n--b--\r\n");
            var email = new EmailData(raw);

            new PdfSource().Add(email, raw);
            var fields = Parse(email,
                Regex("number", @"Invoice number: (?<number>\d+)", FieldBase.Body_FieldName),
                Regex("total", @"Total\s+(?<total>[\d.]+)", FieldBase.Body_FieldName));

            Assert.Equal("4711", fields["number"]);
            Assert.Equal("99.50", fields["total"]);
        }
    }
}
