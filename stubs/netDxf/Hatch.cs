// A small replacement written for this project for the netDxf API, writing plain ASCII DXF.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace netDxf.Entities
{
    /// <summary>A hatch pattern read from an AutoCAD .pat file.</summary>
    public class HatchPattern
    {
        private HatchPattern(string name, List<double[]> lines)
        {
            Name = name;
            Lines = lines;
        }

        /// <summary>Pattern scale; multiplies origins, offsets and dashes of the pattern lines.</summary>
        public double Scale { get; set; } = 1.0;

        internal string Name { get; }

        /// <summary>Line families as in the .pat file: angle, x-origin, y-origin, delta-x, delta-y, dashes...</summary>
        internal List<double[]> Lines { get; }

        /// <summary>
        /// Reads the first pattern of a .pat file: a "*NAME, description" line followed by line-family
        /// lines, up to the next "*" line. ";" starts a comment. The file is UTF-8, or else the system
        /// code page (e.g. GBK on Chinese Windows).
        /// </summary>
        public static HatchPattern FromFile(string file)
        {
            byte[] bytes = File.ReadAllBytes(file);
            string text;
            try
            {
                text = new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (ArgumentException)
            {
                text = Encoding.Default.GetString(bytes);
            }

            string name = null;
            List<double[]> lines = new List<double[]>();
            foreach (string raw in text.TrimStart('\uFEFF').Split('\n'))
            {
                string line = raw.Split(';')[0].Trim();
                if (line.Length == 0)
                    continue;
                if (line[0] == '*')
                {
                    if (name != null)
                        break;
                    name = line.Substring(1).Split(',')[0].Trim();
                }
                else if (name != null)
                {
                    lines.Add(line.Split(',').Select(s => double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture)).ToArray());
                }
            }
            if (string.IsNullOrEmpty(name))
                name = Path.GetFileNameWithoutExtension(file);
            return new HatchPattern(name, lines);
        }
    }

    /// <summary>One boundary loop of a hatch, made of the given entities' vertexes in order.</summary>
    public class HatchBoundaryPath
    {
        public HatchBoundaryPath(List<EntityObject> edges)
        {
            Edges = edges;
        }

        internal List<EntityObject> Edges { get; }
    }

    /// <summary>
    /// A pattern-filled area, written as HATCH with polyline boundary paths and the pattern's line
    /// families. It is written non-associative (no link to the boundary entities).
    /// </summary>
    public class Hatch : EntityObject
    {
        public Hatch(HatchPattern pattern, List<HatchBoundaryPath> paths, bool associative)
        {
            Pattern = pattern;
            BoundaryPaths = paths;
        }

        internal HatchPattern Pattern { get; }
        internal List<HatchBoundaryPath> BoundaryPaths { get; }

        internal override void Write(DxfWriter w, string owner)
        {
            bool solid = Pattern.Lines.Count == 0;
            w.Entity("HATCH", owner);
            w.Write(100, "AcDbHatch");
            w.Write(10, new Vector3());
            w.Write(210, new Vector3(0, 0, 1));
            w.Write(2, Pattern.Name);
            w.Write(70, solid ? 1 : 0);
            w.Write(71, 0);
            w.Write(91, BoundaryPaths.Count);
            for (int i = 0; i < BoundaryPaths.Count; i++)
            {
                List<Vector3> points = BoundaryPaths[i].Edges.SelectMany(e => e.Points()).ToList();
                w.Write(92, i == 0 ? 3 : 2); // 2 = polyline, 1 = external
                w.Write(72, 0); // no bulges
                w.Write(73, 1); // closed
                w.Write(93, points.Count);
                foreach (Vector3 p in points)
                {
                    w.Write(10, p.X);
                    w.Write(20, p.Y);
                }
                w.Write(97, 0);
            }
            w.Write(75, 0); // odd parity
            w.Write(76, solid ? 1 : 2); // predefined SOLID, else custom
            if (!solid)
            {
                // DXF stores the lines as drawn: scaled, with the offset turned by the line angle.
                double s = Pattern.Scale;
                w.Write(52, 0.0);
                w.Write(41, s);
                w.Write(77, 0);
                w.Write(78, Pattern.Lines.Count);
                foreach (double[] line in Pattern.Lines)
                {
                    double a = line[0] * Math.PI / 180;
                    w.Write(53, line[0]);
                    w.Write(43, line[1] * s);
                    w.Write(44, line[2] * s);
                    w.Write(45, (line[3] * Math.Cos(a) - line[4] * Math.Sin(a)) * s);
                    w.Write(46, (line[3] * Math.Sin(a) + line[4] * Math.Cos(a)) * s);
                    w.Write(79, line.Length - 5);
                    for (int k = 5; k < line.Length; k++)
                        w.Write(49, line[k] * s);
                }
            }
            w.Write(98, 0);
        }

        internal override IEnumerable<Vector3> Points()
        {
            return BoundaryPaths.SelectMany(p => p.Edges).SelectMany(e => e.Points());
        }
    }
}
