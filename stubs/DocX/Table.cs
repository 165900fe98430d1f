// A small replacement written for this project for the DocX API (Xceed.Words.NET / Xceed.Document.NET), handing on to NPOI XWPF.
using System.Collections.Generic;
using System.Linq;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using Xceed.Words.NET;

namespace Xceed.Document.NET
{
    /// <summary>A table; widths, margins and heights in points.</summary>
    public class Table
    {
        internal readonly XWPFTable T;

        /// <summary>Wraps a new table: no borders, equal columns over the given width (twips).</summary>
        internal Table(XWPFTable table, int widthTwips)
        {
            T = table;
            CT_Tbl ct = T.GetCTTbl();
            ct.tblPr.tblBorders = null;
            int cols = ct.tblGrid.gridCol.Count;
            for (int i = 0; i < cols; i++)
                SetColumnWidth(i, widthTwips / 20.0 / cols, true);
        }

        public List<Row> Rows { get { return T.Rows.Select(r => new Row(r)).ToList(); } }

        public void SetBorder(TableBorderType borderType, Border border)
        {
            switch (borderType)
            {
                case TableBorderType.Top: T.SetTopBorder(border.Type, border.Size, border.Space, border.Color); break;
                case TableBorderType.Bottom: T.SetBottomBorder(border.Type, border.Size, border.Space, border.Color); break;
                case TableBorderType.Left: T.SetLeftBorder(border.Type, border.Size, border.Space, border.Color); break;
                case TableBorderType.Right: T.SetRightBorder(border.Type, border.Size, border.Space, border.Color); break;
                case TableBorderType.InsideH: T.SetInsideHBorder(border.Type, border.Size, border.Space, border.Color); break;
                case TableBorderType.InsideV: T.SetInsideVBorder(border.Type, border.Size, border.Space, border.Color); break;
            }
        }

        /// <summary>Default cell margin of one side for all cells.</summary>
        public void SetTableCellMargin(TableCellMarginType type, double margin)
        {
            CT_TblPr pr = T.GetCTTbl().tblPr;
            CT_TblCellMar m = pr.IsSetTblCellMar() ? pr.tblCellMar : pr.AddNewTblCellMar();
            var w = new CT_TblWidth { w = DocX.Twips(margin).ToString(), type = ST_TblWidth.dxa };
            switch (type)
            {
                case TableCellMarginType.left: m.left = w; break;
                case TableCellMarginType.right: m.right = w; break;
                case TableCellMarginType.top: m.top = w; break;
                case TableCellMarginType.bottom: m.bottom = w; break;
            }
        }

        /// <summary>
        /// Width of one grid column; with setCells also the width of the cells at that index in every
        /// row. The table width becomes the sum of the columns.
        /// </summary>
        public void SetColumnWidth(int index, double width, bool setCells)
        {
            CT_Tbl ct = T.GetCTTbl();
            int tw = DocX.Twips(width);
            ct.tblGrid.gridCol[index].w = (ulong)tw;
            if (setCells)
                foreach (XWPFTableRow r in T.Rows)
                {
                    XWPFTableCell c = r.GetCell(index);
                    if (c != null) Cell.SetWidth(c, tw);
                }
            ulong sum = 0;
            foreach (CT_TblGridCol g in ct.tblGrid.gridCol) sum += g.w;
            ct.tblPr.tblW = new CT_TblWidth { w = sum.ToString(), type = ST_TblWidth.dxa };
        }
    }

    public class Row
    {
        private readonly XWPFTableRow _row;
        internal Row(XWPFTableRow row) { _row = row; }

        /// <summary>Least height of the row.</summary>
        public double Height { set { _row.Height = DocX.Twips(value); } }

        public List<Cell> Cells { get { return _row.GetTableCells().Select(c => new Cell(c)).ToList(); } }

        /// <summary>
        /// Joins the cells startIndex..endIndex into the first one. Their paragraphs move into it in
        /// order, so it then holds one paragraph per joined cell.
        /// </summary>
        public void MergeCells(int startIndex, int endIndex)
        {
            XWPFTableCell first = _row.GetCell(startIndex);
            CT_Tc tc = first.GetCTTc();
            int width = Cell.GetWidth(first);
            for (int k = startIndex + 1; k <= endIndex; k++)
            {
                XWPFTableCell c = _row.GetCell(k);
                width += Cell.GetWidth(c);
                foreach (XWPFParagraph p in c.Paragraphs)
                {
                    tc.Items.Add(p.GetCTP());
                    tc.ItemsElementName.Add(ItemsChoiceTableCellType.p);
                    first.AddParagraph(new XWPFParagraph(p.GetCTP(), first));
                }
            }
            _row.MergeCells(startIndex, endIndex);
            Cell.SetWidth(first, width);
        }
    }

    public class Cell
    {
        private readonly XWPFTableCell _cell;
        internal Cell(XWPFTableCell cell) { _cell = cell; }

        public VerticalAlignment VerticalAlignment
        {
            set { _cell.SetVerticalAlignment((XWPFTableCell.XWPFVertAlign)value); }
        }

        public List<Paragraph> Paragraphs { get { return _cell.Paragraphs.Select(p => new Paragraph(p)).ToList(); } }

        public void RemoveParagraphAt(int index)
        {
            _cell.RemoveParagraph(index);
        }

        internal static int GetWidth(XWPFTableCell c)
        {
            int w;
            CT_TcPr pr = c.GetCTTc().tcPr;
            return pr != null && pr.tcW != null && int.TryParse(pr.tcW.w, out w) ? w : 0;
        }

        internal static void SetWidth(XWPFTableCell c, int twips)
        {
            CT_Tc tc = c.GetCTTc();
            CT_TcPr pr = tc.tcPr ?? tc.AddNewTcPr();
            pr.tcW = new CT_TblWidth { w = twips.ToString(), type = ST_TblWidth.dxa };
        }
    }
}
