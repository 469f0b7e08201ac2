/*
 * Lists AGN files and folders, converts AGN files to XML with an external tool, slices tagged text
 * by character index, and draws AGN objects onto a GDI+ Graphics surface scaled by a pixel
 * resolution. The listing helpers build paths under appPath and rep_dalle and return either full
 * paths or bare names, which the comparison and grouping methods then match as plain strings. Text
 * parsing works on raw string indices: list_balises_Autogen_xml calls Autogenxml_balise2index
 * repeatedly, feeding each closing-tag position in as the next search start. The drawing methods
 * share one pattern: skip objects whose GUID contains GUID_nul, take a default colour, override it
 * from the matching file_list_colorGUID list, map each coordinate as value × resolution (+
 * resolution / 2 for most shapes), then fill with a translucent brush and outline. The
 * rotated-rectangle shapes get their corners from Building2Poly, RowHouse2Poly or
 * LibraryObject2Poly, which clamp every vertex into the surface.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using QuareLor;
using ClipperLib;


namespace IxvaRex
{
    public partial class Form_principale
    {
        // Méthode pour lister les fichiers AGN unique 
        List<string> list_agn_uniq(string _repertoire1, string _repertoire2)
        {          
            List<string> agn_ers = new List<string>();
            List<string> agn_teccart = new List<string>();
            List<string> agn_uniq = new List<string>();

            // Both directories are read relative to appPath, and only bare file names are kept, so
            // files count as the same when their names match, whatever their folder. Example: ers
            // = {a.agn, b.agn} and teccart = {b.agn} give {a.agn}. List.Contains uses ordinal,
            // case-sensitive string equality, so "A.agn" and "a.agn" count as different.
            agn_ers = listNomfichiers(appPath + @"\" + _repertoire1, "*.agn");
            agn_teccart = listNomfichiers(appPath + @"\" + _repertoire2, "*.agn");

            // Each name of the first folder is tested against the whole second list, so the cost
            // grows as the product of the two counts; output order follows the order GetFiles
            // returned for the first folder.
            foreach (string nom in agn_ers)
            {
                if (!agn_teccart.Contains(nom))
                {
                    agn_uniq.Add(nom);
                }
            }
            return agn_uniq;
        }


        /// <summary>
        /// Returns full paths of the files that match the filter in this folder only, with no
        /// recursion, in the order Directory.GetFiles gives. A missing folder makes GetFiles throw,
        /// so callers must pass an existing directory.
        /// </summary>
        public List<string> listfichiers(string repertoire, string filtre)
        {
            List<string> listFichiers = new List<string>();
            string[] fichiers = Directory.GetFiles(repertoire, filtre);
            foreach (string fichier in fichiers)
            {
                listFichiers.Add((fichier));
            }
            return listFichiers;
        }


        /// <summary>
        /// Same scan as listfichiers, but FileInfo.Name strips the folder so only "name.ext"
        /// strings come back; this is the form list_agn_uniq compares.
        /// </summary>
        public List<string> listNomfichiers(string repertoire, string filtre)
        {
            List<string> listNomFichiers = new List<string>();
            string[] fichiers = Directory.GetFiles(repertoire, filtre);
            foreach (string fichier in fichiers)
            {
                FileInfo fi = new FileInfo(fichier);
                string name = fi.Name;
                listNomFichiers.Add((name));
            }
            return listNomFichiers;
        }


        /// <summary>
        /// FileInfo only parses the path string here, so the input paths do not have to exist; each
        /// entry becomes its last path segment, in input order.
        /// </summary>
        public List<string> ListNomFichiers_FromListPath(List<string> list_chem_fichiers)
        {
            List<string> listNomFichiers = new List<string>();
            foreach (string fichier in list_chem_fichiers)
            {
                FileInfo fi = new FileInfo(fichier);
                string name = fi.Name;
                listNomFichiers.Add((name));
            }
            return listNomFichiers;
        }

        /// <summary>
        /// Returns the names of the immediate subfolders only; deeper levels are not visited.
        /// </summary>
        public List<string> ListNomDossier(string repertoire)
        {
            List<string> listNomDossier = new List<string>();
            string[] repertoires = Directory.GetDirectories(repertoire);
            foreach (string rep in repertoires)
            {
                DirectoryInfo fi = new DirectoryInfo(rep);
                string name = fi.Name;
                listNomDossier.Add((name));
            }
            return listNomDossier;
        }




        public List<AGN_par_dossier> ListFichiersParDossiers(CheckedListBox chklistB_dossiers_en_cours, CheckedListBox chklistB_fichiers_en_cours)
        {
            List<AGN_par_dossier> list_AGN_perso = new List<AGN_par_dossier>();
            foreach (string fichier in chklistB_fichiers_en_cours.Items)
            {
                List<string> list_dossier = new List<string>();
                foreach (string   dossier in chklistB_dossiers_en_cours.CheckedItems)
                {
                    if (System.IO.File.Exists(appPath + @"\" + rep_dalle + @"\" + dossier + @"\" +fichier + @"an.agn"))
                    {
                        list_dossier.Add(dossier);
                    }
                    
                  
                }
                AGN_par_dossier list_AGN_par_Fichier = new AGN_par_dossier(fichier + @"an.agn", rep_dalle, list_dossier);
                list_AGN_perso.Add(list_AGN_par_Fichier);
            }
            return list_AGN_perso;
        }


        /// <summary>
        /// Returns the text between the first &lt;balise&gt; and the first &lt;/balise&gt; after
        /// it. Example: "&lt;a&gt;&lt;nom&gt;abc&lt;/nom&gt;&lt;/a&gt;" with "nom" gives deb = 3,
        /// fin = 11, then deb = 3 + 3 + 2 = 8 (skipping "&lt;", the name and "&gt;"), so
        /// Substring(8, 3) = "abc". If the opening tag is absent, deb becomes -1 and the second
        /// IndexOf throws ArgumentOutOfRangeException; only the first occurrence is ever read.
        /// </summary>
        string xml_balise2string(string stgAtrier, string balise)
        {
            int deb = 0;
            int fin = 0;
            string retour = "";

            deb = stgAtrier.IndexOf("<" + balise + ">", deb);
            fin = stgAtrier.IndexOf("</" + balise + ">", deb);

            // The "+ 2" accounts for the "<" and ">" around the tag name, moving deb to the first
            // character of the content.
            deb = deb + balise.Length + 2;

            retour = stgAtrier.Substring(deb, fin - deb);
            return retour;
        }


        /// <summary>
        /// Returns the characters from index_debut up to but not including index_fin; index_fin
        /// below index_debut gives a negative length and Substring throws.
        /// </summary>
        string xml_index2string(string stgAtrier, int index_debut, int index_fin)
        {
            string retour = stgAtrier.Substring(index_debut, index_fin - index_debut);
            return retour;
        }






        /// <summary>
        /// Locates one element written as &lt;balise id=...&gt;...&lt;/balise&gt; at or after
        /// index_recherche. index_debut points at the "&lt;" of the opening tag, index_fin at the
        /// "&lt;" of the first closing tag after it, and index_next at the next opening tag after
        /// that closing tag, or -1 when none follows.
        /// </summary>
        QuareLor.index_balise Autogenxml_balise2index(string stgAtrier, string balise, int index_recherche)
        {
            int index_debut = 0;
            int index_fin = 0;

            QuareLor.index_balise index_b = new QuareLor.index_balise();
            index_b.nom = balise;

            index_b.index_debut = stgAtrier.IndexOf("<" + balise + " id=", index_recherche);

            // When no opening tag is found, index_next is forced to -1 so the caller's loop stops;
            // index_fin is left as it was on the fresh object.
            if (index_b.index_debut == -1)
            {
                index_b.index_next = -1;
                return index_b;
            }

            index_b.index_fin = stgAtrier.IndexOf("</" + balise + ">", index_b.index_debut);
            index_b.index_next = stgAtrier.IndexOf("<" + balise + " id=", index_b.index_fin);

            return index_b;
        }


        /// <summary>
        /// Collects every &lt;balise id=...&gt; element in order. Each pass restarts the search at
        /// the previous element's closing tag, and the loop ends once index_next is -1. Example
        /// with two elements: pass 1 finds the first and index_next points at the second; pass 2,
        /// starting at the first closing tag, finds the second with index_next = -1, so two entries
        /// are returned. The loop is only entered if a freshly created index_balise does not report
        /// index_next as -1.
        /// </summary>
        List<QuareLor.index_balise> list_balises_Autogen_xml(string stg_inter_balise, string balise)
        {
            int index_recherche = 0;
            List<QuareLor.index_balise> list_balises = new List<QuareLor.index_balise>();
            QuareLor.index_balise balise_en_cours = new QuareLor.index_balise();

            while (balise_en_cours.index_next != -1)
            {
                balise_en_cours = Autogenxml_balise2index(stg_inter_balise, balise, index_recherche);

                // With no matching element at all, the first pass returns index_debut = -1; it is
                // not added, index_next is -1, and an empty list comes back.
                if (balise_en_cours.index_debut != -1)
                {
                    list_balises.Add(balise_en_cours);
                }
                // Searching from the closing tag rather than from the opening tag keeps the same
                // element from being found again.
                index_recherche = balise_en_cours.index_fin;
            }
            return list_balises;
        }


        /// <summary>
        /// Runs AgnDump.exe on one AGN file unless a sibling .xml file already exists, so repeated
        /// calls skip files already handled. The sibling path swaps the last three characters:
        /// "C:\d\x.agn" is checked as "C:\d\x.xml". The tool is started with no window, and the
        /// call waits for it on the calling thread, so the form stays unresponsive until the tool
        /// exits.
        /// </summary>
        void file_Agn2xml(string chem_fichier, string nom_fichier)
        {
            if (!System.IO.File.Exists(chem_fichier.Substring(0, chem_fichier.Length - 3) + "xml"))
            {
                try
                {
                    FileInfo fi = new FileInfo(chem_fichier);
                    string nom = fi.Name;

                    Process agndump = new Process();
                    agndump.StartInfo.FileName = "AgnDump.exe";
                    // The path is wrapped in double quotes so paths containing spaces reach the
                    // tool as one argument.
                    agndump.StartInfo.Arguments = " \"" + chem_fichier + "\"";
                    agndump.StartInfo.RedirectStandardOutput = false;
                    agndump.StartInfo.UseShellExecute = false;
                    agndump.StartInfo.CreateNoWindow = true;
                    agndump.Start();
                    agndump.WaitForExit();
                    agndump.Close();
                    agndump.Dispose();

                    // Phrases[18] is used as a format string with the file name as {0}; Refresh
                    // repaints the form immediately, because the waiting above keeps the message
                    // loop from doing it.
                    toolStripStatusLabel1.Text = string.Format(Phrases[18], nom);
                    this.Refresh();
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing AgnDump.exe, is shown in a message box with
                    // the full exception text and the method returns normally.
                    MessageBox.Show(ex.ToString());
                }
            }
        }


        /// <summary>
        /// Returns full paths of all files that match _pattern in the folder and every subfolder
        /// (SearchOption.AllDirectories), in the order GetFiles yields them.
        /// </summary>
        List<string> GetListFileFromDir(string path_dir_principal, string _pattern)
        { List<string> list_chem_fichiers = new List<string>();
            string[] fichiers = System.IO.Directory.GetFiles(path_dir_principal, _pattern, System.IO.SearchOption.AllDirectories);

            foreach(string chem_fichier in fichiers)
            {
                list_chem_fichiers.Add(chem_fichier);
            }
            return list_chem_fichiers;
        }



        /// <summary>
        /// Turns a generic building's position, orientation vector, width and depth into four pixel
        /// corners. Unit coordinates are scaled by echelle and offset by echelle / 2, then each
        /// vertex is clamped to [0, echelle - 1]. Example, axis-aligned: Coord (0.1, 0.2), Norm (1,
        /// 0), Width 0.3, Depth 0.2, echelle 100: the corners come out as (60,70), (90,70),
        /// (90,90), (60,90), a 30 × 20 px box. A value such as 0.6 × 100 + 50 = 110 is clamped to
        /// 99.
        /// </summary>
        PointF[] Building2Poly(QuareLor.ligne_AGNGenericBuilding rect_en_cours, int echelle)
        {
            int picb_resolution = echelle;
            int demi = picb_resolution / 2;
            float pcoordX = float.Parse(rect_en_cours.Coord.X);
            float pcoordY = float.Parse(rect_en_cours.Coord.Y);
            float normeX = float.Parse(rect_en_cours.Norm.X);
            float normeY = float.Parse(rect_en_cours.Norm.Y);
            float width = float.Parse(rect_en_cours.Width);
            float depth = float.Parse(rect_en_cours.Depth);

            // The edge offsets start as width and depth scaled by the X component of the
            // orientation; with Norm (1, 0) they are simply width and depth.
            float RectanglepxNormeX = width * normeX;
            float RectanglepyNormeX = depth * normeX;

            // When normeX is 0 this first sets the offsets from normeY, but if normeY is non-zero
            // one of the next two blocks overwrites them (both apply the same formula). Example:
            // Norm (0, 1), Width 0.3, Depth 0.2 gives offsets (-0.2, 0.3), so the box extends 0.2
            // towards negative X and 0.3 along Y. With Norm (0, 0) both offsets end at 0 and the
            // polygon collapses to a point.
            if (normeX == 0)
            {
                RectanglepxNormeX = width * normeY;
                RectanglepyNormeX = depth * normeY;
            }

            if (normeX == 0 && normeY > 0)
            {
                RectanglepxNormeX = depth * -normeY;
                RectanglepyNormeX = width * normeY;
            }

            if (normeX == 0 && normeY < 0)
            {
                RectanglepxNormeX = depth * -normeY;
                RectanglepyNormeX = width * normeY;
            }

            // rect_B is the slope normeY / normeX, and is computed only when both components are
            // non-zero, so axis-aligned orientations keep a slope of 0 and never divide by zero.
            float rect_B = 0;

            if (normeX != 0 && normeY != 0)
                rect_B = normeY / normeX;

            // a_point_droite_ax is the intercept y - B·x of the line through the anchor with slope
            // B; with B = 0 it equals pcoordY. a_point_droite_ay is changed only when B and x are
            // both non-zero, which keeps x / B defined.
            float a_point_droite_ax = pcoordY - rect_B * pcoordX;
            float a_point_droite_ay = pcoordY;

            if (rect_B != 0 && pcoordX != 0)
                a_point_droite_ay = pcoordY + pcoordX / rect_B;

            float b_point_droite_ax = pcoordX;
            float b_point_droite_ay = pcoordY;


            // Corner c is the anchor moved by both offsets, the corner diagonal to the anchor in
            // the axis-aligned case. d_point_droite_ax evaluates the sloped line at c's X; with B
            // = 0 it is just the intercept, i.e. the anchor's Y.
            float c_point_rectangle_ax = b_point_droite_ax + RectanglepxNormeX;
            float c_point_rectangle_ay = b_point_droite_ay + RectanglepyNormeX;
            float d_point_droite_ax = rect_B * c_point_rectangle_ax + a_point_droite_ax;
            float d_point_droite_ay = b_point_droite_ax;

            // Under the same non-zero guard, d_point_droite_ay is replaced by a product of the
            // slope and a Y difference; otherwise it stays at the anchor's X, which the fourth
            // vertex uses as its X.
            if (rect_B != 0 && pcoordX != 0)
                d_point_droite_ay = rect_B * (a_point_droite_ay - c_point_rectangle_ay);

            // Corner e adds the offsets to the two d values, swapped between X and Y; with B = 0
            // this gives (anchor X + width offset, anchor Y + depth offset), the same point as c.
            float e_point_rectangle_ax = d_point_droite_ay + RectanglepxNormeX;
            float e_point_rectangle_ay = d_point_droite_ax + RectanglepyNormeX;

            PointF[] polygon = new PointF[4];
            // Vertices take their X and Y from different intermediates: vertex 1 pairs c's X with
            // d_point_droite_ax, and vertex 3 pairs d_point_droite_ay with c's Y. This
            // cross-pairing is what produces the corners in the worked example, so the pairs must
            // not be swapped independently.
            polygon[0].X = (pcoordX * picb_resolution + demi);
            polygon[0].Y = (pcoordY * picb_resolution + demi);

            polygon[1].X = (c_point_rectangle_ax * picb_resolution + demi);
            polygon[1].Y = (d_point_droite_ax * picb_resolution + demi);

            polygon[2].X = (e_point_rectangle_ax * picb_resolution + demi);
            polygon[2].Y = (e_point_rectangle_ay * picb_resolution + demi);

            polygon[3].X = (d_point_droite_ay * picb_resolution + demi);
            polygon[3].Y = (c_point_rectangle_ay * picb_resolution + demi);

     
            // Clamping keeps every corner on a surface of echelle × echelle pixels; a shape that
            // overlaps the edge is flattened along it rather than cut off.
            for (int i = 0; i < polygon.Length; i++)
            {
                if (polygon[i].X < 0)
                    polygon[i].X = 0;

                if (polygon[i].Y < 0)
                    polygon[i].Y = 0;

                if (polygon[i].X >= picb_resolution)
                    polygon[i].X = picb_resolution - 1;

                if (polygon[i].Y >= picb_resolution)
                    polygon[i].Y = picb_resolution - 1;
            }

        return polygon;


    }



        /// <summary>
        /// Applies exactly the arithmetic of Building2Poly to a row-house record, including the
        /// orientation branches, the cross-paired vertices and the clamp to [0, echelle - 1]; a
        /// change to one copy must be repeated in the other two for shapes to stay consistent.
        /// </summary>
        PointF[] RowHouse2Poly(QuareLor.ligne_AGNRowHouse rect_en_cours, int echelle)
        {
            int picb_resolution = echelle;
            int demi = picb_resolution / 2;
            float pcoordX = float.Parse(rect_en_cours.Coord.X);
            float pcoordY = float.Parse(rect_en_cours.Coord.Y);
            float normeX = float.Parse(rect_en_cours.Norm.X);
            float normeY = float.Parse(rect_en_cours.Norm.Y);
            float width = float.Parse(rect_en_cours.Width);
            float depth = float.Parse(rect_en_cours.Depth);

            float RectanglepxNormeX = width * normeX;
            float RectanglepyNormeX = depth * normeX;

            // Same orientation handling as in Building2Poly: for normeX = 0 and non-zero normeY,
            // the two later blocks override this one.
            if (normeX == 0)
            {
                RectanglepxNormeX = width * normeY;
                RectanglepyNormeX = depth * normeY;
            }

            if (normeX == 0 && normeY > 0)
            {
                RectanglepxNormeX = depth * -normeY;
                RectanglepyNormeX = width * normeY;
            }

            if (normeX == 0 && normeY < 0)
            {
                RectanglepxNormeX = depth * -normeY;
                RectanglepyNormeX = width * normeY;
            }

            float rect_B = 0;

            if (normeX != 0 && normeY != 0)
                rect_B = normeY / normeX;

            float a_point_droite_ax = pcoordY - rect_B * pcoordX;
            float a_point_droite_ay = pcoordY;

            if (rect_B != 0 && pcoordX != 0)
                a_point_droite_ay = pcoordY + pcoordX / rect_B;

            float b_point_droite_ax = pcoordX;
            float b_point_droite_ay = pcoordY;


            float c_point_rectangle_ax = b_point_droite_ax + RectanglepxNormeX;
            float c_point_rectangle_ay = b_point_droite_ay + RectanglepyNormeX;
            float d_point_droite_ax = rect_B * c_point_rectangle_ax + a_point_droite_ax;
            float d_point_droite_ay = b_point_droite_ax;

            if (rect_B != 0 && pcoordX != 0)
                d_point_droite_ay = rect_B * (a_point_droite_ay - c_point_rectangle_ay);

            float e_point_rectangle_ax = d_point_droite_ay + RectanglepxNormeX;
            float e_point_rectangle_ay = d_point_droite_ax + RectanglepyNormeX;

            // Vertices are scaled by echelle and shifted by echelle / 2 (integer division, so 101
            // gives 50) before clamping.
            PointF[] polygon = new PointF[4];
            polygon[0].X = (pcoordX * picb_resolution + demi);
            polygon[0].Y = (pcoordY * picb_resolution + demi);

            polygon[1].X = (c_point_rectangle_ax * picb_resolution + demi);
            polygon[1].Y = (d_point_droite_ax * picb_resolution + demi);

            polygon[2].X = (e_point_rectangle_ax * picb_resolution + demi);
            polygon[2].Y = (e_point_rectangle_ay * picb_resolution + demi);

            polygon[3].X = (d_point_droite_ay * picb_resolution + demi);
            polygon[3].Y = (c_point_rectangle_ay * picb_resolution + demi);

        
            for (int i = 0; i < polygon.Length; i++)
            {
                if (polygon[i].X < 0)
                    polygon[i].X = 0;

                if (polygon[i].Y < 0)
                    polygon[i].Y = 0;

                if (polygon[i].X >= picb_resolution)
                    polygon[i].X = picb_resolution - 1;

                if (polygon[i].Y >= picb_resolution)
                    polygon[i].Y = picb_resolution - 1;
            }

            return polygon;

            
        }

        /// <summary>
        /// Third copy of the Building2Poly corner computation, taking library-object records; it
        /// yields the same four clamped corners for the same coordinate, orientation, width and
        /// depth strings.
        /// </summary>
        PointF[] LibraryObject2Poly(QuareLor.ligne_AGNLibraryObject rect_en_cours, int echelle)
        {
            int picb_resolution = echelle;
            int demi = picb_resolution / 2;
            float pcoordX = float.Parse(rect_en_cours.Coord.X);
            float pcoordY = float.Parse(rect_en_cours.Coord.Y);
            float normeX = float.Parse(rect_en_cours.Norm.X);
            float normeY = float.Parse(rect_en_cours.Norm.Y);
            float width = float.Parse(rect_en_cours.Width);
            float depth = float.Parse(rect_en_cours.Depth);

            float RectanglepxNormeX = width * normeX;
            float RectanglepyNormeX = depth * normeX;

            // For Norm (0, -1) the later block sets the offsets to (depth, -width), so the box
            // extends towards positive X and negative Y from the anchor.
            if (normeX == 0)
            {
                RectanglepxNormeX = width * normeY;
                RectanglepyNormeX = depth * normeY;
            }

            if (normeX == 0 && normeY > 0)
            {
                RectanglepxNormeX = depth * -normeY;
                RectanglepyNormeX = width * normeY;
            }

            if (normeX == 0 && normeY < 0)
            {
                RectanglepxNormeX = depth * -normeY;
                RectanglepyNormeX = width * normeY;
            }

            float rect_B = 0;

            if (normeX != 0 && normeY != 0)
                rect_B = normeY / normeX;

            float a_point_droite_ax = pcoordY - rect_B * pcoordX;
            float a_point_droite_ay = pcoordY;

            if (rect_B != 0 && pcoordX != 0)
                a_point_droite_ay = pcoordY + pcoordX / rect_B;

            float b_point_droite_ax = pcoordX;
            float b_point_droite_ay = pcoordY;


            float c_point_rectangle_ax = b_point_droite_ax + RectanglepxNormeX;
            float c_point_rectangle_ay = b_point_droite_ay + RectanglepyNormeX;
            float d_point_droite_ax = rect_B * c_point_rectangle_ax + a_point_droite_ax;
            float d_point_droite_ay = b_point_droite_ax;

            if (rect_B != 0 && pcoordX != 0)
                d_point_droite_ay = rect_B * (a_point_droite_ay - c_point_rectangle_ay);

            float e_point_rectangle_ax = d_point_droite_ay + RectanglepxNormeX;
            float e_point_rectangle_ay = d_point_droite_ax + RectanglepyNormeX;

            PointF[] polygon = new PointF[4];
            polygon[0].X = (pcoordX * picb_resolution + demi);
            polygon[0].Y = (pcoordY * picb_resolution + demi);

            polygon[1].X = (c_point_rectangle_ax * picb_resolution + demi);
            polygon[1].Y = (d_point_droite_ax * picb_resolution + demi);

            polygon[2].X = (e_point_rectangle_ax * picb_resolution + demi);
            polygon[2].Y = (e_point_rectangle_ay * picb_resolution + demi);

            polygon[3].X = (d_point_droite_ay * picb_resolution + demi);
            polygon[3].Y = (c_point_rectangle_ay * picb_resolution + demi);


            // Clamps each corner into [0, echelle - 1] so all of them land inside the drawing
            // surface.
            for (int i = 0; i < polygon.Length; i++)
            {
                if (polygon[i].X < 0)
                    polygon[i].X = 0;

                if (polygon[i].Y < 0)
                    polygon[i].Y = 0;

                if (polygon[i].X >= picb_resolution)
                    polygon[i].X = picb_resolution - 1;

                if (polygon[i].Y >= picb_resolution)
                    polygon[i].Y = picb_resolution - 1;
            }

            return polygon;


        }



        
        /// <summary>
        /// Draws rectangular vegetation as axis-aligned boxes; Norm is never read, so these
        /// rectangles are never rotated. Each box starts at Coord × resolution + resolution / 2 and
        /// measures Width × resolution by Depth × resolution pixels.
        /// </summary>
        void Dessine2graph_Rect_veget(QuareLor.AGN_objet AGN_en_cours, Graphics obj_graph, int pictb_resolution)
        {
            int picb_resolution = pictb_resolution;

            foreach (QuareLor.ligne_AGNRectangularVegetation rect_en_cours in AGN_en_cours.list_RectangularVegetation)
            {
                // Any record whose GUID contains GUID_nul anywhere in it, not only an exact match,
                // is skipped and not drawn.
                if (rect_en_cours.GUID.IndexOf(GUID_nul) != -1)
                    continue;

                Color lec_Cust_Col = Color.Green;

                // Every colour entry and every GUID in it is scanned with no early exit, so when a
                // GUID appears under several entries, the last matching entry's colour wins; with
                // no match the fill stays green.
                if (file_list_colorGUID.list_GUID_AGNRectangularVegetation.Count > 0)
                {
                    foreach (Ligne_GUID_color couleur_perso in file_list_colorGUID.list_GUID_AGNRectangularVegetation)
                    {
                        foreach (string GUID_en_cours in couleur_perso.list_GUID)
                        {
                            if (rect_en_cours.GUID == GUID_en_cours)
                            {
                                lec_Cust_Col = couleur_perso.Color;
                            }
                        }
                    }

                }

                Pen obj_pen = new Pen(lec_Cust_Col, 1);
                Pen obj_pen_rouge = new Pen(Color.Gray, 1);
                Pen blackPen = new Pen(Color.Red, 3);


                // Alpha 80 of 255 keeps the fill translucent, so overlapping shapes drawn earlier
                // on the same surface stay visible; the outline uses the same colour, fully
                // opaque.
                Color rectanglesColor = Color.FromArgb(80, lec_Cust_Col);
                SolidBrush pinceau_solide = new SolidBrush(rectanglesColor);


                float pcoordX = float.Parse(rect_en_cours.Coord.X) * picb_resolution;
                float pcoordY = float.Parse(rect_en_cours.Coord.Y) * picb_resolution;

                float width = float.Parse(rect_en_cours.Width) * picb_resolution;
                float depth = float.Parse(rect_en_cours.Depth) * picb_resolution;

                RectangleF rectangle = new RectangleF(pcoordX + picb_resolution / 2, pcoordY + picb_resolution / 2, width, depth);

                obj_graph.FillRectangle(pinceau_solide, rectangle);             
                obj_graph.DrawRectangle(obj_pen, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
            }

        }







        /// <summary>
        /// Draws polygonal buildings as outlines only, with a 3-pixel pen in the default or custom
        /// colour. Unlike the rectangle-based drawers, each vertex is only multiplied by the
        /// resolution, with no half-resolution offset and no clamping.
        /// </summary>
        void Dessine2graph_Poly_Build(QuareLor.AGN_objet AGN_en_cours, Graphics obj_graph, int picb_resolution)
        {
            foreach (QuareLor.ligne_AGNPolyBuilding Poly_en_cours in AGN_en_cours.list_PolyBuilding)
            {
                // Records whose GUID contains GUID_nul are left out before any colour lookup or
                // drawing.
                if (Poly_en_cours.GUID.IndexOf(GUID_nul) != -1)
                    continue;
                
                Color lec_Cust_Col = Color.DarkCyan;

                // The last matching colour entry wins; DarkCyan is kept when the GUID is in no
                // list.
                if (file_list_colorGUID.list_GUID_AGNPolyBuilding.Count > 0)
                {
                    foreach (Ligne_GUID_color couleur_perso in file_list_colorGUID.list_GUID_AGNPolyBuilding)
                    {
                        foreach (string GUID_en_cours in couleur_perso.list_GUID)
                        {
                            if (Poly_en_cours.GUID == GUID_en_cours)
                            {
                                lec_Cust_Col = couleur_perso.Color;
                            }
                        }
                    }
                }

                
                int picb_resolution1 = picb_resolution;  
                int demi = picb_resolution1/2;
                
               
            

            Pen obj_pen = new Pen(lec_Cust_Col, 3);
             Pen obj_pen_rouge = new Pen(Color.Gray, 1);
           
            Color rectanglesColor = Color.FromArgb(90, lec_Cust_Col);
            SolidBrush pinceau_solide = new SolidBrush(rectanglesColor);

 

            // The point array is sized from List_Coord, and cpt_point fills it in list order,
            // which sets the edge order of the drawn outline.
            PointF[] Polygon = new PointF[ Poly_en_cours.List_Coord.Count];

            int cpt_point = 0;
             foreach(QuareLor.point_coord point in Poly_en_cours.List_Coord)
            {
                float pcoordX = float.Parse(point.X)*picb_resolution1;
                float pcoordY = float.Parse(point.Y)* picb_resolution1;


                

                    Polygon[cpt_point].X = pcoordX;
                    Polygon[cpt_point].Y = pcoordY;
                  

                    cpt_point++;
            }
            obj_graph.DrawPolygon(obj_pen, Polygon);
            }
            

        }


        /// <summary>
        /// Draws polygonal vegetation as translucent filled polygons with a 1-pixel outline,
        /// vertices scaled by the resolution without offset or clamping.
        /// </summary>
        void Dessine2graph_Poly_veget(QuareLor.AGN_objet AGN_en_cours, Graphics obj_graph, int picb_resolution)
        {
            int picb_resolution1 = picb_resolution;

            // When the preference box chkB_GUID_Auto_Veget is checked and the resolution exceeds
            // 200, the method returns at once and no vegetation polygon is drawn; at 200 or below,
            // or with the box unchecked, drawing proceeds.
            if (frm_pref.chkB_GUID_Auto_Veget.Checked == true && picb_resolution > 200) return;


            foreach (QuareLor.ligne_AGNPolyVegetation Poly_en_cours in AGN_en_cours.list_PolyVegetation)
            {
                if (Poly_en_cours.GUID.IndexOf(GUID_nul) != -1)
                    continue;

                Color lec_Cust_Col = Color.ForestGreen;

                // Same colour lookup as the other drawers: the last matching entry wins, and
                // ForestGreen is kept otherwise.
                if (file_list_colorGUID.list_GUID_AGNPolyVegetation.Count > 0)
                {
                    foreach (Ligne_GUID_color couleur_perso in file_list_colorGUID.list_GUID_AGNPolyVegetation)
                    {
                        foreach (string GUID_en_cours in couleur_perso.list_GUID)
                        {
                            if (Poly_en_cours.GUID == GUID_en_cours)
                            {
                                lec_Cust_Col = couleur_perso.Color;
                            }
                        }
                    }
                }


                Pen obj_pen = new Pen(lec_Cust_Col, 1);
                Pen obj_pen_rouge = new Pen(Color.Gray, 1);
                Pen obj_pen_red = new Pen(Color.Red, 3);
           

                Color rectanglesColor = Color.FromArgb(80, lec_Cust_Col);
                SolidBrush pinceau_solide = new SolidBrush(rectanglesColor);

                PointF[] Polygon = new PointF[Poly_en_cours.List_Coord.Count];

                int cpt_point = 0;

                for (int i = 0; i < Poly_en_cours.List_Coord.Count; i++)
                {
                    float pcoordX = float.Parse(Poly_en_cours.List_Coord[i].X) * picb_resolution1;
                    float pcoordY = float.Parse(Poly_en_cours.List_Coord[i].Y) * picb_resolution1;


                    Polygon[cpt_point].X = pcoordX;
                    Polygon[cpt_point].Y = pcoordY;


                    cpt_point++;
                }
                // The fill comes before the outline so the outline stays on top.
                obj_graph.FillPolygon(pinceau_solide, Polygon);
                obj_graph.DrawPolygon(obj_pen, Polygon);
            }


        }



        /// <summary>
        /// Draws generic buildings as rotated rectangles from Building2Poly, so every corner is
        /// already clamped to the surface. Only the fill takes the custom colour (alpha 80); the
        /// outline is always DarkRed.
        /// </summary>
        void Dessine2graph_building(QuareLor.AGN_objet AGN_en_cours, Graphics obj_graph, int picb_resolution)
        {
           

            foreach (QuareLor.ligne_AGNGenericBuilding rect_en_cours in AGN_en_cours.list_GenericBuilding)
            {
                // Buildings whose GUID contains GUID_nul are skipped.
                if (rect_en_cours.GUID.IndexOf(GUID_nul) != -1)
                    continue;
                
                Color lec_Cust_Col = Color.Red;

                // Red is the fill colour when no list entry matches; otherwise the last matching
                // entry's colour is used.
                if (file_list_colorGUID.list_GUID_AGNGenericBuilding.Count > 0)
                {
                    foreach (Ligne_GUID_color couleur_perso in file_list_colorGUID.list_GUID_AGNGenericBuilding)
                    {
                        foreach (string GUID_en_cours in couleur_perso.list_GUID)
                        {
                            if (rect_en_cours.GUID == GUID_en_cours)
                            {
                                lec_Cust_Col = couleur_perso.Color;
                            }
                        }
                    }
                }


                Pen obj_pen = new Pen(Color.DarkRed, 1);
                Pen obj_pen_rouge = new Pen(Color.Gray, 1);
                Pen obj_pen_red = new Pen(Color.Red, 3);
               
                Color rectanglesColor = Color.FromArgb(80, lec_Cust_Col);
                SolidBrush pinceau_solide = new SolidBrush(rectanglesColor);


                PointF[] test_point = new PointF[4];
                test_point = Building2Poly(rect_en_cours, picb_resolution);

                obj_graph.FillPolygon(pinceau_solide, test_point);
                obj_graph.DrawPolygon(obj_pen, test_point);
            }
        }


        /// <summary>
        /// Draws every row house with one fixed style: translucent blue fill (alpha 90) and a black
        /// outline. There is no GUID filter and no colour lookup, so the pens and brush are created
        /// once and reused across the loop.
        /// </summary>
        void Dessine2graph_RowHouse(QuareLor.AGN_objet AGN_en_cours, Graphics obj_graph, int picb_resolution)
        {
            Pen obj_pen = new Pen(Color.Black, 1);
            Pen obj_pen_rouge = new Pen(Color.Gray, 1);
            Pen obj_pen_red = new Pen(Color.Red, 3);
           
            Color rectanglesColor = Color.FromArgb(90, Color.Blue);
            SolidBrush pinceau_solide = new SolidBrush(rectanglesColor);


 
            foreach (QuareLor.ligne_AGNRowHouse rect_en_cours in AGN_en_cours.list_RowHouse)
            {
                
                PointF[] test_point = new PointF[4];
                test_point = RowHouse2Poly(rect_en_cours,picb_resolution);

                obj_graph.FillPolygon(pinceau_solide, test_point);
                obj_graph.DrawPolygon(obj_pen, test_point);
            }
        }
        

        /// <summary>
        /// Draws library objects as rotated rectangles from LibraryObject2Poly; the fill follows
        /// the custom colour, while the outline stays DarkOrange.
        /// </summary>
        void Dessine2graph_LibraryObject(QuareLor.AGN_objet AGN_en_cours, Graphics obj_graph, int picb_resolution)
        {
            foreach (QuareLor.ligne_AGNLibraryObject rect_en_cours in AGN_en_cours.list_LibraryObject)
            {
                
                if (rect_en_cours.GUID.IndexOf(GUID_nul) != -1)
                    continue;
                
               Color lec_Cust_Col = Color.DarkOrange;


                // With no match, DarkOrange is used for the fill too; the last matching entry wins
                // otherwise.
                if (file_list_colorGUID.list_GUID_AGNLibraryObject.Count > 0)
                {
                    foreach (Ligne_GUID_color couleur_perso in file_list_colorGUID.list_GUID_AGNLibraryObject)
                    {
                        foreach (string GUID_en_cours in couleur_perso.list_GUID)
                        {
                            if (rect_en_cours.GUID == GUID_en_cours)
                            {
                                lec_Cust_Col = couleur_perso.Color;
                            }
                        }
                    }
                }

                Pen obj_pen = new Pen(Color.DarkOrange, 1);
                Pen obj_pen_rouge = new Pen(Color.Gray, 1);
                Pen obj_pen_red = new Pen(Color.Red, 3);
              

                Color rectanglesColor = Color.FromArgb(80, lec_Cust_Col);
                SolidBrush pinceau_solide = new SolidBrush(rectanglesColor);

                
                PointF[] test_point = new PointF[4];
                test_point = LibraryObject2Poly(rect_en_cours, picb_resolution);

                obj_graph.FillPolygon(pinceau_solide, test_point);
                obj_graph.DrawPolygon(obj_pen, test_point);
            }
        }



         /// <summary>
         /// Draws generic buildings using its own inline corner arithmetic instead of
         /// Building2Poly: no GUID filter, no clamping, and one fixed fill of red at alpha 90 with
         /// a black outline. The two special-case blocks below replace the general result for
         /// axis-aligned orientations.
         /// </summary>
         void Dessine2graph_building_old(QuareLor.AGN_objet AGN_en_cours, Graphics obj_graph, int picb_resolution)
        {
            int picb_resolution1 = picb_resolution;
            int demi = picb_resolution/2;
            Pen obj_pen = new Pen(Color.Black, 1);
            Pen obj_pen_rouge = new Pen(Color.Gray, 1);
            Pen obj_pen_red = new Pen(Color.Red, 3);
           
            Color rectanglesColor = Color.FromArgb(90, Color.Red);
            SolidBrush pinceau_solide = new SolidBrush(rectanglesColor);


            
                foreach (QuareLor.ligne_AGNGenericBuilding rect_en_cours in AGN_en_cours.list_GenericBuilding)
                {
                    //dessine building
                    float pcoordX = float.Parse(rect_en_cours.Coord.X);
                    float pcoordY = float.Parse(rect_en_cours.Coord.Y);
                    float normeX = float.Parse(rect_en_cours.Norm.X);
                    float normeY = float.Parse(rect_en_cours.Norm.Y);
                    float width = float.Parse(rect_en_cours.Width);
                    float depth = float.Parse(rect_en_cours.Depth);

                    float RectanglepxNormeX = width * normeX;
                    float RectanglepyNormeX = depth * normeX;

                    float rect_B = 0;

                    if (normeX != 0 && normeY != 0)
                        rect_B = normeY / normeX;

                    float rect_A = pcoordY - rect_B * pcoordX;

                    float point_droite_ay = pcoordY;

                    if (rect_B != 0 && pcoordX != 0)
                        point_droite_ay = pcoordY + pcoordX / rect_B;

                    float point_droite_bx = pcoordX;
                    float point_droite_by = pcoordY;

                    float point_rectangle_ax = point_droite_bx + RectanglepxNormeX;
                    float point_rectangle_ay = point_droite_by + RectanglepyNormeX;
                    float point_rectangle_ax2 = rect_B * point_rectangle_ax + rect_A;

                    float point_rectangle_ay2 = point_droite_bx;

                    if (rect_B != 0)
                        point_rectangle_ay2 = rect_B * (point_droite_ay - point_rectangle_ay);

                    float point_rectangle_ax3 = point_rectangle_ay2 + RectanglepxNormeX;
                    float point_rectangle_ay3 = point_rectangle_ax2 + RectanglepyNormeX;

                    // Norm (0, ±1) case: with Norm (0, 1), anchor (bx, by), width w and depth d,
                    // the corners become (bx, by), (bx, by + w), (bx - d, by + w), (bx - d, by).
                    // Width then runs along Y and depth along negative X.
                    if (normeX == 0 && normeY != 0)
                    {
                        RectanglepxNormeX = width * normeY;
                        RectanglepyNormeX = depth * -normeY;

                        point_rectangle_ax = point_droite_bx;
                        point_rectangle_ax2 = point_droite_by + RectanglepxNormeX;

                        point_rectangle_ax3 = point_droite_bx + RectanglepyNormeX;
                        point_rectangle_ay3 = point_rectangle_ax2;

                        point_rectangle_ay2 = point_rectangle_ax3;
                        point_rectangle_ay = point_droite_by;
                    }

                    // Norm (±1, 0) case: with Norm (1, 0) the corners become (bx, by), (bx + w,
                    // by), (bx + w, by + d), (bx, by + d), the unrotated box.
                    if (normeX != 0 && normeY == 0)
                    {
                        RectanglepxNormeX = width * normeX;
                        RectanglepyNormeX = depth * normeX;

                        point_rectangle_ax = point_droite_bx + RectanglepxNormeX;
                        point_rectangle_ax2 = point_droite_by;

                        point_rectangle_ax3 = point_rectangle_ax;
                        point_rectangle_ay3 = point_droite_by + RectanglepyNormeX;

                        point_rectangle_ay2 = point_droite_bx;
                        point_rectangle_ay = point_rectangle_ay3;
                    }





                    // Every corner is scaled by the resolution and shifted by half of it; nothing
                    // clamps the result, so a shape can extend past the surface.
                    PointF[] polygon = new PointF[4];
                    polygon[0].X = (pcoordX * picb_resolution + demi);
                    polygon[0].Y = (pcoordY * picb_resolution + demi);

                    polygon[1].X = (point_rectangle_ax * picb_resolution + demi);
                    polygon[1].Y = (point_rectangle_ax2 * picb_resolution + demi);

                    polygon[2].X = (point_rectangle_ax3 * picb_resolution + demi);
                    polygon[2].Y = (point_rectangle_ay3 * picb_resolution + demi);

                    polygon[3].X = (point_rectangle_ay2 * picb_resolution + demi);
                    polygon[3].Y = (point_rectangle_ay * picb_resolution + demi);

                    obj_graph.FillPolygon(pinceau_solide, polygon);
                    obj_graph.DrawPolygon(obj_pen, polygon);
                }
        }

        /// <summary>
        /// Repeats the inline corner computation of Dessine2graph_building_old, but fills each
        /// building opaque black with no outline and no GUID filter. Every generic building
        /// therefore ends up as solid black on the target surface.
        /// </summary>
        void Dessine2graph_building_masque(QuareLor.AGN_objet AGN_en_cours, Graphics obj_graph, int picb_resolution)
        {
            int picb_resolution1 = picb_resolution;
            int demi = picb_resolution / 2;


            Color black_zone = Color.FromArgb(0, 0, 0);
            SolidBrush Fill_black = new SolidBrush(black_zone);



            foreach (QuareLor.ligne_AGNGenericBuilding rect_en_cours in AGN_en_cours.list_GenericBuilding)
            {



                float pcoordX = float.Parse(rect_en_cours.Coord.X);
                float pcoordY = float.Parse(rect_en_cours.Coord.Y);
                float normeX = float.Parse(rect_en_cours.Norm.X);
                float normeY = float.Parse(rect_en_cours.Norm.Y);
                float width = float.Parse(rect_en_cours.Width);
                float depth = float.Parse(rect_en_cours.Depth);

                float RectanglepxNormeX = width * normeX;
                float RectanglepyNormeX = depth * normeX;

                float rect_B = 0;

                if (normeX != 0 && normeY != 0)
                    rect_B = normeY / normeX;

                float rect_A = pcoordY - rect_B * pcoordX;

                float point_droite_ay = pcoordY;

                if (rect_B != 0 && pcoordX != 0)
                    point_droite_ay = pcoordY + pcoordX / rect_B;

                float point_droite_bx = pcoordX;
                float point_droite_by = pcoordY;

                float point_rectangle_ax = point_droite_bx + RectanglepxNormeX;
                float point_rectangle_ay = point_droite_by + RectanglepyNormeX;
                float point_rectangle_ax2 = rect_B * point_rectangle_ax + rect_A;

                float point_rectangle_ay2 = point_droite_bx;

                if (rect_B != 0)
                    point_rectangle_ay2 = rect_B * (point_droite_ay - point_rectangle_ay);

                float point_rectangle_ax3 = point_rectangle_ay2 + RectanglepxNormeX;
                float point_rectangle_ay3 = point_rectangle_ax2 + RectanglepyNormeX;

                // Axis-aligned special cases identical to those in Dessine2graph_building_old;
                // both copies must change together for the black shapes to match the drawn ones.
                if (normeX == 0 && normeY != 0)
                {
                    RectanglepxNormeX = width * normeY;
                    RectanglepyNormeX = depth * -normeY;

                    point_rectangle_ax = point_droite_bx;
                    point_rectangle_ax2 = point_droite_by + RectanglepxNormeX;

                    point_rectangle_ax3 = point_droite_bx + RectanglepyNormeX;
                    point_rectangle_ay3 = point_rectangle_ax2;

                    point_rectangle_ay2 = point_rectangle_ax3;
                    point_rectangle_ay = point_droite_by;
                }

                if (normeX != 0 && normeY == 0)
                {
                    RectanglepxNormeX = width * normeX;
                    RectanglepyNormeX = depth * normeX;

                    point_rectangle_ax = point_droite_bx + RectanglepxNormeX;
                    point_rectangle_ax2 = point_droite_by;

                    point_rectangle_ax3 = point_rectangle_ax;
                    point_rectangle_ay3 = point_droite_by + RectanglepyNormeX;

                    point_rectangle_ay2 = point_droite_bx;
                    point_rectangle_ay = point_rectangle_ay3;
                }





                PointF[] polygon = new PointF[4];
                polygon[0].X = (pcoordX * picb_resolution + demi);
                polygon[0].Y = (pcoordY * picb_resolution + demi);

                polygon[1].X = (point_rectangle_ax * picb_resolution + demi);
                polygon[1].Y = (point_rectangle_ax2 * picb_resolution + demi);

                polygon[2].X = (point_rectangle_ax3 * picb_resolution + demi);
                polygon[2].Y = (point_rectangle_ay3 * picb_resolution + demi);

                polygon[3].X = (point_rectangle_ay2 * picb_resolution + demi);
                polygon[3].Y = (point_rectangle_ay * picb_resolution + demi);

                obj_graph.FillPolygon(Fill_black, polygon);
            }
            
        }




        /// <summary>
        /// Paints every rectangular vegetation record as an opaque black box, with the same
        /// placement and size as Dessine2graph_Rect_veget but without that method's GUID filter.
        /// </summary>
        void Dessine2graph_Rect_veget_masque(QuareLor.AGN_objet AGN_en_cours, Graphics obj_graph, int pictb_resolution)
        {
            int picb_resolution = pictb_resolution;

            Color black_zone = Color.FromArgb(0, 0, 0);
            SolidBrush Fill_black = new SolidBrush(black_zone);


            foreach (QuareLor.ligne_AGNRectangularVegetation rect_en_cours in AGN_en_cours.list_RectangularVegetation)
            {
                float pcoordX = float.Parse(rect_en_cours.Coord.X) * picb_resolution;
                float pcoordY = float.Parse(rect_en_cours.Coord.Y) * picb_resolution;

                float width = float.Parse(rect_en_cours.Width) * picb_resolution;
                float depth = float.Parse(rect_en_cours.Depth) * picb_resolution;

                RectangleF rectangle = new RectangleF(pcoordX + picb_resolution / 2, pcoordY + picb_resolution / 2, width, depth);

                obj_graph.FillRectangle(Fill_black, rectangle);
            }


        }



        /// <summary>
        /// Draws one Rectangle_building from its four stored corners: each corner is scaled by the
        /// resolution and shifted by half of it, then filled with the caller's colour at alpha 90
        /// and outlined in black. Only Points[0] to Points[3] are read, and no clamping is applied.
        /// </summary>
        void Dessine2graph_rect_building(QuareLor.Rectangle_building rect_en_cours, Graphics obj_graph,Color  color_perso, int picb_resolution)
        {
            int picb_resolution1 = picb_resolution;
            int demi = picb_resolution / 2;





            Pen obj_pen = new Pen(Color.Black, 1);
            Pen obj_pen_rouge = new Pen(Color.Gray, 1);
            Pen obj_pen_red = new Pen(Color.Red, 3);
           
            Color rectanglesColor = Color.FromArgb(90, color_perso );
            SolidBrush pinceau_solide = new SolidBrush(rectanglesColor);

            PointF[] polygon = new PointF[4];
            polygon[0].X = (rect_en_cours.Points[0].X * picb_resolution + demi);
            polygon[0].Y = (rect_en_cours.Points[0].Y * picb_resolution + demi);

            polygon[1].X = (rect_en_cours.Points[1].X * picb_resolution + demi);
            polygon[1].Y = (rect_en_cours.Points[1].Y * picb_resolution + demi);

            polygon[2].X = (rect_en_cours.Points[2].X * picb_resolution + demi);
            polygon[2].Y = (rect_en_cours.Points[2].Y * picb_resolution + demi);

            polygon[3].X = (rect_en_cours.Points[3].X * picb_resolution + demi);
            polygon[3].Y = (rect_en_cours.Points[3].Y * picb_resolution + demi);

            obj_graph.FillPolygon(pinceau_solide, polygon);
            obj_graph.DrawPolygon(obj_pen, polygon);
        }



        /// <summary>
        /// Outlines a box through corners A, B, C and D in that order, so the edges run A→B→C→D→A;
        /// corners given out of order draw a crossed shape. There is no fill, and the pen itself is
        /// translucent (alpha 90). The half-resolution offset uses integer division, so a
        /// resolution of 101 shifts by 50.
        /// </summary>
        void Dessine2graph_AABB(QuareLor.ELVIRIA_AABBox AABB_en_cours, Graphics obj_graph, int pictb_resolution, Color color_perso)
        {
            int picb_resolution1 = pictb_resolution;

            Color rectanglesColor = Color.FromArgb(90, color_perso);

            Pen obj_pen = new Pen(rectanglesColor, 1);

                PointF[] polygon = new PointF[4];
                polygon[0].X = (AABB_en_cours.A.X * picb_resolution1 + pictb_resolution / 2);
                polygon[0].Y = (AABB_en_cours.A.Y * picb_resolution1 + pictb_resolution / 2);

                polygon[1].X = (AABB_en_cours.B.X * picb_resolution1 + pictb_resolution / 2);
                polygon[1].Y = (AABB_en_cours.B.Y * picb_resolution1 + pictb_resolution / 2);

                polygon[2].X = (AABB_en_cours.C.X * picb_resolution1 + pictb_resolution / 2);
                polygon[2].Y = (AABB_en_cours.C.Y * picb_resolution1 + pictb_resolution / 2);

                polygon[3].X = (AABB_en_cours.D.X * picb_resolution1 + pictb_resolution / 2);
                polygon[3].Y = (AABB_en_cours.D.Y * picb_resolution1 + pictb_resolution / 2);


            obj_graph.DrawPolygon(obj_pen, polygon);
        }

    }
}
