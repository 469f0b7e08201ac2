/*
 * Double-precision counterpart of the float box: it keeps plain corners A–D or geo corners
 * geo_A–geo_D, picked by the Type string. For geo boxes it also fills MinX, MaxX, MinY and MaxY,
 * either directly or by scanning the four corners in getminmaxGeo. Contain_Geo_Point relies on
 * those bounds, so a box must come from a geo constructor before it is queried that way. The
 * overlap tests accept a float ELVIRIA_AABBox as the other operand, and the tile walks produce the
 * grid that ELVIRIA_PolygonD filters against its outline.
 */
using System;
using AGN_Location_Zenreza;
using System.Collections.Generic;
using System.Drawing;

namespace QuareLor
{

    public class ELVIRIA_AABBoxD
    {
        /// <summary>
        /// With "geo" the corners may arrive in any order, since getminmaxGeo takes the bounds from
        /// all four. The "normal" branch sets W and H but leaves MinX to MaxY at zero.
        /// </summary>
        public ELVIRIA_AABBoxD(PointD A, PointD B, PointD C, PointD D, string Type)
        {
            if (Type == "geo")
            {
                geo_A = A;
                geo_B = B;
                geo_C = C;
                geo_D = D;
                geo_W = B.X - A.X;
                geo_H = D.Y - A.Y;
                getminmaxGeo();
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
        /// Both branches set MinX to MaxY straight from the arguments. The corners follow the same
        /// layout as the float box, so minY 10 and maxY 12 give an H or geo_H of −2.
        /// </summary>
        public ELVIRIA_AABBoxD(double minX, double maxX, double minY, double maxY, string Type)
        {
            if (Type == "geo")
            {
                geo_A = new PointD(minX, maxY);
                geo_B = new PointD(maxX, maxY);
                geo_C = new PointD(maxX, minY);
                geo_D = new PointD(minX, minY);
                geo_W = geo_B.X - geo_A.X;
                geo_H = geo_D.Y - geo_A.Y;

                this.MinX = minX;
                this.MinY = minY;
                this.MaxX = maxX;
                this.MaxY = maxY;
            }
            if (Type == "normal")
            {
                this.A = new PointD(minX, maxY);
                this.B = new PointD(maxX, maxY);
                this.C = new PointD(maxX, minY);
                this.D = new PointD(minX, minY);
                W = B.X - A.X;
                H = D.Y - A.Y;

                this.MinX = minX;
                this.MinY = minY;
                this.MaxX = maxX;
                this.MaxY = maxY;
            }
        }

        public ELVIRIA_AABBoxD()
        {
            
        }

        /// <summary>
        /// Longitude and latitude steps of the tile grid, held as doubles but cast to float inside
        /// the walk.
        /// </summary>
        private double cote_Long = 0.0146484375;
        private double cote_Lat = 0.0109863281;

        #region attributs

        public PointD A { get; set; }

        public PointD B { get; set; }

        public PointD C { get; set; }

        public PointD D { get; set; }

        public PointD geo_A { get; set; }

        public PointD geo_B { get; set; }

        public PointD geo_C { get; set; }

        public PointD geo_D { get; set; }

        public double W { get; set; }

        public double H { get; set; }

        public double geo_W { get; set; }

        public double geo_H { get; set; }

        public double MinX { get; set; }

        public double MaxX { get; set; }

        public double MinY { get; set; }

        public double MaxY { get; set; }

        public PointD Centre { get; set; }

        /// <summary>
        /// Derives Centre from the stored bounds, so it must be called after they are set and again
        /// whenever they change; Centre stays null until then. For MinX 2 and MaxX 6 the centre X
        /// is 4.
        /// </summary>
        public void SetCenter()
        {
            Centre = new PointD(MinX + (MaxX - MinX) / 2, MinY + (MaxY - MinY) / 2);
        }
        #endregion

        /// <summary>
        /// Takes the running minimum and maximum over the four geo corners on each axis, so the
        /// bounds hold even if the corners were not given in top-left, top-right, bottom-right,
        /// bottom-left order.
        /// </summary>
        public void getminmaxGeo()
        {
            MinX = geo_A.X;
            if (geo_B.X < MinX)
            {
                MinX = geo_B.X;
            }
            if (geo_C.X < MinX)
            {
                MinX = geo_C.X;
            }
            if (geo_D.X < MinX)
            {
                MinX = geo_D.X;
            }

            MaxX = geo_A.X;
            if (geo_B.X > MaxX)
            {
                MaxX = geo_B.X;
            }
            if (geo_C.X > MaxX)
            {
                MaxX = geo_C.X;
            }
            if (geo_D.X > MaxX)
            {
                MaxX = geo_D.X;
            }

            MinY = geo_A.Y;
            if (geo_B.Y < MinY)
            {
                MinY = geo_B.Y;
            }
            if (geo_C.Y < MinY)
            {
                MinY = geo_C.Y;
            }
            if (geo_D.Y < MinY)
            {
                MinY = geo_D.Y;
            }


            MaxY = geo_A.Y;
            if (geo_B.Y > MaxY)
            {
                MaxY = geo_B.Y;
            }
            if (geo_C.Y > MaxY)
            {
                MaxY = geo_C.Y;
            }
            if (geo_D.Y > MaxY)
            {
                MaxY = geo_D.Y;
            }
        }

        /// <summary>
        /// Contains the point.
        /// </summary>
        /// <param name="_point">The _point.</param>
        /// <returns></returns>
        public bool Contain_Point(PointD _point)
        {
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
        public bool Contain_Geo_Point(PointD geo_point)
        {
            // Half-open on the stored bounds: MinX and MinY are inside, while MaxX and MaxY are
            // not. A box made by the parameterless constructor has all bounds at 0 and so contains
            // no point.
            if (geo_point.X >= MinX && geo_point.X < MaxX)
                if (geo_point.Y >= MinY && geo_point.Y < MaxY)
                    return true;
            return false;
        }

        /// <summary>
        /// Accepts Y from geo_A.Y up to geo_A.Y + geo_H, so it can return true only when geo_H is
        /// positive, unlike Contain_Geo_Point, which works from the stored bounds.
        /// </summary>
        public bool Contain_Geo_Point_old(PointD geo_point)
        {
            if (geo_point.X >= geo_A.X && geo_point.X < geo_A.X + geo_W)
                if (geo_point.Y >= geo_A.Y && geo_point.Y < geo_A.Y + geo_H)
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

            // Compares this double box against a float box's A, W and H on each axis, and reports
            // overlap unless one separating check fires.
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

            if (geo_box.geo_A.X >= geo_A.X + geo_W)
                return false;
            if (geo_box.geo_A.X + geo_box.geo_W <= geo_A.X)
                return false;
            // Normalise each Y range because geo_H is negative when geo_A is the upper corner; for
            // geo_A.Y 12 and geo_H −2 the range is 10 to 12.
            double selfMinY = Math.Min(geo_A.Y, geo_A.Y + geo_H);
            double selfMaxY = Math.Max(geo_A.Y, geo_A.Y + geo_H);
            double boxMinY = Math.Min(geo_box.geo_A.Y, geo_box.geo_A.Y + geo_box.geo_H);
            double boxMaxY = Math.Max(geo_box.geo_A.Y, geo_box.geo_A.Y + geo_box.geo_H);
            // The boxes are apart when the other box starts at or above this box's top, or ends
            // below its bottom.
            if (boxMinY >= selfMaxY)
                return false;
            if (boxMaxY < selfMinY)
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
            AGN_location Loc_minX_MinY = new AGN_location(new Coordinates(geo_A.Y, "Latitude"), new Coordinates(geo_A.X, "Longitude"));
            // The walk begins at the centre point AGN_location gives for geo_A, not at geo_A
            // itself. It steps right by cote_Long until geo_B.X and down by cote_Lat while above
            // geo_D.Y.
            PointF P = new PointF((float)Loc_minX_MinY.GetCentre_longitude().Decimal, (float)Loc_minX_MinY.GetCentre_latitude().Decimal);
            PointF Tile = new PointF();
            Tile.X = P.X;
            Tile.Y = P.Y;
            List<PointF> list = new List<PointF>();

            while (Tile.Y > geo_D.Y)
            {
                while (Tile.X < geo_B.X)
                {
                    // PointF is a value type, so each Add keeps a snapshot of Tile before the
                    // cursor moves on.
                    list.Add(Tile);
                    Tile.X += (float)cote_Long;
                }
                Tile.X = P.X;
                Tile.Y -= (float)cote_Lat;
            }

            return list;
        }

        public List<PointD> Get_list_Tiles_inD()
        {
            List<Coordinates> Latitudes = new List<Coordinates>();
            AGN_location Loc_minX_MinY = new AGN_location(new Coordinates(geo_A.Y, "Latitude"), new Coordinates(geo_A.X, "Longitude"));
            // Even this double variant keeps its cursor in a PointF, so every produced coordinate
            // carries float precision.
            PointF P = new PointF((float)Loc_minX_MinY.GetCentre_longitude().Decimal, (float)Loc_minX_MinY.GetCentre_latitude().Decimal);
            PointF Tile = new PointF();
            Tile.X = P.X;
            Tile.Y = P.Y;
            List<PointD> list = new List<PointD>();

            while (Tile.Y > geo_D.Y)
            {
                while (Tile.X < geo_B.X)
                {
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
