/*
 * Represents a polygon as an array of PointD, either in plain coordinates (Points, with AABB) or
 * geographic ones (Geo_Points, with geo_AABB), selected by the Type string at construction.
 * Point-in-polygon tests cast a ray from a random far origin to the query point and count edge
 * crossings with intersect_segment, drawing a new origin whenever an edge is parallel to the ray.
 * The tile methods take the grid from geo_AABB and keep the points whose centre, or any corner of
 * their cell, falls inside the outline. Other methods find the topmost-leftmost vertex and map
 * Geo_Points onto a PictureBox, filling Points with the screen coordinates.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using AGN_Location_Zenreza;
using System.Drawing;
using System.Collections.Generic;

namespace QuareLor
{
    [Serializable()]
    public class ELVIRIA_PolygonD
    {
        /// <summary>
        /// Count is taken from the array here and bounds every edge loop, so it must track the
        /// array if Points or Geo_Points is later replaced. Contain_Geo_Point dereferences
        /// geo_AABB, so a geo polygon needs getMinmax set to true.
        /// </summary>
        public ELVIRIA_PolygonD(PointD[] Points, string Type, bool getMinmax)
        {

            if (Type == "geo")
            {
                Geo_Points = Points;
                if (getMinmax)
                {
                    Get_geo_AABBox();
                }
                Count = Points.Length;
            }
            if (Type == "normal")
            {
                this.Points = Points;
                if (getMinmax)
                {
                    Get_AABBox();
                }
                Count = Points.Length;
            }
        }

        public ELVIRIA_PolygonD()
        {
            
        }

        /// <summary>
        /// Scans all vertices for the extent and builds geo_AABB with corners ordered top-left,
        /// top-right, bottom-right, bottom-left. An empty array throws at the read of index 0.
        /// </summary>
        private void Get_geo_AABBox()
        {
            double minX = Geo_Points[0].X;
            double maxX = Geo_Points[0].X;
            double minY = Geo_Points[0].Y;
            double maxY = Geo_Points[0].Y;
            for (int i = 0; i < Geo_Points.Length; i++)
            {
                if(Geo_Points[i].X<minX)
                {
                    minX = Geo_Points[i].X;
                }
                if(Geo_Points[i].X>maxX)
                {
                    maxX = Geo_Points[i].X;
                }
                if (Geo_Points[i].Y < minY)
                {
                    minY = Geo_Points[i].Y;
                }
                if (Geo_Points[i].Y > maxY)
                {
                    maxY = Geo_Points[i].Y;
                }
            }
            geo_AABB = new ELVIRIA_AABBoxD(new PointD(minX, maxY),new PointD (maxX,maxY),new PointD(maxX,minY),new PointD(minX,minY),"geo");
        }

        /// <summary>
        /// Cell size used by Get_list_Tiles_in_precis to place the four corners of each cell half a
        /// step from its centre.
        /// </summary>
        private float cote_Long = 0.0146484375f;
        private float cote_Lat = 0.010986328f;
        private double decallage = 1e-06;
        /// <summary>
        /// Shared source for the random ray origins, so repeated calls and retries start from
        /// different points.
        /// </summary>
        private static Random R = new Random();

        /// <summary>
        /// Same extent scan over Points, building AABB as a "normal" box.
        /// </summary>
        private void Get_AABBox()
        {
            double minX = Points[0].X;
            double maxX = Points[0].X;
            double minY = Points[0].Y;
            double maxY = Points[0].Y;
            foreach (PointD P in Points)
            {
                if (P.X < minX)
                {
                    minX = P.X;
                }
                if (P.X > maxX)
                {
                    maxX = P.X;
                }
                if (P.Y < minY)
                {
                    minY = P.Y;
                }
                if (P.Y > maxY)
                {
                    maxY = P.Y;
                }
            }
            AABB = new ELVIRIA_AABBoxD(new PointD(minX, maxY), new PointD(maxX, maxY), new PointD(maxX, minY), new PointD(minX, minY), "normal");
        }

        /// <summary>
        /// Stores the Geo_Points extent in X_min to Y_max, the values that TabPointsForPictBox and
        /// GetPointsForPictBox scale from.
        /// </summary>
        private void MinMax_calcul()
        {
            double minX = Geo_Points[0].X;
            double maxX = Geo_Points[0].X;
            double minY = Geo_Points[0].Y;
            double maxY = Geo_Points[0].Y;
            for (int i = 0; i < Geo_Points.Length; i++)
            {
                if (Geo_Points[i].X < minX)
                {
                    minX = Geo_Points[i].X;
                }
                if (Geo_Points[i].X > maxX)
                {
                    maxX = Geo_Points[i].X;
                }
                if (Geo_Points[i].Y < minY)
                {
                    minY = Geo_Points[i].Y;
                }
                if (Geo_Points[i].Y > maxY)
                {
                    maxY = Geo_Points[i].Y;
                }
            }

            X_min = minX;
            X_max = maxX;
            Y_min = minY;
            Y_max = maxY;
        }

        private void Minmax_Set(double x_min, double x_max, double y_min, double y_max)
        {
            X_min = x_min;
            X_max = x_max;
            Y_min = y_min;
            Y_max = y_max;
        }

        #region properties

        public PointD[] Points { get; set; }

        public PointD[] Geo_Points { get; set; }

        public ELVIRIA_AABBoxD AABB { get; set; }

        public ELVIRIA_AABBoxD geo_AABB { get; set; }

        public int Count { get; set; }

        public double X_max { get; set; }

        public double X_min { get; set; }

        public double Y_max { get; set; }

        public double Y_min { get; set; }

        public bool IsHole { get; set; }

        #endregion

        #region definition of functions containing a point

        /// <summary>
        /// Writes A + t_AB·AB = I + t_IP·IP and solves for both parameters with Cramer's rule. det
        /// is zero when the segments are parallel, which is reported as −1. Each parameter must lie
        /// in [0, 1), so a crossing exactly at a shared end point counts for only one of the two
        /// edges that meet there. Example: A (0,0), B (2,0), I (1,−1) and P (1,1) give det 4 and
        /// t_AB = t_IP = 0.5, so 1 is returned.
        /// </summary>
        private int intersect_segment(PointD A, PointD B, PointD I, PointD P)
        {
            /**********************************
             * int intersect_segment(A.x, A.y, B.x, B.y, I.x, I.y, P.x, P.y)
             *
             * Calcul d'intersections des segments AB et IP
             *
             * (proprietes du triangle)
             **********************************/
            Vector AB = new Vector();
            Vector IP = new Vector();
            AB.X = B.X - A.X;
            AB.Y = B.Y - A.Y;
            IP.X = P.X - I.X;
            IP.Y = P.Y - I.Y;
            double det = AB.X * IP.Y - AB.Y * IP.X;
            if (det == 0)
            {
                return -1;
            }
            double t_AB = -(A.X * IP.Y - I.X * IP.Y - IP.X * A.Y + IP.X * I.Y) / det;
            if (t_AB < 0 || t_AB >= 1)
            {
                return 0;
            }
            double t_IP = -(-AB.X * A.Y + AB.X * I.Y + AB.Y * A.X - AB.Y * I.X) / det;
            if (t_IP < 0 || t_IP >= 1)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Returns the point of line AB at parameter t_AB, which is where AB meets the line through
        /// O and P, using the same formula for t_AB as intersect_segment.
        /// </summary>
        private PointD PointIntersec_SegSeg(PointD A, PointD B, PointD O, PointD P)
        {
            PointD I = new PointD();
            Vector AB = new Vector();
            Vector IP = new Vector();
            AB.X = B.X - A.X;
            AB.Y = B.Y - A.Y;
            IP.X = P.X - O.X;
            IP.Y = P.Y - O.Y;
            double t_AB = -(A.X * IP.Y - O.X * IP.Y - IP.X * A.Y + IP.X * O.Y) / (AB.X * IP.Y - AB.Y * IP.X);
            if (t_AB > 0 || t_AB < 1)
            {
                I.X = A.X + t_AB * AB.X;
                I.Y = A.Y + t_AB * AB.Y;
            }
            return I;
        }

        /// <summary>
        /// returns true if the polygon contains the point
        /// </summary>
        /// <param name="_point">The point.</param>
        /// <returns></returns>
        public bool Contain_Point(PointD _point)
        {
            PointD O = new PointD();
            // minX starts at 0, so the ray origin's X is at most −100 even when every vertex has a
            // positive X.
            double minX = 0;
            for (int k = 0; k < Count; k++)
            {
                if (Points[k].X < minX)
                {
                    minX = Points[k].X;
                }
            }
            // The random jitter gives each retry a different ray direction.
            O.X = minX - 100 - R.Next(0, 10);
            O.Y = 100 + R.Next(0, 10);
            int nb_intersection = 0;
            for (int i = 0; i < Count; i++)
            {
                PointD A = Points[i];

                // PointD is a class, so this skips runs of consecutive entries that are the same
                // object, not entries that merely have equal coordinates.
                while ((i + 1) < Count && Points[i + 1] == Points[i])
                {
                    i++;
                }
                PointD B;
                // The last vertex closes the ring back to the first.
                if (i == Count - 1)
                {
                    B = Points[0];
                }
                else
                {
                    B = Points[i + 1];
                }
                // Zero-length edges have no direction and are left out of the count.
                if (A.X == B.X && A.Y == B.Y)
                {
                    continue;
                }
                int intersect = 0;
                intersect = intersect_segment(A, B, O, _point);
                // An edge parallel to the ray makes the count unreliable, so the whole test
                // restarts with a fresh random origin and the partial count is discarded.
                if (intersect == -1)
                {
                    return Contain_Point(_point);
                }
                nb_intersection += intersect;
            }
            // Even-odd rule: an odd number of crossings means the point is inside, for example one
            // crossing for a point inside a convex polygon.
            if ((nb_intersection % 2) == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// returns true if the polygon contains the geo point
        /// </summary>
        /// <param name="Geo_point">The geo point.</param>
        /// <returns></returns>
        public bool Contain_Geo_Point(PointD Geo_point)
        {
            PointD O = new PointD();
            // The geo test uses an origin between 100 and 109 on both axes instead of one derived
            // from the vertices.
            O.X = 100 + R.Next(0, 10);
            O.Y = 100 + R.Next(0, 10);
            int nb_intersection = 0;

            // Cheap rejection by the bounding box. Its half-open bounds also reject points lying
            // on the polygon's maximum X or Y.
            if (!geo_AABB.Contain_Geo_Point(Geo_point))
            {
                return false;
            }

            for (int i = 0; i < Count; i++)
            {
                PointD A = Geo_Points[i];
                PointD B;
                if (i == Count - 1)
                {
                    B = Geo_Points[0];
                }
                else
                {
                    B = Geo_Points[i + 1];
                }
                if (A.X == B.X && A.Y == B.Y)
                {
                    continue;
                }
                int intersect = 0;
                intersect = intersect_segment(A, B, O, Geo_point);
                if (intersect == -1)
                {
                    return Contain_Geo_Point(Geo_point);
                }
                nb_intersection += intersect;
            }
            if ((nb_intersection % 2) == 1)
            {
                return true;
            }

            return false;
        }
     

        #endregion


 


        /// <summary>
        /// Keeps only the grid points from geo_AABB whose centre lies inside the polygon; a cell
        /// that is partly covered but has its centre outside is dropped.
        /// </summary>
        public List<PointD> Get_list_Tiles_in()
        {
            List<PointD> Tiles_in_AABB = geo_AABB.Get_list_Tiles_inD();
            List<PointD> Tiles_in_ELVIRIA_Polygon = new List<PointD>();
            foreach (PointD P in Tiles_in_AABB)
            {
                if (Contain_Geo_Point(P))
                {
                    Tiles_in_ELVIRIA_Polygon.Add(P);
                }
            }
            return Tiles_in_ELVIRIA_Polygon;
        }

        public List<PointD> Get_list_Tiles_in_precis()
        {
            List<PointD> Tiles_in_AABB = geo_AABB.Get_list_Tiles_inD();
            List<PointD> Tiles_in_ELVIRIA_Polygon = new List<PointD>();
            foreach (PointD P in Tiles_in_AABB)
            {
                // Corners of the cell centred on P, half a step away on each axis; for P (1, 2),
                // corner A is about (0.99268, 1.99451).
                PointD A = new PointD(P.X - cote_Long / 2f, P.Y - cote_Lat / 2f);
                PointD B = new PointD(P.X + cote_Long / 2f, P.Y - cote_Lat / 2f);
                PointD C = new PointD(P.X + cote_Long / 2f, P.Y + cote_Lat / 2f);
                PointD D = new PointD(P.X - cote_Long / 2f, P.Y + cote_Lat / 2f);
                // A cell is kept when any of its four corners is inside, so cells crossed by the
                // outline survive. A cell that holds a small polygon without covering any of its
                // corners is not kept.
                if (Contain_Geo_Point(A) || Contain_Geo_Point(B) || Contain_Geo_Point(C) || Contain_Geo_Point(D))
                {
                    Tiles_in_ELVIRIA_Polygon.Add(P);
                }
            }
            return Tiles_in_ELVIRIA_Polygon;
        }

        /// <summary>
        /// Highest Y wins, with ties going to the smaller X; for (0,1), (1,1), (1,0) the result is
        /// (0,1). The returned PointD is a new copy only when Geo_Points[0] is the winner;
        /// otherwise it is the array element itself.
        /// </summary>
        public PointD GetUpperLeftCornerGeo()
        {
            PointD p = new PointD(Geo_Points[0].X, Geo_Points[0].Y);
            for (int i = 0; i < Geo_Points.Length; i++)
            {
                bool chg = false;
                if (Geo_Points[i].Y > p.Y)
                {
                    chg = true;
                }
                if (Geo_Points[i].Y == p.Y && Geo_Points[i].X < p.X)
                {
                    chg = true;
                }
                if (chg)
                {
                    p = Geo_Points[i];
                }
            }
            return p;
        }


        /// <summary>
        /// Same rule as GetUpperLeftCornerGeo, but returns the index instead of the point.
        /// </summary>
        public int GetUpperLeftIndexGeo_old()
        {
            int j = 0;
            for (int i = 0; i < Geo_Points.Length; i++)
            {
                bool chg = false;
                if (Geo_Points[i].Y > Geo_Points[j].Y)
                {
                    chg = true;
                }
                if (Geo_Points[i].Y == Geo_Points[j].Y && Geo_Points[i].X < Geo_Points[j].X)
                {
                    chg = true;
                }
                if (chg)
                {
                    j = i;
                }
            }
            return j;
        }

        /// <summary>
        /// Whenever point i is higher than point j, or level with it and further left, j is set to
        /// b, the index just before i (wrapping from 0 to the last index). Later comparisons are
        /// therefore made against that preceding point.
        /// </summary>
        public int GetUpperLeftIndexGeo_old2(double decallage)
        {
            int j = 0;
            for (int i = 0; i < Geo_Points.Length; i++)
            {
                int a = i + 1;
                if (a > Geo_Points.Length - 1)
                {
                    a = 0;
                }
                int b = i - 1;
                if (b < 0)
                {
                    b = Geo_Points.Length - 1;
                }
                double Decal = Geo_Points[i].X - Geo_Points[a].X;
                double Decal2 = Geo_Points[i].X - Geo_Points[b].X;
                bool chg = false;
                bool chg2 = false;



                if (Geo_Points[i].Y > Geo_Points[j].Y)
                {
                    if (Decal > 0)
                    {
                        if (Math.Abs(Decal) > decallage)
                        {
                            chg = true;
                        }
                    }

                    if (Decal2 < 0)
                    {
                        double decalT = Math.Abs(Decal2);
                    }

                    chg2 = true;

                }
                if (Geo_Points[i].Y == Geo_Points[j].Y && Geo_Points[i].X < Geo_Points[j].X)
                {
                    chg2 = true;
                }
                if (chg)
                {
                    j = i;
                }
                if (chg2)
                {
                    j = b;
                }
            }
            return j;
        }

        /// <summary>
        /// Returns the index of the topmost vertex, with ties broken toward the smaller X, and a
        /// direction sens. sens is 1 when the following vertex lies to the right (Decal &lt; 0) and
        /// −1 otherwise. The i == 0 clause lets vertex 0 set sens, since j starts at 0. For (0,1),
        /// (1,1), (1,0) the result is {0, 1}.
        /// </summary>
        public int[] GetUpperLeftIndexGeo()
        {
            int j = 0;
            int sens = 1;
            for (int i = 0; i < Geo_Points.Length; i++)
            {
                int indexNext = i + 1;
                if (indexNext > Geo_Points.Length - 1)
                {
                    indexNext = 0;
                }
                int indexPre = i - 1;
                if (indexPre < 0)
                {
                    indexPre = Geo_Points.Length - 1;
                }
                double Decal = Geo_Points[i].X - Geo_Points[indexNext].X;
                double Decal2 = Geo_Points[i].X - Geo_Points[indexPre].X;
                bool chg = false;
                if (Geo_Points[i].Y > Geo_Points[j].Y)
                {
                    chg = true;
                    if (Decal < 0)
                    {
                        sens = 1;
                    }
                    else
                    {
                        sens = -1;
                    }
                }
                if (Geo_Points[i].Y == Geo_Points[j].Y)
                {
                    if (Geo_Points[i].X < Geo_Points[j].X || i == 0)
                    {
                        chg = true;
                        if (Decal < 0)
                        {
                            sens = 1;
                        }
                        else
                        {
                            sens = -1;
                        }
                    }
                }
                if (chg)
                {
                    j = i;
                }
            }
            return new int[2] { j, sens };
        }

        /// <summary>
        /// Reads X_min to Y_max, which must already hold the Geo_Points extent. A zero width makes
        /// coefW infinite, so the height scale is chosen instead.
        /// </summary>
        public PointF[] TabPointsForPictBox(System.Windows.Forms.PictureBox pictB)
        {
            PointF[] tab = new PointF[Geo_Points.Length];
            double minX = X_min;
            double maxX = X_max;
            double minY = Y_min;
            double maxY = Y_max;

            int WControl = pictB.Width;
            int HControl = pictB.Height;

            double W = maxX - minX;
            double H = maxY - minY;

            // Picks the smaller of the two scales so the whole extent fits, then uses 90% of it
            // and centres the drawing. Example: a 200×100 control with a 2×1 extent gives coef 90
            // and offsets 10 and 5, mapping (minX, minY) to (10, 95) and (maxX, maxY) to (190, 5).
            double coefW = WControl / W;
            double coefH = HControl / H;

            double coef = 0;
            if (coefW < coefH)
            {
                coef = coefW;
            }
            else
            {
                coef = coefH;
            }

            coef = coef * 0.9;

            double Decal_X = (WControl - W * coef) / 2;
            double Decal_Y = (HControl - H * coef) / 2;

            double minY_F = minY;
            double minX_F = minX;

            // Points is replaced by the screen coordinates, so a later Contain_Point call works in
            // pixel space.
            Points = new PointD[Geo_Points.Length];

            int index = 0;
            for (int j = 0; j < Geo_Points.Length; j++)
            {
                Points[index] = new PointD();
                tab[index] = new PointF();
                Points[index].X = (Geo_Points[j].X - minX_F) * coef + Decal_X;
                tab[index].X = (float)(Geo_Points[j].X - minX_F) * (float)coef + (float)Decal_X;
                // Y is subtracted from the control height because screen Y grows downward while
                // the source Y grows upward.
                Points[index].Y = pictB.Height - (Geo_Points[j].Y - minY_F) * coef + -Decal_Y;
                tab[index].Y = pictB.Height - (float)(Geo_Points[j].Y - minY_F) * (float)coef - (float)Decal_Y;
                index++;
            }
            return tab;
        }

        /// <summary>
        /// Same mapping as TabPointsForPictBox, but it only fills Points and returns nothing.
        /// </summary>
        public void GetPointsForPictBox(System.Windows.Forms.PictureBox pictB)
        {
            double minX = X_min;
            double maxX = X_max;
            double minY = Y_min;
            double maxY = Y_max;

            int WControl = pictB.Width;
            int HControl = pictB.Height;

            double W = maxX - minX;
            double H = maxY - minY;

            double coefW = WControl / W;
            double coefH = HControl / H;

            double coef = 0;
            if (coefW < coefH)
            {
                coef = coefW;
            }
            else
            {
                coef = coefH;
            }

            coef = coef * 0.9;

            double Decal_X = (WControl - W * coef) / 2;
            double Decal_Y = (HControl - H * coef) / 2;

            double minY_F = minY;
            double minX_F = minX;

            Points = new PointD[Geo_Points.Length];

            int index = 0;
            for (int j = 0; j < Geo_Points.Length; j++)
            {
                Points[index] = new PointD();
                Points[index].X = (Geo_Points[j].X - minX_F) * coef + Decal_X;
                Points[index].Y = pictB.Height - (Geo_Points[j].Y - minY_F) * coef + -Decal_Y;
                index++;
            }
        }

        /// <summary>
        /// Returns fresh PointD copies of Points with each coordinate rounded through float; Z is
        /// left at 0.
        /// </summary>
        public PointD[] Getpoints()
        {

            PointD[] tab = new PointD[Points.Length];
            for (int i = 0; i < Points.Length; i++)
            {
                tab[i] = new PointD();
                tab[i].X = (float)Points[i].X;
                tab[i].Y = (float)Points[i].Y;
            }
            return tab;
        }
    }
}
