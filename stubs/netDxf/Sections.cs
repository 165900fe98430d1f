// A small replacement written for this project for the netDxf API, writing plain ASCII DXF.
using System;
using System.Collections.Generic;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf.Collections
{
    /// <summary>The entities of a document, with what the tables and header need from them.</summary>
    internal sealed class EntityCollection : List<EntityObject>
    {
        /// <summary>The text styles used by the texts, one per name (names ignore case in DXF).</summary>
        public List<TextStyle> Styles()
        {
            List<TextStyle> styles = new List<TextStyle>();
            foreach (EntityObject entity in this)
            {
                TextStyle style = (entity as MText)?.Style;
                if (style != null && !styles.Exists(s => string.Equals(s.Name, style.Name, StringComparison.OrdinalIgnoreCase)))
                    styles.Add(style);
            }
            return styles;
        }

        /// <summary>Lowest and highest corner of all points (0,0,0 when there are none).</summary>
        public void Extents(out Vector3 min, out Vector3 max)
        {
            bool any = false;
            min = max = new Vector3();
            foreach (EntityObject entity in this)
                foreach (Vector3 p in entity.Points())
                {
                    min = any ? new Vector3(Math.Min(min.X, p.X), Math.Min(min.Y, p.Y), Math.Min(min.Z, p.Z)) : p;
                    max = any ? new Vector3(Math.Max(max.X, p.X), Math.Max(max.Y, p.Y), Math.Max(max.Z, p.Z)) : p;
                    any = true;
                }
        }
    }
}

namespace netDxf.Header
{
    internal static class HeaderSection
    {
        public static void Write(DxfWriter w, Collections.EntityCollection entities, string handleSeed)
        {
            entities.Extents(out Vector3 min, out Vector3 max);
            w.Write(0, "SECTION");
            w.Write(2, "HEADER");
            w.Write(9, "$ACADVER");
            w.Write(1, "AC1021");
            w.Write(9, "$DWGCODEPAGE");
            w.Write(3, "ANSI_1252");
            w.Write(9, "$INSBASE");
            w.Write(10, new Vector3());
            w.Write(9, "$EXTMIN");
            w.Write(10, min);
            w.Write(9, "$EXTMAX");
            w.Write(10, max);
            w.Write(9, "$HANDSEED");
            w.Write(5, handleSeed);
            w.Write(0, "ENDSEC");
        }
    }
}

namespace netDxf.Blocks
{
    /// <summary>The two empty layout blocks every AC1021 file has; their entities are in ENTITIES.</summary>
    internal static class BlockSection
    {
        public static void Write(DxfWriter w, string modelSpace, string paperSpace)
        {
            w.Write(0, "SECTION");
            w.Write(2, "BLOCKS");
            foreach (string record in new[] { modelSpace, paperSpace })
            {
                bool paper = record == paperSpace;
                string name = paper ? "*Paper_Space" : "*Model_Space";
                w.Entity("BLOCK", record, paper);
                w.Write(100, "AcDbBlockBegin");
                w.Write(2, name);
                w.Write(70, 0);
                w.Write(10, new Vector3());
                w.Write(3, name);
                w.Write(1, "");
                w.Entity("ENDBLK", record, paper);
                w.Write(100, "AcDbBlockEnd");
            }
            w.Write(0, "ENDSEC");
        }
    }
}

namespace netDxf.Objects
{
    /// <summary>The root dictionary with its (empty) ACAD_GROUP dictionary.</summary>
    internal static class ObjectSection
    {
        public static void Write(DxfWriter w)
        {
            string root = w.NewHandle();
            string groups = w.NewHandle();
            w.Write(0, "SECTION");
            w.Write(2, "OBJECTS");
            w.Write(0, "DICTIONARY");
            w.Write(5, root);
            w.Write(330, "0");
            w.Write(100, "AcDbDictionary");
            w.Write(281, 1);
            w.Write(3, "ACAD_GROUP");
            w.Write(350, groups);
            w.Write(0, "DICTIONARY");
            w.Write(5, groups);
            w.Write(330, root);
            w.Write(100, "AcDbDictionary");
            w.Write(281, 1);
            w.Write(0, "ENDSEC");
        }
    }
}
