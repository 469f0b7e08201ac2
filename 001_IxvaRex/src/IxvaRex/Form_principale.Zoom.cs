/*
 * Renders parsed AGN data (generic and poly buildings, row houses, library objects, rectangular
 * and poly vegetation) into bitmaps, and handles zooming of the preview picture boxes. Coordinates
 * arrive as strings, are parsed and multiplied by a pixel resolution, and are filled or outlined
 * in near-black. The preview methods share one pattern: set the form-level `resolution` field to
 * the picture box width, draw into an off-screen bitmap (optionally over a matching background
 * image), and paint it onto the box with `CreateGraphics`. They also keep clones in
 * `bmp_picb1`/`bmp_picb2`/`bmp_picb3`, which the zoom code stretches and which a later click
 * re-renders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using QuareLor;
using System.Windows.Forms;
using System.IO;

namespace IxvaRex
{
    public partial class Form_principale : System.Windows.Forms.Form
    {
        // Draw funtions >

        private System.Drawing.Bitmap AddAGNLigne2bitmap(AGN_objet Agn_en_cours, Bitmap bmp_en_cours, bool Genbuilding, bool PolyBuilding, bool LibrayObject, bool RowHouse, bool PolyVegetation, bool RectVegetation)
        {
            Color col_fond = Color.FromArgb(255, 255, 255);
            Color col_ligne = Color.FromArgb(5, 5, 5);


            // Every category is drawn with this one near-black brush or pen, so the result is a
            // single-tone image of all enabled shapes on the caller's background.
            Brush brush = new SolidBrush(col_ligne);
            Pen pen = new Pen(col_ligne);

            // The bitmap width scales both X and Y, so stored coordinates are fractions of the
            // side. For example, 0.25 on a 400-pixel bitmap lands at 100.
            int resolution = bmp_en_cours.Width;
            // Drawing happens in place on the caller's bitmap, and that same object is returned,
            // so the caller's reference already holds the result.
            Graphics grap = Graphics.FromImage(bmp_en_cours);
            PointF[] tab;

            // Each generic building becomes a polygon through `Building2Poly` at this resolution,
            // and that returned array is what gets filled.
            if (Genbuilding == true)
            {
                // dessin fichier building
                foreach (ligne_AGNGenericBuilding line in Agn_en_cours.list_GenericBuilding)
                {
                    tab = new PointF[4];
                    tab = Building2Poly(line, resolution);
                    grap.FillPolygon(brush, tab);// zone
                }

            }

            // Poly buildings are only outlined with `DrawPolygon`, while every other category in
            // this method is filled.
            if (PolyBuilding == true)
            {
                // dessin fichier poly building
                foreach (ligne_AGNPolyBuilding line in Agn_en_cours.list_PolyBuilding)
                {
                    PointF[] tab2 = new PointF[line.List_Coord.Count];
                    int num_it = 0;
                    foreach (point_coord ptcoord in line.List_Coord)
                    {
                        // `float.Parse` follows the current culture, so the text's decimal
                        // separator must match it. A value that is not a number throws a
                        // `FormatException` and aborts the whole drawing.
                        float var_x = float.Parse(ptcoord.X) * resolution;
                        float var_y = float.Parse(ptcoord.Y) * resolution;
                        tab2[num_it].X = var_x;
                        tab2[num_it].Y = var_y;
                        num_it++;
                    }
                    grap.DrawPolygon(pen, tab2);// zone


                }

            }
            // Row houses follow the same pattern as generic buildings: `RowHouse2Poly` returns the
            // corner points, which are then filled.
            if (RowHouse == true)
            {
                // dessin fichier RowHouse
                foreach (ligne_AGNRowHouse line in Agn_en_cours.list_RowHouse)
                {
                    tab = new PointF[4];
                    tab = RowHouse2Poly(line, resolution);

                    grap.FillPolygon(brush, tab);// zone
                }
            }

            // Library objects are converted by `LibraryObject2Poly` and filled like the other
            // rectangular categories.
            if (LibrayObject == true)
            {
                // dessin fichier LibraryObject
                foreach (ligne_AGNLibraryObject line in Agn_en_cours.list_LibraryObject)
                {
                    tab = new PointF[4];
                    tab = LibraryObject2Poly(line, resolution);
                    grap.FillPolygon(brush, tab);// zone
                }
            }
            if (RectVegetation == true)
            {
                // dessin fichier rectangular vegetation
                foreach (ligne_AGNRectangularVegetation line in Agn_en_cours.list_RectangularVegetation)
                {
                    float var_x = float.Parse(line.Coord.X) * resolution;
                    float var_y = float.Parse(line.Coord.Y) * resolution;
                    float var_w = float.Parse(line.Width) * resolution;
                    float var_h = float.Parse(line.Depth) * resolution;


                    // Only rectangular vegetation gets a half-resolution shift on both axes, so
                    // its corner is measured from the bitmap centre. With resolution 400 and X =
                    // -0.1, the corner lands at -40 + 200 = 160. `Width` and `Depth` are scaled
                    // without any shift.
                    RectangleF rectf = new RectangleF(var_x + (resolution / 2), var_y + (resolution / 2), var_w, var_h);
                    grap.FillRectangle(brush, rectf);


                }
            }

            // Poly vegetation is filled last, so it paints over every category drawn before it.
            if (PolyVegetation == true)
            {
                // dessin fichier poly vegetation
                foreach (ligne_AGNPolyVegetation line in Agn_en_cours.list_PolyVegetation)
                {
                    PointF[] tab2 = new PointF[line.List_Coord.Count];
                    int num_it = 0;
                    foreach (point_coord ptcoord in line.List_Coord)
                    {
                        float var_x = float.Parse(ptcoord.X) * resolution;
                        float var_y = float.Parse(ptcoord.Y) * resolution;
                        tab2[num_it].X = var_x;
                        tab2[num_it].Y = var_y;
                        num_it++;
                    }
                    grap.FillPolygon(brush, tab2);// zone



                }


            }


            // finalisation


            grap.Dispose();


            return bmp_en_cours;
        }


        /// <summary>
        /// Draws into a caller-supplied bitmap using the given resolution rather than the bitmap
        /// width, and does not clear the bitmap first. Poly vegetation goes first, then the masked
        /// rectangular vegetation helper, then the masked building helper, so later layers cover
        /// earlier ones.
        /// </summary>
        private void AGN2bitmap(Bitmap bmp_final, AGN_objet Agn_en_cours, int resolution)
        {
            Color col_fond = Color.FromArgb(255, 255, 255);
            Color col_ligne = Color.FromArgb(5, 5, 5);

            Brush brush = new SolidBrush(col_ligne);


            Graphics grap = Graphics.FromImage(bmp_final);

            // dessin fichier poly vegetation
            foreach (ligne_AGNPolyVegetation line in Agn_en_cours.list_PolyVegetation)
            {
                PointF[] tab2 = new PointF[line.List_Coord.Count];
                int num_it = 0;
                foreach (point_coord ptcoord in line.List_Coord)
                {
                    float var_x = float.Parse(ptcoord.X) * resolution;
                    float var_y = float.Parse(ptcoord.Y) * resolution;
                    tab2[num_it].X = var_x;
                    tab2[num_it].Y = var_y;
                    num_it++;
                }
                grap.FillPolygon(brush, tab2);// zone
            }



            // dessin fichier rectangular vegetation masqué
            Dessine2graph_Rect_veget_masque(Agn_en_cours, grap, resolution);



            // dessin fichier building
            Dessine2graph_building_masque(Agn_en_cours, grap, resolution);

            grap.Dispose();

        }
        /// <summary>
        /// Builds a new square white bitmap holding one poly-vegetation shape. The outline grown by
        /// `tampon` pixels is filled grey, and the original outline is filled near-black on top,
        /// leaving a grey band around the shape.
        /// </summary>
        private System.Drawing.Bitmap PolyVeget2bitmap(ligne_AGNPolyVegetation Ligne_en_cours, int resolution)
        {
            Color col_fond = Color.FromArgb(255, 255, 255);
            Color col_ligne = Color.FromArgb(5, 5, 5);
            Color col_fond2 = Color.FromArgb(100, 100, 100);

            var Brush_ligne = new SolidBrush(col_ligne);
            var Brush_fond2 = new SolidBrush(col_fond2);

            // The offset distance is in pixels, because the points are already scaled by
            // `resolution` before they reach the offset call.
            int tampon = 60;


            Bitmap bmp_en_cours = new Bitmap(resolution, resolution, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            var grap = Graphics.FromImage(bmp_en_cours);
            grap.Clear(col_fond);
            // dessin fichier poly tampon


            PointF[] tab_final = new PointF[Ligne_en_cours.List_Coord.Count];
            // Both arrays start with the same scaled points; `tab_fond` is later replaced by the
            // grown outline.
            PointF[] tab_fond = new PointF[Ligne_en_cours.List_Coord.Count];

            int num_it = 0;
            foreach (point_coord ptcoord in Ligne_en_cours.List_Coord)
            {
                float var_x = float.Parse(ptcoord.X) * resolution;
                float var_y = float.Parse(ptcoord.Y) * resolution;
                tab_final[num_it].X = var_x;
                tab_final[num_it].Y = var_y;

                tab_fond[num_it].X = var_x;
                tab_fond[num_it].Y = var_y;
                num_it++;
            }

            // calcul nouveaux points pour ligne autour du polygone
            List<ClipperLib.IntPoint> Intpoints = new List<ClipperLib.IntPoint>();
            {


                List<ClipperLib.IntPoint> Points = new List<ClipperLib.IntPoint>();
                foreach (PointF PointF in tab_final)
                {
                    // Clipper works on integer points, so each coordinate is rounded up. For
                    // example, 12.2 becomes 13 and -3.7 becomes -3.
                    ClipperLib.IntPoint IP = new ClipperLib.IntPoint((Int64)(int)(Math.Ceiling(PointF.X)), (Int64)(int)(Math.Ceiling(PointF.Y)));
                    Points.Add(IP);
                    Intpoints.Add(IP);
                }

                List<List<ClipperLib.IntPoint>> Poly = new List<List<ClipperLib.IntPoint>>();
                Poly.Add(Points);

                // A positive delta grows the polygon outward, and `jtMiter` keeps corners pointed
                // rather than rounded.
                Poly = ClipperLib.Clipper.OffsetPolygons(Poly, tampon, ClipperLib.Clipper.JoinType.jtMiter, 1.0);
                // If the offset yields no polygon, nothing is drawn and a plain white bitmap is
                // returned. Only the first result polygon is used.
                if (Poly.Count > 0)
                {
                    num_it = 0;
                    tab_fond = new PointF[Poly[0].Count];
                    foreach (ClipperLib.IntPoint Im in Poly[0])
                    {
                        tab_fond[num_it] = new System.Drawing.PointF(Im.X, Im.Y);
                        num_it += 1;
                    }

                    // `tab_final` is refilled from the rounded integer points, so the black shape
                    // and the grey band share the same rounding. The counts match because
                    // `Intpoints` has one entry per coordinate.
                    num_it = 0;
                    foreach (ClipperLib.IntPoint Im in Intpoints)
                    {
                        tab_final[num_it] = new System.Drawing.PointF(Im.X, Im.Y);
                        num_it += 1;
                    }

                    Get_barycentre(tab_final);
                    Get_barycentre(tab_fond);

                    // Order matters here: the grey grown shape must go first, or it would hide the
                    // black original.
                    grap.FillPolygon(Brush_fond2, tab_fond);// zone
                    grap.FillPolygon(Brush_ligne, tab_final);// zone
                }
                grap.Dispose();
                return bmp_en_cours; // construction de l'image finale 
            }
        }

        /// <summary>
        /// Scales the points in place about the origin (0,0), not about the shape's centre. A
        /// factor of 2 moves (10,5) to (20,10).
        /// </summary>
        private void Polygon_Scale(PointF[] tab_PointF, float facteur)
        {
            var matrix = new Matrix();
            matrix.Scale(facteur, facteur);
            matrix.TransformPoints(tab_PointF);
            matrix.Dispose();
        }
        /// <summary>
        /// Shifts every point in place by the same amount; the array itself is modified.
        /// </summary>
        private void Polygon_translate(PointF[] tab_PointF, float trans_x, float trans_y)
        {
            var matrix = new Matrix();
            matrix.Translate(trans_x, trans_y);
            matrix.TransformPoints(tab_PointF);
            matrix.Dispose();
        }
        /// <summary>
        /// Returns the plain average of the vertices, not the area centroid. For (0,0), (4,0),
        /// (4,2) this gives (8/3, 2/3). An empty array divides 0 by 0 and yields NaN on both axes.
        /// </summary>
        private PointF Get_barycentre(PointF[] tab_PointF)
        {
            float var_x_bara = 0;
            float var_y_bara = 0;
            foreach (PointF Pt in tab_PointF)
            {
                var_x_bara += Pt.X;
                var_y_bara += Pt.Y;
            }
            var_x_bara = var_x_bara / tab_PointF.Length;
            var_y_bara = var_y_bara / tab_PointF.Length;
            PointF PointF = new PointF(var_x_bara, var_y_bara);
            return PointF;
        }





        #region  affichages des images

        /// <summary>
        /// Loads one AGN file into a temporary object, draws the chosen groups on a WhiteSmoke
        /// square matching the picture box, and paints it straight onto the box. The veget flag
        /// also draws library objects and row houses; the build flag draws generic buildings.
        /// Nothing happens when `AGN_fichier` is null.
        /// </summary>
        private void Affichage_mini_picture(System.Windows.Forms.PictureBox pictb, AGN_par_dossier AGN_fichier, bool build, bool veget)
        {
            if (AGN_fichier != null)
            {
                pictb.CreateGraphics().Clear(Color.White);

                // `resolution` is a form-level field, so this overwrites the value other drawing
                // methods read afterwards.
                resolution = pictb.Width;
                // lecture des fichiers agn to data

                string tmp_dossier = AGN_fichier.Dossier_pal + "\\" + AGN_fichier.List_Dossiers[0];
                // Only the first entry of `List_Dossiers` is used, both for the folder and for the
                // txt path.
                string tmp_nomcourt = AGN_fichier.Nom_Court;
                // verif si tous le fichier est reglo
                string txt_path = appPath + "\\work\\" + AGN_fichier.Dossier_pal + "\\" + AGN_fichier.List_Dossiers[0] + "\\txt";
                // The existence check means the agn-to-txt conversion runs only once per file;
                // later calls read the txt already written under `appPath\work\...\txt`.
                if (System.IO.File.Exists(txt_path + "\\" + tmp_nomcourt + "an.txt") == false)
                {
                    Agn2txt_mono(tmp_nomcourt + "an.agn", tmp_dossier); // createur de txt propre de chaque Agn
                }
                // The object is built from the txt file, with default GUIDs parsed from two text
                // boxes on the form.
                AGN_objet Poly_light1 = new AGN_objet(tmp_nomcourt + "an.txt", txt_path, AGN_fichier.List_Dossiers[0], GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));
                // creation du bitmap final
                Bitmap bmp_final = new Bitmap(resolution, resolution, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                var grap = Graphics.FromImage(bmp_final);
                grap.Clear(Color.WhiteSmoke);

                int obj_nb = 0;

                // Vegetation layers go first so that buildings, drawn afterwards, appear on top.
                if (veget == true)
                {
                    Dessine2graph_Poly_veget(Poly_light1, grap, resolution);
                    Dessine2graph_Rect_veget(Poly_light1, grap, resolution);
                    Dessine2graph_LibraryObject(Poly_light1, grap, resolution);
                    Dessine2graph_RowHouse(Poly_light1, grap, resolution);
                    obj_nb += Poly_light1.list_PolyVegetation.Count + Poly_light1.list_RectangularVegetation.Count;
                }

                if (build == true)
                {
                    Dessine2graph_building(Poly_light1, grap, resolution);

                    obj_nb += Poly_light1.list_GenericBuilding.Count;
                }

                Point pt = Point.Empty;
                // Drawing through `CreateGraphics` is not kept by the control, so a later repaint
                // of the box can replace it.
                pictb.CreateGraphics().DrawImage(bmp_final, pt);
                grap.Dispose();
                bmp_final.Dispose();
                // The temporary object is disposed once drawn, because it was created only for
                // this preview.
                Poly_light1.Dispose(); // on vide la varibale du poly en cours
            }
        }
        #endregion
        /// <summary>
        /// Draws an already loaded object into the picture box, with one flag per category. Returns
        /// without drawing when `Location` is null. Rendering is 32-bit ARGB at the box width, on
        /// white, with an optional background image under the shapes.
        /// </summary>
        private void Affichage_mini_picture_AGN(System.Windows.Forms.PictureBox pictb, AGN_objet _AGN_objet, bool Genericbuild, bool Rectveget, bool PolyVeget, bool PolyBuild, bool RowHouse, bool Libraryobject)
        {
            if (_AGN_objet.Location != null)
            {


                pictb.CreateGraphics().Clear(Color.White);
                resolution = pictb.Width;
                Bitmap bmp_final = new Bitmap(resolution, resolution, System.Drawing.Imaging.PixelFormat.Format32bppArgb);


                var grap = Graphics.FromImage(bmp_final);
                grap.Clear(Color.White);

                // A background image is used only when the preference checkbox is on and the
                // target is the final or mixing preview; the "before" preview never gets one.
                if (frm_pref.chkB_fond_tga.Checked == true)
                {


                    if ((pictb == pictB_preview_finale) || (pictb == pictB_previewmixage))
                    {
                        Bitmap tga_bg = null;
                        foreach (string itf in list_fichiers_tga)
                        {
                            // Matching is by substring of the full path, `Location` plus "Su.tga".
                            // When several files match, each one overwrites `tga_bg`, so the last
                            // match in the list wins.
                            if (itf.IndexOf(_AGN_objet.Location + "Su.tga") != -1)
                            {
                                Paloma.TargaImage img = new Paloma.TargaImage(itf);
                                tga_bg = Paloma.TargaImage.LoadTargaImage(itf);
                            }
                        }
                        Bitmap bmp_bg = null;
                        foreach (string itf in list_fichiers_bmp)
                        {
                            // The same substring rule applies to bmp files. The image is copied
                            // into a new `Bitmap` so the loaded image can be disposed right away.
                            if (itf.IndexOf(_AGN_objet.Location + "Su.bmp") != -1)
                            {
                                System.Drawing.Image img = System.Drawing.Image.FromFile(itf);
                                bmp_bg = new Bitmap(img);
                                img.Dispose();
                            }
                        }
                        // The bmp background is stretched to the full square using the `ia_bmp`
                        // attributes.
                        if (bmp_bg != null)
                        {// je supprime le bmp s'il est en double avec le tga (priorité au bmp...)
                            grap.DrawImage(bmp_bg, new Rectangle(0, 0, resolution, resolution), 0, 0, bmp_bg.Width, bmp_bg.Height, GraphicsUnit.Pixel, ia_bmp);
                            bmp_bg.Dispose();
                        }
                        // `bmp_bg` is disposed above but not reset to null, so this test still
                        // sees it set and skips the tga whenever a bmp was drawn.
                        if (tga_bg != null && bmp_bg == null)// je supprime le bmp s'il est en double avec le tga (priorité au bmp...)
                        {
                            grap.DrawImage(tga_bg, new Rectangle(0, 0, resolution, resolution), 0, 0, tga_bg.Width, tga_bg.Height, GraphicsUnit.Pixel, ia_tga);
                            tga_bg.Dispose();
                        }
                    }
                }
                // `XZ` totals the object counts of the categories that are drawn.
                int XZ = 0;

                // Categories are drawn in a fixed order (poly vegetation, rectangular vegetation,
                // generic buildings, library objects, row houses, poly buildings), and each later
                // one paints over the earlier ones.
                if (PolyVeget == true)
                {

                    Dessine2graph_Poly_veget(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_PolyVegetation.Count;
                }
                if (Rectveget == true)
                {

                    Dessine2graph_Rect_veget(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_RectangularVegetation.Count;
                }
                if (Genericbuild == true)
                {

                    Dessine2graph_building(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_GenericBuilding.Count;
                }
                if (Libraryobject == true)
                {

                    Dessine2graph_LibraryObject(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_LibraryObject.Count;
                }
                if (RowHouse == true)
                {

                    Dessine2graph_RowHouse(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_RowHouse.Count;
                }
                if (PolyBuild == true)
                {

                    Dessine2graph_Poly_Build(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_PolyBuilding.Count;
                }


                Point pt = Point.Empty;
                pictb.CreateGraphics().DrawImage(bmp_final, pt);
                // A clone is kept because `bmp_final` is disposed below; the zoom handler later
                // stretches `bmp_picb1` instead of rendering again.
                if (pictb == pictB_preview_avant) { bmp_picb1 = (Bitmap)bmp_final.Clone(); }
                if (pictb == pictB_preview_finale) { bmp_picb2 = (Bitmap)bmp_final.Clone(); }
                grap.Dispose();
                bmp_final.Dispose();


            }
        }
        /// <summary>
        /// Same rendering as `Affichage_mini_picture_AGN`, followed by a yellow axis-aligned box
        /// for every generic building. The boxes are drawn from the four corner points of each
        /// `Rectangle_building`, even when `Genericbuild` is false.
        /// </summary>
        private void Affichage_mini_picture_AGN_AABB(System.Windows.Forms.PictureBox pictb, AGN_objet _AGN_objet, bool Genericbuild, bool Rectveget, bool PolyVeget, bool PolyBuild, bool RowHouse, bool Libraryobject)
        {
            if (_AGN_objet.Location != null)
            {


                pictb.CreateGraphics().Clear(Color.White);
                resolution = pictb.Width;
                Bitmap bmp_final = new Bitmap(resolution, resolution, System.Drawing.Imaging.PixelFormat.Format32bppArgb);


                var grap = Graphics.FromImage(bmp_final);
                grap.Clear(Color.White);

                if (frm_pref.chkB_fond_tga.Checked == true)
                {


                    if ((pictb == pictB_preview_finale) || (pictb == pictB_previewmixage))
                    {
                        Bitmap tga_bg = null;
                        foreach (string itf in list_fichiers_tga)
                        {
                            if (itf.IndexOf(_AGN_objet.Location + "Su.tga") != -1)
                            {
                                Paloma.TargaImage img = new Paloma.TargaImage(itf);
                                tga_bg = Paloma.TargaImage.LoadTargaImage(itf);
                            }
                        }
                        Bitmap bmp_bg = null;
                        foreach (string itf in list_fichiers_bmp)
                        {
                            if (itf.IndexOf(_AGN_objet.Location + "Su.bmp") != -1)
                            {
                                System.Drawing.Image img = System.Drawing.Image.FromFile(itf);
                                bmp_bg = new Bitmap(img);
                                img.Dispose();
                            }
                        }
                        if (bmp_bg != null)
                        {// je supprime le bmp s'il est en double avec le tga (priorité au bmp...)
                            grap.DrawImage(bmp_bg, new Rectangle(0, 0, resolution, resolution), 0, 0, bmp_bg.Width, bmp_bg.Height, GraphicsUnit.Pixel, ia_bmp);
                            bmp_bg.Dispose();
                        }
                        if (tga_bg != null && bmp_bg == null)// je supprime le bmp s'il est en double avec le tga (priorité au bmp...)
                        {
                            grap.DrawImage(tga_bg, new Rectangle(0, 0, resolution, resolution), 0, 0, tga_bg.Width, tga_bg.Height, GraphicsUnit.Pixel, ia_tga);
                            tga_bg.Dispose();
                        }
                    }
                }
                int XZ = 0;

                if (PolyVeget == true)
                {

                    Dessine2graph_Poly_veget(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_PolyVegetation.Count;
                }
                if (Rectveget == true)
                {

                    Dessine2graph_Rect_veget(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_RectangularVegetation.Count;
                }
                if (Genericbuild == true)
                {

                    Dessine2graph_building(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_GenericBuilding.Count;
                }
                if (Libraryobject == true)
                {

                    Dessine2graph_LibraryObject(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_LibraryObject.Count;
                }
                if (RowHouse == true)
                {

                    Dessine2graph_RowHouse(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_RowHouse.Count;
                }
                if (PolyBuild == true)
                {

                    Dessine2graph_Poly_Build(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_PolyBuilding.Count;
                }


                List<AGN_OBBox> _AGN_OBBox = new List<AGN_OBBox>();
                List<Rectangle_building> _Rectangle_building = new List<Rectangle_building>();
                // Each building's four corners go into an `AGN_OBBox`, and its `AABB` is drawn
                // over the shapes already on the bitmap.
                foreach (ligne_AGNGenericBuilding line in _AGN_objet.list_GenericBuilding)
                {
                    Rectangle_building R1 = new Rectangle_building(line);
                    _Rectangle_building.Add(R1);
                    AGN_OBBox obb1 = new AGN_OBBox(R1.Points[0], R1.Points[1], R1.Points[2], R1.Points[3]);

                    Dessine2graph_AABB(obb1.AABB, grap, resolution, Color.Yellow);



                    _AGN_OBBox.Add(obb1);
                }

                Point pt = Point.Empty;
                pictb.CreateGraphics().DrawImage(bmp_final, pt);
                if (pictb == pictB_preview_avant) { bmp_picb1 = (Bitmap)bmp_final.Clone(); }
                if (pictb == pictB_preview_finale) { bmp_picb2 = (Bitmap)bmp_final.Clone(); }
                grap.Dispose();
                bmp_final.Dispose();


            }

        }
        /// <summary>
        /// Variant whose category choices come from the checkboxes of a `Form_Groupe_Pref` rather
        /// than flags. It does not clear the picture box before drawing. It also keeps a clone for
        /// the mixing preview in `bmp_picb3`.
        /// </summary>
        private void Affichage_mini_picture_AGN_frm(System.Windows.Forms.PictureBox pictb, AGN_objet _AGN_objet, Form_Groupe_Pref frm_group)
        {
            if (_AGN_objet.Location != null)
            {
                
                resolution = pictb.Width;
                Bitmap bmp_final = new Bitmap(resolution, resolution, System.Drawing.Imaging.PixelFormat.Format32bppArgb);


                var grap = Graphics.FromImage(bmp_final);
                grap.Clear(Color.White);

                if (frm_pref.chkB_fond_tga.Checked == true)
                {


                    if ((pictb == pictB_preview_finale) || (pictb == pictB_previewmixage))
                    {
                        Bitmap tga_bg = null;
                        foreach (string itf in list_fichiers_tga)
                        {
                            if (itf.IndexOf(_AGN_objet.Location + "Su.tga") != -1)
                            {
                                Paloma.TargaImage img = new Paloma.TargaImage(itf);
                                tga_bg = Paloma.TargaImage.LoadTargaImage(itf);
                            }
                        }
                        Bitmap bmp_bg = null;
                        foreach (string itf in list_fichiers_bmp)
                        {
                            if (itf.IndexOf(_AGN_objet.Location + "Su.bmp") != -1)
                            {
                                System.Drawing.Image img = System.Drawing.Image.FromFile(itf);
                                bmp_bg = new Bitmap(img);
                                img.Dispose();
                            }
                        }
                        if (bmp_bg != null)
                        {// je supprime le bmp s'il est en double avec le tga (priorité au bmp...)
                            grap.DrawImage(bmp_bg, new Rectangle(0, 0, resolution, resolution), 0, 0, bmp_bg.Width, bmp_bg.Height, GraphicsUnit.Pixel, ia_bmp);
                            bmp_bg.Dispose();
                        }
                        if (tga_bg != null && bmp_bg == null)// je supprime le bmp s'il est en double avec le tga (priorité au bmp...)
                        {
                            grap.DrawImage(tga_bg, new Rectangle(0, 0, resolution, resolution), 0, 0, tga_bg.Width, tga_bg.Height, GraphicsUnit.Pixel, ia_tga);
                            tga_bg.Dispose();
                        }
                    }
                }
                int XZ = 0;

                // Each checkbox enables one category, drawn in the same order as the flag-driven
                // version.
                if (frm_group.chkB_inclure_Polyvegetation.Checked == true)
                {

                    Dessine2graph_Poly_veget(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_PolyVegetation.Count;
                }
                if (frm_group.chkB_inclure_RectVegetation.Checked == true)
                {

                    Dessine2graph_Rect_veget(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_RectangularVegetation.Count;
                }
                if (frm_group.chkB_inclure_GenBuilding.Checked == true)
                {

                    Dessine2graph_building(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_GenericBuilding.Count;
                }
                if (frm_group.chkB_inclure_objects.Checked == true)
                {

                    Dessine2graph_LibraryObject(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_LibraryObject.Count;
                }
                if (frm_group.chkB_inclure_RowHouse.Checked == true)
                {

                    Dessine2graph_RowHouse(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_RowHouse.Count;
                }
                if (frm_group.chkB_inclure_PolyBuilding.Checked == true)
                {

                    Dessine2graph_Poly_Build(_AGN_objet, grap, resolution);
                    XZ += _AGN_objet.list_PolyBuilding.Count;
                }


                Point pt = Point.Empty;
                pictb.CreateGraphics().DrawImage(bmp_final, pt);
                if (pictb == pictB_previewmixage) { bmp_picb3 = (Bitmap)bmp_final.Clone(); }
                if (pictb == pictB_preview_avant) { bmp_picb1 = (Bitmap)bmp_final.Clone(); }
                if (pictb == pictB_preview_finale) { bmp_picb2 = (Bitmap)bmp_final.Clone(); }
                // The mixing preview is invalidated whatever box was drawn, so it repaints after
                // every call.
                pictB_previewmixage.Invalidate();

                grap.Dispose();
                bmp_final.Dispose();


            }
        }
        #region rafraichisement aff_preview finale
        /// <summary>
        /// Runs only when the field `AGN_Poly_en_cours1` has a `Location`, but it draws the
        /// `poly_en_cours` argument. It refreshes the final preview using the group form's
        /// checkboxes, then the mask preview with every category, then the object-count labels.
        /// </summary>
        private void MAJ_aff_preview_finale(AGN_objet poly_en_cours, Form_Groupe_Pref frm_Groupe)
        {
            if (AGN_Poly_en_cours1.Location != null)
            {
                Affichage_mini_picture_AGN(pictB_preview_finale, poly_en_cours, frm_Groupe.chkB_inclure_GenBuilding.Checked, frm_Groupe.chkB_inclure_RectVegetation.Checked, frm_Groupe.chkB_inclure_Polyvegetation.Checked, frm_Groupe.chkB_inclure_PolyBuilding.Checked, frm_Groupe.chkB_inclure_RowHouse.Checked, frm_Groupe.chkB_inclure_objects.Checked);
                pictB_preview_finale.Invalidate();
                // mettre a jour le masque
                Affichage_mini_picture_AGN(pictB_Masque, AGN_Masque, true, true, true, true, true, true);

                // metre a jour le panel des obbjets
                int nb_polyveget = 0;
                int nb_recveget = 0;
                int nb_polybuild = 0;
                int nb_generate = 0;
                int nb_rowhouse = 0;
                int nb_libOb = 0;
                int total = 0;
                // An excluded category counts as zero, so the total matches what the final preview
                // shows. For example, 3 poly vegetation plus 5 generic buildings with everything
                // else off gives 8.
                if (frm_Groupe.chkB_inclure_Polyvegetation.Checked == true) { nb_polyveget = poly_en_cours.list_PolyVegetation.Count; }
                if (frm_Groupe.chkB_inclure_RectVegetation.Checked == true) { nb_recveget = poly_en_cours.list_RectangularVegetation.Count; }
                if (frm_Groupe.chkB_inclure_GenBuilding.Checked == true) { nb_generate = poly_en_cours.list_GenericBuilding.Count; }
                if (frm_Groupe.chkB_inclure_RowHouse.Checked == true) { nb_rowhouse = poly_en_cours.list_RowHouse.Count; }
                if (frm_Groupe.chkB_inclure_objects.Checked == true) { nb_libOb = poly_en_cours.list_LibraryObject.Count; }
                if (frm_Groupe.chkB_inclure_PolyBuilding.Checked == true) { nb_polybuild = poly_en_cours.list_PolyBuilding.Count; }

                total = nb_polyveget + nb_recveget + nb_generate + nb_rowhouse + nb_libOb + nb_polybuild;


                // The global label is prefixed with entry 91 of `Phrases`; the per-category labels
                // show only ": " and the number.
                lbl_poly_global.Text = Phrases[91] + total;
                lbl_poly_polyveget.Text = ": " + nb_polyveget;
                lbl_poly_rectveget.Text = ": " + nb_recveget;
                lbl_poly_genBuild.Text = ": " + nb_generate;
                lbl_poly_rowhouse.Text = ": " + nb_rowhouse;
                lbl_poly_libObject.Text = ": " + nb_libOb;
                lbl_poly_polyBuild.Text = ": " + nb_polybuild;
            }
        }
        /// <summary>
        /// Runs only when `AGN_Poly_en_cours1.Folder` is set. It redraws the given box with the
        /// mixing form's choices, then resets the progress bar and status label.
        /// </summary>
        private void MAJ_aff_preview_mixage(AGN_objet poly_en_cours, PictureBox PictB)
        {
            if (AGN_Poly_en_cours1.Folder != null)
            {
                PictB.CreateGraphics().Clear(Color.White);
                
                Affichage_mini_picture_AGN_frm(PictB, poly_en_cours, frm_Mixage);


        
                PictB.Invalidate();



                toolStripProgressBar1.Value = 0;
                toolStripStatusLabel1.Text = "";
            }
        }

        #endregion


        #region zoom + dragging
        /// <summary>
        /// Returns a new bitmap of the requested size, 32-bit ARGB by default, with the whole
        /// source stretched into it. The source is left untouched and remains the caller's to
        /// dispose.
        /// </summary>
        private static Bitmap ResizeBitmap(Bitmap sourceBMP, int width, int height)
        {
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
                g.DrawImage(sourceBMP, 0, 0, width, height);
            return result;
        }



        /// <summary>
        /// Returns both previews to their unzoomed state. `largeur_Pictb` is the visible side and
        /// `resolution_Pictb` the current zoomed side, so equal values (185 and 606) mean no zoom
        /// and no pan.
        /// </summary>
        private void Initilisation_pictb()
        {
            startingPoint1 = Point.Empty;
            movingPoint1 = Point.Empty;
            old_centre1 = new Point(0, 0);
            panning1 = false;
            resize1 = false;
            largeur_Pictb1 = 185;
            resolution_Pictb1 = 185;
            pictB_preview_in1 = false;
            pictB_preview_avant.Width = 185;
            pictB_preview_avant.Height = 185;

            startingPoint2 = Point.Empty;
            movingPoint2 = Point.Empty;
            old_centre2 = new Point(0, 0);
            panning2 = false;
            resize2 = false;
            largeur_Pictb2 = 606;
            resolution_Pictb2 = 606;
            pictB_preview_in2 = false;
            pictB_preview_finale.Width = 606;
            pictB_preview_finale.Height = 606;

        }
        /// <summary>
        /// Same reset for the mixing preview, with a 621-pixel side.
        /// </summary>
        private void Initilisation_pictb_mixage()
        {
            startingPoint3 = Point.Empty;
            movingPoint3 = Point.Empty;
            old_centre3 = new Point(0, 0);
            panning3 = false;
            resize3 = false;
            largeur_Pictb3 = 621;
            resolution_Pictb3 = 621;
            pictB_preview_in3 = false;
            pictB_previewmixage.Width = 621;
            pictB_previewmixage.Height = 621;
        }
        /// <summary>
        /// Zooms the "before" preview by resizing the picture box itself and shifting the pan
        /// offset `movingPoint1`. It only acts while `pictB_preview_in1` is true.
        /// </summary>
        private void pictB_preview_avant_MouseWheel(object sender, MouseEventArgs e)
        {
            #region mouswheel fenetre avant
            if (e.Delta != 0)
            {
                if (pictB_preview_in1 == true)
                {
                    if (e.Delta > 0)
                    {
                        // The limit is checked before growing, so the width can step once past
                        // 1850.
                        if (pictB_preview_avant.Width <= 1850)
                        {
                            // The growth uses integer arithmetic. With width 185 and Delta 120:
                            // 185 × 120 / 1000 = 22, giving 207.
                            pictB_preview_avant.Width += Convert.ToInt32(pictB_preview_avant.Width * e.Delta / 1000);
                            pictB_preview_avant.Height += Convert.ToInt32(pictB_preview_avant.Height * e.Delta / 1000);
                            // The offset moves by the cursor's distance from the viewport centre
                            // plus half the growth, using the already enlarged width. With width
                            // 207, cursor X 150 and a start offset of 0: 207 × 120 / 1000 = 24,
                            // half is 12, so X becomes -(150 - 92) - 12 = -70.
                            movingPoint1 = new Point(movingPoint1.X - (e.Location.X - (largeur_Pictb1 / 2)) - Convert.ToInt32((pictB_preview_avant.Width * e.Delta / 1000) / 2), movingPoint1.Y - (e.Location.Y - (largeur_Pictb1 / 2)) - Convert.ToInt32((pictB_preview_avant.Width * e.Delta / 1000) / 2));
                        }
                        else { return; }
                    }
                    else
                    {
                        // As when zooming in, the check comes before the change. A width of 185
                        // with Delta -120 therefore shrinks once more, to 163.
                        if (pictB_preview_avant.Width >= 185)
                        {
                            pictB_preview_avant.Width += Convert.ToInt32(pictB_preview_avant.Width * e.Delta / 1000);
                            pictB_preview_avant.Height += Convert.ToInt32(pictB_preview_avant.Height * e.Delta / 1000);
                            // When zooming out, the growth is negative, so subtracting half of it
                            // moves the offset back toward 0; the cursor position plays no part.
                            movingPoint1 = new Point(movingPoint1.X - Convert.ToInt32((pictB_preview_avant.Width * e.Delta / 1000) / 2), movingPoint1.Y - Convert.ToInt32((pictB_preview_avant.Width * e.Delta / 1000) / 2));
                        }
                        else { return; }
                    }
                    resolution_Pictb1 = pictB_preview_avant.Width;
                    // The offset is clamped between `largeur` − `resolution` and 0 so the zoomed
                    // image keeps covering the viewport. In the example, the minimum is 185 − 207
                    // = -22, so -70 becomes -22.
                    int min_x = largeur_Pictb1 - resolution_Pictb1;
                    int max_x = 0;
                    int min_y = largeur_Pictb1 - resolution_Pictb1;
                    int max_y = 0;
                    if (movingPoint1.X < min_x) { movingPoint1.X = min_x; }
                    if (movingPoint1.X > max_x) { movingPoint1.X = max_x; }
                    if (movingPoint1.Y < min_y) { movingPoint1.Y = min_y; }
                    if (movingPoint1.Y > max_y) { movingPoint1.Y = max_y; }
                    // `old_centre1` records the clamped offset.
                    old_centre1 = movingPoint1;
                    // The cached image is stretched from its previous stretched version rather
                    // than rendered again, so it is only an approximation until a click re-renders
                    // it.
                    bmp_picb1 = ResizeBitmap(bmp_picb1, resolution_Pictb1, resolution_Pictb1);
                    // The flag tells the click handler that `bmp_picb1` is a stretched copy
                    // awaiting a proper render.
                    resize1 = true;
                    pictB_preview_avant.Invalidate();
                }
            }
            #endregion
        }
        /// <summary>
        /// After a zoom, a click re-renders `AGN_Poly_initial1` with every category at the box's
        /// current width. Because the target is `pictB_preview_avant`, this also replaces
        /// `bmp_picb1` with a sharp render. The flag is then cleared, so further clicks do nothing
        /// until the next zoom.
        /// </summary>
        private void pictB_preview_avant_Click(object sender, EventArgs e)
        {
            if (resize1 == true)
            {
                Affichage_mini_picture_AGN(pictB_preview_avant, AGN_Poly_initial1, true, true, true, true, true, true);
                
                pictB_preview_avant.Invalidate();
                resize1 = false;
            }
        }
        
        #endregion
    }
}
