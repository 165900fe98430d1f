// A small replacement written for this project for the netDxf API, writing plain ASCII DXF.
using System;
using netDxf.Collections;

namespace netDxf.Tables
{
    /// <summary>A text style: its name and font file (e.g. a .ttf).</summary>
    public class TextStyle
    {
        public TextStyle(string name, string fontFile)
        {
            Name = name;
            FontFile = fontFile;
        }

        /// <summary>
        /// In netDxf a text style's name and font file can be read by any caller, but here both are
        /// internal and read-only, so only this stub's own section writers read them.
        /// </summary>
        internal string Name { get; }
        internal string FontFile { get; }
    }

    /// <summary>The symbol tables an AC1021 file needs, plus the text styles of the texts.</summary>
    internal static class TableSection
    {
        public static void Write(DxfWriter w, EntityCollection entities, string modelSpace, string paperSpace)
        {
            w.Write(0, "SECTION");
            w.Write(2, "TABLES");

            // The active view shows the whole drawing.
            entities.Extents(out Vector3 min, out Vector3 max);
            string table = Table(w, "VPORT", 1);
            w.Record("VPORT", table, "AcDbViewportTableRecord", "*ACTIVE");
            w.Write(10, 0.0);
            w.Write(20, 0.0);
            w.Write(11, 1.0);
            w.Write(21, 1.0);
            w.Write(12, (min.X + max.X) / 2);
            w.Write(22, (min.Y + max.Y) / 2);
            double height = Math.Max(max.Y - min.Y, (max.X - min.X) / 1.5) * 1.1;
            w.Write(40, height > 0 ? height : 1.0);
            w.Write(41, 1.5);
            w.Write(0, "ENDTAB");

            table = Table(w, "LTYPE", 3);
            foreach (string name in new[] { "ByBlock", "ByLayer", "Continuous" })
            {
                w.Record("LTYPE", table, "AcDbLinetypeTableRecord", name);
                w.Write(3, name == "Continuous" ? "Solid line" : "");
                w.Write(72, 65);
                w.Write(73, 0);
                w.Write(40, 0.0);
            }
            w.Write(0, "ENDTAB");

            table = Table(w, "LAYER", 1);
            w.Record("LAYER", table, "AcDbLayerTableRecord", "0");
            w.Write(62, 7);
            w.Write(6, "Continuous");
            w.Write(0, "ENDTAB");

            var styles = entities.Styles();
            if (!styles.Exists(s => string.Equals(s.Name, "Standard", StringComparison.OrdinalIgnoreCase)))
                styles.Insert(0, new TextStyle("Standard", "txt"));
            table = Table(w, "STYLE", styles.Count);
            foreach (TextStyle style in styles)
            {
                w.Record("STYLE", table, "AcDbTextStyleTableRecord", style.Name);
                w.Write(40, 0.0);
                w.Write(41, 1.0);
                w.Write(50, 0.0);
                w.Write(71, 0);
                w.Write(42, 2.5);
                w.Write(3, style.FontFile);
                w.Write(4, "");
            }
            w.Write(0, "ENDTAB");

            Table(w, "VIEW", 0);
            w.Write(0, "ENDTAB");
            Table(w, "UCS", 0);
            w.Write(0, "ENDTAB");

            table = Table(w, "APPID", 1);
            w.Record("APPID", table, "AcDbRegAppTableRecord", "ACAD");
            w.Write(0, "ENDTAB");

            table = Table(w, "DIMSTYLE", 1);
            w.Write(100, "AcDbDimStyleTable");
            w.Record("DIMSTYLE", table, "AcDbDimStyleTableRecord", "Standard");
            w.Write(0, "ENDTAB");

            table = Table(w, "BLOCK_RECORD", 2);
            w.Record("BLOCK_RECORD", table, "AcDbBlockTableRecord", "*Model_Space", modelSpace);
            w.Record("BLOCK_RECORD", table, "AcDbBlockTableRecord", "*Paper_Space", paperSpace);
            w.Write(0, "ENDTAB");

            w.Write(0, "ENDSEC");
        }

        private static string Table(DxfWriter w, string name, int count)
        {
            string handle = w.NewHandle();
            w.Write(0, "TABLE");
            w.Write(2, name);
            w.Write(5, handle);
            w.Write(330, "0");
            w.Write(100, "AcDbSymbolTable");
            w.Write(70, count);
            return handle;
        }
    }
}
