/*
 * Provides geometry and bookkeeping helpers. Two box classes store four corners in pixel
 * coordinates, with a second set of geo corners assigned later. They compute an axis-aligned
 * bounding box once at construction and test whether a point lies inside by checking the side of
 * each edge. Ligne models a two-point segment: longueur gives its length, equation gives its slope
 * and intercepts, and Perpendicul_point combines both to project a point onto the segment. The
 * remaining classes hold file names with their derived folder paths, a coordinate pair kept as
 * strings, and a descending comparer for ints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;

using KML_Zenreza;

namespace QuareLor
{
    /// <summary>
    /// Stores an oriented box in two coordinate sets: A to D in pixels from the constructor, and
    /// geo_A to geo_D assigned afterwards.
    /// </summary>
    [Serializable()]
    public class AGN_OBBox
    {
        /// <summary>
        ///ordre pretation :
        ///        B ---------C
        ///       /           /
        ///   test         taille
        ///     /           /
        ///    A -----------/D   
        ///   ex:       ******
        ///   ex:       ******
        ///   ex:       ******
        /// </summary>
        /// <param name="A">en pixel</param>
        /// <param name="B">en pixel</param>
        /// <param name="C">en pixel</param>
        /// <param name="D">en pixel</param>
        public AGN_OBBox(PointF A, PointF B, PointF C, PointF D)
        {
            this.A = A;
            this.B = B;
            this.C = C;
            this.D = D;
            // AABB is computed once here from the pixel corners, so assigning A to D later does
            // not refresh it. geo_AABB starts as an empty box, because the geo corners are not
            // known at construction.
            this.AABB = Get_AABBox();
            geo_AABB = new ELVIRIA_AABBox();
        }
        public PointF A { get; set; }
        public PointF B { get; set; }
        public PointF C { get; set; }
        public PointF D { get; set; }
        public ELVIRIA_AABBox AABB
        {
            get; set;
        }

        public PointF geo_A { get; set; }
        public PointF geo_B { get; set; }
        public PointF geo_C { get; set; }
        public PointF geo_D { get; set; }
        public ELVIRIA_AABBox geo_AABB { get; set; }
        public PointF A_vect { get; set; }
        public PointF B_vect { get; set; }
        public Vector AB { get; set; }             //vecteur entre A et B en latitude longitude
        /// <summary>
        /// Takes the minimum and maximum X and Y over all four corners. For example, A(0,4),
        /// B(0,0), C(5,0) and D(5,4) give a = (0,0) and b = (5,4), with extra corners (5,0) and
        /// (0,4).
        /// </summary>
        private ELVIRIA_AABBox Get_AABBox()
        {
            PointF a = new PointF(),b = new PointF();

            a.X = A.X;
            a.Y = A.Y;
            b.X = A.X;
            b.Y = A.Y;

            if (B.X < a.X) { a.X = B.X; }
            if (C.X < a.X) { a.X = C.X; }
            if (D.X < a.X) { a.X = D.X; }
            if (B.X > b.X) { b.X = B.X; }
            if (C.X > b.X) { b.X = C.X; }
            if (D.X > b.X) { b.X = D.X; }

            if (B.Y < a.Y) { a.Y = B.Y; }
            if (C.Y < a.Y) { a.Y = C.Y; }
            if (D.Y < a.Y) { a.Y = D.Y; }
            if (B.Y > b.Y) { b.Y = B.Y; }
            if (C.Y > b.Y) { b.Y = C.Y; }
            if (D.Y > b.Y) { b.Y = D.Y; }

            PointF anExtraCornerBB1 = new PointF(), anExtraCornerBB2 = new PointF();

            anExtraCornerBB1.X = b.X;
            anExtraCornerBB1.Y = a.Y;
            anExtraCornerBB2.X = a.X;
            anExtraCornerBB2.Y = b.Y;

            // Corners are passed as (minX,minY), (maxX,minY), (maxX,maxY), (minX,maxY), so they
            // run around the box in sequence.
            return new ELVIRIA_AABBox(a, anExtraCornerBB1, b, anExtraCornerBB2, "normal");
        }
        /// <summary>
        /// A point is inside when it lies on the non-negative side of every edge A→B, B→C, C→D and
        /// D→A, judged by the sign of the cross product AB×AM. A point exactly on an edge gives 0
        /// and counts as inside. Example with y growing downward, as the summary's layout implies:
        /// A(0,1), B(0,0), C(1,0), D(1,1) and point (0.5,0.5) give 0.5 on every edge, so the result
        /// is true. Point (2,0.5) gives 0·0.5−1·1 = −1 on edge C→D, so the result is false.
        /// </summary>
        public bool Contain_Point(PointF _point)
        {
            PointF[] list_point = new PointF[4] { A, B, C, D };
            for (int poly = 0; poly<4;poly++)
            {
                PointF a = list_point[poly];
                PointF b;
                { 
                    // The modulo wraps the last edge from D back to A.
                    b = list_point[(poly + 1) % 4];
                    
                    Vector AB = new Vector();
                    Vector AM = new Vector();

                    AB.X = b.X - a.X;
                    AB.Y = b.Y - a.Y;
                    AM.X = _point.X - a.X;
                    AM.Y = _point.Y - a.Y;
                    double test_value = AB.X * AM.Y - AB.Y * AM.X;
                    // The first edge with a negative product ends the test, because no later edge
                    // can make the point inside again.
                    if (test_value<0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Runs the same edge-side test on the geo corners, which must be wound so that the
        /// interior is on the non-negative side in their own axes. While all four geo corners still
        /// hold the default (0,0), every product is zero and the method returns true for any point.
        /// </summary>
        public bool Contain_Geo_Point(PointF geo_point)
        {
            PointF[] list_point = new PointF[4] { geo_A, geo_B, geo_C, geo_D };
            for (int poly = 0; poly < 4; poly++)
            {
                PointF a = list_point[poly];
                PointF b;
                {
                    b = list_point[(poly + 1) % 4];

                    Vector AB = new Vector();
                    Vector AM = new Vector();

                    AB.X = b.X - a.X;
                    AB.Y = b.Y - a.Y;
                    AM.X = geo_point.X - a.X;
                    AM.Y = geo_point.Y - a.Y;
                    double test_value = AB.X * AM.Y - AB.Y * AM.X;
                    if (test_value < 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

    }
    /// <summary>
    /// Applies the same oriented-box logic as AGN_OBBox to PointD corners.
    /// </summary>
    public class AGN_OBBoxD
    {
        /// <summary>
        ///ordre pretation :
        ///        B ---------C
        ///       /           /
        ///   test         taille
        ///     /           /
        ///    A -----------/D   
        ///   ex:       ******
        ///   ex:       ******
        ///   ex:       ******
        /// </summary>
        /// <param name="A">en pixel</param>
        /// <param name="B">en pixel</param>
        /// <param name="C">en pixel</param>
        /// <param name="D">en pixel</param>
        public AGN_OBBoxD(PointD A, PointD B, PointD C, PointD D)
        {
            this.A = A;
            this.B = B;
            this.C = C;
            this.D = D;
            // As in AGN_OBBox, the bounding box reflects the corners at construction only.
            this.AABB = Get_AABBox();
            geo_AABB = new ELVIRIA_AABBoxD();
        }
        public PointD A { get; set; }
        public PointD B { get; set; }
        public PointD C { get; set; }
        public PointD D { get; set; }
        public ELVIRIA_AABBoxD AABB
        {
            get; set;
        }

        public PointD geo_A { get; set; }
        public PointD geo_B { get; set; }
        public PointD geo_C { get; set; }
        public PointD geo_D { get; set; }
        public ELVIRIA_AABBoxD geo_AABB { get; set; }
        public PointD A_vect { get; set; }
        public PointD B_vect { get; set; }
        public Vector AB { get; set; }             //vecteur entre A et B en latitude longitude
        /// <summary>
        /// Uses the same min and max construction as AGN_OBBox.Get_AABBox, returning corners in the
        /// same order.
        /// </summary>
        private ELVIRIA_AABBoxD Get_AABBox()
        {
            PointD a = new PointD(), b = new PointD();

            a.X = A.X;
            a.Y = A.Y;
            b.X = A.X;
            b.Y = A.Y;

            if (B.X < a.X) { a.X = B.X; }
            if (C.X < a.X) { a.X = C.X; }
            if (D.X < a.X) { a.X = D.X; }
            if (B.X > b.X) { b.X = B.X; }
            if (C.X > b.X) { b.X = C.X; }
            if (D.X > b.X) { b.X = D.X; }

            if (B.Y < a.Y) { a.Y = B.Y; }
            if (C.Y < a.Y) { a.Y = C.Y; }
            if (D.Y < a.Y) { a.Y = D.Y; }
            if (B.Y > b.Y) { b.Y = B.Y; }
            if (C.Y > b.Y) { b.Y = C.Y; }
            if (D.Y > b.Y) { b.Y = D.Y; }

            PointD anExtraCornerBB1 = new PointD(), anExtraCornerBB2 = new PointD();

            anExtraCornerBB1.X = b.X;
            anExtraCornerBB1.Y = a.Y;
            anExtraCornerBB2.X = a.X;
            anExtraCornerBB2.Y = b.Y;

            return new ELVIRIA_AABBoxD(a, anExtraCornerBB1, b, anExtraCornerBB2, "normal");
        }
        /// <summary>
        /// Same edge-side test as AGN_OBBox.Contain_Point: all four cross products must be zero or
        /// positive.
        /// </summary>
        public bool Contain_Point(PointD _point)
        {
            PointD[] list_point = new PointD[4] { A, B, C, D };
            for (int poly = 0; poly < 4; poly++)
            {
                PointD a = list_point[poly];
                PointD b;
                {
                    b = list_point[(poly + 1) % 4];

                    Vector AB = new Vector();
                    Vector AM = new Vector();

                    AB.X = b.X - a.X;
                    AB.Y = b.Y - a.Y;
                    AM.X = _point.X - a.X;
                    AM.Y = _point.Y - a.Y;
                    double test_value = AB.X * AM.Y - AB.Y * AM.X;
                    if (test_value < 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Same test over the geo corners, including the case where default corners make every
        /// point count as inside.
        /// </summary>
        public bool Contain_Geo_Point(PointD geo_point)
        {
            PointD[] list_point = new PointD[4] { geo_A, geo_B, geo_C, geo_D };
            for (int poly = 0; poly < 4; poly++)
            {
                PointD a = list_point[poly];
                PointD b;
                {
                    b = list_point[(poly + 1) % 4];

                    Vector AB = new Vector();
                    Vector AM = new Vector();

                    AB.X = b.X - a.X;
                    AB.Y = b.Y - a.Y;
                    AM.X = geo_point.X - a.X;
                    AM.Y = geo_point.Y - a.Y;
                    double test_value = AB.X * AM.Y - AB.Y * AM.X;
                    if (test_value < 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

    }
    /// <summary>
    /// Describes a segment between Points1 and Points2 in PointF coordinates.
    /// </summary>
    [Serializable()]
    public class Ligne
    {
        public Ligne()
        {
            new System.Drawing.PointF(0.0f, 0.0f);
            new System.Drawing.PointF(0.0f, 0.0f);
        }
        /// <summary>
        /// New PointF values are built from the arguments' X and Y.
        /// </summary>
        public Ligne(PointF points1,PointF points2)
        {
            Points1=new System.Drawing.PointF(points1.X, points1.Y);
            Points2 = new System.Drawing.PointF(points2.X, points2.Y);
        }
        /// <summary>
        /// Computes the Euclidean distance, so (0,0) to (3,4) gives 5. Coinciding points skip the
        /// square root and return 0.
        /// </summary>
        public float longueur()
        {
            double retour = 0;
            float val1, val2;
            val1 = Points1.X - Points2.X;
            val2 = Points1.Y - Points2.Y;
            if (val1 != 0 || val2 != 0)
                retour = System.Math.Sqrt(val1 * val1 + val2 * val2);
            return (float)retour;
        }
        /// <summary>
        /// Returns the slope a and intercept b1 of y = ax + b1, and b2, the intercept of the
        /// perpendicular through Points1 (y = −x/a + b2). For example, (1,3) to (3,7) gives a = 2,
        /// b1 = 3 − 2·1 = 1 and b2 = 3 + 1/2 = 3.5.
        /// </summary>
        public Valeurs_Equation equation()
        {
            Valeurs_Equation valeurs = new Valeurs_Equation();
            //equation de la forme y=ax+b
            if (Points1.Y - Points2.Y != 0.0 && Points1.X - Points2.X != 0.0) // si la ligne n'est pas vertical ou horiontal
                valeurs.a = (Points1.Y - Points2.Y) / (Points1.X - Points2.X);
            else
                valeurs.a = 0;
              valeurs.b1 = Points1.Y - (valeurs.a * Points1.X);
            // b2 comes from solving y1 = −x1/a + b2; with a = 0 the perpendicular would be
            // vertical and has no intercept.
            if (valeurs.a != 0)
                valeurs.b2 = Points1.Y + (Points1.X / valeurs.a);
            else
                valeurs.b2 = Points1.Y;
            // For a horizontal segment, a is 0, b1 = y1 describes the line itself, and b2 is set
            // to 0.
            if (Points1.Y - Points2.Y == 0.0)
            {
                valeurs.b1 = Points1.Y;
                valeurs.b2 = 0f;
            }
            // For a vertical segment the slope does not exist, so a and b1 are 0 and b2 keeps y1.
            // Callers must compare the endpoints rather than rely on a.
            if (Points1.X - Points2.X == 0.0)
            {
                valeurs.b1 = 0.0f;
                valeurs.b2 = Points1.Y;
            }
            return valeurs;
        }
        /// <summary>
        /// Returns the foot of the perpendicular from the point onto the segment, or (0,0) when the
        /// foot falls outside the segment. Example: segment (0,0) to (2,2) and point (0,2) give a =
        /// 1, b1 = 0 and c = 2, then x = (2−0)/(1+1) = 1 and y = −1+2 = 1. The foot (1,1) lies
        /// within X 0..2, so it is returned. Point (4,6) gives c = 10 and foot (5,5), which is
        /// outside the range, so (0,0) is returned.
        /// </summary>
        public System.Drawing.PointF Perpendicul_point(System.Drawing.PointF point_a_tester)
        {
            System.Drawing.PointF retour ;
            retour = new System.Drawing.PointF();
            System.Drawing.PointF null_value = new System.Drawing.PointF(0.0f, 0.0f);
            Valeurs_Equation valeurs = equation();
            // (1) la formule à utiliser ax+b = -x/a+(y+x/a)
            float indice_equation_ligne_perp = point_a_tester.Y + (point_a_tester.X / valeurs.a);
            // Intersects y = ax + b1 with the perpendicular y = −x/a + c, which gives x(a + 1/a) =
            // c − b1.
            retour.X = (indice_equation_ligne_perp - valeurs.b1) / (valeurs.a + (1 / valeurs.a));
            retour.Y = (-retour.X) / valeurs.a + indice_equation_ligne_perp;

            // (4) si point_a_tester == retour on renvoi le point
            if (retour == point_a_tester)
            {
                // A point that already equals its computed foot is returned as is.
                return retour;
            }
            // (5) calcul de la longueur lH
            Ligne H_to_perpendicule = new Ligne(retour, point_a_tester);
            double lH = H_to_perpendicule.longueur();
            // (6) si C sur AB on renvoi le point nul
            if (point_a_tester.Y == valeurs.a * point_a_tester.X + valeurs.b1)
                return null_value;

            // With a = 0, the float divisions above give infinite or NaN values instead of
            // throwing. This block replaces them with a direct projection: a vertical segment
            // keeps Points1.X and the point's Y, and a horizontal one keeps the point's X and
            // Points1.Y.
            if (Points1.X == Points2.X || Points1.Y == Points2.Y)
            {
                if (Points1.X == Points2.X)
                {
                    retour.X = Points1.X;
                    retour.Y = point_a_tester.Y;
                }
                if (Points1.Y == Points2.Y)
                {
                    retour.X = point_a_tester.X;
                    retour.Y = Points1.Y;
                }

                // Vertical segments are range-checked on Y for either endpoint order. A foot
                // outside that range falls through, and the X check below cannot match equal X
                // values, so the method returns (0,0).
                if (Points1.X == Points2.X && Points1.Y < Points2.Y)
#region if important
                {
                    if (retour.Y >= Points1.Y && retour.Y <= Points2.Y)
                        return retour;
                }
                if (Points1.X == Points2.X && Points1.Y > Points2.Y)
                {
                    if (retour.Y <= Points1.Y && retour.Y >= Points2.Y)
                        return retour;
                }
#endregion
            }
            // comparaison de la position du point projeté avec le segment AB
            {
                // Sloped and horizontal segments are range-checked on X, with the endpoints in
                // either order, and the bounds are inclusive.
                if (Points1.X < Points2.X)
#region if important2
                {
                    if (retour.X >= Points1.X && retour.X <= Points2.X)
                        return retour;
                }
                else
                {
                    if (Points2.X < Points1.X)
                    {
                        if (retour.X <= Points1.X && retour.X >= Points2.X)
                            return retour;
                    }
                }
#endregion
            }
                
            
            // (0,0) is the result whenever no accepted foot lies on the segment.
            return null_value;
        }
        public System.Drawing.PointF Points1 { get; set; }
        public System.Drawing.PointF Points2 { get; set; }

    }

    /// <summary>
    /// Holds one file name with its folder names and two relative paths derived from them.
    /// </summary>
    public class AGN_info_mono
    {
        public AGN_info_mono(string nom_fichier,string nom_Dossier_pal,string nom_Dossier_uniq)
        {
            this.Nom_Long = nom_fichier;
            // Drops the last six characters, so "ABCDEFGHIJ" gives "ABCD". A name of exactly six
            // characters gives an empty string, a shorter one throws ArgumentOutOfRangeException,
            // and null throws NullReferenceException.
            this.Nom_Court = nom_fichier.Substring(0, nom_fichier.Length - 6);
            this.Dossier_pal = nom_Dossier_pal;
            this.Dossiers_uniq = nom_Dossier_uniq;
            // Paths are relative and separated with backslashes: arguments "P" and "U" give "P\U"
            // and "work\P\U\txt".
            this.Chem_Dossier_AGN = nom_Dossier_pal + "\\" + nom_Dossier_uniq;
            this.Chem_Dossier_txt = "work\\"+ nom_Dossier_pal + "\\" + nom_Dossier_uniq+ "\\txt";
        }
        public string Nom_Long { get; set; }
        public string Nom_Court { get; set; }
        public string Chem_Dossier_AGN { get; set; } 
        public string Chem_Dossier_txt { get; set; }
        public string Dossier_pal { get; set; }
        public string Dossiers_uniq { get; set; }
    }

    /// <summary>
    /// Groups AGN_info_mono entries under one folder name; the parameterless constructor starts
    /// with an empty list.
    /// </summary>
    public class AGN_info_by_Folder
    {
        public AGN_info_by_Folder()
        {
            list_Agn_info = new List<AGN_info_mono>();
        }
        public AGN_info_by_Folder(string Nom_Dossier,List<AGN_info_mono> list_AGN_info)
        {
            this.Nom_Dossier = Nom_Dossier;
            list_Agn_info = new List<AGN_info_mono>();
            // The caller's list replaces the new one and is kept by reference.
            this.list_Agn_info = list_AGN_info;
        }
        public string Nom_Dossier { get; set; }
        public List<AGN_info_mono> list_Agn_info { get; set; }
    }

    /// <summary>
    /// Holds one file name with its main folder and a list of folder names.
    /// </summary>
    public class AGN_par_dossier
    {
        public AGN_par_dossier()
        { 
        }
        public AGN_par_dossier(string nom_fichier,string nom_repertoire_pal, List<string> list_repertoires)
        {
            this.Nom_Long = nom_fichier;
            // Uses the same six-character trimming as AGN_info_mono, with the same failures for
            // short or null names.
            this.Nom_Court = nom_fichier.Substring(0, nom_fichier.Length - 6);
            this.Dossier_pal = nom_repertoire_pal;
            this.List_Dossiers = list_repertoires;
        }
        public string Nom_Long { get; set; }
        public string Nom_Court { get; set; }
        public string Dossier_pal { get; set; }
        /// <summary>
        /// Neither constructor sets index_chklist, so it stays 0 until assigned.
        /// </summary>
        public int index_chklist { get; set; }
        public List<string> List_Dossiers {get;set;}
    }

    /// <summary>
    /// Holds a coordinate pair as text and converts it to a PointF on demand.
    /// </summary>
    [Serializable()]
    public class point_coord
    {
        public string X { get; set; }
        public string Y { get; set; }
        public PointF ToPointF()
        {
            // float.Parse uses the current culture, so "1.5" parses under a dot-decimal culture
            // but not under a comma one. Non-numeric text throws FormatException, and a null X or
            // Y throws ArgumentNullException.
            return new PointF(float.Parse(X),float.Parse(Y));
        }
        public point_coord()
        {
        }
    }
    /// <summary>
    /// Data holder with a name and three int fields; it has no behavior of its own.
    /// </summary>
    [Serializable()]
    public class index_balise
    {
        public string nom { get; set; }
        public int index_debut { get; set; }
        public int index_fin { get; set; }
        public int index_next { get; set; }
        public index_balise()
        {
        }
    }

    /// <summary>
    /// Orders ints from largest to smallest when passed to a sort.
    /// </summary>
    public class SortIntDescending : IComparer<int>
    {
        /// <summary>
        /// The explicit interface implementation makes Compare callable only through
        /// IComparer&lt;int&gt;; for example, list.Sort(new SortIntDescending()) turns 3, 1, 2 into
        /// 3, 2, 1. Comparing the values instead of subtracting them avoids overflow at
        /// int.MinValue and int.MaxValue.
        /// </summary>
        int IComparer<int>.Compare(int a, int b)
        {
            if (a > b)
            {
                return -1;
            }
            else if (a < b)
            {
                return 1;
            }
            else return 0;
        }
    }

}
