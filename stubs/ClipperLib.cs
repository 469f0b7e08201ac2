// Stand-in for ClipperLib (the old Clipper library, polygon offset), which no registry here serves.
// Only the members that the program calls; the offset is handed on to the NuGet package Clipper2.
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;

namespace ClipperLib
{
    public struct IntPoint
    {
        public long X;
        public long Y;

        public IntPoint(long x, long y)
        {
            X = x;
            Y = y;
        }
    }

    public static class Clipper
    {
        public enum JoinType { jtSquare, jtRound, jtMiter }

        // Décale les polygones fermés de delta (positif : vers l'extérieur).
        public static List<List<IntPoint>> OffsetPolygons(List<List<IntPoint>> polys, double delta, JoinType jointype, double limit)
        {
            Paths64 paths = new Paths64(polys.Select(p => new Path64(p.Select(pt => new Point64(pt.X, pt.Y)))));
            Clipper2Lib.JoinType join = jointype == JoinType.jtMiter ? Clipper2Lib.JoinType.Miter
                : jointype == JoinType.jtRound ? Clipper2Lib.JoinType.Round : Clipper2Lib.JoinType.Square;
            Paths64 result = Clipper2Lib.Clipper.InflatePaths(paths, delta, join, EndType.Polygon, limit);
            return result.Select(p => p.Select(pt => new IntPoint(pt.X, pt.Y)).ToList()).ToList();
        }
    }
}
