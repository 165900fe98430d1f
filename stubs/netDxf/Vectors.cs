// A small replacement written for this project for the netDxf API, writing plain ASCII DXF.
namespace netDxf
{
    /// <summary>2D point (value type: callers change X/Y on locals after passing copies on).</summary>
    public struct Vector2
    {
        public Vector2(double x, double y) : this() { X = x; Y = y; }

        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>3D point (value type, like Vector2).</summary>
    public struct Vector3
    {
        public Vector3(double x, double y, double z) : this() { X = x; Y = y; Z = z; }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }
}
