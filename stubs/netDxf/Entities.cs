// A small replacement written for this project for the netDxf API, writing plain ASCII DXF.
using System.Collections.Generic;
using System.Text;
using netDxf.Tables;

namespace netDxf.Entities
{
    /// <summary>Base of every drawable entity.</summary>
    public abstract class EntityObject
    {
        /// <summary>Writes the entity (owned by the given block record) to the ENTITIES section.</summary>
        internal abstract void Write(DxfWriter w, string owner);

        /// <summary>The entity's defining points (vertexes, insertion point) for extents and hatch boundaries.</summary>
        internal abstract IEnumerable<Vector3> Points();
    }

    /// <summary>3D polyline, written as POLYLINE with VERTEX entities and SEQEND.</summary>
    public class Polyline : EntityObject
    {
        public List<PolylineVertex> Vertexes { get; } = new List<PolylineVertex>();
        public bool IsClosed { get; set; }

        internal override void Write(DxfWriter w, string owner)
        {
            string handle = w.Entity("POLYLINE", owner);
            w.Write(100, "AcDb3dPolyline");
            w.Write(66, 1);
            w.Write(10, new Vector3());
            w.Write(70, IsClosed ? 9 : 8); // 8 = 3D polyline, 1 = closed
            foreach (PolylineVertex vertex in Vertexes)
            {
                w.Entity("VERTEX", handle);
                w.Write(100, "AcDbVertex");
                w.Write(100, "AcDb3dPolylineVertex");
                w.Write(10, vertex.Position);
                w.Write(70, 32); // 3D polyline vertex
            }
            w.Entity("SEQEND", handle);
        }

        internal override IEnumerable<Vector3> Points()
        {
            return Vertexes.ConvertAll(v => v.Position);
        }
    }

    public class PolylineVertex
    {
        public PolylineVertex(double x, double y, double z) : this(new Vector3(x, y, z)) { }

        public PolylineVertex(Vector3 position)
        {
            Position = position;
        }

        internal Vector3 Position { get; }
    }

    /// <summary>2D polyline in the XY plane, written as LWPOLYLINE.</summary>
    public class LwPolyline : EntityObject
    {
        public List<LwPolylineVertex> Vertexes { get; } = new List<LwPolylineVertex>();
        public bool IsClosed { get; set; }

        internal override void Write(DxfWriter w, string owner)
        {
            w.Entity("LWPOLYLINE", owner);
            w.Write(100, "AcDbPolyline");
            w.Write(90, Vertexes.Count);
            w.Write(70, IsClosed ? 1 : 0);
            w.Write(43, 0.0);
            foreach (LwPolylineVertex vertex in Vertexes)
            {
                w.Write(10, vertex.Position.X);
                w.Write(20, vertex.Position.Y);
            }
        }

        internal override IEnumerable<Vector3> Points()
        {
            return Vertexes.ConvertAll(v => new Vector3(v.Position.X, v.Position.Y, 0));
        }
    }

    public class LwPolylineVertex
    {
        public LwPolylineVertex(Vector2 position)
        {
            Position = position;
        }

        internal Vector2 Position { get; }
    }

    /// <summary>Where the insertion point sits on the text block (values are the DXF codes).</summary>
    public enum MTextAttachmentPoint
    {
        TopLeft = 1, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
    }

    /// <summary>Multi-line text, written as MTEXT.</summary>
    public class MText : EntityObject
    {
        public MText(string text, Vector2 position, double height, double rectangleWidth, TextStyle style)
        {
            Text = text;
            Position = position;
            Height = height;
            RectangleWidth = rectangleWidth;
            Style = style;
        }

        public MTextAttachmentPoint AttachmentPoint { get; set; } = MTextAttachmentPoint.TopLeft;

        internal string Text { get; }
        internal Vector2 Position { get; }
        internal double Height { get; }
        internal double RectangleWidth { get; }
        internal TextStyle Style { get; }

        internal override void Write(DxfWriter w, string owner)
        {
            w.Entity("MTEXT", owner);
            w.Write(100, "AcDbMText");
            w.Write(10, new Vector3(Position.X, Position.Y, 0));
            w.Write(40, Height);
            w.Write(41, RectangleWidth);
            w.Write(71, (int)AttachmentPoint);
            w.Write(72, 1); // left to right
            // The text is taken literally: MTEXT format characters are escaped, line breaks become \P.
            // Values longer than 250 characters go out in 250-character pieces (code 3), the rest in code 1.
            StringBuilder piece = new StringBuilder();
            foreach (char c in Text ?? "")
            {
                string token = c == '\\' ? "\\\\" : c == '{' ? "\\{" : c == '}' ? "\\}" : c == '\n' ? "\\P"
                    : c == '\r' ? "" : c.ToString();
                if (piece.Length + token.Length > 250)
                {
                    w.Write(3, piece.ToString());
                    piece.Clear();
                }
                piece.Append(token);
            }
            w.Write(1, piece.ToString());
            w.Write(7, Style?.Name ?? "Standard");
            w.Write(73, 1);
            w.Write(44, 1.0);
        }

        internal override IEnumerable<Vector3> Points()
        {
            yield return new Vector3(Position.X, Position.Y, 0);
        }
    }
}
