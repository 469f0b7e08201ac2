using System;
using System.Windows.Forms;
using AGN_Location_Zenreza;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using QuareLor;
using EvviRex.Autogen;

namespace IxvaRex
{
    public partial class Form_principale:System.Windows.Forms.Form
    {
        #region Method Filtrage Model en Intérieur/Bordure
        /// <summary>
        /// FIltre les objets vegetation rectangulaire en fonction des Poly Vegetation afin de générer des GUID cohérents avec le générateur
        /// </summary>
        /// <param name="poly_en_cours"></param>
        /// 
        private void Filtrage_RectVeget_from_Poly(AGN_objet poly_en_cours)
        {
            // When this option is unchecked, the method leaves every GUID untouched.
            if (frm_pref.chkB_GUID_Auto_Veget.Checked)
            {
                // Indice de probabilité de GUID pour un objet entièrement dans le Polyveget
                int seuil_prob_interieur = 98;

                // Indice de probabilité de GUID pour un objet entre intérieur et extérieur du polyveget
                int seuil_prob_mix = 85;

                // Marge autour du polygone pour le calcul du deuxième polygone
                int interne_polyveget_num_mix = 60;

                // Random pour l'intérieur/bordure
                Random randomseed_interieur_bordure = new Random();

                // Random pour GUID
                Random randomseed_GUID = new Random();

                // Taille en Pixel du Polyveget
                int _resolution = 1000;

                // Extraction de la liste de GUID issue des PolyVegetation de la dalle en cours
                List<string> list_GUIDScenery_from_Obj = GetGuidList_Polyveget_from_AGNobj(poly_en_cours);

                // Liste des paramètres sur les fichiers AGN à filtrer
                List<string> list_gui_cur_param = new List<string>();

                // Ajout du GUID par défaut du tabpage concerné.
                list_gui_cur_param.Add(GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

                #region A- méthode générique pour les polyvegetation à variation
                // Rendu sur poly vegetation multiple et polyvegetation avec plusieurs polyvegetation plus ou moins grandes
                // On boucle sur chaque polyvegetation en cours 
                if (poly_en_cours.list_PolyVegetation.Count > 0)
                {
                    // Création liste vide des polygones
                    List<AGN_Polygon> list_Poly_base = new List<AGN_Polygon>();

                    // Création liste vide des polygones interieurs
                    List<AGN_Polygon> list_Poly_interne = new List<AGN_Polygon>();

                    // Conversion du polygone principale en polygones 
                    foreach (ligne_AGNPolyVegetation pol_vege_cur in poly_en_cours.list_PolyVegetation)
                    {
                        AGN_Polygon po_base = new AGN_Polygon(pol_vege_cur.List_Coord2PointF(), "normal");
                        list_Poly_base.Add(po_base);
                        po_base = null;

                        // Creation points nouvelle zone
                        PointF[] pt_arr_or = pol_vege_cur.List_Coord2PointF();
                        PointF[] pt_arr = pol_vege_cur.List_Coord2PointF();

                        // Decalage pour delimiter l'espace de calcul de GUID
                        List<ClipperLib.IntPoint> list_pt_base = new List<ClipperLib.IntPoint>();
                        List<ClipperLib.IntPoint> list_pt_base2 = new List<ClipperLib.IntPoint>();

                        // Boucle sur chaque point du polyveget
                        foreach (PointF pt_coord in pt_arr_or)
                        {
                            // Generation points entiers affectés par factor mutplicatif
                            ClipperLib.IntPoint pt_cur = new ClipperLib.IntPoint((int)Math.Ceiling(pt_coord.X * _resolution), (int)Math.Ceiling(pt_coord.Y * _resolution));
                            list_pt_base2.Add(pt_cur);
                            list_pt_base.Add(pt_cur);
                        }
                        // decalage du polygone
                        List<List<ClipperLib.IntPoint>> solution = new List<List<ClipperLib.IntPoint>>();
                        solution.Add(list_pt_base2);
                        // The offset distance of 60 is in scaled units. At a _resolution of 1000
                        // that is 0.06 in the polyveget's own coordinate units.
                        solution = ClipperLib.Clipper.OffsetPolygons(solution, (double)interne_polyveget_num_mix, ClipperLib.Clipper.JoinType.jtMiter, (double)1);

                        // Remplacement des points du polyveget en fonction du nouveau polyveget
                        if (solution.Count > 0)
                        {
                            int co = 0;
                            // Only the first polygon of the offset result is kept. Any further
                            // polygons it returns are ignored.
                            pt_arr = new PointF[solution[0].Count];
                            foreach (ClipperLib.IntPoint pt_coord in solution[0])
                            {
                                // Dividing by the same _resolution brings the offset points back
                                // to the original units. 12346 gives 12.346, so up to 0.001 is
                                // lost through the rounding done before the offset.
                                pt_arr[co] = new PointF((float)(pt_coord.X * 1) / (float)_resolution, (float)(pt_coord.Y * 1) / (float)_resolution);
                                co++;
                            }
                            co = 0;
                            // Creation Polygone AGN
                            AGN_Polygon po1 = new AGN_Polygon(pt_arr, "normal");
                            list_Poly_interne.Add(po1);
                        }
                    }

                    // Création polygones pour filtrage des vegetations
                    // Boucle sur chaque grille de vegetation dans le poly vegetation
                    foreach (ligne_AGNRectangularVegetation veget_cur in poly_en_cours.list_RectangularVegetation)
                    {
                        // Création liste index
                        List<int> res_cur = new List<int>();
                        List<int> res_cur_int = new List<int>();

                        // Récupération centre grille veget
                        PointF centre = veget_cur.GetCentre();
                        // Only the tested point is shifted, by 0.5 on each axis. The polygons are
                        // built from unshifted coordinates, so changing either side moves the
                        // inside/outside result.
                        centre.X = centre.X + (float)0.5;
                        centre.Y = centre.Y + (float)0.5;

                        // Test appartenance centre grille dans le polygone interieur pour récupérer index
                        // On boucle sur chaque index de polygone pour comparer dans quelle zone que soit intérieure(index_res=2) ou extérieure (index_res=1) se trouve le centre de la grille
                        for (int k = 0; k < list_Poly_base.Count; k++)
                        {
                            // Reset indicateur
                            int index_res = 0;
                            // list_Poly_interne gets no entry for a polyveget whose offset returns
                            // nothing, so it can be shorter than list_Poly_base. This bound keeps
                            // k inside it.
                            if (k < list_Poly_interne.Count)
                            {
                                if (list_Poly_interne[k].Contain_Point(centre))
                                {
                                    index_res = 2;
                                }
                            }
                            // This test runs after the offset test and overwrites its result. A
                            // centre inside both polygons is therefore counted as base (1), never
                            // as mix (2).
                            if (list_Poly_base[k].Contain_Point(centre))
                            {
                                index_res = 1;
                            }
                            // Si centre grille dans zone, alors index_res égale au K index en cours du polygone
                            if (index_res == 1)
                            {
                                // k is used later as an index into list_PolyVegetation.
                                // list_Poly_base gets exactly one entry per polyveget, in the same
                                // order.
                                res_cur.Add(k);
                            }
                            if (index_res == 2)
                            {
                                res_cur_int.Add(k);
                            }
                        }

                        // Filtrage des GUID en intérieur et extérieur (attention ratio incomplet)
                        if (res_cur.Count > 0 || res_cur_int.Count > 0)
                        {
                            // Generation nombre Aléatoire filtrage 1 sur le polyveget
                            int nb_hasard = randomseed_interieur_bordure.Next(0, 100);

                            // Filtrage du GUID concernant la probabilité en Intérieur
                            if (nb_hasard < seuil_prob_interieur + 1)
                            {
                                // A base match takes priority. The mix branch is reached only when
                                // the centre lies in no base polygon.
                                if (res_cur.Count > 0)
                                {
                                    // With one base match the slice is [0,98], so every value let
                                    // through above selects it. With several matches, some values
                                    // can give -1.
                                    int index_Final = GetIndex_Interval_In(res_cur, seuil_prob_interieur, nb_hasard);
                                    if (index_Final > -1)
                                    {
                                        veget_cur.GUID = poly_en_cours.list_PolyVegetation[index_Final].GUID;
                                    }
                                    else
                                    {
                                        // A -1 from GetIndex_Interval_In falls back on the first
                                        // polyveget of the tile.
                                        veget_cur.GUID = poly_en_cours.list_PolyVegetation[0].GUID;
                                    }
                                }
                                // Filtrage du gui concernant la probabilité en mix
                                else if (res_cur_int.Count > 0 && nb_hasard < seuil_prob_mix)
                                {
                                    int index_Final = GetIndex_Interval_In(res_cur_int, seuil_prob_mix, nb_hasard);
                                    if (index_Final > -1)
                                    {
                                        veget_cur.GUID = poly_en_cours.list_PolyVegetation[index_Final].GUID;
                                    }
                                    else
                                    {
                                        veget_cur.GUID = poly_en_cours.list_PolyVegetation[0].GUID;
                                    }
                                }
                                // Sinon...hasard sur fond du gabarit
                                else
                                {
                                    // The fallback passes the default GUID list and the tile's
                                    // polyveget GUIDs with the fixed arguments 80 and 20. It is
                                    // the same call as in the two other fallback branches.
                                    veget_cur.GUID = GetGUID_from_List_Package(list_gui_cur_param, list_GUIDScenery_from_Obj, 80, 20, randomseed_GUID);
                                }
                            }
                            // Sinon...hasard sur fond du gabarit
                            else
                            {
                                veget_cur.GUID = GetGUID_from_List_Package(list_gui_cur_param, list_GUIDScenery_from_Obj, 80, 20, randomseed_GUID);
                            }
                        }
                        // Sinon...hasard sur fond du gabarit
                        else
                        {
                            veget_cur.GUID = GetGUID_from_List_Package(list_gui_cur_param, list_GUIDScenery_from_Obj, 80, 20, randomseed_GUID);
                        }
                    }
                }
                #endregion
                #region B- override pour gabarit générique
                else
                {
                    // méthode pour gérer les polyvegetations génériques
                    List<string> list_GUID_temporaire = new List<string>();
                    // Rings of tiles are searched from distance 1 to 4, and the search stops at
                    // the first ring that yields any GUID. If none of the four does, the list
                    // passed below stays empty.
                    for (int temp_per = 1; temp_per < 5; temp_per++)
                    {
                        list_GUID_temporaire = GetListGUIDNiveau(poly_en_cours, temp_per);
                        if (list_GUID_temporaire.Count > 0)
                        {
                            break;
                        }
                    }

                    foreach (ligne_AGNRectangularVegetation veget_cur in poly_en_cours.list_RectangularVegetation)
                    {
                        // Every rectangle of the tile draws from the same GUID list, which is
                        // found once for the tile.
                        veget_cur.GUID = GetGUID_from_List_Package(list_gui_cur_param, list_GUID_temporaire, 80, 20, randomseed_GUID);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Retourne un index tenant compte du nombre aléatoire suivant une probabilité de dépasser 20%
        /// </summary>
        /// <param name="list_index"></param>
        /// <param name="interval_valide"> intervalle de probabilité (ex : 80)</param>
        /// <param name="nb_aleatoire">nombre de probabilité(ex : 60) </param>
        /// <returns></returns>
        private int GetIndex_Interval_In(List<int> list_index, int interval_valide, int nb_aleatoire)
        {
            // An empty list skips the loop and returns -1 without reaching the division, so
            // callers fall back on their own default.
            int getIndex = -1;
            int int_end = 0;
            int int_start = 0;
            foreach (int index in list_index)
            {
                // Each index gets a slice of interval_valide / list_index.Count values, using
                // integer division. With 2 indexes and 98, the slices are [0,49] and [49,98]. With
                // 3 indexes the width is 32 and the last slice ends at 96, so 97 and 98 match
                // nothing and -1 is returned.
                int_end = int_start + (int)(interval_valide / list_index.Count);
                // Both ends of a slice are inclusive. A value on a shared boundary, such as 49
                // above, goes to the earlier index because the first match returns at once.
                if (nb_aleatoire > int_start - 1 && nb_aleatoire < int_end + 1)
                {
                    getIndex = index;
                    return getIndex;
                }
                int_start = int_end;
            }
            return getIndex;
        }
        /// <summary>
        /// Teste si le RectVeget se situe (0 : intérieur (G :255)ou 1 : exterieur (G : 5)) au niveau d'un PolyVeget (2 : intérieur et exterieur (G : 100))
        /// </summary>
        /// <param name="rect_en_cours"></param>
        /// <param name="bitmap"></param>
        /// <param name="_resolution"></param>
        /// <returns></returns>
        private int TestRectVeget_dans_Polyveget(ligne_AGNRectangularVegetation rect_en_cours, Bitmap bitmap, int _resolution)
        {
            // Initialisation sortie
            int index_return = -1;

            // float.Parse follows the current culture, so the decimal separator in Coord, Width
            // and Depth must match it.
            float c_x = float.Parse(rect_en_cours.Coord.X);
            float c_y = float.Parse(rect_en_cours.Coord.Y);
            float d_x = float.Parse(rect_en_cours.Width);
            float d_y = float.Parse(rect_en_cours.Depth);

            // Nouveaux parametres affectés par la resolution du bitmap et gérant les decalages
            float c_x_m = c_x * _resolution;
            float c_y_m = c_y * _resolution;
            float d_x_m = d_x * _resolution;
            float d_y_m = d_y * _resolution;
            // Half the resolution is added to move the origin to the middle of the bitmap. With a
            // resolution of 1000, X = -0.2 and Width = 0.1 give 300 + 50 = 350 as the centre
            // column.
            int new_c_x = (int)Math.Ceiling(c_x_m) + _resolution / 2;
            int new_c_y = (int)Math.Ceiling(c_y_m) + _resolution / 2;
            int new_d_x = (int)Math.Ceiling(d_x_m);
            int new_d_y = (int)Math.Ceiling(d_y_m);

            int centre_x = new_c_x + new_d_x / 2;
            int centre_y = new_c_y + new_d_y / 2;

            // Verif sur l'absence point en dehors du bitmap
            if (centre_x > _resolution - 1)
            {
                // The centre is clamped to 1 .. resolution-1, so row and column 0 are never
                // sampled. The bitmap must be at least resolution pixels wide and high.
                centre_x = _resolution - 1;
            }
            if (centre_y > _resolution - 1)
            {
                centre_y = _resolution - 1;
            }

            if (centre_x < 1)
            {
                centre_x = 1;
            }
            if (centre_y < 1)
            {
                centre_y = 1;
            }

            // Only the green channel is read: 5 gives 1, 100 gives 2, 255 gives 0, and any other
            // value leaves -1. The three values exclude each other, so the order of the tests does
            // not change the result.
            Color pixel_cur = bitmap.GetPixel(centre_x, centre_y);

            // Nouvelle methode de detection de bordure.
            if (pixel_cur.G == 5)
            {
                index_return = 1;
            }

            pixel_cur = bitmap.GetPixel(centre_x, centre_y);

            if (pixel_cur.G == 100)
            {
                index_return = 2;
            }

            if (bitmap.GetPixel(centre_x, centre_y).G == 255)
            {
                index_return = 0;
            }

            return index_return;
        }
        #endregion

        #region Method liste AGN scenery / niveau
        /// <summary>
        /// Retourne toutes les dalles à vérifier en fonction du niveau
        /// </summary>
        /// <param name="Dalle_en_cours"></param>
        /// <param name="niveau"></param>
        /// <returns></returns>
        private List<AGN_location> GetListDalleNiveau(AGN_objet Dalle_en_cours, int niveau)
        {
            int nb = niveau;

            List<AGN_location> list_filtre_agn_loc = new List<AGN_location>();
            AGN_location agn_loc = new AGN_location(Dalle_en_cours.Location);
            AGN_location agn_loc2 = null;


            Coordinates coord = agn_loc.GetCentre_latitude();
            Coordinates coord2 = agn_loc.GetCentre_longitude();

            // Only cells on the border of the (2n+1) by (2n+1) square are kept. This gives a ring
            // of 8n tiles at exactly distance n: 8 tiles for level 1 and 32 for level 4. Level 0
            // gives the tile itself.
            for (int y = -nb; y < nb + 1; y++)
            {
                // Neighbour centres are offset by whole multiples of cote_Lat and cote_Long from
                // the current tile's centre.
                coord.Decimal = agn_loc.GetCentre_latitude().Decimal + y * cote_Lat;
                for (int x = -nb; x < nb + 1; x++)
                {
                    if (x == -nb || x == nb || y == -nb || y == nb)
                    {
                        coord2.Decimal = agn_loc.GetCentre_longitude().Decimal + x * cote_Long;
                        // The location is built from the decimal values set just above, so coord
                        // and coord2 can be changed again on the next pass.
                        agn_loc2 = new AGN_location(coord.Decimal, coord2.Decimal);
                        list_filtre_agn_loc.Add(agn_loc2);
                    }
                }
            }

            return list_filtre_agn_loc;
        }
        /// <summary>
        /// cette fonction va généner une liste de GUID pour un gabarit générique à partir d'un nombre de dalle définis par le niveau en cours
        /// </summary>
        /// <returns></returns>
        private List<string> GetListGUIDNiveau(AGN_objet Dalle_en_cours, int niveau)
        {
            // Création liste de coordonnées
            List<AGN_location> list_filtre_agn_loc = GetListDalleNiveau(Dalle_en_cours, niveau);
            List<AGN_objet> list_filtre_agn_obj = new List<AGN_objet>();
            List<string> list_GUIDScenery_from_Obj = new List<string>() ;
            foreach (AGN_location agn_l in list_filtre_agn_loc)
            {
                AGN_par_dossier AGNpar_dossier_cur = new AGN_par_dossier();
                AGNpar_dossier_cur.List_Dossiers = new List<string>();
                // The file name searched for is the tile number followed by "an.agn".
                string nom_court = agn_l.numDalletostring() + "an.agn";


                // Création AGN Object pour filtre

                // Filtre gabarit dossier convert
                if(tabCtrl_principale.SelectedIndex == 0 )
                {
                    foreach (AGN_par_dossier AGNpar_dossier in list_Fichiers_AGN_en_cours)
                    {
                        // An entry matches when its Nom_Long appears inside the built name. The
                        // first match in list order is taken.
                        if (nom_court.IndexOf(AGNpar_dossier.Nom_Long, 0) != -1)
                        {
                            AGNpar_dossier_cur = AGNpar_dossier;
                            AGNpar_dossier_cur.List_Dossiers = AGNpar_dossier.List_Dossiers;
                            break;
                        }
                    }

                    // Si le nom de fichier existe, alors faire les opérations suivantes
                    if (AGNpar_dossier_cur.Nom_Long != null)
                    {
                        // Boucle sur la liste des dossiers désignés dans la classe AGN par dossier
                        foreach (string dossier_cur in AGNpar_dossier_cur.List_Dossiers)
                        {
                            // This is reached only when the search found an entry, that is when
                            // Nom_Long is not null. The path read is
                            // appPath\rep_dalle\folder\Nom_Long, once for every folder of the
                            // entry.
                            string app_pal_agn = appPath + @"\" + rep_dalle + @"\" + dossier_cur + @"\" + AGNpar_dossier_cur.Nom_Long;




                            // Each matching folder is decoded straight from its .agn file, so no
                            // txt in the work folder is needed here.
                            AGNTile agndecode = new AGNDecoder().Decode(app_pal_agn);
                            AGN_objet obj_cur = Create_ZenrezaAGNObjet(agndecode);
                            list_filtre_agn_obj.Add(obj_cur);
                        }
                    }
                }

                // Filtre gabarit dossier mixage
                if(tabCtrl_principale.SelectedIndex == 1)
                {
                    foreach (AGN_par_dossier AGNpar_dossier in list_AGN_par_dossier_chkBlist_mix)
                    {
                        if (nom_court.IndexOf(AGNpar_dossier.Nom_Long, 0) != -1)
                        {
                            AGNpar_dossier_cur = AGNpar_dossier;
                            AGNpar_dossier_cur.List_Dossiers = AGNpar_dossier.List_Dossiers;
                            break;
                        }
                    }

                    // Si le nom de fichier existe, alors faire les opérations suivantes
                    if (AGNpar_dossier_cur.Nom_Long != null)
                    {
                        // Boucle sur la liste des dossiers désignés dans la classe AGN par dossier
                        for (int i = 0; i < AGNpar_dossier_cur.List_Dossiers.Count; i++)
                        {
                            // Extraction des coordonnées de polyvegetation dans les groupes
                            bool veget_inc = false;

                            // Boucle sur chaque objet dans le groupe 01 pour extaire la liste des dossiers ayant l'option veget activée
                            if (frm_Groupe01.chkB_inclure_Polyvegetation.Checked)
                            {
                                // A folder counts as selected when its name appears inside any
                                // checked item of group 01 or group 02. Each group is looked at
                                // only when its polyvegetation option is checked.
                                foreach (string item_chk in chkListB_Dossier_Mixage01.CheckedItems)
                                {
                                    if (item_chk.IndexOf(AGNpar_dossier_cur.List_Dossiers[i]) != -1)
                                    {
                                        veget_inc = true;
                                    }
                                }
                            }
                            if (frm_Groupe02.chkB_inclure_Polyvegetation.Checked)
                            {
                                // Boucle sur chaque objet dans le groupe 02 pour extaire la liste des dossiers ayant l'option veget activée
                                foreach (string item_chk in chkListB_Dossier_Mixage02.CheckedItems)
                                {
                                    if (item_chk.IndexOf(AGNpar_dossier_cur.List_Dossiers[i]) != -1)
                                    {
                                        veget_inc = true;
                                    }
                                }
                            }
                            // Si polyvegetation est activée, alors extraire les Scenery du dossier en cours
                            if (veget_inc)
                            {
                                // Création variable de chemin vers l'objet dans le dossier mixage
                                string app_pal_agn = appPath + @"\" + rep_dalle + @"\" + AGNpar_dossier_cur.List_Dossiers[i] + @"\" + AGNpar_dossier_cur.Nom_Long;


                                AGNTile agndecode = new AGNDecoder().Decode(app_pal_agn);
                                AGN_objet obj_cur = Create_ZenrezaAGNObjet(agndecode);

                                // On extrait un objet que si la liste des polyvegetations est positive et garde uniquement les dalles ayant des polyvegetations
                                if (obj_cur.list_PolyVegetation.Count > 0)
                                {
                                    // Tiles without polyvegets are dropped here, so they add no
                                    // GUIDs. Tab 0 above keeps every decoded tile.
                                    list_filtre_agn_obj.Add(obj_cur);
                                }
                            }
                        }
                    }
                }
            }
            // --- à partir d'ici, on récupère les GUID dans les dalles concernées

            // On boucle sur chaque AGN object pour y récuprer les liste de GUID Polyveget
            foreach (AGN_objet agn_obj in list_filtre_agn_obj)
            {
                List<string> list_GUIDScenery_from_Obj_tempo = GetGuidList_Polyveget_from_AGNobj(agn_obj);
                foreach (string guid_cur in list_GUIDScenery_from_Obj_tempo)
                {
                    list_GUIDScenery_from_Obj.Add(guid_cur);
                }
            }

            // On tri la liste des GUID
            list_GUIDScenery_from_Obj.Sort();

            // Suppression des doublons
            List<string> list_temp = new List<string>();
            // Sorting first puts equal GUIDs next to each other, so comparing with the previous
            // item is enough to drop duplicates. The result is sorted and distinct, and empty when
            // no tile matched.
            for (int i = 0; i < list_GUIDScenery_from_Obj.Count; i++)
            {
                if (i == 0 || list_GUIDScenery_from_Obj[i] != list_GUIDScenery_from_Obj[i - 1])
                {
                    list_temp.Add(list_GUIDScenery_from_Obj[i]);
                }
            }

            return list_temp;
        }

        /// <summary>
        /// ANCIENNE NON SUPPRIMEE
        /// cette fonction va généner une liste de GUID pour un gabarit générique à partir d'un nombre de dalle définis par le niveau en cours
        /// </summary>
        /// <returns></returns>
        private List<string> GetListGUIDNiveau_old2(AGN_objet Dalle_en_cours, int niveau)
        {
            // Création liste de coordonnées
            List<AGN_location> list_filtre_agn_loc = GetListDalleNiveau(Dalle_en_cours, niveau);
            List<AGN_objet> list_filtre_agn_obj = new List<AGN_objet>();
            List<string> list_GUIDScenery_from_Obj = new List<string>() ;
            foreach (AGN_location agn_l in list_filtre_agn_loc)
            {
                AGN_par_dossier AGNpar_dossier_cur = new AGN_par_dossier();
                AGNpar_dossier_cur.List_Dossiers = new List<string>();
                string nom_court = agn_l.numDalletostring() + "an.agn";


                // Création AGN Object pour filtre

                // Filtre gabarit dossier convert
                if(tabCtrl_principale.SelectedIndex == 0 )
                {
                    foreach (AGN_par_dossier AGNpar_dossier in list_Fichiers_AGN_en_cours)
                    {
                        if (nom_court.IndexOf(AGNpar_dossier.Nom_Long, 0) != -1)
                        {
                            AGNpar_dossier_cur = AGNpar_dossier;
                            AGNpar_dossier_cur.List_Dossiers = AGNpar_dossier.List_Dossiers;
                            break;
                        }
                    }

                    // Si le nom de fichier existe, alors faire les opérations suivantes
                    if (AGNpar_dossier_cur.Nom_Long != null)
                    {
                        // Boucle sur la liste des dossiers désignés dans la classe AGN par dossier
                        foreach (string dossier_cur in AGNpar_dossier_cur.List_Dossiers)
                        {
                            // Définition du chemin vers le txt à partir du dossier appPath/work
                            string app_work = appPath + @"\work\" + AGNpar_dossier_cur.Dossier_pal + @"\" + AGNpar_dossier_cur.List_Dossiers[0] + @"\txt";
                            // Test présence fichier txt et si absence, stockage dans le dossier txt à partir de l'agn (à moins qu'il soit présent)
                            if (!File.Exists(app_work + @"\" + AGNpar_dossier_cur.Nom_Court + "an.txt"))
                            {
                                // This runs only when the txt is absent from the work folder. An
                                // existing txt is reused as is.
                                string nom_carre = AGNpar_dossier_cur.Nom_Court;
                                string dossier_processus1 = AGNpar_dossier_cur.Dossier_pal;
                                string dossier_add2 = AGNpar_dossier_cur.List_Dossiers[0];
                                AGN2AGNObject2TXT_auto_mono(nom_carre, dossier_add2, dossier_processus1);
                            }

                            string app_pal_agn = appPath + @"\" + rep_dalle + @"\" + dossier_cur + @"\" + AGNpar_dossier_cur.Nom_Long;


                            // Whatever the txt step did, this branch still builds the object by
                            // decoding the .agn file.
                            AGNTile agndecode = new AGNDecoder().Decode(app_pal_agn);
                            AGN_objet obj_cur = Create_ZenrezaAGNObjet(agndecode);
                            list_filtre_agn_obj.Add(obj_cur);
                        }
                    }
                }

                // Filtre gabarit dossier mixage
                if(tabCtrl_principale.SelectedIndex == 1)
                {
                    foreach (AGN_par_dossier AGNpar_dossier in list_AGN_par_dossier_chkBlist_mix)
                    {
                        if (nom_court.IndexOf(AGNpar_dossier.Nom_Long, 0) != -1)
                        {
                            AGNpar_dossier_cur = AGNpar_dossier;
                            AGNpar_dossier_cur.List_Dossiers = AGNpar_dossier.List_Dossiers;
                            break;
                        }
                    }

                    // Si le nom de fichier existe, alors faire les opérations suivantes
                    if (AGNpar_dossier_cur.Nom_Long != null)
                    {
                        // Boucle sur la liste des dossiers désignés dans la classe AGN par dossier
                        for (int i = 0; i < AGNpar_dossier_cur.List_Dossiers.Count; i++)
                        {
                            // Extraction des coordonnées de polyvegetation dans les groupes
                            bool veget_inc = false;

                            // Boucle sur chaque objet dans le groupe 01 pour extaire la liste des dossiers ayant l'option veget activée
                            if (frm_Groupe01.chkB_inclure_Polyvegetation.Checked)
                            {
                                foreach (string item_chk in chkListB_Dossier_Mixage01.CheckedItems)
                                {
                                    if (item_chk.IndexOf(AGNpar_dossier_cur.List_Dossiers[i]) != -1)
                                    {
                                        veget_inc = true;
                                    }
                                }
                            }
                            if (frm_Groupe02.chkB_inclure_Polyvegetation.Checked)
                            {
                                // Boucle sur chaque objet dans le groupe 02 pour extaire la liste des dossiers ayant l'option veget activée
                                foreach (string item_chk in chkListB_Dossier_Mixage02.CheckedItems)
                                {
                                    if (item_chk.IndexOf(AGNpar_dossier_cur.List_Dossiers[i]) != -1)
                                    {
                                        veget_inc = true;
                                    }
                                }
                            }
                            // Si polyvegetation est activée, alors extraire les Scenery du dossier en cours
                            if (veget_inc)
                            {
                                // Pour le passer en objet, nous avons besoin du txt dans le dossier work dans le dossier mixage...
                                string app_work = appPath + @"\work\" + AGNpar_dossier_cur.Dossier_pal + @"\" + AGNpar_dossier_cur.List_Dossiers[i] + @"\txt";
                                // Test présence fichier txt et si absence, stockage dans le dossier txt à partir de l'agn dans le gabarit fait pour ça (à moins qu'il soit présent)
                                if (!File.Exists(app_work + @"\" + AGNpar_dossier_cur.Nom_Court + "an.txt"))
                                {
                                    string nom_carre = AGNpar_dossier_cur.Nom_Court;
                                    string dossier_processus1 = AGNpar_dossier_cur.Dossier_pal;
                                    string dossier_add2 = AGNpar_dossier_cur.List_Dossiers[0];
                                    AGN2AGNObject2TXT_auto_mono(nom_carre, dossier_add2, dossier_processus1);
                                }



                                // In the mixing branch the object is read from the txt in the work
                                // folder, not from the .agn file.
                                AGN_objet AGN_Objet_cur = new AGN_objet(AGNpar_dossier_cur.Nom_Court + "an.txt", app_work, AGNpar_dossier_cur.List_Dossiers[i], GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

                                // On extrait un objet que si la liste des polyvegetations est positive et garde uniquement les dalles ayant des polyvegetations
                                if (AGN_Objet_cur.list_PolyVegetation.Count > 0)
                                {
                                    list_filtre_agn_obj.Add(AGN_Objet_cur);
                                }
                            }
                        }
                    }
                }
            }
            // --- à partir d'ici, on récupère les GUID dans les dalles concernées

            // On boucle sur chaque AGN object pour y récuprer les liste de GUID Polyveget
            foreach (AGN_objet agn_obj in list_filtre_agn_obj)
            {
                List<string> list_GUIDScenery_from_Obj_tempo = GetGuidList_Polyveget_from_AGNobj(agn_obj);
                foreach (string guid_cur in list_GUIDScenery_from_Obj_tempo)
                {
                    list_GUIDScenery_from_Obj.Add(guid_cur);
                }
            }

            // On tri la liste des GUID
            list_GUIDScenery_from_Obj.Sort();

            // Suppression des doublons
            List<string> list_temp = new List<string>();
            for (int i = 0; i < list_GUIDScenery_from_Obj.Count; i++)
            {
                if (i == 0 || list_GUIDScenery_from_Obj[i] != list_GUIDScenery_from_Obj[i - 1])
                {
                    list_temp.Add(list_GUIDScenery_from_Obj[i]);
                }
            }

            return list_temp;
        }
        /// <summary>
        /// cette fonction va généner une liste de GUID pour un gabarit générique à partir d'un nombre de dalle définis par le niveau en cours
        /// </summary>
        /// <returns></returns>
        private List<string> GetListGUIDNiveau_old(AGN_objet Dalle_en_cours, int niveau)
        {
            // Création liste de coordonnées
            List<AGN_objet> list_filtre_agn_obj = new List<AGN_objet>();
            List<string> list_GUIDScenery_from_Obj = new List<string>();
            List<AGN_location> list_filtre_agn_loc = GetListDalleNiveau(Dalle_en_cours, niveau);


            foreach (AGN_location agn_l in list_filtre_agn_loc)
            {
                AGN_par_dossier AGNpar_dossier_cur = new AGN_par_dossier();
                AGNpar_dossier_cur.List_Dossiers = new List<string>();
                string nom_court = agn_l.numDalletostring() + "an.agn";


                // Création AGN Object pour filtre

                // Filtre gabarit dossier convert
                if (tabCtrl_principale.SelectedIndex == 0)
                {
                    foreach (AGN_par_dossier AGNpar_dossier in list_Fichiers_AGN_en_cours)
                    {
                        if (nom_court.IndexOf(AGNpar_dossier.Nom_Long, 0) != -1)
                        {
                            AGNpar_dossier_cur = AGNpar_dossier;
                            AGNpar_dossier_cur.List_Dossiers = AGNpar_dossier.List_Dossiers;
                            break;
                        }
                    }

                    // Si le nom de fichier existe, alors faire les opérations suivantes
                    if (AGNpar_dossier_cur.Nom_Long != null)
                    {
                        // Boucle sur la liste des dossiers désignés dans la classe AGN par dossier
                        foreach (string dossier_cur in AGNpar_dossier_cur.List_Dossiers)
                        {
                            // Définition du chemin vers le txt à partir du dossier appPath/work
                            string app_work = appPath + @"\work\" + AGNpar_dossier_cur.Dossier_pal + @"\" + AGNpar_dossier_cur.List_Dossiers[0] + @"\txt";
                            // Test présence fichier txt et si absence, stockage dans le dossier txt à partir de l'agn (à moins qu'il soit présent)
                            if (!File.Exists(app_work + @"\" + AGNpar_dossier_cur.Nom_Court + "an.txt"))
                            {
                                string nom_carre = AGNpar_dossier_cur.Nom_Court;
                                string dossier_processus1 = AGNpar_dossier_cur.Dossier_pal;
                                string dossier_add2 = AGNpar_dossier_cur.List_Dossiers[0];
                                AGN2AGNObject2TXT_auto_mono(nom_carre, dossier_add2, dossier_processus1);
                            }


                            // The object is read from the txt in the folder named by app_work.
                            AGN_objet AGN_Objet_cur = new AGN_objet(AGNpar_dossier_cur.Nom_Court + "an.txt", app_work, dossier_cur, GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));
                            list_filtre_agn_obj.Add(AGN_Objet_cur);
                        }
                    }
                }

                // Filtre gabarit dossier mixage
                if (tabCtrl_principale.SelectedIndex == 1)
                {
                    foreach (AGN_par_dossier AGNpar_dossier in list_AGN_par_dossier_chkBlist_mix)
                    {
                        if (nom_court.IndexOf(AGNpar_dossier.Nom_Long, 0) != -1)
                        {
                            AGNpar_dossier_cur = AGNpar_dossier;
                            AGNpar_dossier_cur.List_Dossiers = AGNpar_dossier.List_Dossiers;
                            break;
                        }
                    }

                    // Si le nom de fichier existe, alors faire les opérations suivantes
                    if (AGNpar_dossier_cur.Nom_Long != null)
                    {
                        // Boucle sur la liste des dossiers désignés dans la classe AGN par dossier
                        foreach (string dossier_cur in AGNpar_dossier_cur.List_Dossiers)
                        {
                            // Boucle sur chaque objet dans le groupe 01 pour extaire la liste des dossiers ayant l'option veget activée
                            if (frm_Groupe01.chkB_inclure_Polyvegetation.Checked)
                            {
                                foreach (string item_chk in chkListB_Dossier_Mixage01.CheckedItems)
                                {
                                    item_chk.IndexOf(dossier_cur);
                                }
                            }
                            if (frm_Groupe02.chkB_inclure_Polyvegetation.Checked)
                            {
                                // Boucle sur chaque objet dans le groupe 02 pour extaire la liste des dossiers ayant l'option veget activée
                                foreach (string item_chk in chkListB_Dossier_Mixage02.CheckedItems)
                                {
                                    item_chk.IndexOf(dossier_cur);
                                }
                            }
                            for (int i = 0; i < AGNpar_dossier_cur.List_Dossiers.Count; i++)
                            {
                                // Pour le passer en objet, nous avons besoin du txt
                                string app_work = appPath + @"\work\" + AGNpar_dossier_cur.Dossier_pal + @"\" + AGNpar_dossier_cur.List_Dossiers[i] + @"\txt";
                                // Test présence fichier txt et si absence, stockage dans le dossier txt à partir de l'agn dans le gabarit fait pour ça (à moins qu'il soit présent)
                                if (!File.Exists(app_work + @"\" + AGNpar_dossier_cur.Nom_Court + "an.txt"))
                                {
                                    string nom_carre = AGNpar_dossier_cur.Nom_Court;
                                    string dossier_processus1 = AGNpar_dossier_cur.Dossier_pal;
                                    string dossier_add2 = AGNpar_dossier_cur.List_Dossiers[0];
                                    AGN2AGNObject2TXT_auto_mono(nom_carre, dossier_add2, dossier_processus1);
                                }

                                AGN_objet AGN_Objet_cur = new AGN_objet(AGNpar_dossier_cur.Nom_Court + "an.txt", app_work, dossier_cur, GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

                                // On extrait un objet que si la liste des polyvegetations est positive
                                if (AGN_Objet_cur.list_PolyVegetation.Count > 0)
                                {
                                    list_filtre_agn_obj.Add(AGN_Objet_cur);
                                }
                            }
                        }
                    }
                }
            }

            // --- à partir d'ici, on récupère les GUID dans les dalles concernées

            // On boucle sur chaque AGN object pour y récuprer les liste de GUID Polyveget
            foreach (AGN_objet agn_obj in list_filtre_agn_obj)
            {
                List<string> list_GUIDScenery_from_Obj_tempo = GetGuidList_Polyveget_from_AGNobj(agn_obj);
                foreach (string guid_cur in list_GUIDScenery_from_Obj_tempo)
                {
                    list_GUIDScenery_from_Obj.Add(guid_cur);
                }
            }

            // On tri la liste des GUID
            list_GUIDScenery_from_Obj.Sort();

            // Suppression des doublons
            List<string> list_temp = new List<string>();
            for (int i = 0; i < list_GUIDScenery_from_Obj.Count; i++)
            {
                if (i == 0 || list_GUIDScenery_from_Obj[i] != list_GUIDScenery_from_Obj[i - 1])
                {
                    list_temp.Add(list_GUIDScenery_from_Obj[i]);
                }
            }

            return list_temp;
        }

        #endregion
        #region Conversion Dossier
        /// <summary>
        /// Converti les fichiers txt (txtmesh v2009) en fichiers agn (pour FSX) par nom de fichier
        /// </summary>
        /// <param name="nom_fichier_txt"></param>
        /// <param name="nom_repertoire_source"></param>
        private void txt2AGN_convert_FSX(string nom_fichier_txt, string nom_repertoire_source)
        {
            List<string> list_agn_target = new List<string>();
            string src = appPath + @"\work\" + rep_convert + @"\" + nom_repertoire_source;
            string dst = appPath + @"\" + rep_convert + @"\" + nom_repertoire_source;
            // dst is created when missing, so the output folder exists before the tool runs.
            if (!Directory.Exists(dst))
            {
                Directory.CreateDirectory(dst);
            }


            list_agn_target = listfichiers(src, "*.txt");
            int i = 0;
            int num_err = 0;

            // Vérifie l'existence du fichier txt, et donc de l'origine de l'erreur souvent.
            string src_cur = src + @"\txt\" + nom_fichier_txt;
            // A missing txt is the only failure counted here, because the tool's exit code is not
            // read.
            if (!File.Exists(src_cur))
            {
                num_err = num_err + 1;
                // Modification Label (Uniquement si cochée depuis cette fenêtre)
                if (frm_status_open)
                {
                    // Phrases[77] is formatted with the file name as its only argument.
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + String.Format(Phrases[77], nom_fichier_txt);
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }
                Refresh();
            }
            else
            {
                Process nom_process = new Process();
                // The executable is named without a path. It must be found from the working
                // directory or the system search path when started.
                nom_process.StartInfo.FileName = "txt2agnx.exe";
                // Both paths are quoted so that folders with spaces pass as single arguments. The
                // tool writes its output into dst.
                nom_process.StartInfo.Arguments = "\"" + src + @"\txt\" + nom_fichier_txt + "\" " + "\"" + dst + "\"";
                // important pour le script C++. Ca évite d'afficher le process en cours
                nom_process.StartInfo.RedirectStandardOutput = false;
                // UseShellExecute is true, which requires RedirectStandardOutput to stay false.
                // Setting it to true would make Start throw.
                nom_process.StartInfo.UseShellExecute = true;
                nom_process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                nom_process.Start();
                // WaitForExit blocks the calling thread until the tool ends, so the form does not
                // repaint before the Refresh below.
                nom_process.WaitForExit();
                nom_process.Close();
                nom_process.Dispose();

                i++;
                // retour à l'affichage
                Refresh();
            }
            list_agn_target.Clear();
        }

        /// <summary>
        /// Converti les fichiers txt (txtmesh v2009) en fichiers agn (pour FS9) par nom de fichier
        /// </summary>
        /// <param name="nom_fichier_txt"></param>
        /// <param name="nom_repertoire_source"></param>
        private void txt2AGN_convert_FS9(string nom_fichier_txt, string nom_repertoire_source)
        {
            List<string> list_agn_target = new List<string>();
            string src = appPath + @"\work\" + rep_convert + @"\" + nom_repertoire_source;
            string dst = appPath + @"\" + rep_convert + @"\" + nom_repertoire_source;
            if (!Directory.Exists(dst))
            {
                Directory.CreateDirectory(dst);
            }


            list_agn_target = listfichiers(src, "*.txt");
            int i = 0;
            int num_err = 0;

            // Vérifie l'existence du fichier txt, et donc de l'origine de l'erreur souvent.
            string src_cur = src + @"\txt\" + nom_fichier_txt;
            if (!File.Exists(src_cur))
            {
                num_err = num_err + 1;
                // Modification Label (Uniquement si cochée depuis cette fenêtre)
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + String.Format(Phrases[77], nom_fichier_txt);
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }
                Refresh();
            }
            else
            {
                Process nom_process = new Process();
                // This FS9 variant differs from txt2AGN_convert_FSX only in the tool started here.
                nom_process.StartInfo.FileName = "txt2agn9.exe";
                nom_process.StartInfo.Arguments = "\"" + src + @"\txt\" + nom_fichier_txt + "\" " + "\"" + dst + "\"";
                // important pour le script C++. Ca évite d'afficher le process en cours
                nom_process.StartInfo.RedirectStandardOutput = false;
                nom_process.StartInfo.UseShellExecute = true;
                nom_process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                nom_process.Start();
                nom_process.WaitForExit();
                nom_process.Close();
                nom_process.Dispose();

                i++;
                // retour à l'affichage
                Refresh();
            }
            list_agn_target.Clear();
        }
        /// <summary>
        /// Converti les fichiers txt (txtmesh v2009) en fichiers agn par repertoire source, et cible (usage mono) (FSX Simconnect)
        /// </summary>
        /// <param name="nom_fichier_txt"></param>
        /// <param name="chem_repertoire_source"></param>
        /// <param name="chem_repertoire_dest"></param>
        private void txt2AGN_convert_chem_FSX(string nom_fichier_txt, string chem_repertoire_source, string chem_repertoire_dest)
        {
            List<string> list_agn_target = new List<string>();
            string src = chem_repertoire_source;
            string dst = chem_repertoire_dest;
            if (!Directory.Exists(dst))
            {
                Directory.CreateDirectory(dst);
            }


            list_agn_target = listfichiers(src, "*.txt");
            int i = 0;
            int num_err = 0;

            // Vérifie l'existence du fichier txt, et donc de l'origine de l'erreur souvent.
            string src_cur = src + @"\" + nom_fichier_txt;
            if (!File.Exists(src_cur))
            {
                num_err = num_err + 1;
            }
            else
            {
                Process nom_process = new Process();
                nom_process.StartInfo.FileName = "txt2agnx.exe";
                // Here nom_fichier_txt is read from chem_repertoire_source itself, not from a txt
                // subfolder, and nothing is written to the status window.
                nom_process.StartInfo.Arguments = "\"" + src + @"\" + nom_fichier_txt + "\" " + "\"" + dst + "\"";
                // important pour le script C++. Ca évite d'afficher le process en cours
                nom_process.StartInfo.RedirectStandardOutput = false;
                nom_process.StartInfo.UseShellExecute = true;
                nom_process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                nom_process.Start();
                nom_process.WaitForExit();
                nom_process.Close();

                i++;
            }
        }
        /// <summary>
        /// Converti les fichiers txt (txtmesh v2009) en fichiers agn par repertoire source, et cible (usage mono) (FS9)
        /// </summary>
        /// <param name="nom_fichier_txt"></param>
        /// <param name="chem_repertoire_source"></param>
        /// <param name="chem_repertoire_dest"></param>
        private void txt2AGN_convert_chem_FS9(string nom_fichier_txt, string chem_repertoire_source, string chem_repertoire_dest)
        {
            List<string> list_agn_target = new List<string>();
            string src = chem_repertoire_source;
            string dst = chem_repertoire_dest;
            if (!Directory.Exists(dst))
            {
                Directory.CreateDirectory(dst);
            }


            list_agn_target = listfichiers(src, "*.txt");
            int i = 0;
            int num_err = 0;

            Refresh();

            // Vérifie l'existence du fichier txt, et donc de l'origine de l'erreur souvent.
            string src_cur = src + @"\" + nom_fichier_txt;
            if (!File.Exists(src_cur))
            {
                num_err = num_err + 1;
            }
            else
            {
                Process nom_process = new Process();
                nom_process.StartInfo.FileName = "txt2agn9.exe";
                nom_process.StartInfo.Arguments = "\"" + src + @"\" + nom_fichier_txt + "\" " + "\"" + dst + "\"";
                // important pour le script C++. Ca évite d'afficher le process en cours
                nom_process.StartInfo.RedirectStandardOutput = false;
                nom_process.StartInfo.UseShellExecute = true;
                nom_process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                nom_process.Start();
                nom_process.WaitForExit();
                nom_process.Close();

                i++;
            }
        }
        /// <summary>
        /// Converti les fichiers txt (txtmesh v2009) en fichiers agn par repertoire source, et cible (usage mono)
        /// </summary>
        /// <param name="nom_fichier_txt"></param>
        /// <param name="chem_repertoire_source"></param>
        /// <param name="chem_repertoire_dest"></param>
        private void txt2AGN_convert_chem(string nom_fichier_txt, string chem_repertoire_source, string chem_repertoire_dest)
        {
            List<string> list_agn_target = new List<string>();
            string src = chem_repertoire_source;
            string dst = chem_repertoire_dest;
            if (!Directory.Exists(dst))
            {
                Directory.CreateDirectory(dst);
            }


            list_agn_target = listfichiers(src, "*.txt");
            int i = 0;
            int num_err = 0;

            Refresh();
            // Vérifie l'existence du fichier txt, et donc de l'origine de l'erreur souvent.
            try
            {
                // Only this variant catches exceptions. A failing Process.Start, for instance when
                // the executable cannot be found, shows the exception text in a message box
                // instead of propagating.
                string src_cur = src + @"\" + nom_fichier_txt;
                if (!File.Exists(src_cur))
                {
                    num_err = num_err + 1;
                }
                else
                {
                    Process nom_process = new Process();
                    nom_process.StartInfo.FileName = "txt2AGN.exe";
                    nom_process.StartInfo.Arguments = "\"" + src + @"\" + nom_fichier_txt + "\" " + "\"" + dst + "\"";
                    // important pour le script C++. Ca évite d'afficher le process en cours
                    nom_process.StartInfo.RedirectStandardOutput = false;
                    nom_process.StartInfo.UseShellExecute = true;
                    nom_process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    nom_process.Start();
                    nom_process.WaitForExit();
                    nom_process.Close();

                    i++;
                    Refresh();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }
        #endregion

        #region Reprise Dossier Dalle
        /// <summary>
        /// Crée un fichier de travail pour contrôler le remplissage du dossier  de création d'AGN (avec AGNdecoder)
        /// </summary>
        /// <param name="Agn_par_dossier_en_cours"></param>
        private void CreateAGNTxtfromAGN_par_dossier(AGN_par_dossier Agn_par_dossier_en_cours)
        {
            // This makes sure a txt exists in appPath\work\Dossier_pal\folder\txt for every folder
            // of the entry. Existing files are left untouched.
            for (int i = 0; i < Agn_par_dossier_en_cours.List_Dossiers.Count; i++)
            {
                // Définition du chemin vers le txt à partir du dossier appPath/work
                string app_work = appPath + @"\work\" + Agn_par_dossier_en_cours.Dossier_pal + @"\" + Agn_par_dossier_en_cours.List_Dossiers[i] + @"\txt";
                // Test présence fichier txt et si absence, stockage dans le dossier txt à partir de l'agn (à moins qu'il soit présent)
                if (!File.Exists(app_work + @"\" + Agn_par_dossier_en_cours.Nom_Court + "an.txt"))
                {
                    string nom_carre = Agn_par_dossier_en_cours.Nom_Court;
                    string dossier_processus1 = Agn_par_dossier_en_cours.Dossier_pal;
                    string dossier_add2 = Agn_par_dossier_en_cours.List_Dossiers[i];
                    AGN2AGNObject2TXT_auto_mono(nom_carre, dossier_add2, dossier_processus1);
                }
            }
        }

        #endregion

        /// <summary>
        /// Estimates the remaining time by assuming every remaining file takes the average time of
        /// the files done so far.
        /// </summary>
        private string GetTimeRemaining(DateTime dt_now, DateTime dt_start, int nb_file_gone, int nb_file_to_workon)
        {
            TimeSpan tp_span = dt_now - dt_start;
            // nb_file_gone must be above zero. For example, 90 s elapsed for 3 files gives 30000
            // ms per file. With 10 files left that is 300000 ms, returned as "5min ".
            TimeSpan tp_span_rep = new TimeSpan(0, 0, 0, 0, (int)(tp_span.TotalMilliseconds / (float)nb_file_gone));
            // The milliseconds are cast to int, so an estimate beyond about 24.8 days does not
            // fit.
            TimeSpan tp_span_rem = new TimeSpan(0, 0, 0, 0, (int)(tp_span_rep.TotalMilliseconds * nb_file_to_workon));
            string time_remaining = "";
            // Days, hours and minutes are written only when non-zero, so a unit equal to zero is
            // left out of the text.
            if (tp_span_rem.Days > 0) time_remaining = time_remaining + tp_span_rem.Days + "Days ";
            if (tp_span_rem.Hours > 0) time_remaining = time_remaining + tp_span_rem.Hours + "h ";
            if (tp_span_rem.Minutes > 0) time_remaining = time_remaining + tp_span_rem.Minutes + "min ";
            // Seconds are appended only when non-zero, so an estimate under one second returns an
            // empty string.
            if (tp_span_rem.Minutes < 60 && tp_span_rem.Seconds > 0) time_remaining = time_remaining + tp_span_rem.Seconds + "sec";

            return time_remaining;
        }
    }
}
