// A small replacement written for this project for the netDxf API, writing plain ASCII DXF.
using System.Globalization;
using System.IO;
using System.Text;
using netDxf.Blocks;
using netDxf.Collections;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Objects;
using netDxf.Tables;

namespace netDxf
{
    /// <summary>
    /// A drawing: entities go to model space; Save writes an AutoCAD 2007 (AC1021) ASCII DXF with the
    /// minimal HEADER, CLASSES, TABLES, BLOCKS, ENTITIES and OBJECTS sections, all on layer 0.
    /// From AC1021 on a DXF file is UTF-8, so Chinese text is written as it is.
    /// </summary>
    public class DxfDocument
    {
        private readonly EntityCollection _entities = new EntityCollection();

        public void AddEntity(EntityObject entity)
        {
            _entities.Add(entity);
        }

        public void Save(string file)
        {
            DxfWriter body = new DxfWriter();
            string modelSpace = body.NewHandle();
            string paperSpace = body.NewHandle();
            body.Write(0, "SECTION");
            body.Write(2, "CLASSES");
            body.Write(0, "ENDSEC");
            TableSection.Write(body, _entities, modelSpace, paperSpace);
            BlockSection.Write(body, modelSpace, paperSpace);
            body.Write(0, "SECTION");
            body.Write(2, "ENTITIES");
            foreach (EntityObject entity in _entities)
                entity.Write(body, modelSpace);
            body.Write(0, "ENDSEC");
            ObjectSection.Write(body);

            DxfWriter head = new DxfWriter();
            HeaderSection.Write(head, _entities, body.HandleSeed);
            File.WriteAllText(file, head.ToString() + body + "0\r\nEOF\r\n", new UTF8Encoding(false));
        }
    }

    /// <summary>
    /// Writes group-code/value line pairs and hands out entity handles.
    /// </summary>
    internal sealed class DxfWriter
    {
        private readonly StringBuilder _text = new StringBuilder();
        private int _lastHandle;

        /// <summary>The first handle not yet used ($HANDSEED).</summary>
        public string HandleSeed => (_lastHandle + 1).ToString("X");

        public string NewHandle()
        {
            return (++_lastHandle).ToString("X");
        }

        public void Write(int code, string value)
        {
            _text.Append(code).Append("\r\n").Append(value).Append("\r\n");
        }

        public void Write(int code, int value)
        {
            Write(code, value.ToString(CultureInfo.InvariantCulture));
        }

        public void Write(int code, double value)
        {
            Write(code, value.ToString("0.0###############", CultureInfo.InvariantCulture));
        }

        /// <summary>A point: codes code, code+10, code+20.</summary>
        public void Write(int code, Vector3 point)
        {
            Write(code, point.X);
            Write(code + 10, point.Y);
            Write(code + 20, point.Z);
        }

        /// <summary>Starts an entity on layer 0 owned by owner; returns its handle.</summary>
        public string Entity(string type, string owner, bool paperSpace = false)
        {
            string handle = NewHandle();
            Write(0, type);
            Write(5, handle);
            Write(330, owner);
            Write(100, "AcDbEntity");
            if (paperSpace)
                Write(67, 1);
            Write(8, "0");
            return handle;
        }

        /// <summary>Starts a symbol table record (DIMSTYLE records carry their handle in code 105).</summary>
        public void Record(string type, string table, string subclass, string name, string handle = null)
        {
            Write(0, type);
            Write(type == "DIMSTYLE" ? 105 : 5, handle ?? NewHandle());
            Write(330, table);
            Write(100, "AcDbSymbolTableRecord");
            Write(100, subclass);
            Write(2, name);
            Write(70, 0);
        }

        public override string ToString()
        {
            return _text.ToString();
        }
    }
}
