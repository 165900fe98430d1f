// A small replacement written for this project for the DocX API (Xceed.Words.NET / Xceed.Document.NET), handing on to NPOI XWPF.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.XWPF.UserModel;

namespace Xceed.Document.NET
{
    public enum DocumentTypes { Document }

    public enum Alignment { center = (int)ParagraphAlignment.CENTER }

    public enum VerticalAlignment { Center = (int)XWPFTableCell.XWPFVertAlign.CENTER }

    public enum BorderStyle { Tcbs_single = (int)XWPFTable.XWPFBorderType.SINGLE }

    /// <summary>Line width; the value is the width in eighths of a point.</summary>
    public enum BorderSize { two = 4 }

    public enum TableBorderType { Top, Bottom, Left, Right, InsideH, InsideV }

    public enum TableCellMarginType { left, right, top, bottom }

    /// <summary>Number format of a PAGE / NUMPAGES field; normal gives plain digits.</summary>
    public enum PageNumberFormat { normal }

    /// <summary>A table border line; space in points.</summary>
    public class Border
    {
        internal readonly XWPFTable.XWPFBorderType Type;
        internal readonly int Size;
        internal readonly int Space;
        internal readonly string Color;

        public Border(BorderStyle style, BorderSize size, float space, System.Drawing.Color color)
        {
            Type = (XWPFTable.XWPFBorderType)style;
            Size = (int)size;
            Space = (int)space;
            Color = string.Format("{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }
    }

    /// <summary>A picture file read into the document (EMF, PNG, BMP or JPEG by its extension).</summary>
    public class Image
    {
        internal readonly string FileName;
        internal readonly byte[] Data;
        internal readonly PictureType Type;

        internal Image(string fileName)
        {
            FileName = Path.GetFileName(fileName);
            Data = File.ReadAllBytes(fileName);
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".png": Type = PictureType.PNG; break;
                case ".bmp": Type = PictureType.BMP; break;
                case ".jpg":
                case ".jpeg": Type = PictureType.JPEG; break;
                default: Type = PictureType.EMF; break;
            }
        }

        /// <summary>A shown copy of the image, height and width in points.</summary>
        public Picture CreatePicture(float height, float width)
        {
            return new Picture(this, height, width);
        }
    }

    public class Picture
    {
        internal readonly Image Image;
        internal readonly float Height, Width;

        internal Picture(Image image, float height, float width)
        {
            Image = image;
            Height = height;
            Width = width;
        }
    }

    public class Headers
    {
        public Header Odd { get; internal set; }
    }

    public class Footers
    {
        public Footer Odd { get; internal set; }
    }

    public class Header
    {
        private readonly XWPFHeaderFooter _part;
        internal Header(XWPFHeaderFooter part) { _part = part; }

        public List<Paragraph> Paragraphs { get { return _part.Paragraphs.Select(p => new Paragraph(p)).ToList(); } }

        public Paragraph InsertParagraph() { return new Paragraph(_part.CreateParagraph()); }
    }

    public class Footer
    {
        private readonly XWPFHeaderFooter _part;
        internal Footer(XWPFHeaderFooter part) { _part = part; }

        public List<Paragraph> Paragraphs { get { return _part.Paragraphs.Select(p => new Paragraph(p)).ToList(); } }

        public Paragraph InsertParagraph() { return new Paragraph(_part.CreateParagraph()); }
    }
}
