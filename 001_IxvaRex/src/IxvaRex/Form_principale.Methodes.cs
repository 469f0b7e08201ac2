/*
 * Supports the main form's mixing, tile and translation features. The GetAGN* lookups map the
 * check-list entries back to AGN_par_dossier records held in list_AGN_par_dossier_chkBlist_mix.
 * MAJ_fichiers_mix rebuilds that list, so the lookups only see entries after a rebuild. The
 * geographic helpers turn KML polygons and scenery file names into tile-number strings or bounding
 * boxes, always as longitude in X and latitude in Y. The control walkers collect control texts and
 * tooltips, write them with "|" separators, and refill tooltips from lines or string lists in the
 * same control order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Runtime.InteropServices;
using SharpKml.Base;
using SharpKml;
using QuareLor;

namespace IxvaRex
{
    public partial class Form_principale : Form
    {

        #region Structure 

        #endregion Structure

        #region get

        /// <summary>
        /// Finds the first entry whose Nom_Court equals the selected item's text and returns a copy
        /// of it. List_Dossiers is copied with ToList, so changes made by the caller don't reach
        /// the stored entry. An item must be selected. With no match, the result has default fields
        /// and an empty folder list.
        /// </summary>
        private AGN_par_dossier GetAGNSelected()  // retourne la liste des dossiers / fichier(s) selectionnés (un seul element théoriquement)
        {
            AGN_par_dossier agnObjet = new AGN_par_dossier();
            agnObjet.List_Dossiers = new List<string>();
            // The break makes the first entry with that short name win.
            for (int i = 0; i < list_AGN_par_dossier_chkBlist_mix.Count; i++)
            {
                if (list_AGN_par_dossier_chkBlist_mix[i].Nom_Court == chkListB_Fichiers_Mixage.SelectedItem.ToString())
                {
                    agnObjet.Dossier_pal = list_AGN_par_dossier_chkBlist_mix[i].Dossier_pal;
                    agnObjet.index_chklist = list_AGN_par_dossier_chkBlist_mix[i].index_chklist;
                    agnObjet.Nom_Court = list_AGN_par_dossier_chkBlist_mix[i].Nom_Court;
                    agnObjet.Nom_Long = list_AGN_par_dossier_chkBlist_mix[i].Nom_Long;
                    agnObjet.List_Dossiers = list_AGN_par_dossier_chkBlist_mix[i].List_Dossiers.ToList();
                    break;
                }
            }
            return agnObjet;
        }
        /// <summary>
        /// Builds one result per checked item, in CheckedItems order. A checked item with no
        /// matching entry still adds an empty object, so the result count always equals the checked
        /// count.
        /// </summary>
        private List<AGN_par_dossier> GetAGNChecked()  // Retourne la liste des dossiers / fichier(s) coché(s)
        {
            List<AGN_par_dossier> listAGN = new List<AGN_par_dossier>();
            for (int j = 0; j < chkListB_Fichiers_Mixage.CheckedItems.Count; j++)
            {
                AGN_par_dossier agnObjet = new AGN_par_dossier();
                agnObjet.List_Dossiers = new List<string>();
                // There is no break here, so if two entries share a Nom_Court, the fields of the
                // last one are kept.
                for (int i = 0; i < list_AGN_par_dossier_chkBlist_mix.Count; i++)
                {
                    if (list_AGN_par_dossier_chkBlist_mix[i].Nom_Court == chkListB_Fichiers_Mixage.CheckedItems[j].ToString())
                    {
                        agnObjet.Dossier_pal = list_AGN_par_dossier_chkBlist_mix[i].Dossier_pal;
                        agnObjet.index_chklist = list_AGN_par_dossier_chkBlist_mix[i].index_chklist;
                        agnObjet.Nom_Court = list_AGN_par_dossier_chkBlist_mix[i].Nom_Court;
                        agnObjet.Nom_Long = list_AGN_par_dossier_chkBlist_mix[i].Nom_Long;
                        agnObjet.List_Dossiers = list_AGN_par_dossier_chkBlist_mix[i].List_Dossiers.ToList();
                    }
                }
                listAGN.Add(agnObjet);
            }
            return listAGN;
        }

        /// <summary>
        /// Matches the Location of the given object against Nom_Court; check-box state is not
        /// consulted. If several entries match, the last one wins. With no match it returns an
        /// empty copy.
        /// </summary>
        private AGN_par_dossier GetAGN_en_cours_Checked(AGN_objet Agn_en_cours)  // Retourne la liste des dossiers / fichier(s) coché(s)
        {
            AGN_par_dossier agnObjet = new AGN_par_dossier();
            agnObjet.List_Dossiers = new List<string>();
            for (int i = 0; i < list_AGN_par_dossier_chkBlist_mix.Count; i++)
            {
                if (list_AGN_par_dossier_chkBlist_mix[i].Nom_Court == Agn_en_cours.Location)
                {
                    agnObjet.Dossier_pal = list_AGN_par_dossier_chkBlist_mix[i].Dossier_pal;
                    agnObjet.index_chklist = list_AGN_par_dossier_chkBlist_mix[i].index_chklist;
                    agnObjet.Nom_Court = list_AGN_par_dossier_chkBlist_mix[i].Nom_Court;
                    agnObjet.Nom_Long = list_AGN_par_dossier_chkBlist_mix[i].Nom_Long;
                    agnObjet.List_Dossiers = list_AGN_par_dossier_chkBlist_mix[i].List_Dossiers.ToList();
                }
            }

            return agnObjet;
        }

        /// <summary>
        /// Group list 1 is tested before list 2, so a folder checked in both gets frm_Groupe01.
        /// </summary>
        private Form_Groupe_Pref GetFormGroup(AGN_objet AGNobj) // recup la pref "groupe" appliquée à l'AGN ou par defaut aux fichiers présents dans le dossier AGN
        {
            string DossierActuel = AGNobj.Folder;
            Form_Groupe_Pref form_groupe_retour = new Form_Groupe_Pref();

            foreach (string item in chkListB_Dossier_Mixage01.CheckedItems)
            {
                if (item == DossierActuel)
                {
                    return frm_Groupe01;
                }
            }
            foreach (string item in chkListB_Dossier_Mixage02.CheckedItems)
            {
                if (item == DossierActuel)
                {
                    return frm_Groupe02;
                }
            }
            // When the folder is checked in neither list, a fresh Form_Groupe_Pref with its
            // defaults is returned each call.
            return form_groupe_retour;
        }

        #endregion get

        #region Methods
        /// <summary>
        /// The string == operator compares ordinally and is case-sensitive, so "Abc" and "abc"
        /// count as different files.
        /// </summary>
        private static bool FichierIdentique(AGN_info_mono Agn_objet, string NomCourt)
        {
            if (Agn_objet.Nom_Court == NomCourt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// All three collections are cleared first, so the check list, its backing list and the
        /// common-file list never keep entries from the previous folder selection.
        /// </summary>
        private void MAJ_fichiers_mix(string nom_Dossier) // met à jour la liste des fichiers dans les dossiers cochés
        {
            chkListB_Fichiers_Mixage.Items.Clear();
            list_Fichiers_Communs_en_cours.Clear();
            list_AGN_par_dossier_chkBlist_mix.Clear();

            // Replaces list_AGN_par_dossier_mixage with the entries built from the currently
            // checked folders.
            list_AGN_par_dossier_mixage = GetAGNinfofromCheckeddDir();

            // Mode 0 keeps only files present in more than one folder. index_chklist is set to the
            // current size of the backing list before the append, which equals the new item's
            // index in the check list because both are appended together; the third kept file gets
            // 2.
            if (cmb_choix_fichiers_mixage.SelectedIndex == 0) // affiche les fichiers communs 
            {
                foreach (AGN_par_dossier Agn_par_dos_item in list_AGN_par_dossier_mixage)
                {
                    if (Agn_par_dos_item.List_Dossiers.Count > 1)
                    {
                        chkListB_Fichiers_Mixage.Items.Add(Agn_par_dos_item.Nom_Court);
                        Agn_par_dos_item.index_chklist = list_AGN_par_dossier_chkBlist_mix.Count;
                        list_AGN_par_dossier_chkBlist_mix.Add(Agn_par_dos_item);
                    }
                }
            }
            // Mode 1 shows every entry and leaves index_chklist as it came from the folder scan.
            // Any other combo index leaves both lists empty.
            if (cmb_choix_fichiers_mixage.SelectedIndex == 1) // affiche tous les fichiers distincts 
            {
                foreach (AGN_par_dossier Agn_par_dos_item in list_AGN_par_dossier_mixage)
                {
                    chkListB_Fichiers_Mixage.Items.Add(Agn_par_dos_item.Nom_Court);
                    list_AGN_par_dossier_chkBlist_mix.Add(Agn_par_dos_item);
                }
            }

            // Items added with Add start unchecked, so right after a rebuild the label reads "0 /
            // n" followed by Phrases[92], e.g. "0 / 12 …".
            lbl_nb_fichiers_mix.Text = chkListB_Fichiers_Mixage.CheckedItems.Count + " / " + chkListB_Fichiers_Mixage.Items.Count + " " + Phrases[92];
        }

        /// <summary>
        /// Reads the KML as plain text and takes only the first coordinates element. It parses the
        /// "lon,lat,alt" tuples and returns a "geo" AGN_Polygon of their longitude/latitude as
        /// floats.
        /// </summary>
        private AGN_Polygon GetPolygon_from_kml_old(string kml_path)
        {
            string lstg;
            StreamReader objReader = new StreamReader(kml_path, System.Text.Encoding.Default);

            lstg = objReader.ReadToEnd();
            objReader.Close();
            objReader.Dispose();

            string balise_coordinates = "coordinates";
            int index_start = 0;
            int index_end = 0;
            string stg_coordinates = "";

            // This is a plain string search, not an XML parse, so only a tag written exactly as
            // "<coordinates>" is found.
            index_start = lstg.IndexOf("<" + balise_coordinates + ">", index_start);
            index_end = lstg.IndexOf("</" + balise_coordinates + ">", index_start);

            // Adds 13, the length of "<coordinates>", so the substring starts right after the
            // opening tag.
            index_start = index_start + balise_coordinates.Length + 2;
            stg_coordinates = lstg.Substring(index_start, index_end - index_start);

            List<QuareLor.PointD> liste_Point3d = new List<QuareLor.PointD>();

            index_start = 0;
            index_end = 0;
            int index_objet_actuel = 0;
            int index_finobjet_precedent = 0;
            // Skips leading tab indentation. Each tab found before position 20 moves index_start
            // just past it. For text starting "\n\t\t\t-0.5,…", the tabs at 1 and 3 are hit and
            // index_start ends at 4.
            while ((index_finobjet_precedent = stg_coordinates.IndexOf("\t", index_start + 1)) != -1)
            {
                if (index_finobjet_precedent < 20)
                {
                    index_start = index_finobjet_precedent + 1;
                    continue;
                }
                break;
            }

            // Each run of text ending at a space is taken as one tuple.
            while ((index_objet_actuel = stg_coordinates.IndexOf(" ", index_start)) != -1)
            {
                QuareLor.PointD p3d = new QuareLor.PointD();

                int pos_1, pos_2;
                pos_1 = 0;
                pos_2 = 0;

                string sous_stg = stg_coordinates.Substring(index_start, index_objet_actuel - index_start);
                // ici sous_stg vaut quelque chose du style -0.00148151446322355,43.23016799999994,0.000000000000000
                string temp_stg = "";
                // X is the text before the first comma and Y the text before the second.
                // InvariantCulture makes '.' the decimal separator whatever the user's locale.
                pos_2 = sous_stg.IndexOf(",", pos_1 + 1);
                temp_stg = sous_stg.Substring(pos_1, pos_2 - pos_1);
                p3d.X = double.Parse(temp_stg, System.Globalization.CultureInfo.InvariantCulture);
                pos_1 = pos_2 + 1;
                pos_2 = sous_stg.IndexOf(",", pos_1 + 1);
                temp_stg = sous_stg.Substring(pos_1, pos_2 - pos_1);

                p3d.Y = double.Parse(temp_stg, System.Globalization.CultureInfo.InvariantCulture);
                pos_1 = pos_2 + 1;
                pos_2 = sous_stg.IndexOf(",", pos_1 + 1);
                temp_stg = sous_stg.Substring(pos_1, sous_stg.Length - pos_1);
                p3d.Z = double.Parse(sous_stg.Substring(pos_1, sous_stg.Length - pos_1), System.Globalization.CultureInfo.InvariantCulture);

                liste_Point3d.Add(p3d);

                index_start = index_objet_actuel + 1;
                continue;


            }

            // on sort quand index_objet actuel vaut -1 

            PointF[] polygone_test = new PointF[liste_Point3d.Count];

            // Only X and Y are kept, cast to float; the altitude read into Z is dropped.
            int index_temp;
            for (index_temp = 0; index_temp < liste_Point3d.Count; index_temp++)
            {
                polygone_test[index_temp].X = (float)liste_Point3d[index_temp].X;
                polygone_test[index_temp].Y = (float)liste_Point3d[index_temp].Y;
            }


            AGN_Polygon polygon_test = new AGN_Polygon(polygone_test, "geo");

            return polygon_test;
        }

        /// <summary>
        /// Extracts one polygon from a KML file by text search. The first coordinates element is
        /// split into space-ended "lon,lat,alt" tuples, which become float points in a "geo"
        /// AGN_Polygon.
        /// </summary>
        private AGN_Polygon GetPolygon_from_kml(string kml_path)
        {
            string lstg;
            StreamReader objReader = new StreamReader(kml_path, System.Text.Encoding.Default);

            lstg = objReader.ReadToEnd();
            objReader.Close();
            objReader.Dispose();

            string balise_coordinates = "coordinates";
            int index_start = 0;
            int index_end = 0;
            string stg_coordinates = "";

            index_start = lstg.IndexOf("<" + balise_coordinates + ">", index_start);
            index_end = lstg.IndexOf("</" + balise_coordinates + ">", index_start);

            index_start = index_start + balise_coordinates.Length + 2;
            // Substring length is the distance from just after "<coordinates>" to the first
            // "</coordinates>" that follows it.
            stg_coordinates = lstg.Substring(index_start, index_end - index_start);

            List<QuareLor.PointD> liste_Point3d = new List<QuareLor.PointD>();

            index_start = 0;
            index_end = 0;
            int index_objet_actuel = 0;
            int index_finobjet_precedent = 0;
            // The search starts at index_start + 1 and stops at the first tab at position 20 or
            // later, so only indentation near the start is skipped.
            while ((index_finobjet_precedent = stg_coordinates.IndexOf("\t", index_start + 1)) != -1)
            {
                if (index_finobjet_precedent < 20)
                {
                    index_start = index_finobjet_precedent + 1;
                    continue;
                }
                break;
            }

            while ((index_objet_actuel = stg_coordinates.IndexOf(" ", index_start)) != -1)
            {
                QuareLor.PointD p3d = new QuareLor.PointD();

                int pos_1, pos_2;
                pos_1 = 0;
                pos_2 = 0;

                string sous_stg = stg_coordinates.Substring(index_start, index_objet_actuel - index_start);
                // ici sous_stg vaut quelque chose du style -0.00148151446322355,43.23016799999994,0.000000000000000
                string temp_stg = "";
                pos_2 = sous_stg.IndexOf(",", pos_1 + 1);
                temp_stg = sous_stg.Substring(pos_1, pos_2 - pos_1);
                // KML orders tuples longitude first, so X holds longitude and Y latitude; later
                // callers rely on this when building locations.
                p3d.X = double.Parse(temp_stg, System.Globalization.CultureInfo.InvariantCulture);
                pos_1 = pos_2 + 1;
                pos_2 = sous_stg.IndexOf(",", pos_1 + 1);
                temp_stg = sous_stg.Substring(pos_1, pos_2 - pos_1);

                p3d.Y = double.Parse(temp_stg, System.Globalization.CultureInfo.InvariantCulture);
                pos_1 = pos_2 + 1;
                pos_2 = sous_stg.IndexOf(",", pos_1 + 1);
                temp_stg = sous_stg.Substring(pos_1, sous_stg.Length - pos_1);
                // The altitude is everything after the second comma up to the tuple's end.
                p3d.Z = double.Parse(sous_stg.Substring(pos_1, sous_stg.Length - pos_1), System.Globalization.CultureInfo.InvariantCulture);

                liste_Point3d.Add(p3d);

                index_start = index_objet_actuel + 1;
                continue;


            }

            PointF[] polygone_test = new PointF[liste_Point3d.Count];

            int index_temp;
            for (index_temp = 0; index_temp < liste_Point3d.Count; index_temp++)
            {
                polygone_test[index_temp].X = (float)liste_Point3d[index_temp].X;
                polygone_test[index_temp].Y = (float)liste_Point3d[index_temp].Y;
            }


            // The "geo" tag is passed to AGN_Polygon along with the point array.
            AGN_Polygon polygon_test = new AGN_Polygon(polygone_test, "geo");

            return polygon_test;
        }

        /// <summary>
        /// Converts the single polygon read by GetPolygon_from_kml into tile-number strings. The
        /// list is unsorted and can repeat numbers; a missing file gives an empty list.
        /// </summary>
        public List<string> GetListNumDalleInPoly_old(string chem_kml)
        {
            List<string> liste_retour = new List<string>();

            if ((File.Exists(chem_kml) == true))
            {
                AGN_Polygon polyg = GetPolygon_from_kml(chem_kml);

                List<PointF> liste_ptf = polyg.Get_list_Tiles_in_precis();

                foreach (PointF item in liste_ptf)
                {
                    // PointF.Y is passed as latitude and X as longitude, matching the KML tuple
                    // order.
                    AGN_Location_Zenreza.AGN_location agn_obj = new AGN_Location_Zenreza.AGN_location(new AGN_Location_Zenreza.Coordinates((double)item.Y, "Latitude"), new AGN_Location_Zenreza.Coordinates((double)item.X, "Longitude"));
                    string stg_num_dalle = agn_obj.numDalletostring();

                    liste_retour.Add(stg_num_dalle);

                }



            }

            return liste_retour;

        }

        /// <summary>
        /// Retourne la liste des numéro de dalles contenues dans le(s) polygone(s) du kml donné en argument
        /// </summary>
        /// <param name="chem_kml"></param>
        public List<string> GetListNumDalleInPoly(string chem_kml)
        {
            // A path that doesn't exist skips straight to the sort and returns an empty list.
            List<string> liste_retour = new List<string>();

            if ((File.Exists(chem_kml) == true))
            {

                Zenreza.PolyKml.Poly_kml_group Group_Poly_kml = new Zenreza.PolyKml.Poly_kml_group();
                // The dialog is modal. Only an OK result takes its polygons; on cancel the group
                // stays empty and the method returns null.
                OpenKMLDialog frm_op_kml = new OpenKMLDialog(chem_kml);
                frm_op_kml.ShowDialog();
                if (frm_op_kml.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    Group_Poly_kml = frm_op_kml.Polys_retour;

                }
                if (Group_Poly_kml.Poly_kml.Count < 1)
                {
                    // This returns null rather than an empty list, so callers must test for null
                    // before using the result.
                    return null;
                }
                List<AGN_Polygon> lst_AGN_Polys = new List<AGN_Polygon>();
                foreach (Zenreza.PolyKml.Poly_kml item_Poly in Group_Poly_kml.Poly_kml)
                {
                    AGN_Polygon polyg = new AGN_Polygon(item_Poly.GetListPoint(), "geo");
                    lst_AGN_Polys.Add(polyg);
                }
                List<PointF> liste_ptf = new List<PointF>();

                // Tile points from every polygon are merged; polygons sharing tiles produce
                // repeated numbers, which are removed below.
                foreach (AGN_Polygon polyg in lst_AGN_Polys)
                {
                    List<PointF> liste_point_temp = polyg.Get_list_Tiles_in_precis();
                    foreach (var  temp_point in liste_point_temp)
                    {
                        liste_ptf.Add(temp_point);
                    }
                }

                foreach (PointF item in liste_ptf)
                {
                    AGN_Location_Zenreza.AGN_location agn_obj = new AGN_Location_Zenreza.AGN_location(new AGN_Location_Zenreza.Coordinates((double)item.Y, "Latitude"), new AGN_Location_Zenreza.Coordinates((double)item.X, "Longitude"));
                    string stg_num_dalle = agn_obj.numDalletostring();

                    liste_retour.Add(stg_num_dalle);

                }

                // The dialog is closed and disposed only after its polygons have been converted.
                Group_Poly_kml.Poly_kml.Clear();
                Group_Poly_kml = null;
                frm_op_kml.Close();
                frm_op_kml.Dispose();


                


            }

            // Sorting places equal tile numbers next to each other, which the next loop depends
            // on.
            liste_retour.Sort();

            // enelever les doublons

            List<string> liste_retour2 = new List<string>();

            // A number is kept only when it does not contain the last kept one; "vide" is the
            // starting value. Sorted ["A1","A1","B2"] gives ["A1","B2"].
            string stg_precedent = "vide";
            int index_dalle;
            for (index_dalle = 0; index_dalle < liste_retour.Count; index_dalle++)
            {
                if (liste_retour[index_dalle].IndexOf(stg_precedent) == -1) // lie_retour.count équivaut à la liste des NumDalles croisées par le polygone
                {
                    liste_retour2.Add(liste_retour[index_dalle]);
                    stg_precedent = liste_retour[index_dalle];
                }


            }

            return liste_retour2;
        }

        /// <summary>
        /// Reads two corner coordinates from the scenery file name and returns the points that
        /// Get_list_Tiles_in yields for the box they span.
        /// </summary>
        public List<PointF> GetPointsFromFSearthTileFile(string FSearthtile_filename)
        {
            // Names without "Area_" produce an empty list, so other files add nothing to a folder
            // scan.
            if (FSearthtile_filename.IndexOf("Area_", 0) == -1)
            {

                return new List<PointF>();

            }

            string Lat_1_Part = "";
            double Lat_1_deg;
            double Lat_1_min;
            double Lat_1_sec;

            string Long_1_Part = "";
            double Long_1_deg;
            double Long_1_min;
            double Long_1_sec;

            string Lat_2_Part = "";
            double Lat_2_deg;
            double Lat_2_min;
            double Lat_2_sec;

            string Long_2_Part = "";
            double Long_2_deg;
            double Long_2_min;
            double Long_2_sec;

            int compteur = 0; // on crée un compteur qui va stocker l'index du dernier caractère lu

            int index;
            // Moves compteur just past the third underscore, where the first coordinate field
            // starts.
            for (index = 0; index < 3; index++)
            {
                compteur = FSearthtile_filename.IndexOf("_", compteur) + 1;
            }
            // Each field is a hemisphere letter, 3 degree digits, 2 minute digits and 4 second
            // digits read as SS.ss. "N045301234" gives N, 45°, 30′ and 12.34″.
            Lat_1_Part = FSearthtile_filename.Substring(compteur, 1);
            compteur++;
            Lat_1_deg = Double.Parse(FSearthtile_filename.Substring(compteur, 3));
            compteur = compteur + 3;
            Lat_1_min = Double.Parse(FSearthtile_filename.Substring(compteur, 2));
            compteur = compteur + 2;
            string stg_temp;
            stg_temp = FSearthtile_filename.Substring(compteur, 2);
            stg_temp = stg_temp + ".";
            compteur = compteur + 2;
            stg_temp = stg_temp + FSearthtile_filename.Substring(compteur, 2);
            Lat_1_sec = Double.Parse(stg_temp, System.Globalization.CultureInfo.InvariantCulture);


            // The next field begins after the next underscore. Fields are read in the order
            // latitude 1, latitude 2, longitude 1, longitude 2.
            compteur = FSearthtile_filename.IndexOf("_", compteur) + 1;
            Lat_2_Part = FSearthtile_filename.Substring(compteur, 1);
            compteur++;
            Lat_2_deg = Double.Parse(FSearthtile_filename.Substring(compteur, 3));
            compteur = compteur + 3;
            Lat_2_min = Double.Parse(FSearthtile_filename.Substring(compteur, 2));
            compteur = compteur + 2;
            stg_temp = FSearthtile_filename.Substring(compteur, 2);
            stg_temp = stg_temp + ".";
            compteur = compteur + 2;
            stg_temp = stg_temp + FSearthtile_filename.Substring(compteur, 2);
            Lat_2_sec = Double.Parse(stg_temp, System.Globalization.CultureInfo.InvariantCulture);


            compteur = FSearthtile_filename.IndexOf("_", compteur) + 1;
            Long_1_Part = FSearthtile_filename.Substring(compteur, 1);
            compteur++;
            Long_1_deg = Double.Parse(FSearthtile_filename.Substring(compteur, 3));
            compteur = compteur + 3;
            Long_1_min = Double.Parse(FSearthtile_filename.Substring(compteur, 2));
            compteur = compteur + 2;
            stg_temp = FSearthtile_filename.Substring(compteur, 2);
            stg_temp = stg_temp + ".";
            compteur = compteur + 2;
            stg_temp = stg_temp + FSearthtile_filename.Substring(compteur, 2);
            Long_1_sec = Double.Parse(stg_temp, System.Globalization.CultureInfo.InvariantCulture);


            compteur = FSearthtile_filename.IndexOf("_", compteur) + 1;
            Long_2_Part = FSearthtile_filename.Substring(compteur, 1);
            compteur++;
            Long_2_deg = Double.Parse(FSearthtile_filename.Substring(compteur, 3));
            compteur = compteur + 3;
            Long_2_min = Double.Parse(FSearthtile_filename.Substring(compteur, 2));
            compteur = compteur + 2;
            stg_temp = FSearthtile_filename.Substring(compteur, 2);
            stg_temp = stg_temp + ".";
            compteur = compteur + 2;
            stg_temp = stg_temp + FSearthtile_filename.Substring(compteur, 2);
            Long_2_sec = Double.Parse(stg_temp, System.Globalization.CultureInfo.InvariantCulture);


            // The hemisphere letter is passed to each Coordinates so that Decimal can carry its
            // sign.
            AGN_Location_Zenreza.Coordinates lat_1 = new AGN_Location_Zenreza.Coordinates(Lat_1_deg, Lat_1_min, Lat_1_sec, "latitude", Lat_1_Part);
            AGN_Location_Zenreza.Coordinates long_1 = new AGN_Location_Zenreza.Coordinates(Long_1_deg, Long_1_min, Long_1_sec, "longitude", Long_1_Part);
            AGN_Location_Zenreza.Coordinates lat_2 = new AGN_Location_Zenreza.Coordinates(Lat_2_deg, Lat_2_min, Lat_2_sec, "latitude", Lat_2_Part);
            AGN_Location_Zenreza.Coordinates long_2 = new AGN_Location_Zenreza.Coordinates(Long_2_deg, Long_2_min, Long_2_sec, "longitude", Long_2_Part);

            QuareLor.PointD pt_min = new QuareLor.PointD(long_1.Decimal, lat_1.Decimal);
            QuareLor.PointD pt_max = new QuareLor.PointD(long_2.Decimal, lat_2.Decimal);

            // The box is built from the decimal values with longitude 2 first; Get_list_Tiles_in
            // supplies the points used for tile numbers.
            QuareLor.ELVIRIA_AABBox AABBox_fichier = new QuareLor.ELVIRIA_AABBox(long_2.Decimal, lat_1.Decimal, long_1.Decimal, lat_2.Decimal, "geo");

            List<System.Drawing.PointF> liste_ptF = AABBox_fichier.Get_list_Tiles_in();

            return liste_ptF;

        }

        /// <summary>
        /// Returns tile-number strings, not paths, for every .bgl file in the folder, collected
        /// file by file.
        /// </summary>
        public List<string> GetListDalleInFolderFSearthTile(string folderpath) // retourne le chemin complet des fichiers
        {
            List<string> liste_fichier = listNomfichiers(folderpath, "*.bgl");

            List<PointF> liste_ptF_tot = new List<PointF>();
            List<string> liste_NumDalle_tot = new List<string>();
            List<System.Drawing.PointF> liste_ptF;

            foreach (string item in liste_fichier)
            {
                // Each file adds the points of its own box; files whose names lack "Area_" add
                // none.
                liste_ptF = GetPointsFromFSearthTileFile(item);
                liste_ptF_tot.AddRange(liste_ptF);

            }

            // Neither sorted nor de-duplicated, so tiles covered by several files appear several
            // times.
            foreach (PointF item in liste_ptF_tot)
            {
                AGN_Location_Zenreza.AGN_location agn_obj = new AGN_Location_Zenreza.AGN_location(new AGN_Location_Zenreza.Coordinates((double)item.Y, "Latitude"), new AGN_Location_Zenreza.Coordinates((double)item.X, "Longitude"));
                string stg_num_dalle = agn_obj.numDalletostring();

                liste_NumDalle_tot.Add(stg_num_dalle);

            }

            return liste_NumDalle_tot;

        }

        /// <summary>
        /// Retourne le chemin du kml cliqué par utilisateur
        /// </summary>
        /// <returns></returns>
        private string GetKmlPath()
        {
            // An empty string is returned on cancel; File.Exists("") is false, so
            // GetListNumDalleInPoly then returns an empty list.
            string path_retour = "";
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Fichiers kml (*.kml)|*.kml|Fichiers kmz (*.kmz)|*.kmz|All files (*.*)|*.*";
            // FilterIndex is 1-based, so the .kml filter is preselected.
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            ofd.Title = "Choisir le fichier .kml / .kmz contenant le polygone de sélection";

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                path_retour = ofd.FileName;
            }
            return path_retour;
        }

        /// <summary>
        /// Computes the geographic box of a sub-tile from a name of the form "xxx_i1_i2_n_q.bgl".
        /// i1 and i2 index the tile east and south of a fixed origin, and q from 1 to 4 picks one
        /// quarter.
        /// </summary>
        public QuareLor.ELVIRIA_AABBoxD FVFRBGL2AABBOX(string FVFRfilename)
        {
            double Long_Tile, Lat_Tile;
            // A tile spans 32 cote steps and a sub-tile 16, so each tile holds 2 × 2 sub-tiles.
            Long_Tile = 32 * cote_Long;
            Lat_Tile = 32 * cote_Lat;
            double cote_long_Subtile, cote_Lat_Subtile;
            cote_long_Subtile = 16 * cote_Long;
            cote_Lat_Subtile = 16 * cote_Lat;
            //origine absolue= 4.21875;46.054687600025 ici valeur pour la dalle tif // certains les utilisent ,, source : http://www.fsflightsim.com/FSD/fsd_forum_18_160821.html
            double origine_Long_Abs, origine_Lat_Abs;
            // The origin is shifted so that tile index 393 starts at longitude 4.21875 and index
            // 125 at latitude 46.054687600025.
            origine_Long_Abs = 4.21875 - 393 * Long_Tile;
            origine_Lat_Abs = 46.054687600025 + 125 * Lat_Tile; // valeurs typiques : 4.21875;46.054687600025

            int index_palindex1, index_palindex2;//index du premier "_" aux deuxieme "." du nom du fichier. la partie centrale du fichier contient l'information des coordonnées croisées par la dalle (index_tile1,index_tile2). Dernier segment entre 1 et 4 indique la position de la sous dalle

            int index_1;
            int index_2;
            // For "img_397_126_100_2.bgl" the first search from 1 finds '_' at 3 and the next at
            // 7, giving "397". The following fields give "126", "100" and, up to the '.', the
            // position "2".
            index_1 = FVFRfilename.IndexOf("_", 0 + 1);
            index_2 = FVFRfilename.IndexOf("_", index_1 + 1);
            String String_index_palindex1 = FVFRfilename.Substring(index_1 + 1, index_2 - index_1 - 1);
            index_palindex1 = Convert.ToInt32(String_index_palindex1);



            index_1 = index_2;
            index_2 = FVFRfilename.IndexOf("_", index_1 + 1);
            String String_index_palindex2 = FVFRfilename.Substring(index_1 + 1, index_2 - index_1 - 1);
            index_palindex2 = Convert.ToInt32(String_index_palindex2);


            index_1 = index_2;
            index_2 = FVFRfilename.IndexOf("_", index_1 + 1);
            String String_tempo = FVFRfilename.Substring(index_1 + 1, index_2 - index_1 - 1);




            index_1 = index_2;
            index_2 = FVFRfilename.IndexOf(".", index_1 + 1);
            String String_Position_Dalle = FVFRfilename.Substring(index_1 + 1, index_2 - index_1 - 1);


            // Longitude grows with i1 and latitude falls with i2. For 397 and 126, the origin is
            // 4.21875 + 4 tiles east and 46.054687600025 − 1 tile south.
            double Tile_Long_origine = origine_Long_Abs + index_palindex1 * Long_Tile;
            double Tile_Lat_origine = origine_Lat_Abs - index_palindex2 * Lat_Tile;

            double Tile_Long_min = 0;
            double Tile_Long_max = 0;
            double Tile_Lat_min = 0;
            double Tile_Lat_max = 0;

            // Quarters 1 and 2 are the northern half and 3 and 4 the southern half; odd quarters
            // sit west and even quarters east. Any other value leaves all four bounds at 0.
            if (String_Position_Dalle == "1")
            {
                Tile_Long_min = Tile_Long_origine;
                Tile_Long_max = Tile_Long_min + cote_long_Subtile;
                Tile_Lat_min = Tile_Lat_origine - cote_Lat_Subtile;
                Tile_Lat_max = Tile_Lat_origine;
            }
            if (String_Position_Dalle == "2")
            {
                Tile_Long_min = Tile_Long_origine + cote_long_Subtile;
                Tile_Long_max = Tile_Long_min + cote_long_Subtile;
                Tile_Lat_min = Tile_Lat_origine - cote_Lat_Subtile;
                Tile_Lat_max = Tile_Lat_origine;
            }
            if (String_Position_Dalle == "3")
            {
                Tile_Long_min = Tile_Long_origine;
                Tile_Long_max = Tile_Long_min + cote_long_Subtile;
                Tile_Lat_min = Tile_Lat_origine - 2 * cote_Lat_Subtile;
                Tile_Lat_max = Tile_Lat_origine - cote_Lat_Subtile;
            }
            if (String_Position_Dalle == "4")
            {
                Tile_Long_min = Tile_Long_origine + cote_long_Subtile;
                Tile_Long_max = Tile_Long_min + cote_long_Subtile;
                Tile_Lat_min = Tile_Lat_origine - 2 * cote_Lat_Subtile;
                Tile_Lat_max = Tile_Lat_origine - cote_Lat_Subtile;
            }

            // The box is built in the order min longitude, max longitude, min latitude, max
            // latitude.
            QuareLor.ELVIRIA_AABBoxD agn_AABB2 = new QuareLor.ELVIRIA_AABBoxD(Tile_Long_min, Tile_Long_max, Tile_Lat_min, Tile_Lat_max, "geo");

            return agn_AABB2;

        }

        private void essai()
        {
            String essai_VFR = "img_397_126_100_2.bgl";
            // Runs the conversion on a sample name; the returned box is not kept.
            FVFRBGL2AABBOX(essai_VFR);


        }

        #region Methods XML
        /// <summary>
        /// Reads the whole autogen XML and returns one Autogen_GUID per block of Categorie. Each
        /// entry holds the GUID text, the value of the Name element and its position number.
        /// </summary>
        private List<Autogen_GUID> extract_Autogenxml(string chem_fichierautogenxml, string Categorie, string Name)
        {
            StreamReader objReader = new StreamReader(chem_fichierautogenxml);

            string lstg = objReader.ReadToEnd();

            // list_balises_Autogen_xml gives start and end offsets into lstg for each block of the
            // category.
            List<index_balise> liste_index_balises = list_balises_Autogen_xml(lstg, Categorie);

            List<Autogen_GUID> liste_Autogen_GUID = new List<Autogen_GUID>();

            int index = 0;
            foreach (index_balise index_Balise_item in liste_index_balises)
            {
                Autogen_GUID autogen_GUID = new Autogen_GUID();
                string stg_temp2 = lstg.Substring(index_Balise_item.index_debut, index_Balise_item.index_fin - index_Balise_item.index_debut);
                int i_debut, i_fin;
                // The GUID is the text between the block's first '{' and first '}', without the
                // braces: "{abc}" gives "abc".
                i_debut = stg_temp2.IndexOf("{", 0);
                i_fin = stg_temp2.IndexOf("}", 0);
                autogen_GUID.GUID = stg_temp2.Substring(i_debut + 1, i_fin - i_debut - 1);
                autogen_GUID.Nom = xml_balise2string(stg_temp2, Name);
                // The index counts from 0 in block order, so it matches the entry's position in
                // the returned list.
                autogen_GUID.index = index;
                index = index + 1;

                liste_Autogen_GUID.Add(autogen_GUID);
            }


            return liste_Autogen_GUID;
        }

        #endregion Methods XML

        #region Methods Remplissage des pages de preferences
        /// <summary>
        /// Wraps text for tooltips by turning a space into "\r\n" near every 40 characters. If a
        /// run without a usable space is too long, it restarts from the original text with a longer
        /// limit.
        /// </summary>
        public string MiseEnFormeString(string stg_in)
        {
            string stg_in_temp = stg_in.ToString();
            int d_limit = 40;
            int index = 0;
            int index_prec = 0;
            string el_sep = "\r\n";
            // The search starts at index + 1, so a space at position 0 is never a break point.
            while ((index = stg_in_temp.IndexOf(" ", index + 1)) != -1 && index < stg_in_temp.Length)
            {
                // A break is made only when the gap since the last break is 39, 40 or 41
                // characters. A space at 40 after the start is replaced; one at 37 is left.
                if (index - index_prec > d_limit - 2 && index - index_prec < d_limit + 2)
                {
                    stg_in_temp = stg_in_temp.Remove(index, 1);
                    stg_in_temp = stg_in_temp.Insert(index, el_sep);
                    // After the two-character break is inserted, the next gap is measured from
                    // four characters past the replaced space.
                    index_prec = index + 4;
                }
                // When the gap since the last break exceeds d_limit + 5 (45 at first), all changes
                // are discarded and the scan restarts on stg_in with d_limit raised by 1.
                if (index - index_prec > d_limit + 5) // on ajuste déjà le parametre d_alimit longueur max ligne pour éviter coupure trop longue > textes ayant peu d'espaces
                {
                    d_limit = d_limit + 1;
                    stg_in_temp = stg_in;
                    index = 0;
                    index_prec = 0;
                    continue;
                }
            }
            return stg_in_temp;
        }
        /// <summary>
        /// Looks only at direct children. It keeps labels, buttons, check boxes, radio buttons and
        /// tab pages whose text has at least two characters.
        /// </summary>
        private List<Control> Parcourir_Ctrl_simple(Control controle)
        {
            List<Control> liste_retour = new List<Control>();

            foreach (Control control in controle.Controls)
            {
                if (control is Label || control is Button || control is CheckBox || control is RadioButton || control is TabPage)
                {
                    // Length > 1 drops empty and single-character texts.
                    if (control.Text.Length > 1) 
                    {
                        liste_retour.Add(control);
                    }
                }
            }
            return liste_retour;
        }

        /// <summary>
        /// Walks the control tree depth-first in Controls order. It returns only leaf controls of
        /// the listed types with text of at least two characters; containers are searched but never
        /// added.
        /// </summary>
        private List<Control> Parcourir_Ctrl(Control controle)
        {
            List<Control> liste_retour = new List<Control>();
            List<Control> liste_retour_r = new List<Control>();

            foreach (Control control in controle.Controls)
            {
                if (control.Controls.Count == 0)
                {
                    if ((control is Label || control is Button || control is CheckBox || control is RadioButton) && control.Text.Length > 1) //affine la recherche; ne pas être strict opour éviter "\n","\t" etc...
                    {
                        liste_retour.Add(control);
                    }

                }
                else
                {
                    // Results from a container are appended in place, so the list order follows
                    // the visual tree order used when refilling texts.
                    liste_retour_r = Parcourir_Ctrl(control);
                    foreach (Control control2 in liste_retour_r)
                    {
                        liste_retour.Add(control2);
                    }
                }
            }
            return liste_retour;
        }

        /// <summary>
        /// Every child of controle must be a TabPage, as the cast result is used without a null
        /// test. Pages whose ToolTipText has at least two characters are returned.
        /// </summary>
        private List<Control> Parcourir_Ctrl_for_tooltip_simple_new(Control controle)
        {
            List<Control> liste_retour = new List<Control>();
            Form actual_form = this;
            if (controle is Form)
            {
                actual_form = controle as Form;
            }
            ToolTip tt = new ToolTip();
            if (actual_form == frm_pref)
            {
                tt = frm_pref.toolTip1;
            }
            foreach (Control control in controle.Controls)
            {

                TabPage control2 = control as TabPage;
                if (control2.ToolTipText.Length > 1)
                {
                    liste_retour.Add(control);
                }
                

            }
            return liste_retour;
        }

        private List<ToolTip> Parcourir_Ctrl_for_tooltip_new(Control controle)
        {
            List<ToolTip> liste_retour = new List<ToolTip>();

            List<ToolTip> liste_retour_r = new List<ToolTip>();

            return liste_retour;

        }

        /// <summary>
        /// Writes the text of each qualifying direct child to objfichier, each followed by "|", in
        /// Controls order.
        /// </summary>
        private void Parcourir_Ctrl_simple_old(Control controle, StreamWriter objfichier)
        {
            foreach (Control control in controle.Controls)
            {
                if (control is Label || control is Button || control is CheckBox || control is RadioButton || control is TabPage)
                {
                    if (control.Text.Length > 1)
                    {
                        objfichier.Write(control.Text);
                        objfichier.Write("|");
                    }
                }
            }

        }

        /// <summary>
        /// Same tree walk and filter as Parcourir_Ctrl, but each leaf text goes straight to
        /// objfichier followed by "|".
        /// </summary>
        private void Parcourir_Ctrl_old(Control controle, StreamWriter objfichier)
        {
            foreach (Control control in controle.Controls)
            {
                if (control.Controls.Count == 0)
                {
                    if ((control is Label || control is Button || control is CheckBox || control is RadioButton) && control.Text.Length > 1) //affine la recherche; ne pas être strict pour éviter "\n","\t" etc...
                    {
                        objfichier.Write(control.Text);
                        objfichier.Write("|");
                    }

                }
                else
                {

                    Parcourir_Ctrl_old(control, objfichier);
                }
            }

        }

        /// <summary>
        /// Writes the ToolTipText of each tab page among the direct children, pipe-separated; every
        /// child must be a TabPage.
        /// </summary>
        private void Parcourir_Ctrl_for_tooltip_simple_old(Control controle, StreamWriter objfichier)
        {
            Form actual_form = this;
            if (controle is Form)
            {
                actual_form = controle as Form;
            }
            ToolTip tt = new ToolTip();
            if (actual_form == frm_pref)
            {
                tt = frm_pref.toolTip1;
            }
            foreach (Control control in controle.Controls)
            {

                TabPage control2 = control as TabPage;
                if (control2.ToolTipText.Length > 1)
                {
                    string stg_tooltip = control2.ToolTipText;
                    objfichier.Write(stg_tooltip);
                    objfichier.Write("|");
                }

            }

        }

        private void Parcourir_Ctrl_for_tooltip_old(Control controle, StreamWriter objfichier)
        {


        }

        /// <summary>
        /// Writes each direct child tab page's ToolTipText with at least two characters, followed
        /// by "|"; every child must be a TabPage.
        /// </summary>
        private void Parcourir_Ctrl_for_tooltip_simple(Control controle, StreamWriter objfichier)
        {
            Form actual_form = this;
            if (controle is Form)
            {
                actual_form = controle as Form;
            }
            ToolTip tt = new ToolTip();
            if (actual_form == frm_pref)
            {
                tt = frm_pref.toolTip1;
            }
            foreach (Control control in controle.Controls)
            {

                TabPage control2 = control as TabPage;
                if (control2.ToolTipText.Length > 1)
                {
                    string stg_tooltip = control2.ToolTipText;
                    objfichier.Write(stg_tooltip);
                    objfichier.Write("|");
                }

            }

        }

        /// <summary>
        /// Picks the ToolTip component of the form being read, either this form's toolTip1 or
        /// frm_pref.toolTip1. It then joins the tooltips of direct children that have no children
        /// of their own.
        /// </summary>
        private string Parcourir_Ctrl_for_tooltip(Control controle)
        {
            Form actual_form = this;
            string stg_Tooltip_retour = "";
            if (controle is Form)
            {
                actual_form = controle as Form;
            }
            ToolTip tt = new ToolTip();
            if (actual_form == this)
            {
                tt = toolTip1;
            }
            if (actual_form == frm_pref)
            {
                tt = frm_pref.toolTip1;
            }
            foreach (Control control in controle.Controls)
            {
                if (control.Controls.Count == 0)
                {
                    // GetToolTip returns an empty string for controls without a tooltip, so the
                    // length test skips them.
                    if (tt.GetToolTip(control).Length > 1) //affine la recherche; ne pas être strict opour éviter "\n","\t" etc...
                    {
                        string ctrl_stg = tt.GetToolTip(control);
                        // Each tooltip is followed by a comma, so two tooltips give "a,b,".
                        stg_Tooltip_retour = stg_Tooltip_retour + ctrl_stg + ",";
                    }

                }
                else
                {
                    Parcourir_Ctrl_for_tooltip(control);
                }
            }
            return stg_Tooltip_retour;
        }

        /// <summary>
        /// Replaces each direct child tab page's existing tooltip, if it has at least two
        /// characters, with the next line of objfichier, wrapped by MiseEnFormeString. The line
        /// order must match the tab order.
        /// </summary>
        private void Remplir_Ctrl_for_tooltip_simple(Control controle, StreamReader objfichier)
        {
             
            foreach (Control control in controle.Controls)
            {
                Form watchedForm = this;
                if (controle is Form)
                {
                    watchedForm = controle as Form;
                }
                ToolTip tt = new ToolTip();
                if (watchedForm == frm_pref)
                {
                    tt = frm_pref.toolTip1;
                }
                TabPage control2 = control as TabPage;
                if (control2.ToolTipText.Length > 1)
                {
                    string stg_tempo = objfichier.ReadLine();
                    control2.ToolTipText = MiseEnFormeString(stg_tempo);

                }

            }

        }

        /// <summary>
        /// Writes stg_tab entries, starting at index_start, as tooltips of leaf controls that
        /// already have one, in tree order.
        /// </summary>
        private void Remplir_Ctrl_for_tooltip(Control controle, List<string> stg_tab, int index_start)
        {
            int pos = index_start;
            foreach (Control control in controle.Controls)
            {
                Form watchedForm = this;
                if (controle is Form)
                {
                    watchedForm = controle as Form;
                }
                ToolTip tt = new ToolTip();
                // The component is toolTip1 when controle is this form, and frm_pref.toolTip1 when
                // it is frm_pref. A non-Form controle leaves watchedForm as this form.
                if (watchedForm == this) tt = toolTip1;

                if (watchedForm == frm_pref)
                {
                    tt = frm_pref.toolTip1;
                }
                if (control.Controls.Count == 0)
                {
                    // pos < stg_tab.Count stops filling once the strings run out, so a short list
                    // leaves the remaining tooltips unchanged.
                    if ((tt.GetToolTip(control).Length > 1) && pos < stg_tab.Count) //affine la recherche; ne pas être strict pour éviter "\n","\t" etc...
                    {
                        string stg_tempo = stg_tab[pos];
                        tt.SetToolTip(control, MiseEnFormeString(stg_tempo));
                        pos++;
                    }

                }
                else
                {
                    // The nested call starts from the current pos and gets its own copy of the
                    // counter.
                    Remplir_Ctrl_for_tooltip(control, stg_tab, pos);
                }
            }
        }

        #endregion Methods Remplissage des pages de preferences

        #endregion  Methods
    }
    
}
