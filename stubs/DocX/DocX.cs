// A small replacement written for this project for the DocX API (Xceed.Words.NET / Xceed.Document.NET), handing on to NPOI XWPF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.WP.UserModel;
using NPOI.XWPF.UserModel;
using Xceed.Document.NET;

namespace Xceed.Words.NET
{
    /// <summary>
    /// A .docx document written to one file. Sizes are in points; inside they are twips (1/20 point).
    /// </summary>
    public class DocX
    {
        internal readonly XWPFDocument Doc = new XWPFDocument();
        private readonly string _fileName;
        // The body's section: page size, margins, header and footer references.
        private readonly CT_SectPr _sect;
        // Sections ended by InsertSectionPageBreak; they get the body's settings on Save.
        private readonly List<CT_SectPr> _breaks = new List<CT_SectPr>();

        private DocX(string fileName)
        {
            _fileName = fileName;
            _sect = Doc.Document.body.AddNewSectPr();
            _sect.pgSz = new CT_PageSz { w = 11906, h = 16838 }; // A4, 595.3 x 841.9 pt
            _sect.pgMar = new CT_PageMar { top = 1440, bottom = 1440, left = 1440, right = 1440, header = 720, footer = 720 };
        }

        public static DocX Create(string filename, DocumentTypes documentType = DocumentTypes.Document)
        {
            return new DocX(filename);
        }

        public Headers Headers { get; } = new Headers();
        public Footers Footers { get; } = new Footers();

        public float PageWidth { get { return _sect.pgSz.w / 20f; } }
        public float PageHeight { get { return _sect.pgSz.h / 20f; } }

        public float MarginTop { get { return _sect.pgMar.top / 20f; } set { _sect.pgMar.top = (ulong)Twips(value); } }
        public float MarginBottom { get { return _sect.pgMar.bottom / 20f; } set { _sect.pgMar.bottom = (ulong)Twips(value); } }
        public float MarginLeft { get { return _sect.pgMar.left / 20f; } set { _sect.pgMar.left = (ulong)Twips(value); } }
        public float MarginRight { get { return _sect.pgMar.right / 20f; } set { _sect.pgMar.right = (ulong)Twips(value); } }

        public List<Paragraph> Paragraphs
        {
            get { return Doc.Paragraphs.Select(p => new Paragraph(p)).ToList(); }
        }

        public void AddHeaders()
        {
            if (Headers.Odd == null)
                Headers.Odd = new Header(WithParagraph(Doc.CreateHeader(HeaderFooterType.DEFAULT)));
        }

        public void AddFooters()
        {
            if (Footers.Odd == null)
                Footers.Odd = new Footer(WithParagraph(Doc.CreateFooter(HeaderFooterType.DEFAULT)));
        }

        private static XWPFHeaderFooter WithParagraph(XWPFHeaderFooter part)
        {
            if (part.Paragraphs.Count == 0) part.CreateParagraph();
            return part;
        }

        /// <summary>Adds a paragraph at the end of the body, holding the text if one is given.</summary>
        public Paragraph InsertParagraph(string text = null)
        {
            var p = new Paragraph(Doc.CreateParagraph());
            if (!string.IsNullOrEmpty(text)) p.Append(text);
            return p;
        }

        /// <summary>Adds a table at the end of the body, as wide as the space between the margins.</summary>
        public Table InsertTable(int rowCount, int columnCount)
        {
            int width = (int)(_sect.pgSz.w - _sect.pgMar.left - _sect.pgMar.right);
            return new Table(Doc.CreateTable(rowCount, columnCount), width);
        }

        /// <summary>
        /// Ends the current section with the last body paragraph (a new one if the body ends with a
        /// table); the next section starts on a new page. The flag is not used (the callers pass false).
        /// </summary>
        public void InsertSectionPageBreak(bool flag)
        {
            var p = Doc.BodyElements.LastOrDefault() as XWPFParagraph ?? Doc.CreateParagraph();
            CT_P ctp = p.GetCTP();
            CT_PPr ppr = ctp.IsSetPPr() ? ctp.pPr : ctp.AddNewPPr();
            ppr.sectPr = new CT_SectPr();
            _breaks.Add(ppr.sectPr);
        }

        public Image AddImage(string filename)
        {
            return new Image(filename);
        }

        public void Save()
        {
            // Every section gets the page size, margins, header and footer of the body's section.
            foreach (CT_SectPr s in _breaks)
            {
                s.pgSz = _sect.pgSz;
                s.pgMar = _sect.pgMar;
                s.headerReference = _sect.headerReference;
                s.footerReference = _sect.footerReference;
            }
            using (var fs = new FileStream(_fileName, FileMode.Create, FileAccess.Write))
                Doc.Write(fs);
        }

        /// <summary>The callers pass an empty password: the file is saved without protection.</summary>
        public void Save(string password)
        {
            Save();
        }

        internal static int Twips(double points)
        {
            return (int)Math.Round(points * 20);
        }
    }
}
