/*
 * Models an axis-aligned rectangle in single-precision coordinates. The box is kept either as
 * plain corners A–D with width W and height H, or as a parallel geo_ set, chosen by the Type
 * string passed to a constructor. Point and overlap tests read only the set they belong to, so a
 * box built as "geo" must be queried with the geo methods and a "normal" one with the plain
 * methods. The tile methods start from the centre that AGN_location reports for geo_A and step
 * right to geo_B.X and down to geo_D.Y in fixed longitude and latitude steps, returning the
 * visited grid points.
 */
using System;
using AGN_Location_Zenreza;
using System.Collections.Generic;
using System.Drawing;

namespace QuareLor
{
    [Serializable()]
    public class ELVIRIA_AABBox 
    {
        /// <summary>
        /// Stores the corners as given and derives W from A to B along X and H from A to D along Y.
        /// A Type other than "geo" or "normal" leaves every property at its default.
        /// </summary>
        public ELVIRIA_AABBox(PointF A, PointF B, PointF C, PointF D, string Type)
        {
            if (Type == "geo")
            {
                geo_A = A;
                geo_B = B;
                geo_C = C;
                geo_D = D;
                geo_W = B.X - A.X;
                geo_H = D.Y - A.Y;
            }
            if (Type == "normal")
            {
                this.A = A;
                this.B = B;
                this.C = C;
                this.D = D;
                W = B.X - A.X;
                H = D.Y - A.Y;
            }
        }

        /// <summary>
        /// Places A at (minX, maxY) and D at (minX, minY), so H comes out as minY − maxY, which is
        /// negative for any box with height; for example minY 10 and maxY 12 give A.Y 12 and H −2.
        /// Only the "geo" branch fills MinX to MaxY.
        /// </summary>
        public ELVIRIA_AABBox(double minX, double maxX, double minY, double maxY, string Type)
        {
            if (Type == "geo")
            {
                geo_A = new PointF((float)minX, (float)maxY);
                geo_B = new PointF((float)maxX, (float)maxY);
                geo_C = new PointF((float)maxX, (float)minY);
                geo_D = new PointF((float)minX, (float)minY);
                geo_W = geo_B.X - geo_A.X;
                geo_H = geo_D.Y - geo_A.Y;

                this.MinX = (float)minX;
                this.MinY = (float)minY;
                this.MaxX = (float)maxX;
                this.MaxY = (float)maxY;
            }
            if (Type == "normal")
            {
                this.A = new PointF((float)minX, (float)maxY);
                this.B = new PointF((float)maxX, (float)maxY);
                this.C = new PointF((float)maxX, (float)minY);
                this.D = new PointF((float)minX, (float)minY);
                W = B.X - A.X;
                H = D.Y - A.Y;
            }
        }

        public ELVIRIA_AABBox()
        {
            
        }
        /// <summary>
        /// Grid steps used by both tile methods: each column advances X by cote_Long and each new
        /// row lowers Y by cote_Lat.
        /// </summary>
        private double cote_Long = 0.0146484375;
        private double cote_Lat = 0.0109863281;
        #region attributs

        public PointF A { get; set; }

        public PointF B { get; set; }

        public PointF C { get; set; }

        public PointF D { get; set; }

        public PointF geo_A { get; set; }

        public PointF geo_B { get; set; }

        public PointF geo_C { get; set; }

        public PointF geo_D { get; set; }

        public float W { get; set; }

        public float H { get; set; }

        public float geo_W { get; set; }

        public float geo_H { get; set; }

        public float MinX { get; set; }

        public float MaxX { get; set; }

        public float MinY { get; set; }

        public float MaxY { get; set; }

        #endregion

        /// <summary>
        /// Contains the point.
        /// </summary>
        /// <param name="_point">The _point.</param>
        /// <returns></returns>
        public bool Contain_Point(PointF _point)
        {
            // Half-open test on each axis: A.X itself is inside but A.X + W is not, and the same
            // holds for A.Y and A.Y + H.
            if (_point.X >= A.X && _point.X < A.X + W)
                if (_point.Y >= A.Y && _point.Y < A.Y + H)
                    return true;

            return false;
        }

        /// <summary>
        /// Geos the contain point.
        /// </summary>
        /// <param name="geo_point">The geo point.</param>
        /// <returns></returns>
        public bool Contain_Geo_Point(PointF geo_point)
        {
            // Min and Max put the Y range in order because geo_H is negative when geo_A is the top
            // corner; with geo_A.Y 12 and geo_H −2 the accepted Y range is [10, 12).
            if (geo_point.X >= geo_A.X && geo_point.X < geo_A.X + geo_W)
                if (geo_point.Y >= Math.Min(geo_A.Y, geo_A.Y + geo_H) && geo_point.Y < Math.Max(geo_A.Y, geo_A.Y + geo_H))
                    return true;

            return false;
        }

        /// <summary>
        /// Collisions the aabb.
        /// </summary>
        /// <param name="_box">The _box.</param>
        /// <returns></returns>
        public bool Collision_AABB(ELVIRIA_AABBox _box)
        {

            // Separating-axis test: the boxes miss as soon as one lies wholly to the right of,
            // left of, above or below the other, and they overlap if none of the four checks
            // fires.
            if (_box.A.X >= A.X + W)
                return false;
            if (_box.A.X + _box.W <= A.X)
                return false;
            if (_box.A.Y >= A.Y + H)
                return false;
            if (_box.A.Y + _box.H < A.Y)
                return false;
            return true;
        }

        /// <summary>
        /// Collisions the aabb.
        /// </summary>
        /// <param name="geo_box">The _box.</param>
        /// <returns></returns>
        public bool Collision_Geo_AABB(ELVIRIA_AABBox geo_box)
        {

            // Same separating test on the geo corners, with both Y ranges normalised through Min
            // and Max so that negative geo_H values compare correctly.
            if (geo_box.geo_A.X >= geo_A.X + geo_W)
                return false;
            if (geo_box.geo_A.X + geo_box.geo_W <= geo_A.X)
                return false;
            if (Math.Min(geo_box.geo_A.Y, geo_box.geo_A.Y + geo_box.geo_H) >= Math.Max(geo_A.Y, geo_A.Y + geo_H))
                return false;
            if (Math.Max(geo_box.geo_A.Y, geo_box.geo_A.Y + geo_box.geo_H) < Math.Min(geo_A.Y, geo_A.Y + geo_H))
                return false;
            return true;
        }

        /// <summary>
        /// Gets the list_ tiles_in.
        /// </summary>
        /// <returns></returns>
        public List<PointF> Get_list_Tiles_in()
        {

            List<Coordinates> Latitudes = new List<Coordinates>();
            // The grid starts at the centre that AGN_location gives for geo_A rather than at geo_A
            // itself, so every returned point is offset from P by whole steps.
            AGN_location Loc_minX_MinY = new AGN_location(new Coordinates(geo_A.Y, "Latitude"), new Coordinates(geo_A.X, "Longitude"));
            PointF P = new PointF((float)Loc_minX_MinY.GetCentre_longitude().Decimal, (float)Loc_minX_MinY.GetCentre_latitude().Decimal);
            PointF Tile = new PointF();
            Tile.X = P.X;
            Tile.Y = P.Y;
            List<PointF> list = new List<PointF>();

            // Rows run downward from P while Y stays above geo_D.Y, and columns run right while X
            // stays below geo_B.X. For instance, with geo_B.X − P.X = 0.03 a row holds P.X, P.X +
            // 0.0146… and P.X + 0.0293…, which is three points.
            while (Tile.Y > geo_D.Y)
            {
                while (Tile.X < geo_B.X)
                {
                    // PointF is a struct, so Add stores a copy and the increment that follows does
                    // not alter the stored entry.
                    list.Add(Tile);
                    Tile.X += (float)cote_Long;
                }
                // Reset X to the starting column before stepping one row down.
                Tile.X = P.X;
                Tile.Y -= (float)cote_Lat;
            }

            return list;
        }

        public List<PointD> Get_list_Tiles_inD()
        {

            List<Coordinates> Latitudes = new List<Coordinates>();
            AGN_location Loc_minX_MinY = new AGN_location(new Coordinates(geo_A.Y, "Latitude"), new Coordinates(geo_A.X, "Longitude"));
            PointF P = new PointF((float)Loc_minX_MinY.GetCentre_longitude().Decimal, (float)Loc_minX_MinY.GetCentre_latitude().Decimal);
            PointF Tile = new PointF();
            Tile.X = P.X;
            Tile.Y = P.Y;
            List<PointD> list = new List<PointD>();

            while (Tile.Y > geo_D.Y)
            {
                while (Tile.X < geo_B.X)
                {
                    // Same grid walk as Get_list_Tiles_in, but each point is widened into a new
                    // PointD; the values still pass through float arithmetic first.
                    list.Add(new PointD(Tile.X, Tile.Y));
                    Tile.X += (float)cote_Long;
                }
                Tile.X = P.X;
                Tile.Y -= (float)cote_Lat;
            }

            return list;
        }
    }
}
