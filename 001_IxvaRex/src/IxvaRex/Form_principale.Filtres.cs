/*
 * Filters a loaded AGN_objet in place before later use. Each entry method first checks an option
 * control on frm_pref or frm_limit, then prunes or rewrites the object's per-kind lists. Overlap
 * sorting and duplicate removal are handed to the object's own methods, and a matching
 * _filtre_*_OK flag is set afterwards. The bitmap mask filters paint each matching
 * "<Location>an.agn" found under the mask folder onto one white square bitmap, then pass it to
 * Triage_Superpositions_masque. Filtrage_limit keeps random subsets of the lists, and the GUID
 * helpers pick vegetation GUIDs at random from candidate lists using percentage thresholds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using QuareLor;

namespace IxvaRex
{
    public partial class Form_principale : Form
    {
        /// <summary>
        /// Does nothing unless the building option is checked. Refresh repaints the form
        /// synchronously, so the new status text is shown before the sort runs on the UI thread.
        /// </summary>
        private void Filtrage_Building(AGN_objet poly_en_cours)
        {
            if (frm_pref.chkB_optimise_Building.Checked)
            {
                toolStripStatusLabel1.Text = Phrases[43];
                this.Refresh();
                // Passes the trackbar value and whether the "small" radio button is checked; the
                // same trackbar value is kept in slide_build_value once the sort returns.
                poly_en_cours.Triage_Superpositions_building_new(frm_pref.trkB_Building.Value, frm_pref.rdB_optimise_Building_small.Checked);
                slide_build_value = frm_pref.trkB_Building.Value;
                _filtre_building_OK = true;
                // Status output goes to frm_status only while it is flagged open; the message and
                // its line break are appended separately.
                if (frm_status_open)//status
                    frm_status.textBox_status.Text += Phrases[44];
                if (frm_status_open)//status
                    frm_status.textBox_status.Text += "\r\n";
            }
        }
        /// <summary>
        /// Wraps each GenericBuilding line in a Rectangle_building, then builds an AGN_OBBox from
        /// its four corner points in the same order. The AABBs of every pair of boxes are then
        /// tested.
        /// </summary>
        private void new_Filtrage_Building(AGN_objet poly_en_cours)
        {
            List<AGN_OBBox> list_rect_obbox = new List<AGN_OBBox>();
            List<Rectangle_building> list_rect = new List<Rectangle_building>();
            foreach (var ligne in poly_en_cours.list_GenericBuilding)
            {
                Rectangle_building rect = new Rectangle_building(ligne);
                list_rect.Add(rect);
                AGN_OBBox rect_o = new AGN_OBBox(rect.Points[0], rect.Points[1], rect.Points[2], rect.Points[3]);
                list_rect_obbox.Add(rect_o);
            }

            // Both loops cover the full list, so each box is also tested against itself and each
            // pair is tested in both orders. For example, 3 buildings give 9 Collision_AABB calls.
            for (int i = 0; i < list_rect_obbox.Count; i++)
            {
                for (int j = 0; j < list_rect_obbox.Count; j++)
                {
                    list_rect_obbox[i].AABB.Collision_AABB(list_rect_obbox[j].AABB);
                }
            }
        }
        /// <summary>
        /// Runs only when the duplicate option is checked. Each kind's dedup method is called only
        /// if that list has items, so empty kinds are skipped. _filtre_doublons_OK is set after all
        /// six kinds have been handled.
        /// </summary>
        private void Filtrage_Doublons(AGN_objet poly_en_cours)
        {
            if (frm_pref.chkB_optimise_doublons.Checked)
            {
                toolStripStatusLabel1.Text = Phrases[45];
                this.Refresh();
                //Suppression des doublons
                if (poly_en_cours.list_GenericBuilding.Count > 0)
                {
                    poly_en_cours.SuprDoublons_GenericBuilding();
                }
                if (poly_en_cours.list_LibraryObject.Count > 0)
                {
                    poly_en_cours.SuprDoublons_LibraryObject();
                }
                if (poly_en_cours.list_PolyBuilding.Count > 0)
                {
                    poly_en_cours.SuprDoublons_PolyBuilding();
                }
                if (poly_en_cours.list_PolyVegetation.Count > 0)
                {
                    poly_en_cours.SuprDoublons_PolyVegetation();
                }
                if (poly_en_cours.list_RectangularVegetation.Count > 0)
                {
                    poly_en_cours.SuprDoublons_RectVegetation();
                }
                if (poly_en_cours.list_RowHouse.Count > 0)
                {
                    poly_en_cours.SuprDoublons_RowHouse();
                }
                _filtre_doublons_OK = true;
                if (frm_status_open)//status
                    frm_status.textBox_status.Text += Phrases[46];
                if (frm_status_open)//status
                    frm_status.textBox_status.Text += "\r\n";
            }
        }
        /// <summary>
        /// Builds a raster mask for the current tile from every mask AGN file and filters the
        /// object against it. When the option is unchecked, only the status label is cleared.
        /// </summary>
        private void Filtrage_Masque(AGN_objet poly_en_cours)
        {
            if (frm_pref.chkB_optimise_Masque.Checked)
            {
                //Chargement et filtrage avec le masque
                List<string> ld = ListNomDossier(appPath + "\\" + rep_masque);
                //Construction de l'image bitmap
                int _resolution = int.Parse(frm_pref.txtB_resolution.Text);
                // The bitmap is square, with its side taken from the resolution text box.
                // int.Parse throws a FormatException if that text is not an integer, before any
                // file is read.
                Bitmap png_masque = new Bitmap(_resolution, _resolution, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                // Clearing to white gives a uniform background, so only what AGN2bitmap draws
                // differs from it. The Graphics is disposed at once because it is used only for
                // this clear.
                Graphics grp = Graphics.FromImage(png_masque);
                grp.Clear(Color.White);
                grp.Dispose();
                string fichier_an_a_ajouter_masque;
                //traitement du premier AGN dans le dossier AGN
                fichier_an_a_ajouter_masque = appPath + "\\" + rep_masque + "\\" + poly_en_cours.Location + "an.agn";
                // First looks for the tile file directly in the mask folder. With Location "L",
                // the path is appPath\rep_masque\Lan.agn.
                if (File.Exists(fichier_an_a_ajouter_masque))
                {
                    toolStripStatusLabel1.Text = Phrases[47];
                    this.Refresh();
                    // Each mask object is drawn onto the shared bitmap and disposed before the
                    // next file is loaded. Files therefore accumulate on one image, and only one
                    // loaded object is held at a time.
                    AGN_objet objet_agn_al_masquer = Load_ZenrezaAGNobjet(fichier_an_a_ajouter_masque);
                    AGN2bitmap(png_masque, objet_agn_al_masquer, _resolution);
                    objet_agn_al_masquer.Dispose();
                    if (frm_status_open)//status
                        frm_status.textBox_status.Text += Phrases[48];
                }
                // Then looks in each folder name returned by ListNomDossier, as
                // appPath\rep_masque\<folder>\<Location>an.agn. Missing files are skipped
                // silently.
                foreach (string dossier in ld)
                {
                    fichier_an_a_ajouter_masque = appPath + "\\" + rep_masque + "\\" + dossier + "\\" + poly_en_cours.Location + "an.agn";
                    if (File.Exists(fichier_an_a_ajouter_masque))
                    {
                        toolStripStatusLabel1.Text = Phrases[47];
                        this.Refresh();
                        AGN_objet objet_agn_al_masquer = Load_ZenrezaAGNobjet(fichier_an_a_ajouter_masque);
                        AGN2bitmap(png_masque, objet_agn_al_masquer, _resolution);
                        objet_agn_al_masquer.Dispose();
                        if (frm_status_open)//status
                            frm_status.textBox_status.Text += Phrases[48];
                    }
                }
                //Filtrage avec le masque
                poly_en_cours.Triage_Superpositions_masque(png_masque);
                // The bitmap is disposed once Triage_Superpositions_masque returns, so that call
                // must be finished with it.
                png_masque.Dispose();
            }
            // Runs on both paths, so the status label is reset even when the mask option is off.
            toolStripStatusLabel1.Text = "";
        }
        /// <summary>
        /// Same mask construction, but the candidate folders come from List_AGN_par_dossier_Masque
        /// rather than a folder scan. An entry is used when its Nom_Court contains Location
        /// anywhere, so Location "AB" matches a Nom_Court of "xABy".
        /// </summary>
        private void Filtrage_Masque_old3(AGN_objet poly_en_cours)
        {
            if (frm_pref.chkB_optimise_Masque.Checked)
            {
                //Chargement et filtrage avec le masque
                //Construction de l'image bitmap
                int _resolution = int.Parse(frm_pref.txtB_resolution.Text);
                Bitmap png_masque = new Bitmap(_resolution, _resolution, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics grp = Graphics.FromImage(png_masque);
                grp.Clear(Color.White);
                grp.Dispose();
                foreach (AGN_par_dossier ld_s in List_AGN_par_dossier_Masque)
                {
                    if (ld_s.Nom_Court.IndexOf(poly_en_cours.Location) != -1)
                        foreach(string doss in ld_s.List_Dossiers)
                        {
                            string fichier_an_a_ajouter_masque = "";
                            // A null folder entry stands for the mask folder root itself, which
                            // gives the same path as the first lookup in Filtrage_Masque.
                            if (doss == null)
                                fichier_an_a_ajouter_masque = appPath + "\\" + rep_masque + "\\" + poly_en_cours.Location + "an.agn";
                            else
                                fichier_an_a_ajouter_masque = appPath + "\\" + rep_masque + "\\" + doss + "\\" + poly_en_cours.Location + "an.agn";
                            if (File.Exists(fichier_an_a_ajouter_masque))
                            {
                                toolStripStatusLabel1.Text = Phrases[47];
                                this.Refresh();
                                AGN_objet objet_agn_al_masquer = Load_ZenrezaAGNobjet(fichier_an_a_ajouter_masque);
                                // The resolution text is parsed again here rather than reusing
                                // _resolution.
                                AGN2bitmap(png_masque, objet_agn_al_masquer, int.Parse(frm_pref.txtB_resolution.Text));
                                objet_agn_al_masquer.Dispose(); 
                                if (frm_status_open)//status
                                    frm_status.textBox_status.Text += Phrases[48];
                            }
                        }
                }
                //Filtrage avec le masque
                poly_en_cours.Triage_Superpositions_masque(png_masque);
                png_masque.Dispose();
            }
            toolStripStatusLabel1.Text = "";
        }
        /// <summary>
        /// Paints the same mask as Filtrage_Masque, but with no option check and no filtering. The
        /// caller receives the bitmap and must dispose it. The status label is set while files load
        /// and is not cleared here.
        /// </summary>
        private Bitmap GetMasquePoly_en_cours(AGN_objet poly_en_cours, int _resolution)
        {
            //Chargement et filtrage avec le masque
            List<string> ld = ListNomDossier(appPath + "\\" + rep_masque);

            //Construction de l'image bitmap
            Bitmap png_masque = new Bitmap(_resolution, _resolution, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics grp = Graphics.FromImage(png_masque);
            grp.Clear(Color.White);
            grp.Dispose();
            string fichier_an_a_ajouter_masque;
            //traitement du premier AGN dans le dossier AGN
            fichier_an_a_ajouter_masque = appPath + "\\" + rep_masque + "\\" + poly_en_cours.Location + "an.agn";
            if (File.Exists(fichier_an_a_ajouter_masque))
            {
                toolStripStatusLabel1.Text = Phrases[47];
                this.Refresh();
                AGN_objet objet_agn_al_masquer = Load_ZenrezaAGNobjet(fichier_an_a_ajouter_masque);
                AGN2bitmap(png_masque, objet_agn_al_masquer, _resolution);
                objet_agn_al_masquer.Dispose();
                if (frm_status_open)//status
                    frm_status.textBox_status.Text += Phrases[48];
            }
            foreach (string dossier in ld)
            {
                fichier_an_a_ajouter_masque = appPath + "\\" + rep_masque + "\\" + dossier + "\\" + poly_en_cours.Location + "an.agn";
                if (File.Exists(fichier_an_a_ajouter_masque))
                {
                    toolStripStatusLabel1.Text = Phrases[47];
                    this.Refresh();
                    AGN_objet objet_agn_al_masquer = Load_ZenrezaAGNobjet(fichier_an_a_ajouter_masque);
                    AGN2bitmap(png_masque, objet_agn_al_masquer, _resolution);
                    objet_agn_al_masquer.Dispose();
                    if (frm_status_open)//status
                        frm_status.textBox_status.Text += Phrases[48];
                }
            }
            return png_masque;
        }
        /// <summary>
        /// Same bitmap as Filtrage_Masque_old3 builds, from the List_AGN_par_dossier_Masque entries
        /// whose Nom_Court contains Location. It is returned undisposed for the caller to own.
        /// </summary>
        private Bitmap GetMasquePoly_en_cours_old(AGN_objet poly_en_cours, int _resolution)
        {
            Bitmap png_masque = new Bitmap(_resolution, _resolution, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics grp = Graphics.FromImage(png_masque);
            grp.Clear(Color.White);
            grp.Dispose();
            foreach (AGN_par_dossier ld_s in List_AGN_par_dossier_Masque)
            {
                if (ld_s.Nom_Court.IndexOf(poly_en_cours.Location) != -1)
                    foreach (string doss in ld_s.List_Dossiers)
                    {
                        string fichier_an_a_ajouter_masque = "";
                        if (doss == null)
                            fichier_an_a_ajouter_masque = appPath + "\\" + rep_masque + "\\" + poly_en_cours.Location + "an.agn";
                        else
                            fichier_an_a_ajouter_masque = appPath + "\\" + rep_masque + "\\" + doss + "\\" + poly_en_cours.Location + "an.agn";
                        if (File.Exists(fichier_an_a_ajouter_masque))
                        {
                            toolStripStatusLabel1.Text = Phrases[47];
                            this.Refresh();
                            AGN_objet objet_agn_al_masquer = Load_ZenrezaAGNobjet(fichier_an_a_ajouter_masque);
                            AGN2bitmap(png_masque, objet_agn_al_masquer, _resolution);
                            objet_agn_al_masquer.Dispose();
                            if (frm_status_open)//status
                                frm_status.textBox_status.Text += Phrases[48];
                        }
                    }
            }
            return png_masque;
        }
        /// <summary>
        /// Vector counterpart of the mask filter, which passes the mask object itself rather than a
        /// bitmap. It runs only if the option is checked and appPath\Masque\&lt;Location&gt;an.agn
        /// exists. This path is fixed to "Masque" and does not use rep_masque.
        /// </summary>
        private void Filtrage_Masque_Vector(AGN_objet poly_en_cours)
        {
            if (frm_pref.chkB_optimise_Masque.Checked && File.Exists(appPath + "\\Masque\\" + poly_en_cours.Location + "an.agn"))
            {
                toolStripStatusLabel1.Text = Phrases[47];
                this.Refresh();
                string badpath = appPath + "\\work\\Masque\\txt";
                // The text conversion is cached: Agn2txt_mono runs only when the .txt is absent,
                // so an existing text file is reused as is.
                if (!File.Exists(badpath + "\\" + poly_en_cours.Location + "an.txt"))
                {
                    this.Agn2txt_mono(poly_en_cours.Location + "an.agn", "Masque");
                }
                // The text file is loaded as an AGN_objet, with the default GenericBuilding and
                // RectVegetation GUIDs taken from their text boxes.
                AGN_objet objet_agn_al_masquer = new AGN_objet(poly_en_cours.Location + "an.txt", badpath, "Masque", this.GetGuid(this.txtB_Guid_GenericBuilding_guid_Defaut.Text), this.GetGuid(this.txtB_Guid_RectVeget_guid_Defaut.Text));
                poly_en_cours.Triage_Superposition_masque_Math(objet_agn_al_masquer);
                if (frm_status_open)//status
                    frm_status.textBox_status.Text += Phrases[48];
                if (frm_status_open)//status
                    frm_status.textBox_status.Text += "\r\n";
            }
        }
        //Filtre limit
        private void Filtrage_limit(AGN_objet poly_en_cours)
        {
            // With a global limit, each kind keeps a share proportional to its count, truncated
            // toward zero. For counts RV=30, PV=20, GB=50 (nt=100) and limit 40, this keeps 12, 8
            // and 20. Because of truncation the total can fall below the limit: with RV=1, PV=2
            // and limit 10, it keeps 3 and 6.
            if (frm_limit.chkB_Global_limit.Checked)
            {
                int limit = int.Parse(frm_limit.txtB_Global_limit.Text);
                int n_rv = poly_en_cours.list_RectangularVegetation.Count;
                int n_pv = poly_en_cours.list_PolyVegetation.Count;
                int n_pb = poly_en_cours.list_PolyBuilding.Count;
                int n_gb = poly_en_cours.list_GenericBuilding.Count;
                int n_rh = poly_en_cours.list_RowHouse.Count;
                int n_lo = poly_en_cours.list_LibraryObject.Count;
                int nt = n_pv + n_rv + n_pb + n_gb + n_rh + n_lo;
                int v_to_r = (int)((((double)n_rv) / ((double)nt)) * limit);
                int v_to_p = (int)((((double)n_pv) / ((double)nt)) * limit);
                int pb = (int)((((double)n_pb) / ((double)nt)) * limit);
                int gb = (int)((((double)n_gb) / ((double)nt)) * limit);
                int rh = (int)((((double)n_rh) / ((double)nt)) * limit);
                int lo = (int)((((double)n_lo) / ((double)nt)) * limit);
                // Ordering by a random key and then taking the first n gives a random subset. Take
                // keeps the whole list when n exceeds its count, and one Random instance serves
                // all six lists.
                System.Random rnd = new System.Random();
                // Each list field is replaced by a new List, so references to the old list held
                // elsewhere keep every item.
                poly_en_cours.list_RectangularVegetation = poly_en_cours.list_RectangularVegetation.OrderBy(x => rnd.Next()).Take(v_to_r).ToList();
                poly_en_cours.list_PolyVegetation = poly_en_cours.list_PolyVegetation.OrderBy(x => rnd.Next()).Take(v_to_p).ToList();
                poly_en_cours.list_PolyBuilding = poly_en_cours.list_PolyBuilding.OrderBy(x => rnd.Next()).Take(pb).ToList();
                poly_en_cours.list_GenericBuilding = poly_en_cours.list_GenericBuilding.OrderBy(x => rnd.Next()).Take(gb).ToList();
                poly_en_cours.list_RowHouse = poly_en_cours.list_RowHouse.OrderBy(x => rnd.Next()).Take(rh).ToList();
                poly_en_cours.list_LibraryObject = poly_en_cours.list_LibraryObject.OrderBy(x => rnd.Next()).Take(lo).ToList();
            }
            else
            {
                // Without the global limit, each kind is capped separately by its own checkbox and
                // value. Unchecked kinds are left untouched, and a value of zero or less empties
                // the list.
                if (frm_limit.chkB_RectVeget_limit.Checked)
                {
                    int limit = int.Parse(frm_limit.txtB_RectVeget_limit.Text);
                    System.Random rnd = new System.Random();
                    poly_en_cours.list_RectangularVegetation = poly_en_cours.list_RectangularVegetation.OrderBy(x => rnd.Next()).Take(limit).ToList();
                }
                if (frm_limit.chkB_PolyVeget_limit.Checked)
                {
                    int limit = int.Parse(frm_limit.txtB_PolyVeget_limit.Text);
                    System.Random rnd = new System.Random();
                    poly_en_cours.list_PolyVegetation = poly_en_cours.list_PolyVegetation.OrderBy(x => rnd.Next()).Take(limit).ToList();
                }
                if (frm_limit.chkB_PolyBuilding_limit.Checked)
                {
                    int limit = int.Parse(frm_limit.txtB_PolyBuilding_limit.Text);
                    System.Random rnd = new System.Random();
                    poly_en_cours.list_PolyBuilding = poly_en_cours.list_PolyBuilding.OrderBy(x => rnd.Next()).Take(limit).ToList();
                }
                if (frm_limit.chkB_GenBuilding_limit.Checked)
                {
                    int limit = int.Parse(frm_limit.txtB_GenBuilding_limit.Text);
                    System.Random rnd = new System.Random();
                    poly_en_cours.list_GenericBuilding = poly_en_cours.list_GenericBuilding.OrderBy(x => rnd.Next()).Take(limit).ToList();
                }
                if (frm_limit.chkB_RowHouse_limit.Checked)
                {
                    int limit = int.Parse(frm_limit.txtB_RowHouse_limit.Text);
                    System.Random rnd = new System.Random();
                    poly_en_cours.list_RowHouse = poly_en_cours.list_RowHouse.OrderBy(x => rnd.Next()).Take(limit).ToList();
                }
                if (frm_limit.chkB_LibraryObj_limit.Checked)
                {
                    int limit = int.Parse(frm_limit.txtB_LibraryObj_limit.Text);
                    System.Random rnd = new System.Random();
                    poly_en_cours.list_LibraryObject = poly_en_cours.list_LibraryObject.OrderBy(x => rnd.Next()).Take(limit).ToList();
                }
            }
        }
        /// <summary>
        /// When the auto-GUID option is checked and there is at least one PolyVegetation, each
        /// RectangularVegetation may take the GUID of a PolyVegetation it falls in or touches. The
        /// choice is random.
        /// </summary>
        private void Filtrage_RectVeget_from_Poly_old(AGN_objet poly_en_cours)
        {
            if (frm_pref.chkB_GUID_Auto_Veget.Checked)
            {
                //valeur de %
                int pourct_inclus = 95;
                int pourct_accole = 80;
                //Creation de seguence aleatoire
                System.Random rnd = new System.Random();
                Point speudo_point = Point.Empty;
                //prise de la reso
                int _resolution = int.Parse(frm_pref.txtB_resolution.Text);
                //cas ou on a des polyvegetations = Construction d'une image bitmap des polygones de polyvegetation 
                if (poly_en_cours.list_PolyVegetation.Count > 0)
                {
                    List<Bitmap> list_bitMap = new List<Bitmap>();
                    foreach (ligne_AGNPolyVegetation ld in poly_en_cours.list_PolyVegetation)
                    {
                        // Bitmap i is rendered from list_PolyVegetation[i] in the same order. This
                        // is why an index collected from the bitmap loop can later be used
                        // directly on list_PolyVegetation.
                        Bitmap png_masque = PolyVeget2bitmap(ld, _resolution);
                        list_bitMap.Add((Bitmap)png_masque.Clone());
                        png_masque.Dispose();
                    }
                    foreach (ligne_AGNRectangularVegetation ld in poly_en_cours.list_RectangularVegetation)
                    {
                        List<int> list_i_Inclus = new List<int>();
                        List<int> list_i_Accole = new List<int>();
                        for (int i = 0; i < list_bitMap.Count; i++)
                        {
                            // A test result of 1 puts i in list_i_Inclus and 2 puts it in
                            // list_i_Accole; any other result is ignored.
                            int test = TestRectVeget_dans_Polyveget(ld, list_bitMap[i], _resolution);
                            if (test == 1)
                            {
                                list_i_Inclus.Add(i);
                            }
                            else if (test == 2)
                            {
                                list_i_Accole.Add(i);
                            }
                        }
                        if (list_i_Inclus.Count > 0 || list_i_Accole.Count > 0)
                        {
                            // rnd_ctrl is 0..99, and "< pourct + 1" means "<= pourct", so 96 of
                            // 100 draws pass with 95. If the included list is non-empty and the
                            // draw passes, GetIndex_Interval_In maps the draw to a candidate.
                            int rnd_ctrl = rnd.Next(0, 100);
                            if (list_i_Inclus.Count > 0 && rnd_ctrl < (pourct_inclus + 1))
                            {
                                int rnd_index = GetIndex_Interval_In(list_i_Inclus, pourct_inclus, rnd_ctrl);
                                ld.GUID = poly_en_cours.list_PolyVegetation[rnd_index].GUID;
                            }
                            // Only when nothing is included and the first draw passed is a second
                            // draw made. A value of 80 or less picks among adjacent polygons, if
                            // there are any, and 81..99 assigns the default GUID. If the first
                            // draw was 96..99, the GUID is left unchanged.
                            if (list_i_Inclus.Count < 1 && rnd_ctrl < (pourct_inclus + 1))
                            {
                                rnd_ctrl = rnd.Next(0, 100);
                                if (list_i_Accole.Count > 0 && rnd_ctrl < (pourct_accole + 1))
                                {
                                    //Calcul du pourcentage pour definir l'index de l'image dans la liste des images des polyvegetations
                                    int rnd_index = GetIndex_Interval_In(list_i_Accole, pourct_accole, rnd_ctrl);
                                    ld.GUID = poly_en_cours.list_PolyVegetation[rnd_index].GUID;
                                }
                                if (rnd_ctrl > pourct_accole)
                                {
                                    ld.GUID = GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text);
                                }
                            }
                        }
                        else
                        {
                            // A rectangle that neither falls in nor touches any polygon gets the
                            // default GUID.
                            ld.GUID = GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text);
                        }
                    }
                }
            }
        }
        #region Guid_from_polyveget
        /// <summary>
        /// Collects the distinct PolyVegetation GUIDs in first-seen order. List.Contains is a
        /// linear search, so the cost grows with distinct GUIDs times lines.
        /// </summary>
        private List<string> GetGuidList_Polyveget_from_AGNobj(AGN_objet poly_en_cours)
        {
            List<string> tmp = new List<string>();
            foreach (ligne_AGNPolyVegetation ld_pv in poly_en_cours.list_PolyVegetation)
            {
                if (!tmp.Contains(ld_pv.GUID))
                {
                    tmp.Add(ld_pv.GUID);
                }
            }
            return tmp;
        }
        /// <summary>
        /// Picks one element uniformly, since Next(0, Count) returns 0..Count-1. A single-element
        /// list returns index 0 without drawing, and an empty list makes the indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string GetAleatGUID_fromList(List<string> list_GUID, Random rnd_aleatoire_local)
        {
            string guid_reserve = "";
            int rnd_index = 0;
            if (list_GUID.Count > 1)
            {
                rnd_index = rnd_aleatoire_local.Next(0, list_GUID.Count);
            }
            guid_reserve = list_GUID[rnd_index];
            return guid_reserve;
        }
        /// <summary>
        /// A single draw of 0..99 decides which list supplies the GUID. If list 2 is empty, list 1
        /// is always used. With pourct_1 = 60 and pourct_2 = 30, draws 0..60 use list 1, 61..90 use
        /// list 2 and 91..99 return "". Within that condition &amp;&amp; binds tighter than ||, so
        /// an empty list 1 sends every draw that gets this far to list 2, overwriting any earlier
        /// pick.
        /// </summary>
        private string GetGUID_from_List_Package(List<string> list_GUID_1, List<string> list_GUID_2
            , int pourct_1, int pourct_2, Random rnd_aleatoire)
        {
            string guid_reserve = "";
            int rnd_ctrl = rnd_aleatoire.Next(0, 100);
            if (rnd_ctrl < (pourct_1 + 1) || list_GUID_2.Count == 0)
            {
                guid_reserve = this.GetAleatGUID_fromList(list_GUID_1, rnd_aleatoire);
            }
            if (list_GUID_2.Count > 0)
            {
                if (rnd_ctrl > pourct_1 && rnd_ctrl < (pourct_1 + pourct_2 + 1) || list_GUID_1.Count == 0)
                {
                    guid_reserve = this.GetAleatGUID_fromList(list_GUID_2, rnd_aleatoire);
                }
            }
            return guid_reserve;
        }
        #endregion
    }
}
