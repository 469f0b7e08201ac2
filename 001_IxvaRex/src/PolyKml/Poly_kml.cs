using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using QuareLor;
using SharpKml.Dom;

namespace Zenreza.PolyKml
{
    /// <summary>
    /// Groupe des polygones lus dans un fichier KML / KMZ.
    /// </summary>
    public class Poly_kml_group
    {
        public List<Poly_kml> Poly_kml = new List<Poly_kml>();
    }

    /// <summary>
    /// Polygone nommé d'un KML : ses coordonnées géographiques (X = longitude, Y = latitude).
    /// </summary>
    public class Poly_kml
    {
        public string Name { get; set; }

        public CoordinateCollection CoordCollect { get; set; }

        public PointF[] GetListPoint()
        {
            return CoordCollect.Select(v => new PointF((float)v.Longitude, (float)v.Latitude)).ToArray();
        }

        public PointD[] GetListPointD()
        {
            return CoordCollect.Select(v => new PointD(v.Longitude, v.Latitude)).ToArray();
        }
    }
}
