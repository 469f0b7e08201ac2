/*
 * Loads AGN tile data into AGN_objet instances, trims and filters them according to user-selected
 * options, and writes them back as FS9 and/or FSX AGN output. For mixing, each source folder of an
 * AGN_par_dossier is loaded with a group form chosen by matching the folder name against two
 * checked lists. The per-folder objects are then merged list by list into a copy of the first. The
 * merged result is either fully filtered and written to the Mixage folder, or simply filtered and
 * drawn as a preview. RUNConversion walks the checked files, decodes each tile from rep_dalle,
 * applies the inclusion switches and the preference filter chain in a fixed order, and encodes the
 * result under rep_convert while reporting counts and a time estimate. The methods share form
 * state: appPath, rep_dalle, rep_convert, the preference and group forms, the status form, the
 * _annuller and _conserve_old flags, and the AGN_Poly_en_cours1 and AGN_Poly_initial1 snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.IO;
using System.Security.Permissions;
using System.Diagnostics;

using System.Drawing;
using System.Drawing.Drawing2D;

using QuareLor;

using EvviRex.Autogen;
namespace IxvaRex
{
    /// forme principale
    public partial class Form_principale : Form
    {
        /// <summary>
        /// Builds one merged AGN_objet for all source folders of AGN_par_dossier_en_cours and draws
        /// each folder's objects onto a scratch bitmap along the way. Folder i is loaded through
        /// RUNConversion_2AGNobj_sans_filtre with a group form picked by name matching. From the
        /// second folder on, Trie_OnBitmap runs against the bitmap already holding the earlier
        /// folders, before the new folder is drawn. The bitmap is disposed before returning, so
        /// only the merged object leaves the method.
        /// </summary>
        private AGN_objet Mixage_AGN_par_couches_old(AGN_par_dossier AGN_par_dossier_en_cours)
        {
            var List_AGNobj = new List<AGN_objet>();
            AGN_objet AGNobj;
            var AGNobj_final = new AGN_objet();

            //Regroupement des Groupes frm_Groupe
            var frm_Groupe=new Form_Groupe_Pref();

            for (int i = 0; i < AGN_par_dossier_en_cours.List_Dossiers.Count; i++)
            {
                //regroupement en 2 passes frm_Groupe - filtre +couche
                for (int j = 0; j < chkListB_Dossier_Mixage01.Items.Count; j++)
                {
                    // String.IndexOf is a substring test: a folder named, say, "Paris_Nord"
                    // matches a list item "Paris".
                    if (AGN_par_dossier_en_cours.List_Dossiers[i].IndexOf(chkListB_Dossier_Mixage01.Items[j].ToString()) != -1)
                    {
                        frm_Groupe = frm_Groupe01;
                    }
                }
                // This pass runs after the Mixage01 pass, so when a folder matches items in both
                // lists, frm_Groupe02 wins.
                for (int j = 0; j < chkListB_Dossier_Mixage02.Items.Count; j++)
                {
                    if (AGN_par_dossier_en_cours.List_Dossiers[i].IndexOf(chkListB_Dossier_Mixage02.Items[j].ToString()) != -1)
                    {
                        frm_Groupe = frm_Groupe02;
                    }
                }

                AGNobj = RUNConversion_2AGNobj_sans_filtre(AGN_par_dossier_en_cours, i, frm_Groupe);
                List_AGNobj.Add(AGNobj);
            }

            //preview
            var ColorBG = Color.FromArgb(255, 255, 255);
            var ColorTrsp = Color.FromArgb(0, 0, 0);
            var MyBrushTrsp = new SolidBrush(ColorTrsp);
            // Int32.Parse throws FormatException if the resolution box does not hold an integer;
            // the bitmap is resolution+1 pixels square, e.g. 1025 x 1025 for an entry of 1024.
            var resolution = Int32.Parse(frm_pref.txtB_resolution.Text);
            var MyBitmap = new Bitmap(resolution+1, resolution+1, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            var BitMapLayers = Graphics.FromImage(MyBitmap);
            // Clear fills the whole canvas with white before any folder is drawn on it.
            BitMapLayers.Clear(ColorBG);

            // The first folder is drawn directly; Trie_OnBitmap is applied only from the second
            // folder onward, each time against the pixels of every folder drawn before it.
            MyBitmap = AddAGNLigne2bitmap(List_AGNobj[0], MyBitmap, true, false, true, true, false, true);

            for (int i = 1; i < List_AGNobj.Count; i++)
            {
                List_AGNobj[i].Trie_OnBitmap(MyBitmap, resolution);
                // The bitmap returned by AddAGNLigne2bitmap replaces MyBitmap and is handed to the
                // next iteration.
                MyBitmap = AddAGNLigne2bitmap(List_AGNobj[i], MyBitmap, true, false, true, true, false, true);

            }
            
            // The merge starts from a Clone of folder 0, and the later folders' entries are
            // appended to its six object lists; with a single folder the result is just that
            // clone. An empty List_Dossiers makes List_AGNobj[0] throw
            // ArgumentOutOfRangeException.
            AGNobj_final = (AGN_objet)List_AGNobj[0].Clone();

            for (int i = 1; i < List_AGNobj.Count; i++)
            {
                AGNobj_final.list_GenericBuilding.AddRange(List_AGNobj[i].list_GenericBuilding);
                AGNobj_final.list_LibraryObject.AddRange(List_AGNobj[i].list_LibraryObject);
                AGNobj_final.list_PolyBuilding.AddRange(List_AGNobj[i].list_PolyBuilding);
                AGNobj_final.list_PolyVegetation.AddRange(List_AGNobj[i].list_PolyVegetation);
                AGNobj_final.list_RectangularVegetation.AddRange(List_AGNobj[i].list_RectangularVegetation);
                AGNobj_final.list_RowHouse.AddRange(List_AGNobj[i].list_RowHouse);
            }



            List_AGNobj.Clear();
            AGNobj = null;
            frm_Groupe = null;


            // BitMapLayers was created on the first bitmap and is disposed here along with
            // MyBitmap; none of the drawing is returned to the caller.
            BitMapLayers.Dispose();

            MyBitmap.Dispose();
            return AGNobj_final;
        }


        /// <summary>
        /// Loads every source folder of AGN_par_dossier_en_cours as its own AGN_objet, in
        /// List_Dossiers order. Each folder gets a group form chosen by its name: a fresh
        /// Form_Groupe_Pref by default, frm_Groupe01 if the name contains any item of
        /// chkListB_Dossier_Mixage01, and frm_Groupe02 if it contains any item of
        /// chkListB_Dossier_Mixage02. The caller must Dispose every entry of the returned list.
        /// </summary>
        private List<AGN_objet> CreateAGNobjets_List(AGN_par_dossier AGN_par_dossier_en_cours)
        {
            var List_AGNobj = new List<AGN_objet>();
            //Regroupement des Groupes frm_Groupe
            for (var i = 0; i < AGN_par_dossier_en_cours.List_Dossiers.Count; i++)
            {
                AGN_objet AGNobj;
                //Regroupement des Groupes frm_Groupe

                var frm_Groupe = new Form_Groupe_Pref();

                //regroupement en 2 passes frm_Groupe
                //1 j'ajoute filtre+ couche
                for (int j = 0; j < chkListB_Dossier_Mixage01.Items.Count; j++)
                {
                    // IndexOf != -1 means the checked-list item text appears anywhere in the
                    // folder name, not only as the whole name.
                    if (AGN_par_dossier_en_cours.List_Dossiers[i].IndexOf(chkListB_Dossier_Mixage01.Items[j].ToString()) != -1)
                    {
                        frm_Groupe = frm_Groupe01;
                    }
                }
                //2- j'ecrase frm_Groupe -> couche
                for (int j = 0; j < chkListB_Dossier_Mixage02.Items.Count; j++)
                {
                    // Runs after the Mixage01 pass, so a name matching both lists ends up with
                    // frm_Groupe02.
                    if (AGN_par_dossier_en_cours.List_Dossiers[i].IndexOf(chkListB_Dossier_Mixage02.Items[j].ToString()) != -1)
                    {
                        frm_Groupe = frm_Groupe02;
                    }
                }

                // RUNConversion_2AGNobj_sans_filtre loads the tile and empties the object kinds
                // the chosen group excludes; no preference filter runs at this stage.
                AGNobj = RUNConversion_2AGNobj_sans_filtre(AGN_par_dossier_en_cours, i, frm_Groupe);
                // The list keeps a Clone while the loaded instance is disposed right away; entries
                // are disposed later by Mixage_AGN_filtre_complet_2AGN or AGNobj2pictb.
                List_AGNobj.Add((AGN_objet)AGNobj.Clone());
                AGNobj.Dispose();

            }

            return List_AGNobj;
        }

        /// <summary>
        /// Merges per-folder objects into one. A Clone of entry 0 receives, through AddRange, the
        /// generic buildings, library objects, poly buildings, poly and rectangular vegetation, and
        /// row houses of entries 1 to n-1, in list order. For three folders A, B and C, each list
        /// of the result holds A's entries, then B's, then C's. An empty input list throws
        /// ArgumentOutOfRangeException at index 0.
        /// </summary>
        private AGN_objet Mixage_AGN_par_couches(List<AGN_objet> list_AGNobj_par_dossier)
        {
            var AGNobj_final = (AGN_objet)list_AGNobj_par_dossier[0].Clone();

            for (int i = 1; i < list_AGNobj_par_dossier.Count; i++)
            {
                AGNobj_final.list_GenericBuilding.AddRange(list_AGNobj_par_dossier[i].list_GenericBuilding);
                AGNobj_final.list_LibraryObject.AddRange(list_AGNobj_par_dossier[i].list_LibraryObject);
                AGNobj_final.list_PolyBuilding.AddRange(list_AGNobj_par_dossier[i].list_PolyBuilding);
                AGNobj_final.list_PolyVegetation.AddRange(list_AGNobj_par_dossier[i].list_PolyVegetation);
                AGNobj_final.list_RectangularVegetation.AddRange(list_AGNobj_par_dossier[i].list_RectangularVegetation);
                AGNobj_final.list_RowHouse.AddRange(list_AGNobj_par_dossier[i].list_RowHouse);
            }

            return AGNobj_final;
        }

        /// <summary>
        /// Builds an AGN_objet from the text export of one folder: the file Nom_Court + "an.txt"
        /// under appPath\work\&lt;Dossier_pal&gt;\&lt;folder&gt;\txt. The default GUIDs are parsed
        /// by GetGuid from the generic-building and rectangular-vegetation text boxes.
        /// index_dossier must be a valid index into List_Dossiers.
        /// </summary>
        private AGN_objet Get_AGNobj_fromAGN_par_dossier_old(AGN_par_dossier AGN_par_dossier_en_cours, int index_dossier)
        {

            var Folder_txt = appPath + "\\work\\" + AGN_par_dossier_en_cours.Dossier_pal + "\\" + AGN_par_dossier_en_cours.List_Dossiers[index_dossier] + "\\txt";
            var AGNobj_initial_for_current_tile = new AGN_objet(AGN_par_dossier_en_cours.Nom_Court + "an.txt", Folder_txt, AGN_par_dossier_en_cours.List_Dossiers[index_dossier], GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));
           
            return AGNobj_initial_for_current_tile;
        }
        /// <summary>
        /// Loads one folder's AGN directly from
        /// appPath\&lt;rep_dalle&gt;\&lt;folder&gt;\&lt;Nom_Long&gt; through Load_ZenrezaAGNobjet,
        /// with no intermediate text file and no group or preference filtering.
        /// </summary>
        private AGN_objet Get_AGNobj_fromAGN_par_dossier(AGN_par_dossier AGN_par_dossier_en_cours, int index_dossier)
        {
            var AGN_Path = appPath + "\\" + rep_dalle + "\\" + AGN_par_dossier_en_cours.List_Dossiers[index_dossier] + "\\" + AGN_par_dossier_en_cours.Nom_Long;
            var AGN_obj =Load_ZenrezaAGNobjet(AGN_Path);
            return AGN_obj;
        }

        /// <summary>
        /// Produces the mixed AGN output for one AGN_par_dossier: per-folder objects are loaded,
        /// merged, passed through RUNConversion_2AGNobj_avec_filtre_complet, and written by
        /// AGNobj2AGN_mixage. Filtering happens after the merge, so it acts on the objects of all
        /// folders at once.
        /// </summary>
        private void Mixage_AGN_filtre_complet_2AGN(AGN_par_dossier AGN_par_dossier_en_cours)
        {

            var List_AGNobj = CreateAGNobjets_List(AGN_par_dossier_en_cours);
            var AGNobj_final = Mixage_AGN_par_couches(List_AGNobj);

            AGNobj_final = RUNConversion_2AGNobj_avec_filtre_complet(AGNobj_final);

            AGNobj2AGN_mixage(AGNobj_final);


            // The per-folder clones are disposed only after the merged object has been written
            // out; the merged object itself is not disposed here.
            for (var i= 0; i < List_AGNobj.Count; i++)
            {
                List_AGNobj[i].Dispose();
            }
            List_AGNobj.Clear();

        }

        /// <summary>
        /// Writes the merged object as text into appPath\work\Mixage\txt. It then converts Location
        /// + "an.txt" from there into an AGN under appPath\Mixage with txt2AGN_convert_chem.
        /// </summary>
        private void AGNobj2AGN_mixage(AGN_objet AGNobj_final)
        {
            var Folder_work_txt = appPath + "\\work\\Mixage\\txt";
            var Folder_output_AGN = appPath + "\\Mixage";
            // The two radio buttons are tested independently; each checked one writes its own
            // format into the same work folder, and if neither is checked, no text is written
            // before the conversion call.
            if (frm_pref.rdB_out_FS9.Checked)
            {
                AGNobj_final.Write2txt(Folder_work_txt, "FS9");
            }
            if (frm_pref.rdB_out_FSX.Checked)
            {
                AGNobj_final.Write2txt(Folder_work_txt, "FSX");
            }
            txt2AGN_convert_chem(AGNobj_final.Location + "an.txt", Folder_work_txt, Folder_output_AGN);
        }

        /// <summary>
        /// Renders a preview of the mixed folders into pictB_previewmixage. It follows the same
        /// load-and-merge path as the export, but uses RUNConversion_2AGNobj_avec_filtre_simple
        /// instead of the full filter. The result is drawn with frm_Groupe01 settings, whichever
        /// group each folder used.
        /// </summary>
        private void AGNobj2pictb(AGN_par_dossier AGN_par_dossier_en_cours)
        {
            AGN_objet AGNobj_final=new AGN_objet();
            var List_AGNobj = CreateAGNobjets_List(AGN_par_dossier_en_cours);
            AGNobj_final = Mixage_AGN_par_couches(List_AGNobj);

            AGNobj_final = RUNConversion_2AGNobj_avec_filtre_simple(AGNobj_final);

            Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGNobj_final, frm_Groupe01);

            // The per-folder clones are disposed once drawing is done; the merged object is not
            // disposed here.
            for (var i = 0; i < List_AGNobj.Count; i++)
            {
                List_AGNobj[i].Dispose();
            }
            List_AGNobj.Clear();

        }


        //memo:--------- Fonctions-----------------
        #region Export_fichiers

        private void RUNConversion_old(Form_Groupe_Pref frm_Groupe)
            {
                // Converts each checked file through text files. Each tile is read from its export
                // under appPath\work\<rep_dalle>\<folder>\txt, trimmed by frm_Groupe, run through
                // the preference filters, written as FS9 and/or FSX text, and turned into AGN by
                // txt2AGN_convert_FS9 or txt2AGN_convert_FSX. Returns at once when nothing is
                // checked.
                if (chkListB_Fichiers_Conv.CheckedItems.Count == 0)
                {
                    return;
                }

                // The bar's maximum equals the number of checked files, and each file, whether
                // converted or skipped, adds 1, so the bar ends full before being reset to 0.
                toolStripProgressBar1.Maximum = chkListB_Fichiers_Conv.CheckedIndices.Count;
                toolStripProgressBar1.Value = 0;

                int file_count_sucess_fsx = 0;
                int file_count_sucess_fs9 = 0;
                int file_count_failed = 0;

                // Each item is an index into chkListB_Fichiers_Conv that is reused as an index
                // into list_Fichiers_AGN_en_cours, so both collections must stay in the same
                // order.
                foreach (var item in chkListB_Fichiers_Conv.CheckedIndices)
                {
                    //permet d'annuller la conversion en cours
                    Application.DoEvents();
                    // Returning here skips the summary, the work-folder deletion and the progress
                    // reset at the end of the method.
                    if (_annuller)
                    {
                        return;
                    }

                    //teste l'EXISTENCE du fichier AGN

                    string AGN_Path = appPath + "\\" + rep_convert + "\\" + list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].List_Dossiers[0] + "\\" + list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Long;

                    // A file is converted when its output under appPath\<rep_convert>\<first
                    // folder>\<Nom_Long> is absent or _conserve_old is 0; otherwise it is counted
                    // as done for each checked format without any work.
                    if ((!File.Exists(AGN_Path)) || _conserve_old == 0)
                    {
                        // stg_compteur holds "done/total - ", e.g. "3/10 - ", where done is the
                        // success count so far; later status texts for this file are prefixed with
                        // it.
                        stg_compteur = String.Format("{0}/{1} - ", file_count_sucess_fsx + file_count_sucess_fs9, chkListB_Fichiers_Conv.CheckedIndices.Count);

                        toolStripStatusLabel1.Text = String.Format(stg_compteur + this.Phrases[25], list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Court);

                        if (frm_status_open)
                        { frm_status.textBox_status.Text += this.Phrases[26] + list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Court + "\r\n"; }

                        toolStripProgressBar1.Value += 1;
                        Refresh();

                        var Folder_txt = appPath + "\\work\\" + rep_dalle + "\\" + list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].List_Dossiers[0] + "\\txt";
                        var AGNobj_initial_for_current_tile = new AGN_objet(list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Court + "an.txt", Folder_txt, list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].List_Dossiers[0], GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

                        // Object kinds unchecked in the group form are removed before any filter
                        // runs, so the later filters never see them.
                        if (frm_Groupe.chkB_inclure_Polyvegetation.Checked == false)
                        {
                            AGNobj_initial_for_current_tile.list_PolyVegetation.Clear();
                        }
                        if (frm_Groupe.chkB_inclure_RectVegetation.Checked == false)
                        {
                            AGNobj_initial_for_current_tile.list_RectangularVegetation.Clear();
                        }
                        if (frm_Groupe.chkB_inclure_GenBuilding.Checked == false)
                        {
                            AGNobj_initial_for_current_tile.list_GenericBuilding.Clear();
                        }
                        if (frm_Groupe.chkB_inclure_RowHouse.Checked == false)
                        {
                            AGNobj_initial_for_current_tile.list_RowHouse.Clear();
                        }
                        if (frm_Groupe.chkB_inclure_objects.Checked == false)
                        {
                            AGNobj_initial_for_current_tile.list_LibraryObject.Clear();
                        }
                        if (frm_Groupe.chkB_inclure_PolyBuilding.Checked == false)
                        {
                            AGNobj_initial_for_current_tile.list_PolyBuilding.Clear();
                        }

                        toolStripStatusLabel1.Text = stg_compteur + this.Phrases[27];
                        if (frm_status_open)
                        { frm_status.textBox_status.Text += this.Phrases[28]; }
                        if (frm_status_open)
                        { frm_status.textBox_status.Text += "\r\n"; }

                        Refresh();

                        // AGN_Poly_en_cours1 and AGN_Poly_initial1 receive clones of the
                        // group-trimmed tile before the preference filters change it.
                        AGN_Poly_en_cours1 = (AGN_objet)AGNobj_initial_for_current_tile.Clone();
                        AGN_Poly_initial1 = (AGN_objet)AGNobj_initial_for_current_tile.Clone();

                        // Same reference, not a copy: the filters below change
                        // AGNobj_initial_for_current_tile in place.
                        var AGNobj_final_for_current_tile = AGNobj_initial_for_current_tile;

                        if (frm_pref.chkB_optimise_Veget.Checked)
                        {
                            Filtrage_Veget(AGNobj_final_for_current_tile);
                        }

                        if (frm_pref.chkB_superpos_VegetOnBuilding.Checked==true)
                        {
                            Filtrage_BuildingOnVeget(AGNobj_final_for_current_tile);
                        }

                        if (frm_pref.chkB_optimise_doublons.Checked)
                        {
                            Filtrage_Doublons(AGNobj_final_for_current_tile);
                        }

                        if (frm_pref.chkB_optimise_Building.Checked)
                        {
                            Filtrage_Building(AGNobj_final_for_current_tile);

                        }
                        // Rectangular vegetation is derived from polygons here, before masking and
                        // limits; the polygons are cleared only after Filtrage_limit, so the steps
                        // in between still see them.
                        if (frm_pref.chkB_GUID_Auto_Veget.Checked)
                        {
                            Filtrage_RectVeget_from_Poly(AGNobj_final_for_current_tile);
                        }

                        if (frm_pref.chkB_optimise_Masque.Checked)
                        {
                            Filtrage_Masque(AGNobj_final_for_current_tile);
                        }

                        if (frm_limit.chkB_RectVeget_limit.Checked || frm_limit.chkB_PolyVeget_limit.Checked)
                        {
                            Filtrage_limit(AGNobj_final_for_current_tile);
                        }

                        // Cleared only when rectangles were generated from the polygons above, so
                        // the output carries the rectangles instead of the polygons.
                        if (frm_pref.chkB_GUID_Auto_Veget.Checked)
                        {
                            AGNobj_final_for_current_tile.list_PolyVegetation.Clear();
                        }

                        if (frm_pref.chkB_GUID_Rempl.Checked)
                        {
                            ReplaceGUID(AGNobj_final_for_current_tile);
                        }

                        if (frm_pref.chkB_buildheight_manuel.Checked)
                        {
                            ReplaceBuildingHeight_Manuel(AGNobj_final_for_current_tile);
                        }


                        if (frm_pref.chkB_GenBuildTexture_manuel.Checked)
                        {
                            toolStripStatusLabel1.Text = stg_compteur + this.Phrases[29];
                            Refresh();
                            ReplaceAGNGenericBuildingTexture_Manuel(AGNobj_final_for_current_tile);
                        }
                        if (frm_pref.chkB_RowHouseTexture_manuel.Checked)
                        {
                            toolStripStatusLabel1.Text = stg_compteur + this.Phrases[30];
                            Refresh();
                            ReplaceAGNRowHouseTexture_Manuel(AGNobj_final_for_current_tile);
                        }

                        if (frm_fs9.chkB_active_fs9.Checked)
                        {
                            Replace_FS9_Data(AGNobj_final_for_current_tile);
                        }


                        //Process WArn FS9 et FSX
                        string Folder_output_AGN = appPath + "\\work\\Convert\\" + AGNobj_final_for_current_tile.Folder + "\\txt";

                        //test de l'existance du répertoire d'output (évite l'erreur)
                        string Folder_output = appPath + "\\" + rep_convert + "\\" + AGNobj_final_for_current_tile.Folder;
                        // Created before writing, so the conversion has an existing target folder.
                        if (!Directory.Exists(Folder_output))
                        {
                            Directory.CreateDirectory(Folder_output);
                        }

                        //Preview
                        if (frm_pref.chkB_preview.Checked)
                        {
                            // Preview drawing requires both the preference box and an active
                            // conversion or mixing run.
                            if (conversion_en_cours || mixage_en_cours)
                            {
                                MAJ_aff_preview_finale(AGNobj_final_for_current_tile, frm_Groupe);
                            }
                        }

                        //Write 2 txt
                        var Folder_input_generate_AGN = appPath + "\\work\\Convert\\" + AGN_Poly_en_cours1.Folder + "\\txt\\";

                        // Each checked format writes its own text into
                        // appPath\work\Convert\<folder>\txt, taking the folder from the
                        // AGN_Poly_en_cours1 snapshot.
                        if (frm_pref.rdB_out_FS9.Checked)
                        {
                            AGNobj_final_for_current_tile.Write2txt(Folder_input_generate_AGN, "FS9");
                        }
                        if (frm_pref.rdB_out_FSX.Checked)
                        {
                            AGNobj_final_for_current_tile.Write2txt(Folder_input_generate_AGN, "FSX");
                        }

                        toolStripStatusLabel1.Text = String.Format(Phrases[31], stg_compteur, list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Court);
                        Refresh();

                        // A failing converter call only increments file_count_failed and the loop
                        // moves on; with both formats checked, one file can count as one success
                        // and one failure.
                        if (frm_pref.rdB_out_FS9.Checked)
                        {
                            try
                            {
                                txt2AGN_convert_FS9(AGNobj_final_for_current_tile.Location + "an.txt", AGNobj_final_for_current_tile.Folder);
                                file_count_sucess_fs9++;
                            }
                            catch (Exception)
                            {
                                file_count_failed++;
                            }
                        }
                        if (frm_pref.rdB_out_FSX.Checked)
                        {

                            try
                            {
                                txt2AGN_convert_FSX(AGNobj_final_for_current_tile.Location + "an.txt", AGNobj_final_for_current_tile.Folder);
                                file_count_sucess_fsx++;
                            }
                            catch (Exception)
                            {
                                file_count_failed++;
                            }
                        }

                        AGNobj_final_for_current_tile.Dispose();


                }
                    else
                    {
                        toolStripProgressBar1.Value += 1;

                        if (frm_pref.rdB_out_FSX.Checked)
                        {
                            file_count_sucess_fsx++;
                        }
                        if (frm_pref.rdB_out_FS9.Checked)
                        {
                            file_count_sucess_fs9++;
                        }

                    }
                }
                if (frm_status_open)
                { frm_status.textBox_status.Text += this.Phrases[32]; }
                if (frm_status_open)
                { frm_status.textBox_status.Text += "\r\n"; }
                if (file_count_sucess_fs9 > 0)
                {
                    if (frm_status_open)
                    { frm_status.textBox_status.Text += this.Phrases[33] + file_count_sucess_fs9.ToString() + "\r\n"; }
                }
                if (file_count_sucess_fsx > 0)
                {
                    if (frm_status_open)
                    { frm_status.textBox_status.Text += this.Phrases[34] + file_count_sucess_fsx.ToString() + "\r\n"; }
                }
                if (file_count_failed > 0)
                {
                    if (frm_status_open)
                    { frm_status.textBox_status.Text += this.Phrases[35] + file_count_failed.ToString() + "\r\n"; }
                }


                // The whole work subfolder for rep_convert is removed after the loop, so the
                // intermediate text files are gone once the run ends.
                DeleteAllDir(appPath + "\\work\\" + rep_convert);


                if (frm_status_open)
                { frm_status.textBox_status.Text += "\r\n"; }

                toolStripProgressBar1.Value = 0;
                Refresh();
            }

        /// <summary>
        /// Converts each checked tile straight from binary AGN. The tile is decoded from
        /// appPath\&lt;rep_dalle&gt;\&lt;folder&gt;\&lt;Nom_Long&gt;, built into an AGN_objet,
        /// trimmed by frm_Groupe, passed through the preference filter chain, and encoded with
        /// AGNEncoder9 and/or AGNEncoderX under appPath\&lt;rep_convert&gt;\&lt;folder&gt;.
        /// Progress, counts and a remaining-time estimate appear in the status strip, and a summary
        /// is appended to the status form when it is open.
        /// </summary>
        private void RUNConversion(Form_Groupe_Pref frm_Groupe)
        {
            if (chkListB_Fichiers_Conv.CheckedItems.Count == 0)
            {
                return;
            }

            toolStripProgressBar1.Maximum = chkListB_Fichiers_Conv.CheckedIndices.Count;
            toolStripProgressBar1.Value = 0;

            int file_count_sucess_fsx = 0;
            int file_count_sucess_fs9 = 0;
            int file_count_failed = 0;
            // Start time for GetTimeRemaining, measured across the whole run, skipped files
            // included.
            DateTime time_start = DateTime.Now;

            foreach (var item in chkListB_Fichiers_Conv.CheckedIndices)
            {
                //permet d'annuller la conversion en cours
                Application.DoEvents();
                // Application.DoEvents just above lets pending UI messages run, so _annuller can
                // change during the loop; returning here skips the summary and leaves the bar and
                // labels as they are.
                if (_annuller)
                {
                    return;
                }

                string AGN_Path = appPath + "\\" + rep_convert + "\\" + list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].List_Dossiers[0] + "\\" + list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Long;
                // _conserve_old == -1 means the keep-or-overwrite question has not been asked yet;
                // AskKeepOldFile is called only when an output file already exists, and its answer
                // is kept in the field for the following files.
                if (File.Exists(AGN_Path))
                {
                    if (_conserve_old == -1)
                    {
                        _conserve_old = AskKeepOldFile();

                    }

                }
                //teste l'EXISTENCE du fichier AGN
                if ((!File.Exists(AGN_Path)) || _conserve_old == 0)
                {
                    // Shows the success count so far over the checked total, e.g. "4/12".
                    toolStripStatusLabel3.Text = String.Format("{0}/{1}", file_count_sucess_fsx + file_count_sucess_fs9, chkListB_Fichiers_Conv.CheckedIndices.Count);

                    toolStripStatusLabel1.Text = String.Format(this.Phrases[25], list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Court);

                    if (frm_status_open)
                    { frm_status.textBox_status.Text += this.Phrases[26] + list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Court + "\r\n"; }

                    toolStripProgressBar1.Value += 1;
                    Refresh();

                    var Path_AGN = appPath + "\\" + rep_dalle + "\\" + list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].List_Dossiers[0] + "\\" + list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Long;

                    // Decoding sits outside any try block, so a source AGN that cannot be decoded
                    // throws out of RUNConversion instead of counting as a failure.
                    var Tile_AGN = new EvviRex.Autogen.AGNDecoder().Decode(Path_AGN);
                    AGN_objet AGNobj_initial_for_current_tile = Create_ZenrezaAGNObjet(Tile_AGN);
                    // Folder is set from the file's first source folder, so the output path built
                    // below lands in the matching subfolder of rep_convert.
                    AGNobj_initial_for_current_tile.Folder = list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].List_Dossiers[0];


                    if (frm_Groupe.chkB_inclure_Polyvegetation.Checked == false)
                    {
                        AGNobj_initial_for_current_tile.list_PolyVegetation.Clear();
                    }
                    if (frm_Groupe.chkB_inclure_RectVegetation.Checked == false)
                    {
                        AGNobj_initial_for_current_tile.list_RectangularVegetation.Clear();
                    }
                    if (frm_Groupe.chkB_inclure_GenBuilding.Checked == false)
                    {
                        AGNobj_initial_for_current_tile.list_GenericBuilding.Clear();
                    }
                    if (frm_Groupe.chkB_inclure_RowHouse.Checked == false)
                    {
                        AGNobj_initial_for_current_tile.list_RowHouse.Clear();
                    }
                    if (frm_Groupe.chkB_inclure_objects.Checked == false)
                    {
                        AGNobj_initial_for_current_tile.list_LibraryObject.Clear();
                    }
                    if (frm_Groupe.chkB_inclure_PolyBuilding.Checked == false)
                    {
                        AGNobj_initial_for_current_tile.list_PolyBuilding.Clear();
                    }

                    toolStripStatusLabel1.Text = Phrases[27];
                    
                    if (frm_status_open)
                    { 
                        frm_status.textBox_status.Text += this.Phrases[28]; 
                    }
                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text += "\r\n";
                    }

                    Refresh();

                    AGN_Poly_en_cours1 = (AGN_objet)AGNobj_initial_for_current_tile.Clone();
                    AGN_Poly_initial1 = (AGN_objet)AGNobj_initial_for_current_tile.Clone();

                    var AGNobj_final_for_current_tile = AGNobj_initial_for_current_tile;

                    // The preference filters run in a fixed order on the same object, and each
                    // sees the result of those before it; e.g. duplicates are removed after
                    // vegetation is optimised and overlaid on buildings, and building optimisation
                    // works on the deduplicated set.
                    if (frm_pref.chkB_optimise_Veget.Checked)
                    {
                        Filtrage_Veget(AGNobj_final_for_current_tile);
                    }
                    if (frm_pref.chkB_Replace_Veget.Checked)
                    {
                        Filtrage_Veget_ReplacePolybyRect(AGNobj_final_for_current_tile);
                    }

                    if (frm_pref.chkB_superpos_VegetOnBuilding.Checked == true)
                    {
                        Filtrage_BuildingOnVeget(AGNobj_final_for_current_tile);
                    }

                    if (frm_pref.chkB_optimise_doublons.Checked)
                    {
                        Filtrage_Doublons(AGNobj_final_for_current_tile);
                    }

                    if (frm_pref.chkB_optimise_Building.Checked)
                    {
                        Filtrage_Building(AGNobj_final_for_current_tile);

                    }
                    if (frm_pref.chkB_GUID_Auto_Veget.Checked)
                    {
                        // Rectangles are derived from vegetation polygons before masking and
                        // limits run.
                        Filtrage_RectVeget_from_Poly(AGNobj_final_for_current_tile);
                    }

                    if (frm_pref.chkB_optimise_Masque.Checked)
                    {
                        Filtrage_Masque(AGNobj_final_for_current_tile);
                    }

                    if (frm_limit.chkB_RectVeget_limit.Checked || frm_limit.chkB_PolyVeget_limit.Checked)
                    {
                        Filtrage_limit(AGNobj_final_for_current_tile);
                    }

                    // Polygons are dropped only after Filtrage_limit, so masking and limits can
                    // still use them, while the output keeps the derived rectangles.
                    if (frm_pref.chkB_GUID_Auto_Veget.Checked)
                    {
                        AGNobj_final_for_current_tile.list_PolyVegetation.Clear();
                    }

                    if (frm_pref.chkB_GUID_Rempl.Checked)
                    {
                        ReplaceGUID(AGNobj_final_for_current_tile);
                    }

                    if (frm_pref.chkB_buildheight_manuel.Checked)
                    {
                        ReplaceBuildingHeight_Manuel(AGNobj_final_for_current_tile);
                    }


                    // The status label is set and refreshed before each texture replacement, so it
                    // names the step while that step runs.
                    if (frm_pref.chkB_GenBuildTexture_manuel.Checked)
                    {
                        toolStripStatusLabel1.Text = Phrases[29];
                        Refresh();
                        ReplaceAGNGenericBuildingTexture_Manuel(AGNobj_final_for_current_tile);
                    }
                    if (frm_pref.chkB_RowHouseTexture_manuel.Checked)
                    {
                        toolStripStatusLabel1.Text = Phrases[30];
                        Refresh();
                        ReplaceAGNRowHouseTexture_Manuel(AGNobj_final_for_current_tile);
                    }

                    if (frm_fs9.chkB_active_fs9.Checked)
                    {
                        Replace_FS9_Data(AGNobj_final_for_current_tile);
                    }


                    //test de l'existance du répertoire d'output (évite l'erreur)
                    string Folder_output = appPath + "\\" + rep_convert + "\\" + AGNobj_final_for_current_tile.Folder;
                    // The encoders write into this folder, so it must exist before encoding.
                    if (!Directory.Exists(Folder_output))
                    {
                        Directory.CreateDirectory(Folder_output);
                    }

                    //Preview
                    if (frm_pref.chkB_preview.Checked)
                    {
                        if (conversion_en_cours || mixage_en_cours)
                        {
                            if (conversion_en_cours || mixage_en_cours)
                            {
                                MAJ_aff_preview_finale(AGNobj_final_for_current_tile, frm_Groupe);
                            }
                        }
                    }

                    toolStripStatusLabel1.Text = String.Format(Phrases[31], stg_compteur, list_Fichiers_AGN_en_cours[Convert.ToInt32(item)].Nom_Court);
                    Refresh();

                    // Each checked format rebuilds the encoder's tile from the filtered object
                    // with Create_EvmetorAGNObject and encodes it into Folder_output; an exception
                    // there counts as one failure and the loop continues.
                    if (frm_pref.rdB_out_FS9.Checked)
                    {
                        try
                        {
                            Tile_AGN = new EvviRex.Autogen.AGNTile();
                            Tile_AGN = Create_EvmetorAGNObject(AGNobj_final_for_current_tile);
                            new EvviRex.Autogen.AGNEncoder9().Encode(Tile_AGN, Folder_output);
                            file_count_sucess_fs9++;
                        }
                        catch (Exception)
                        {
                            file_count_failed++;
                        }
                    }
                    if (frm_pref.rdB_out_FSX.Checked)
                    {

                        try
                        {
                            Tile_AGN = new EvviRex.Autogen.AGNTile();
                            Tile_AGN = Create_EvmetorAGNObject(AGNobj_final_for_current_tile);
                            new EvviRex.Autogen.AGNEncoderX().Encode(Tile_AGN, Folder_output);
                            file_count_sucess_fsx++;
                        }
                        catch (Exception)
                        {
                            file_count_failed++;
                        }
                    }

                    // The working object and both snapshot clones are disposed after encoding,
                    // before the next file is loaded.
                    AGNobj_initial_for_current_tile.Dispose();
                    AGN_Poly_en_cours1.Dispose();
                    AGN_Poly_initial1.Dispose();

                }
                else
                {
                    // Skipped files count as a success for each checked format, so progress and
                    // the time estimate treat them like converted files.
                    toolStripProgressBar1.Value += 1;

                    if (frm_pref.rdB_out_FSX.Checked)
                    {
                        file_count_sucess_fsx++;
                    }
                    if (frm_pref.rdB_out_FS9.Checked)
                    {
                        file_count_sucess_fs9++;
                    }

                }
                // files_done sums both formats' counters; with 5 successes and 12 checked files,
                // GetTimeRemaining gets 5 done and 7 left, along with the start and current times.
                int files_done = file_count_sucess_fsx + file_count_sucess_fs9;
                DateTime time_now = DateTime.Now;
                String time_remain = GetTimeRemaining(time_now, time_start, files_done, chkListB_Fichiers_Conv.CheckedIndices.Count - files_done);
                toolStripStatusLabel2.Text = Phrases[78] + time_remain;
                Refresh();

            }
            // Summary lines go only to an open status form, and the lines for counts of zero are
            // left out.
            if (frm_status_open)
            { frm_status.textBox_status.Text += this.Phrases[32]; }
            if (frm_status_open)
            { frm_status.textBox_status.Text += "\r\n"; }
            if (file_count_sucess_fs9 > 0)
            {
                if (frm_status_open)
                { frm_status.textBox_status.Text += this.Phrases[33] + file_count_sucess_fs9.ToString() + "\r\n"; }
            }
            if (file_count_sucess_fsx > 0)
            {
                if (frm_status_open)
                { frm_status.textBox_status.Text += this.Phrases[34] + file_count_sucess_fsx.ToString() + "\r\n"; }
            }
            if (file_count_failed > 0)
            {
                if (frm_status_open)
                { frm_status.textBox_status.Text += this.Phrases[35] + file_count_failed.ToString() + "\r\n"; }
            }


            if (frm_status_open)
            { frm_status.textBox_status.Text += "\r\n"; }

            toolStripProgressBar1.Value = 0;
            // Clearing the time estimate and resetting the bar mark the run as finished in the
            // status strip.
            toolStripStatusLabel2.Text = "";
            Refresh();
        }



        /// <summary>
        /// Loads one source folder of AGN_par_dossier from its text export under
        /// appPath\work\&lt;rep_dalle&gt;\&lt;folder&gt;\txt and clears the object kinds excluded
        /// by frm_Groupe. It stores clones in AGN_Poly_en_cours1 and AGN_Poly_initial1 before
        /// returning the trimmed object. No preference filter runs here.
        /// </summary>
        private AGN_objet RUNConversion_2AGNobj_sans_filtre_old(AGN_par_dossier AGN_par_dossier,int index_dossier ,Form_Groupe_Pref frm_Groupe)
            {
                // The status text is prefixed with whatever stg_compteur currently holds.
                toolStripStatusLabel1.Text = stg_compteur + String.Format(this.Phrases[25], AGN_par_dossier.Nom_Court);
                var Folder_txt = appPath + "\\work\\" + rep_dalle + "\\" + AGN_par_dossier.List_Dossiers[index_dossier] + "\\txt";
                var AGNobj_initial_for_current_tile = new AGN_objet(AGN_par_dossier.Nom_Court + "an.txt", Folder_txt, AGN_par_dossier.List_Dossiers[index_dossier], GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

                if (frm_Groupe.chkB_inclure_Polyvegetation.Checked == false)
                {
                    AGNobj_initial_for_current_tile.list_PolyVegetation.Clear();
                }
                if (frm_Groupe.chkB_inclure_RectVegetation.Checked == false)
                {
                    AGNobj_initial_for_current_tile.list_RectangularVegetation.Clear();
                }
                if (frm_Groupe.chkB_inclure_GenBuilding.Checked == false)
                {
                    AGNobj_initial_for_current_tile.list_GenericBuilding.Clear();
                }
                if (frm_Groupe.chkB_inclure_RowHouse.Checked == false)
                {
                    AGNobj_initial_for_current_tile.list_RowHouse.Clear();
                }
                if (frm_Groupe.chkB_inclure_objects.Checked == false)
                {
                    AGNobj_initial_for_current_tile.list_LibraryObject.Clear();
                }
                if (frm_Groupe.chkB_inclure_PolyBuilding.Checked == false)
                {
                    AGNobj_initial_for_current_tile.list_PolyBuilding.Clear();
                }

                AGN_Poly_en_cours1 = (AGN_objet)AGNobj_initial_for_current_tile.Clone();
                AGN_Poly_initial1 = (AGN_objet)AGNobj_initial_for_current_tile.Clone();

               return AGNobj_initial_for_current_tile;

        }

        /// <summary>
        /// Loads one source folder's AGN from
        /// appPath\&lt;rep_dalle&gt;\&lt;folder&gt;\&lt;Nom_Long&gt; with Load_ZenrezaAGNobjet and
        /// empties each object list whose inclusion box is unchecked in frm_Groupe. For example,
        /// with only the two building boxes checked, both vegetation lists, the row houses and the
        /// library objects end up empty. The snapshot fields are not touched, and in the mixing
        /// path filtering happens later, on the merged object.
        /// </summary>
        private AGN_objet RUNConversion_2AGNobj_sans_filtre(AGN_par_dossier AGN_par_dossier, int index_dossier, Form_Groupe_Pref frm_Groupe)
        {
            toolStripStatusLabel1.Text = stg_compteur + String.Format(this.Phrases[25], AGN_par_dossier.Nom_Court);

            var AGN_Path = appPath + "\\" + rep_dalle + "\\" + AGN_par_dossier.List_Dossiers[index_dossier] + "\\" + AGN_par_dossier.Nom_Long;
            var AGNobj_initial_for_current_tile = Load_ZenrezaAGNobjet(AGN_Path);
            if (frm_Groupe.chkB_inclure_Polyvegetation.Checked == false)
            {
                AGNobj_initial_for_current_tile.list_PolyVegetation.Clear();
            }
            if (frm_Groupe.chkB_inclure_RectVegetation.Checked == false)
            {
                AGNobj_initial_for_current_tile.list_RectangularVegetation.Clear();
            }
            if (frm_Groupe.chkB_inclure_GenBuilding.Checked == false)
            {
                AGNobj_initial_for_current_tile.list_GenericBuilding.Clear();
            }
            if (frm_Groupe.chkB_inclure_RowHouse.Checked == false)
            {
                AGNobj_initial_for_current_tile.list_RowHouse.Clear();
            }
            if (frm_Groupe.chkB_inclure_objects.Checked == false)
            {
                AGNobj_initial_for_current_tile.list_LibraryObject.Clear();
            }
            if (frm_Groupe.chkB_inclure_PolyBuilding.Checked == false)
            {
                AGNobj_initial_for_current_tile.list_PolyBuilding.Clear();
            }
            // The caller takes the returned object; CreateAGNobjets_List disposes it after storing
            // a Clone.
            return AGNobj_initial_for_current_tile;
        }

        #endregion

        //memo:--------- Fin des Fonctions-----------------

    }


}
