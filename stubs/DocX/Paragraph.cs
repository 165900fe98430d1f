// A small replacement written for this project for the DocX API (Xceed.Words.NET / Xceed.Document.NET), handing on to NPOI XWPF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;

namespace Xceed.Document.NET
{
    public abstract class InsertBeforeOrAfter
    {
        public abstract Table InsertTableBeforeSelf(int rowCount, int columnCount);
    }

    /// <summary>
    /// A paragraph. Font, FontSize and Bold format the runs added by the last Append calls (the
    /// appends since the previous formatting call), or every run if nothing was appended here.
    /// </summary>
    public class Paragraph : InsertBeforeOrAfter
    {
        private readonly XWPFParagraph _p;
        private readonly List<XWPFRun> _lastRuns = new List<XWPFRun>();
        private bool _formatted;

        internal Paragraph(XWPFParagraph p) { _p = p; }

        public Alignment Alignment { set { _p.Alignment = (ParagraphAlignment)value; } }

        public Paragraph Append(string text)
        {
            NewRun().SetText(text);
            return this;
        }

        public Paragraph Font(string fontName)
        {
            return Format(r => r.rFonts = new CT_Fonts { ascii = fontName, hAnsi = fontName, eastAsia = fontName, cs = fontName });
        }

        public Paragraph FontSize(double fontSize)
        {
            ulong halfPoints = (ulong)Math.Round(fontSize * 2);
            return Format(r =>
            {
                r.sz = new CT_HpsMeasure { val = halfPoints };
                r.szCs = new CT_HpsMeasure { val = halfPoints };
            });
        }

        public Paragraph Bold(bool isBold)
        {
            return Format(r => r.b = new CT_OnOff { val = isBold });
        }

        /// <summary>Current page number, as a PAGE field.</summary>
        public void AppendPageNumber(PageNumberFormat format)
        {
            AppendField(" PAGE ");
        }

        /// <summary>Number of pages, as a NUMPAGES field.</summary>
        public void AppendPageCount(PageNumberFormat format)
        {
            AppendField(" NUMPAGES ");
        }

        public Paragraph AppendPicture(Picture picture)
        {
            Image img = picture.Image;
            using (var ms = new MemoryStream(img.Data))
                NewRun().AddPicture(ms, (int)img.Type, img.FileName, Emu(picture.Width), Emu(picture.Height));
            return this;
        }

        /// <summary>Adds a table just before this paragraph, which must lie in a table cell.</summary>
        public override Table InsertTableBeforeSelf(int rowCount, int columnCount)
        {
            var cell = _p.Body as XWPFTableCell;
            if (cell == null)
                throw new NotSupportedException("InsertTableBeforeSelf is only written for paragraphs in table cells.");
            CT_Tc tc = cell.GetCTTc();
            int at = tc.Items.IndexOf(_p.GetCTP());
            var ct = new CT_Tbl();
            tc.Items.Insert(at, ct);
            tc.ItemsElementName.Insert(at, ItemsChoiceTableCellType.tbl);
            var table = new XWPFTable(ct, cell, rowCount, columnCount);
            cell.InsertTable(tc.Items.Cast<object>().Take(at).Count(o => o is CT_Tbl), table);
            return new Table(table, Cell.GetWidth(cell));
        }

        private XWPFRun NewRun()
        {
            if (_formatted)
            {
                _lastRuns.Clear();
                _formatted = false;
            }
            XWPFRun r = _p.CreateRun();
            _lastRuns.Add(r);
            return r;
        }

        private Paragraph Format(Action<CT_RPr> set)
        {
            _formatted = true;
            foreach (XWPFRun r in _lastRuns.Count > 0 ? _lastRuns : _p.Runs.ToList())
            {
                CT_R ctr = r.GetCTR();
                set(ctr.IsSetRPr() ? ctr.rPr : ctr.AddNewRPr());
            }
            return this;
        }

        // A complex field: begin, code, separate, shown value (updated by the reader), end.
        private void AppendField(string code)
        {
            NewRun().GetCTR().AddNewFldChar().fldCharType = ST_FldCharType.begin;
            CT_Text instr = NewRun().GetCTR().AddNewInstrText();
            instr.Value = code;
            instr.space = "preserve";
            NewRun().GetCTR().AddNewFldChar().fldCharType = ST_FldCharType.separate;
            NewRun().SetText("1");
            NewRun().GetCTR().AddNewFldChar().fldCharType = ST_FldCharType.end;
        }

        private static int Emu(float points)
        {
            return (int)Math.Round(points * 12700.0);
        }
    }
}
