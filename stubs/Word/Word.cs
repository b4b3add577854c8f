// Stands in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word), which cannot be
// had here. It has only the members that Report/ReportClass.cs uses and does the document work
// itself on HTML text: the template is an HTML file whose bookmarks are <a name="Name"></a>
// anchors, "\endofdoc" is the end of the body, text is inserted HTML-escaped after the bookmark,
// a paragraph break is <br>, pictures are embedded as data: URIs. While the application is
// Visible, the document is written out after each change as Report.html beside the template
// (Report\Report.html in the exe folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        bool Visible { set; }
        Documents Documents { get; }
    }

    public class ApplicationClass : _Application
    {
        internal bool IsVisible;
        private Documents documents;

        public ApplicationClass()
        {
            documents = new Documents(this);
        }

        public Documents Documents
        {
            get { return documents; }
        }

        public bool Visible
        {
            set
            {
                IsVisible = value;
                foreach (_Document doc in documents.List)
                    doc.Save();
            }
        }
    }

    public class Documents
    {
        internal List<_Document> List = new List<_Document>();
        private ApplicationClass application;

        internal Documents(ApplicationClass application)
        {
            this.application = application;
        }

        public _Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            _Document doc = new _Document(application, ((string)Template).Replace('\\', Path.DirectorySeparatorChar));
            List.Add(doc);
            return doc;
        }
    }

    public class _Document
    {
        internal string Html;
        private string outputPath;
        private ApplicationClass application;

        internal _Document(ApplicationClass application, string template)
        {
            this.application = application;
            Html = File.ReadAllText(template);
            outputPath = Path.Combine(Path.GetDirectoryName(template), "Report.html");
            Save();
        }

        public Bookmarks Bookmarks
        {
            get { return new Bookmarks(this); }
        }

        public Range Content
        {
            get { return new Range(this, 0, Html.Length); }
        }

        internal void Replace(int at, int cut, string html)
        {
            Html = Html.Remove(at, cut).Insert(at, html);
            Save();
        }

        internal void Save()
        {
            if (application.IsVisible)
                File.WriteAllText(outputPath, Html);
        }
    }

    public class Bookmarks
    {
        private _Document doc;

        internal Bookmarks(_Document doc)
        {
            this.doc = doc;
        }

        public Bookmark get_Item(ref object Index)
        {
            string name = (string)Index;
            int at;
            if (name == "\\endofdoc")
            {
                at = doc.Html.LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
                if (at < 0)
                    at = doc.Html.Length;
            }
            else
            {
                string anchor = "<a name=\"" + name + "\"></a>";
                at = doc.Html.IndexOf(anchor, StringComparison.OrdinalIgnoreCase);
                if (at < 0)
                    throw new COMException("The requested member of the collection does not exist.", unchecked((int)0x800A1735));
                at += anchor.Length;
            }
            return new Bookmark(new Range(doc, at, at));
        }
    }

    public class Bookmark
    {
        internal Bookmark(Range range)
        {
            Range = range;
        }

        public Range Range { get; private set; }
    }

    public class Range
    {
        internal _Document Doc;
        internal int Start;
        internal int End;
        private bool bold;

        internal Range(_Document doc, int start, int end)
        {
            Doc = doc;
            Start = start;
            End = end;
        }

        // Puts html at a place inside the range (or at its end), which grows to hold it.
        internal void Put(int at, int cut, string html)
        {
            Doc.Replace(at, cut, html);
            End += html.Length - cut;
        }

        private string Format(string text)
        {
            string html = WebUtility.HtmlEncode(text ?? "");
            return bold ? "<b>" + html + "</b>" : html;
        }

        public int Bold
        {
            set
            {
                bold = value != 0;
                if (bold && End > Start)
                {
                    Put(End, 0, "</b>");
                    Put(Start, 0, "<b>");
                }
            }
        }

        public string Text
        {
            set { Put(Start, End - Start, Format(value)); }
        }

        public void InsertAfter(string Text)
        {
            Put(End, 0, Format(Text));
        }

        public void InsertParagraphAfter()
        {
            Put(End, 0, "<br>");
        }

        public void InsertParagraphBefore()
        {
            Put(Start, 0, "<br>");
        }

        public InlineShapes InlineShapes
        {
            get { return new InlineShapes(this); }
        }

        public Paragraphs Paragraphs
        {
            get { return new Paragraphs(Doc); }
        }
    }

    public class InlineShapes
    {
        private Range range;

        internal InlineShapes(Range range)
        {
            this.range = range;
        }

        // The picture goes at the end of the range, after what InsertParagraphAfter added.
        public void AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            string type = Path.GetExtension(FileName).TrimStart('.').ToLowerInvariant();
            string data = Convert.ToBase64String(File.ReadAllBytes(FileName));
            range.Put(range.End, 0, "<img src=\"data:image/" + type + ";base64," + data + "\">");
        }
    }

    public class Paragraphs
    {
        private _Document doc;

        internal Paragraphs(_Document doc)
        {
            this.doc = doc;
        }

        // Adds an empty paragraph before the given range.
        public Paragraph Add(ref object Range)
        {
            int at = ((Range)Range).Start;
            doc.Replace(at, 0, "<div></div>");
            return new Paragraph(new Range(doc, at + 5, at + 5));
        }
    }

    public class Paragraph
    {
        internal Paragraph(Range range)
        {
            Range = range;
        }

        public Range Range { get; private set; }
    }
}
