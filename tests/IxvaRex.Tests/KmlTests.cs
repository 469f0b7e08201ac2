/*
 * Checks that OpenKMLDialog reads named polygons the same way from a plain KML file and from a KMZ
 * archive, and fixes how Clipper's polygon offset grows a square. AssertTwoPolygons holds the
 * checks shared by both file formats. The Kml constant is also used by KmlSelectionTests, which
 * keeps its text up to the first Placemark.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace IxvaRex.Tests
{
    public class KmlTests
    {
        // Deux polygones nommés : l'un sous son Placemark, l'autre dans une MultiGeometry.
        internal const string Kml = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<kml xmlns=""http://www.opengis.net/kml/2.2""><Document><Folder>
<Placemark><name>Zone A</name><Polygon><outerBoundaryIs><LinearRing><coordinates>
2.0,48.0,0 2.1,48.0,0 2.1,48.1,0 2.0,48.1,0 2.0,48.0,0</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>
<Placemark><name>Zone B</name><MultiGeometry><Polygon><outerBoundaryIs><LinearRing><coordinates>
3.0,45.0 3.2,45.0 3.2,45.2 3.0,45.0</coordinates></LinearRing></outerBoundaryIs></Polygon></MultiGeometry></Placemark>
</Folder></Document></kml>";

        static void AssertTwoPolygons(string path)
        {
            OpenKMLDialog dlg = new OpenKMLDialog(path);
            // One entry per polygon in document order; Zone B sits inside a MultiGeometry, so the
            // reader has to look below the Placemark's direct children.
            List<Zenreza.PolyKml.Poly_kml> polys = dlg.Polys.Poly_kml;
            Assert.Equal(new[] { "Zone A", "Zone B" }, polys.Select(p => p.Name));
            // Zone A's ring keeps all five points, including the closing point that repeats the
            // first.
            Assert.Equal(5, polys[0].CoordCollect.Count);
            // Coordinates are read longitude first: element 2 of Zone A is 2.1,48.1,0, so its
            // latitude is 48.1; element 1 of Zone B is 3.2,45.0, written without altitude, so its
            // longitude is 3.2.
            Assert.Equal(48.1, polys[0].CoordCollect.ElementAt(2).Latitude, 6);
            Assert.Equal(3.2, polys[1].CoordCollect.ElementAt(1).Longitude, 6);
            dlg.Dispose();
        }

        [Fact]
        public void KmlPolygonsAreReadWithTheirNames()
        {
            string path = Path.Combine(CodecTests.TempDir(), "zone.kml");
            File.WriteAllText(path, Kml);
            AssertTwoPolygons(path);
        }

        [Fact]
        public void KmzPolygonsAreReadFromTheArchive()
        {
            string path = Path.Combine(CodecTests.TempDir(), "zone.kmz");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry("doc.kml").Open()))
            {
                w.Write(Kml);
            }
            AssertTwoPolygons(path);
        }

        [Fact]
        public void OffsetOfFiltrageRectVegetGrowsTheSquare()
        {
            // Les arguments de Filtrage_RectVeget_from_Poly : marge 60, jtMiter, limite 1.
            List<List<ClipperLib.IntPoint>> square = new List<List<ClipperLib.IntPoint>> { new List<ClipperLib.IntPoint> {
                new ClipperLib.IntPoint(0, 0), new ClipperLib.IntPoint(1000, 0), new ClipperLib.IntPoint(1000, 1000), new ClipperLib.IntPoint(0, 1000) } };
            // Each straight edge of the 0 to 1000 square moves out by 60 whatever the miter limit
            // does to the corners, so the bounds become -60 to 1060 on both axes.
            List<ClipperLib.IntPoint> grown = ClipperLib.Clipper.OffsetPolygons(square, 60, ClipperLib.Clipper.JoinType.jtMiter, 1)[0];
            Assert.Equal(-60, grown.Min(p => p.X));
            Assert.Equal(1060, grown.Max(p => p.X));
            Assert.Equal(-60, grown.Min(p => p.Y));
            Assert.Equal(1060, grown.Max(p => p.Y));
        }
    }
}
