// Stand-in for SharpKml (KML/KMZ reading), which no registry here serves.
// Only the members that the program calls: KmlFile.Load / KmzFile.Open / KmlFile.LoadFromKmz,
// Root.Flatten(), Placemark.Name, Polygon.OuterBoundary.LinearRing.Coordinates, CoordinateCollection, Vector.
// It really reads a .kml file, and the doc.kml (first .kml entry) inside a .kmz zip archive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using SharpKml.Base;
using SharpKml.Dom;

namespace SharpKml.Base
{
    public class Vector
    {
        public Vector(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

namespace SharpKml.Dom
{
    public class Element
    {
        private readonly List<Element> children = new List<Element>();

        public Element Parent { get; private set; }

        public IEnumerable<Element> Children { get { return children; } }

        internal void AddChild(Element child)
        {
            child.Parent = this;
            children.Add(child);
        }
    }

    public class Placemark : Element
    {
        public string Name { get; set; }
    }

    public class Polygon : Element
    {
        public OuterBoundary OuterBoundary { get; set; }
    }

    public class OuterBoundary
    {
        public LinearRing LinearRing { get; set; }
    }

    public class LinearRing
    {
        public CoordinateCollection Coordinates { get; set; }
    }

    public class CoordinateCollection : IEnumerable<Vector>
    {
        private readonly List<Vector> points = new List<Vector>();

        public int Count { get { return points.Count; } }

        public void Add(Vector point)
        {
            points.Add(point);
        }

        public IEnumerator<Vector> GetEnumerator()
        {
            return points.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace SharpKml.Dom.GX
{
}

namespace SharpKml.Engine
{
    public class KmzFile
    {
        internal string KmlText { get; private set; }

        public static KmzFile Open(string path)
        {
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                ZipArchiveEntry entry = zip.Entries.First(e => e.FullName.EndsWith(".kml", StringComparison.OrdinalIgnoreCase));
                using (StreamReader reader = new StreamReader(entry.Open()))
                {
                    return new KmzFile { KmlText = reader.ReadToEnd() };
                }
            }
        }
    }

    public class KmlFile
    {
        public Element Root { get; private set; }

        public static KmlFile Load(string path)
        {
            return FromDocument(XDocument.Load(path));
        }

        public static KmlFile LoadFromKmz(KmzFile kmz)
        {
            return FromDocument(XDocument.Parse(kmz.KmlText));
        }

        private static KmlFile FromDocument(XDocument doc)
        {
            return new KmlFile { Root = Read(doc.Root) };
        }

        // Arbre des éléments : Placemark et Polygon typés, les autres (Document, Folder, MultiGeometry...) génériques.
        private static Element Read(XElement xml)
        {
            Element element;
            switch (xml.Name.LocalName)
            {
                case "Placemark":
                    element = new Placemark { Name = ChildValue(xml, "name") };
                    break;
                case "Polygon":
                    XElement coords = xml.Elements().Where(e => e.Name.LocalName == "outerBoundaryIs")
                        .SelectMany(e => e.Descendants()).FirstOrDefault(e => e.Name.LocalName == "coordinates");
                    // Only the outer ring is read, and the Polygon gets no children, so inner
                    // boundaries are dropped; SharpKml keeps them as InnerBoundary elements.
                    return new Polygon { OuterBoundary = new OuterBoundary { LinearRing = new LinearRing { Coordinates = ReadCoordinates(coords) } } };
                default:
                    element = new Element();
                    break;
            }
            foreach (XElement child in xml.Elements())
            {
                element.AddChild(Read(child));
            }
            return element;
        }

        private static string ChildValue(XElement xml, string name)
        {
            XElement child = xml.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return child == null ? null : child.Value.Trim();
        }

        // "lon,lat[,alt] lon,lat[,alt] ..."
        private static CoordinateCollection ReadCoordinates(XElement coords)
        {
            CoordinateCollection collection = new CoordinateCollection();
            if (coords == null)
            {
                return collection;
            }
            foreach (string tuple in coords.Value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = tuple.Split(',');
                // Each tuple is read as longitude then latitude, and any altitude is ignored,
                // whereas SharpKml's Vector also carries an Altitude.
                collection.Add(new Vector(double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[0], CultureInfo.InvariantCulture)));
            }
            return collection;
        }
    }

    public static class ElementExtensions
    {
        public static IEnumerable<Element> Flatten(this Element element)
        {
            yield return element;
            foreach (Element child in element.Children)
            {
                foreach (Element descendant in child.Flatten())
                {
                    yield return descendant;
                }
            }
        }
    }
}

namespace SharpKml
{
}
