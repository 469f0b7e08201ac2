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
            // The float cast keeps about seven significant digits, while GetListPointD keeps the
            // full double coordinates.
            return Sommets().Select(v => new PointF((float)v.Longitude, (float)v.Latitude)).ToArray();
        }

        public PointD[] GetListPointD()
        {
            return Sommets().Select(v => new PointD(v.Longitude, v.Latitude)).ToArray();
        }

        // Les sommets : le KML répète le premier point pour fermer l'anneau, les polygones du programme se ferment seuls.
        private IEnumerable<SharpKml.Base.Vector> Sommets()
        {
            // First() throws on an empty collection, so CoordCollect needs at least one point.
            SharpKml.Base.Vector first = CoordCollect.First(), last = CoordCollect.Last();
            // The closing point is dropped only when it matches the first exactly, and a lone
            // point is kept.
            bool ferme = CoordCollect.Count > 1 && first.Latitude == last.Latitude && first.Longitude == last.Longitude;
            return ferme ? CoordCollect.Take(CoordCollect.Count - 1) : CoordCollect;
        }
    }
}
