/*
 * Holds records for kinds of placed objects read from text lines, mostly as raw strings that are
 * parsed to floats only when geometry is needed, plus geometry helpers that turn those records
 * into corner points and test points against polygons. ligne_AGNGenericBuilding2 is the fullest
 * record: GetFromString fills its origin, direction vector and sizes, FillPoints must then run to
 * build Points, and only after that can GetPointsPreview or DrawOnGraph scale and paint the
 * quadrilateral. Rectangle_building derives four corners and line coefficients, kept in
 * Valeurs_Equation, from the origin, normal, width and depth of three record types. AGN_Polygon
 * keeps either plain or geographic vertices with a bounding box, counts ray crossings to decide
 * containment, and filters candidate tiles from the geographic box by that test.
 */
using SharpKml.Dom;
using SharpKml.Dom.GX;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Windows;

namespace QuareLor
{
    #region AGN_Classes_Objet_details


    /// <summary>
    /// Axis-aligned vegetation rectangle whose numbers stay as strings; each accessor below
    /// reparses them with float.Parse under the current culture, so a null or non-numeric field
    /// throws at call time rather than at load time.
    /// </summary>
    [Serializable]
    public class ligne_AGNRectangularVegetation
    {
        public String ID { get; set; }
        public String Type { get; set; }
        public String GUID { get; set; }
        public point_coord Coord { get; set; }
        public String Width { get; set; }
        public String Depth { get; set; }
        public String Initial { get; set; }

        /// <summary>
        /// Adds half of Width and half of Depth to the corner, e.g. Coord (10,20), Width 4, Depth 6
        /// gives (12,23).
        /// </summary>
        public PointF GetCentre()
        {
            return (new PointF(float.Parse(Coord.X) + float.Parse(Width) / 2, float.Parse(Coord.Y) + float.Parse(Depth) / 2));
        }

        /// <summary>
        /// Returns Coord itself as a float point, the corner that GetCentre offsets from.
        /// </summary>
        public PointF GetCorner()
        {
            return (new PointF(float.Parse(Coord.X), float.Parse(Coord.Y)));
        }

    }

    /// <summary>
    /// Vegetation outline given as a list of coordinates instead of a corner plus sizes.
    /// </summary>
    [Serializable]
    public class ligne_AGNPolyVegetation
    {
        public String ID { get; set; }
        public String Type { get; set; }
        public String GUID { get; set; }
        public List<point_coord> List_Coord { get; set; }
        public String Initial { get; set; }



        /// <summary>
        /// Builds one PointF per coordinate, keeping the list order so the result can be drawn as a
        /// polygon.
        /// </summary>
        public PointF[] List_Coord2PointF()
        {
            PointF[] Points = new PointF[List_Coord.Count];
            for (int i = 0; i < List_Coord.Count; i++)
            {
                Points[i] = List_Coord[i].ToPointF();
            }
            return Points;
        }

        public PointF[] List_Coord2PointFonBitmap()
        {
            PointF[] Points = new PointF[List_Coord.Count];
            return Points;
        }
    }

    [Serializable]
    public class ligne_AGNGenericBuilding
    {
        public String ID { get; set; }
        public String Type { get; set; }
        public String GUID { get; set; }
        public point_coord Coord { get; set; }
        public point_coord Norm { get; set; }
        public String Width { get; set; }
        public String Depth { get; set; }
        public String Initial { get; set; }
    }

    /// <summary>
    /// Building record that keeps both the parsed strings and float working values; the string
    /// fields mirror the input line while width, depth, VecteurNorm and the Point fields drive the
    /// geometry.
    /// </summary>
    [Serializable]
    public class ligne_AGNGenericBuilding2
    {
        public String ID { get; set; }
        public String Type { get; set; }
        public String GUID { get; set; }
        public point_coord Coord { get; set; }
        public point_coord Norm { get; set; }
        public String Width { get; set; }
        public String Depth { get; set; }
        public String Initial { get; set; }

        /// <summary>
        /// Direction vector read from the Norm pair by GetFromString and used by FillPoints to step
        /// from Point1; FillValues recomputes it as the unit vector from Point1 to Point2.
        /// </summary>
        public PointF VecteurNorm { get; set; }



        /// <summary>
        /// Float copies of Width and Depth; FillPoints reads these, not the strings.
        /// </summary>
        public float width { get; set; }
        public float depth { get; set; }
        /// <summary>
        /// Corners in drawing order; Point1 is the origin from the line, the other three are
        /// derived by FillPoints or supplied before FillValues.
        /// </summary>
        public PointF Point1 { get; set; }
        public PointF Point2 { get; set; }
        public PointF Point3 { get; set; }
        public PointF Point4 { get; set; }
        /// <summary>
        /// Null until FillPoints runs, so GetPointsPreview and DrawOnGraph need FillPoints to have
        /// been called first.
        /// </summary>
        public PointF[] Points { get; set; }
        /// <summary>
        /// Cache of the last scaled outline produced by GetPointsPreview.
        /// </summary>
        public PointF[] PointsPreview { get; set; }


        /// <summary>
        /// Needs Point1, VecteurNorm, width and depth already set, as GetFromString leaves them.
        /// Example: Point1 (0,0), VecteurNorm (0,1), width 4, depth 2 gives Point2 (4,0), Point3
        /// (4,2), Point4 (0,2).
        /// </summary>
        public void FillPoints()
        {
            float x2;
            float y2;

            float x3;
            float y3;

            float x4;
            float y4;


            // The width step takes the vector's Y for the x offset and its X for the y offset,
            // unlike the depth steps below.
            x2 = VecteurNorm.Y * width + Point1.X;
            y2 = VecteurNorm.X * width + Point1.Y;
            Point2 = new PointF(x2, y2);

            // Point3 is reached from Point2 by the same depth step that leads from Point1 to
            // Point4.
            x3 = VecteurNorm.X * depth + Point2.X;
            y3 = VecteurNorm.Y * depth + Point2.Y;
            Point3 = new PointF(x3, y3);

            x4 = VecteurNorm.X * depth + Point1.X;
            y4 = VecteurNorm.Y * depth + Point1.Y;
            Point4 = new PointF(x4, y4);

            Points = new PointF[] { Point1, Point2, Point3, Point4 };

        }

        /// <summary>
        /// Derives sizes and direction from corners already in place: width is the length of Point1
        /// to Point2, depth the length of Point1 to Point4, and VecteurNorm the Point1-to-Point2
        /// direction divided by width. Example: Point1 (0,0), Point2 (3,4), Point4 (0,2) gives
        /// width 5, depth 2, VecteurNorm (0.6,0.8).
        /// </summary>
        public void FillValues()
        {
            width = (float)(Math.Sqrt(Math.Pow(Point2.X - Point1.X, 2) + Math.Pow(Point2.Y - Point1.Y, 2)));
            depth = (float)(Math.Sqrt(Math.Pow(Point4.X - Point1.X, 2) + Math.Pow(Point4.Y - Point1.Y, 2)));

            float normX;
            float normY;

            // When Point1 and Point2 coincide, width is 0 and these float divisions yield NaN
            // instead of throwing.
            normX = ((float)((Point2.X - Point1.X) / width));
            normY = ((float)((Point2.Y - Point1.Y) / width));

            VecteurNorm = new PointF(normX, normY);
        }

        /// <summary>
        /// Fills the outline scaled by resolution with a solid brush of the given colour; Points
        /// must be filled beforehand.
        /// </summary>
        public void DrawOnGraph(Graphics graph, int resolution, int marge, Color color)
        {

            SolidBrush brush = new SolidBrush(color);
            graph.FillPolygon(brush, GetPointsPreview(resolution));
        }

        /// <summary>
        /// Expects the marker "AGNGenericBuilding", then a space, then a GUID in braces, then
        /// single-space-separated X, Y, normal X, normal Y, width and depth, e.g.
        /// "AGNGenericBuilding {g} 10 20 0 1 4 2". Two spaces in a row give an empty token and
        /// float.Parse throws. Points is not built here; FillPoints must follow.
        /// </summary>
        public void GetFromString(String Stg_a_Trier)
        {
            int index = 0;
            this.Coord = new point_coord();
            this.Norm = new point_coord();


            // Without the marker only Coord and Norm are replaced by empty point_coord objects and
            // every other field keeps its earlier value.
            if ((index = Stg_a_Trier.IndexOf("AGNGenericBuilding", 0)) != -1)
            {
                Initial = Stg_a_Trier;

                // Type runs from the marker to the next space, so any characters glued to the
                // marker become part of Type.
                int fin = Stg_a_Trier.IndexOf(" ", index);
                Type = Stg_a_Trier.Substring(index, fin - index);

                // The brace search starts after Type, so any text between Type and the opening
                // brace is skipped.
                index = Stg_a_Trier.IndexOf("{", fin);
                fin = Stg_a_Trier.IndexOf("}", index);
                GUID = Stg_a_Trier.Substring(index + 1, fin - index - 1);


                // Each numeric token is the text between one space and the next; fin always marks
                // the space that ends the previous token.
                index = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", index + 1);
                Coord.X = Stg_a_Trier.Substring(index + 1, fin - index - 1);
                float origine_x = float.Parse(Coord.X);
                index = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", index + 1);
                Coord.Y = Stg_a_Trier.Substring(index + 1, fin - index - 1);
                float origine_y = float.Parse(Coord.Y);

                Point1 = new PointF(origine_x, origine_y);

                index = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", index + 1);
                Norm.X = Stg_a_Trier.Substring(index + 1, fin - index - 1);
                float Norm_x = float.Parse(Norm.X);
                index = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", index + 1);
                Norm.Y = Stg_a_Trier.Substring(index + 1, fin - index - 1);
                float Norm_y = float.Parse(Norm.Y);


                VecteurNorm = new PointF(Norm_x, Norm_y);


                index = Stg_a_Trier.IndexOf(" ", fin);
                fin = Stg_a_Trier.IndexOf(" ", index + 1);
                Width = Stg_a_Trier.Substring(index + 1, fin - index - 1);
                this.width = float.Parse(Width);
                // Depth has no closing space to look for, so it takes everything after the last
                // space up to the end of the line.
                index = Stg_a_Trier.IndexOf(" ", fin);
                this.Depth = Stg_a_Trier.Substring(index + 1, Stg_a_Trier.Length - index - 1);
                this.depth = float.Parse(Depth);
            }
        }

        /// <summary>
        /// Maps each corner c to c * resolution + resolution / 2, with integer halving: resolution
        /// 5 turns (4,2) into (22,12), resolution 10 turns it into (45,25). The result is also
        /// stored in PointsPreview.
        /// </summary>
        public PointF[] GetPointsPreview(int resolution)
        {
            PointF[] Points_preview = new PointF[this.Points.Length];
            for (int i = 0; i < this.Points.Length; i++)
            {
                Points_preview[i] = new PointF((this.Points[i].X) * resolution + resolution / 2, (this.Points[i].Y) * resolution + resolution / 2);
            }
            PointsPreview = Points_preview;
            return Points_preview;
        }






    }

    [Serializable]
    public class ligne_AGNLibraryObject
    {
        public String ID { get; set; }
        public String Type { get; set; }
        public String GUID { get; set; }
        public point_coord Coord { get; set; }
        public point_coord Norm { get; set; }
        public String Width { get; set; }
        public String Depth { get; set; }
        public String Initial { get; set; }
    }

    [Serializable]
    public class ligne_AGNRowHouse
    {
        public String ID { get; set; }
        public String Type { get; set; }
        public point_coord Coord { get; set; }
        public point_coord Norm { get; set; }
        public String Width { get; set; }
        public String Depth { get; set; }
        public String Initial { get; set; }

    }

    [Serializable]
    public class ligne_AGNPolyBuilding
    {
        public String ID { get; set; }
        public String Type { get; set; }
        public String GUID { get; set; }
        public String IsClosed { get; set; }
        public String WallWidth { get; set; }
        public List<point_coord> List_Coord { get; set; }
        public String Initial { get; set; }
    }

    [Serializable]
    public class BuildingHeight
    {
        public String A { get; set; }
        public String B { get; set; }
        public String C { get; set; }
        public String D { get; set; }
    }

    [Serializable]
    public class Vegetation
    {
        public String A { get; set; }
        public String B { get; set; }
    }

    [Serializable]
    public class VegetationHeights
    {
        public String A { get; set; }
        public String B { get; set; }
        public String C { get; set; }
        public String D { get; set; }
    }

    #endregion

    #region AGN_Geometrie
    /***** GEOMETRIE ******/

    [Serializable]
    public class Rectangle_building
    {
        public Rectangle_building()
        {

        }

        /// <summary>
        /// Wraps corners that are already computed; Equations stays null on this path.
        /// </summary>
        public Rectangle_building(PointF[] tab_points)
        {
            Points = tab_points;
        }

        /// <summary>
        /// Corner construction from origin (x1,y1), normal (n_x,n_y), width and depth, shared
        /// unchanged by the RowHouse and LibraryObject constructors below. In the general case a =
        /// n_y/n_x is the slope of the first edge, b1 its intercept through the origin, and b2 the
        /// intercept of the line of slope -1/a through the origin, on which Point 4 lies. Example:
        /// origin (10,20), normal (1,1), width 4, depth 2 gives (10,20), (14,24), (12,26), (8,22).
        /// </summary>
        public Rectangle_building(ligne_AGNGenericBuilding ligne_building)
        {
            float x1;
            float y1;
            float n_x;
            float n_y;
            float width;
            float depth;

            float dx;
            float dy;

            float a;
            float b1;
            float b2;

            x1 = float.Parse(ligne_building.Coord.X);
            y1 = float.Parse(ligne_building.Coord.Y);

            n_x = float.Parse(ligne_building.Norm.X);
            n_y = float.Parse(ligne_building.Norm.Y);

            width = float.Parse(ligne_building.Width);
            depth = float.Parse(ligne_building.Depth);

            // Both steps scale by n_x; the width step sets how far Point 2 moves in x and the
            // depth step how far Point 4 moves in y.
            dx = width * n_x;
            dy = depth * n_x;

            a = 0;
            // A zero component leaves a at 0, and the two branches further down then replace the
            // sloped corners.
            if (n_x != 0 && n_y != 0)
            {
                a = n_y / n_x;
            }
            b1 = y1 - a * x1;
            b2 = y1;
            // b2 = y1 + x1/a comes from y = -x/a + b2 passing through the origin; it stays y1 when
            // a is 0 or x1 is 0.
            if (a != 0 && x1 != 0)
            {
                b2 = y1 + x1 / a;
            }
            float p1x;
            float p1y;

            float p2x;
            float p2y;

            float p3x;
            float p3y;

            float p4x;
            float p4y;

            p1x = x1;
            p1y = y1;
            p2x = p1x + dx;
            p4y = p1y + dy;
            p2y = a * p2x + b1;
            p4x = (float)(p1x);
            // Solving y = -x/a + b2 for x places Point 4 on the perpendicular line at height p4y.
            if (a != 0)
            {
                p4x = (float)(a * (b2 - p4y));
            }
            p3x = p4x + dx;
            p3y = p2y + dy;

            // Normal along Y: width runs along +Y and depth along -X scaled by n_y. Example:
            // origin (10,20), normal (0,1), width 4, depth 2 gives (10,24), (8,24), (8,20).
            if (n_x == 0 && n_y != 0)
            {
                dx = width * n_y;
                dy = depth * -n_y;

                p2x = p1x;
                p2y = p1y + dx;
                p3x = p1x + dy;
                p3y = p2y;
                p4x = p3x;
                p4y = p1y;
            }
            // Normal along X: width runs along X and depth along Y, both scaled by n_x. Example:
            // origin (10,20), normal (1,0), width 4, depth 2 gives (14,20), (14,22), (10,22). With
            // a zero normal neither branch runs and all four corners collapse onto the origin.
            if (n_y == 0 && n_x != 0)
            {
                dx = width * n_x;
                dy = depth * n_x;

                p2x = p1x + dx;
                p2y = p1y;
                p3x = p2x;
                p3y = p1y + dy;
                p4x = p1x;
                p4y = p3y;
            }
            // Equations keeps a, b1 and b2 of the general computation even when a branch above
            // replaced the corners.
            Equations = new Valeurs_Equation();
            Points = new PointF[4];
            Points[0].X = p1x;
            Points[0].Y = p1y;
            Points[1].X = p2x;
            Points[1].Y = p2y;
            Points[2].X = p3x;
            Points[2].Y = p3y;
            Points[3].X = p4x;
            Points[3].Y = p4y;
            Equations.a = a;
            Equations.b1 = b1;
            Equations.b2 = b2;
        }

        /// <summary>
        /// Same computation as the GenericBuilding constructor, reading the RowHouse fields.
        /// </summary>
        public Rectangle_building(ligne_AGNRowHouse ligne_building)
        {
            float x1;
            float y1;
            float n_x;
            float n_y;
            float width;
            float depth;

            float dx;
            float dy;

            float a;
            float b1;
            float b2;

            x1 = float.Parse(ligne_building.Coord.X);
            y1 = float.Parse(ligne_building.Coord.Y);

            n_x = float.Parse(ligne_building.Norm.X);
            n_y = float.Parse(ligne_building.Norm.Y);

            width = float.Parse(ligne_building.Width);
            depth = float.Parse(ligne_building.Depth);

            dx = width * n_x;
            dy = depth * n_x;

            a = 0;
            if (n_x != 0 && n_y != 0)
            {
                a = n_y / n_x;
            }
            b1 = y1 - a * x1;
            b2 = y1;
            if (a != 0 && x1 != 0)
            {
                b2 = y1 + x1 / a;
            }
            float p1x;
            float p1y;

            float p2x;
            float p2y;

            float p3x;
            float p3y;

            float p4x;
            float p4y;

            p1x = x1;
            p1y = y1;
            p2x = p1x + dx;
            p4y = p1y + dy;
            p2y = a * p2x + b1;
            p4x = (float)(p1x);
            if (a != 0)
            {
                p4x = (float)(a * (b2 - p4y));
            }
            p3x = p4x + dx;
            p3y = p2y + dy;

            if (n_x == 0 && n_y != 0)
            {
                dx = width * n_y;
                dy = depth * -n_y;

                p2x = p1x;
                p2y = p1y + dx;
                p3x = p1x + dy;
                p3y = p2y;
                p4x = p3x;
                p4y = p1y;
            }
            if (n_y == 0 && n_x != 0)
            {
                dx = width * n_x;
                dy = depth * n_x;

                p2x = p1x + dx;
                p2y = p1y;
                p3x = p2x;
                p3y = p1y + dy;
                p4x = p1x;
                p4y = p3y;
            }
            Equations = new Valeurs_Equation();
            Points = new PointF[4];
            Points[0].X = p1x;
            Points[0].Y = p1y;
            Points[1].X = p2x;
            Points[1].Y = p2y;
            Points[2].X = p3x;
            Points[2].Y = p3y;
            Points[3].X = p4x;
            Points[3].Y = p4y;
            Equations.a = a;
            Equations.b1 = b1;
            Equations.b2 = b2;
        }

        /// <summary>
        /// Same computation as the GenericBuilding constructor, reading the LibraryObject fields.
        /// </summary>
        public Rectangle_building(ligne_AGNLibraryObject ligne_building)
        {
            float x1;
            float y1;
            float n_x;
            float n_y;
            float width;
            float depth;

            float dx;
            float dy;

            float a;
            float b1;
            float b2;

            x1 = float.Parse(ligne_building.Coord.X);
            y1 = float.Parse(ligne_building.Coord.Y);

            n_x = float.Parse(ligne_building.Norm.X);
            n_y = float.Parse(ligne_building.Norm.Y);

            width = float.Parse(ligne_building.Width);
            depth = float.Parse(ligne_building.Depth);

            dx = width * n_x;
            dy = depth * n_x;

            a = 0;
            if (n_x != 0 && n_y != 0)
            {
                a = n_y / n_x;
            }
            b1 = y1 - a * x1;
            b2 = y1;
            if (a != 0 && x1 != 0)
            {
                b2 = y1 + x1 / a;
            }
            float p1x;
            float p1y;

            float p2x;
            float p2y;

            float p3x;
            float p3y;

            float p4x;
            float p4y;

            p1x = x1;
            p1y = y1;
            p2x = p1x + dx;
            p4y = p1y + dy;
            p2y = a * p2x + b1;
            p4x = (float)(p1x);
            if (a != 0)
            {
                p4x = (float)(a * (b2 - p4y));
            }
            p3x = p4x + dx;
            p3y = p2y + dy;

            if (n_x == 0 && n_y != 0)
            {
                dx = width * n_y;
                dy = depth * -n_y;

                p2x = p1x;
                p2y = p1y + dx;
                p3x = p1x + dy;
                p3y = p2y;
                p4x = p3x;
                p4y = p1y;
            }
            if (n_y == 0 && n_x != 0)
            {
                dx = width * n_x;
                dy = depth * n_x;

                p2x = p1x + dx;
                p2y = p1y;
                p3x = p2x;
                p3y = p1y + dy;
                p4x = p1x;
                p4y = p3y;
            }
            Equations = new Valeurs_Equation();
            Points = new PointF[4];
            Points[0].X = p1x;
            Points[0].Y = p1y;
            Points[1].X = p2x;
            Points[1].Y = p2y;
            Points[2].X = p3x;
            Points[2].Y = p3y;
            Points[3].X = p4x;
            Points[3].Y = p4y;
            Equations.a = a;
            Equations.b1 = b1;
            Equations.b2 = b2;
        }

        public PointF[] Points { get; set; }
        public int index { get; set; }
        public Valeurs_Equation Equations { get; set; }

        /// <summary>
        /// Multiplies the lengths of edges 0-1 and 1-2, so the value is a rectangle's area only
        /// when those edges meet at a right angle.
        /// </summary>
        public float Aire()
        {
            float aire = 0;
            Ligne ligne12 = new Ligne(Points[0], Points[1]);
            Ligne ligne23 = new Ligne(Points[1], Points[2]);
            aire = ligne12.longueur() * ligne23.longueur();
            return Math.Abs(aire);
        }

        /// <summary>
        /// Returns the tested point when neither Perpendicul_point call on edges 0-1 and 1-2 gives
        /// (0,0), and (0,0) otherwise; (0,0) is the not-included marker that Include_PartOfRect
        /// filters on.
        /// </summary>
        public PointF Include_Point(PointF point_a_tester)
        {
            PointF point_vide = new PointF(0, 0);
            PointF point_resultat1 = new PointF(0, 0);
            PointF point_resultat2 = new PointF(0, 0);

            PointF point_inclu = new PointF(0, 0);

            Ligne ligne12 = new Ligne(Points[0], Points[1]);
            Ligne ligne23 = new Ligne(Points[1], Points[2]);

            point_resultat1 = ligne12.Perpendicul_point(point_a_tester);
            point_resultat2 = ligne23.Perpendicul_point(point_a_tester);

            if (point_resultat1 != point_vide && point_resultat2 != point_vide)
            {
                return point_a_tester;
            }
            else
            {
                return point_inclu;
            }
        }

        /// <summary>
        /// Collects the corners of the other rectangle that Include_Point accepts, in corner order;
        /// the result holds zero to four points.
        /// </summary>
        public List<PointF> Include_PartOfRect(Rectangle_building Rect_a_tester)
        {
            List<PointF> liste_points = new List<PointF>();
            PointF new_point = new PointF(0, 0);
            for (int i = 0; i < 4; i++)
            {
                new_point = Include_Point(Rect_a_tester.Points[i]);
                // A corner is kept only when both coordinates are nonzero, so any point with a
                // zero X or Y is treated like the (0,0) marker.
                if (new_point.X != 0 && new_point.Y != 0)
                {
                    liste_points.Add(new_point);
                }
            }
            return liste_points;
        }
    }

    [Serializable]
    public class Valeurs_Equation
    {
        public Valeurs_Equation()
        {
            a = 0;
            b1 = 0;
            b2 = 0;
        }
        /// <summary>
        /// Slope and intercepts of the line through two points. Example: (2,5) and (0,1) give a =
        /// 2, b1 = 1 and b2 = 6, where b2 is the intercept of the perpendicular y = -x/2 + b2
        /// through (2,5).
        /// </summary>
        public Valeurs_Equation(PointF Point1, PointF Point2)
        {
            // Horizontal and vertical lines both end with a = 0, which also avoids dividing by a
            // zero run.
            if (Point1.Y - Point2.Y != 0 && Point1.X - Point2.X != 0)
            {
                this.a = (Point1.Y - Point2.Y) / (Point1.X - Point2.X);
            }
            else
            {
                this.a = 0;
            }
            this.b1 = Point1.Y - this.a * Point1.X;
            // With a = 0 there is no finite perpendicular slope, so b2 falls back to the first
            // point's Y.
            if (this.a != 0)
            {
                this.b2 = Point1.Y + Point1.X / this.a;
            }
            else
            {
                this.b2 = Point1.Y;
            }

        }

        /// <summary>
        /// Same computation as the two-point constructor, taking the points from the line's Points1
        /// and Points2.
        /// </summary>
        public Valeurs_Equation(Ligne ligne)
        {
            if (ligne.Points1.Y - ligne.Points2.Y != 0 && ligne.Points1.X - ligne.Points2.X != 0)
            {
                this.a = (ligne.Points1.Y - ligne.Points2.Y) / (ligne.Points1.X - ligne.Points2.X);
            }
            else
            {
                this.a = 0;
            }
            this.b1 = ligne.Points1.Y - this.a * ligne.Points1.X;
            if (this.a != 0)
            {
                this.b2 = ligne.Points1.Y + ligne.Points1.X / this.a;
            }
            else
            {
                this.b2 = ligne.Points1.Y;
            }
        }

        public float a { get; set; }
        public float b1 { get; set; }
        public float b2 { get; set; }
    }

    /// <summary>
    /// Polygon that works either on plain points or on geographic points, chosen once in the
    /// constructor; the members ending in Geo or geo read only Geo_Points and geo_AABB, the others
    /// only Points and AABB.
    /// </summary>
    [Serializable]
    public class AGN_Polygon
    {
        /// <summary>
        /// Full width and height of the box checked around each candidate tile in
        /// Get_list_Tiles_in_precis; half of each is applied on either side of the tile point.
        /// </summary>
        private float cote_Long = 0.0146484375f;
        private float cote_Lat = 0.010986328f;
        /// <summary>
        /// Static and shared by all instances; it supplies the start point of the test rays in both
        /// containment methods.
        /// </summary>
        private static Random aleatoire_partage = new Random();
        /// <summary>
        /// Type must be exactly "geo" or "normal" (case-sensitive); any other value leaves both
        /// arrays and boxes null and Count 0. An empty array throws in the bounding-box builder.
        /// </summary>
        public AGN_Polygon(PointF[] Points, String Type)
        {
            if (Type == "geo")
            {
                Geo_Points = Points;
                Get_geo_AABBox();
                Count = Points.Length;
            }
            if (Type == "normal")
            {
                this.Points = Points;
                Get_AABBox();
                Count = Points.Length;
            }
        }

        /// <summary>
        /// Scans for the extreme coordinates. Example: (1,5), (4,2), (3,7) give MinX 1, MaxX 4,
        /// MinY 2, MaxY 7.
        /// </summary>
        private void Get_geo_AABBox()
        {
            float MinX = Geo_Points[0].X;
            float MaxX = Geo_Points[0].X;
            float MinY = Geo_Points[0].Y;
            float MaxY = Geo_Points[0].Y;

            foreach (PointF point in Geo_Points)
            {
                if (point.X < MinX)
                {
                    MinX = point.X;
                }
                if (point.X > MaxX)
                {
                    MaxX = point.X;
                }
                if (point.Y < MinY)
                {
                    MinY = point.Y;
                }
                if (point.Y > MaxY)
                {
                    MaxY = point.Y;
                }
            }
            // Corners are passed in the order (MinX,MaxY), (MaxX,MaxY), (MaxX,MinY), (MinX,MinY).
            geo_AABB = new ELVIRIA_AABBox(new PointF(MinX, MaxY), new PointF(MaxX, MaxY), new PointF(MaxX, MinY), new PointF(MinX, MinY), "geo");
        }

        /// <summary>
        /// Same scan as Get_geo_AABBox over Points, producing a box tagged "normal".
        /// </summary>
        private void Get_AABBox()
        {
            float MinX = Points[0].X;
            float MaxX = Points[0].X;
            float MinY = Points[0].Y;
            float MaxY = Points[0].Y;

            foreach (PointF point in Points)
            {
                if (point.X < MinX)
                {
                    MinX = point.X;
                }
                if (point.X > MaxX)
                {
                    MaxX = point.X;
                }
                if (point.Y < MinY)
                {
                    MinY = point.Y;
                }
                if (point.Y > MaxY)
                {
                    MaxY = point.Y;
                }
            }
            AABB = new ELVIRIA_AABBox(new PointF(MinX, MaxY), new PointF(MaxX, MaxY), new PointF(MaxX, MinY), new PointF(MinX, MinY), "normal");
        }

        public PointF[] Points { get; set; }
        public PointF[] Geo_Points { get; set; }
        public ELVIRIA_AABBox AABB { get; set; }
        public ELVIRIA_AABBox geo_AABB { get; set; }
        public int Count { get; set; }

        /// <summary>
        /// Tests whether segment AB crosses segment IP: returns -1 when they are parallel, 1 when
        /// they cross, 0 otherwise.
        /// </summary>
        private int intersect_segment(PointF A, PointF B, PointF I, PointF P)
        {
            Vector u = new Vector();
            Vector v = new Vector();

            u.X = B.X - A.X;
            u.Y = B.Y - A.Y;
            v.X = P.X - I.X;
            v.Y = P.Y - I.Y;

            // Cross product of the two directions; zero means parallel or degenerate, where the
            // crossing parameters below cannot be computed.
            double denominateur = (u.X * v.Y - u.Y * v.X);

            if (denominateur == 0)
            {
                return -1;
            }

            // g1 is the crossing's fraction along A to B; the half-open range [0,1) counts a
            // crossing at B as belonging to the next edge, so a shared vertex is counted once.
            double g1 = -(A.X * v.Y - I.X * v.Y - v.X * A.Y + v.X * I.Y) / denominateur;
            if (g1 < 0 || g1 >= 1)
            {
                return 0;
            }

            double g2 = -(-u.X * A.Y + u.X * I.Y + u.Y * A.X - u.Y * I.X) / denominateur; ;
            if (g2 < 0 || g2 >= 1)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Returns A + g2*(B - A) when the crossing fraction along AB lies strictly between 0 and
        /// 1, else (0,0); only the AB fraction is checked. A zero denominator gives an infinite or
        /// NaN fraction, which fails the check and also yields (0,0).
        /// </summary>
        private PointF PointIntersec_SegSeg(PointF A, PointF B, PointF O, PointF P)
        {
            PointF resultat = new PointF(0, 0);
            Vector u = new Vector();
            Vector v = new Vector();

            u.X = B.X - A.X;
            u.Y = B.Y - A.Y;
            v.X = P.X - O.X;
            v.Y = P.Y - O.Y;
            double g2 = -(A.X * v.Y - O.X * v.Y - v.X * A.Y + v.X * O.Y) / (u.X * v.Y - u.Y * v.X);
            if (g2 > 0 && g2 < 1)
            {
                resultat.X = (float)(A.X + g2 * u.X);
                resultat.Y = (float)(A.Y + g2 * u.Y);
            }
            return resultat;
        }

        /// <summary>
        /// Even-odd test on Points: counts edges crossed by the segment from a random start point
        /// to the tested point, and an odd count means inside. The start point has both coordinates
        /// between 100 and 109, and the parity answer holds only when that point lies outside the
        /// polygon.
        /// </summary>
        public Boolean Contain_Point(PointF _point)
        {
            PointF middle = new PointF();
            middle.X = 100 + aleatoire_partage.Next(0, 10);
            middle.Y = 100 + aleatoire_partage.Next(0, 10);

            int intersection = 0;
            int intersect_to_add;

            for (int i = 0; i < Count; i++)
            {
                PointF S = Points[i];
                // Skips runs of repeated vertices so each edge has two distinct ends; a
                // zero-length edge would always report parallel. Example: with four points where
                // the third equals the fourth, the edge from the third vertex closes back to the
                // first.
                for (; i + 1 < Count && Points[i + 1] == Points[i]; i++)
                {
                }

                PointF T;
                // The last vertex connects back to the first to close the polygon.
                if (i == Count - 1)
                {
                    T = Points[0];
                }
                else
                {
                    T = Points[i + 1];
                }
                intersect_to_add = intersect_segment(S, T, middle, _point);
                // A parallel edge makes the count unreliable, so the whole test restarts with a
                // freshly drawn start point.
                if (intersect_to_add == -1)
                {
                    return Contain_Point(_point);
                }
                intersection += intersect_to_add;
            }
            if (intersection % 2 == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same even-odd test as Contain_Point over Geo_Points, without skipping repeated vertices.
        /// </summary>
        public Boolean Contain_Geo_Point(PointF Geo_point)
        {
            PointF middle = new PointF();
            middle.X = 100 + aleatoire_partage.Next(0, 10);
            middle.Y = 100 + aleatoire_partage.Next(0, 10);

            int intersection = 0;

            int intersect_to_add;
            for (int i = 0; i < Count; i++)
            {
                PointF S = Geo_Points[i];
                PointF T;
                if (i == Count - 1)
                {
                    T = Geo_Points[0];
                }
                else
                {
                    T = Geo_Points[i + 1];
                }
                intersect_to_add = intersect_segment(S, T, middle, Geo_point);
                if (intersect_to_add == -1)
                {
                    return Contain_Geo_Point(Geo_point);
                }
                intersection += intersect_to_add;
            }

            if (intersection % 2 == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps the candidate points from geo_AABB.Get_list_Tiles_in() that lie inside the
        /// geographic polygon, in their original order.
        /// </summary>
        public List<PointF> Get_list_Tiles_in()
        {
            List<PointF> List_point = geo_AABB.Get_list_Tiles_in();
            List<PointF> Final_point = new List<PointF>();

            foreach (PointF point in List_point)
            {
                if (Contain_Geo_Point(point))
                {
                    Final_point.Add(point);
                }
            }
            return Final_point;
        }

        /// <summary>
        /// Keeps a candidate when any corner of the cote_Long by cote_Lat box centred on it is
        /// inside the polygon, so tiles only partly covered are also returned; this costs up to
        /// four containment tests per candidate.
        /// </summary>
        public List<PointF> Get_list_Tiles_in_precis()
        {
            List<PointF> List_point = geo_AABB.Get_list_Tiles_in();
            List<PointF> Final_point = new List<PointF>();
            PointF p1, p2, p3, p4;

            foreach (PointF point in List_point)
            {
                // Corners run from lower-left counter-clockwise in a Y-up sense, each half a box
                // size away from the candidate point.
                p1 = new PointF(point.X - cote_Long / 2, point.Y - cote_Lat / 2);
                p2 = new PointF(point.X + cote_Long / 2, point.Y - cote_Lat / 2);
                p3 = new PointF(point.X + cote_Long / 2, point.Y + cote_Lat / 2);
                p4 = new PointF(point.X - cote_Long / 2, point.Y + cote_Lat / 2);
                if (Contain_Geo_Point(p1) || Contain_Geo_Point(p2) || Contain_Geo_Point(p3) || Contain_Geo_Point(p4))
                {
                    Final_point.Add(point);
                }
            }
            return Final_point;
        }

    }

    #endregion
}
