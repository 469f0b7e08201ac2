/*
 * Refreshes the main form's preview panes and handles its buttons. The conversion previews first
 * reset the shared AGN_objet fields and filter flags. They then find the selected entry, load its
 * polygons from a txt cache, an AGN file or a fallback conversion, and draw the unfiltered object
 * in the small pane. A mask is then loaded or built, and a fixed chain of Filtrage_* calls runs on
 * AGN_Poly_en_cours1 before the final preview may be drawn. The mixing preview loads up to four
 * folder layers, mixes and filters them, and draws each layer beside the result. The remaining
 * handlers toggle companion windows, whose *_open booleans must match their visibility, move and
 * check folders between the two mix lists, and start or cancel a mixing run with elapsed-time
 * reporting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;
using ClipperLib;
using QuareLor;

namespace IxvaRex
{
    public partial class Form_principale : Form
    {
        /// <summary>
        /// Rebuilds the conversion preview from the txt cache kept under
        /// work\&lt;Dossier_pal&gt;\&lt;first folder&gt;\txt, and regenerates that cache when it is
        /// missing or fails Test_txt_Ok.
        /// </summary>
        private void MAJ_Aff_preview_Conv_rapide_old()
        {
            // With nothing selected, every pane shows its placeholder and the method returns
            // before any shared object or flag is touched.
            if (chkListB_Fichiers_Conv.SelectedItem == null)
            {
                // Clearing through CreateGraphics paints the control surface only once and keeps
                // nothing, so the Image assignments below are what remain after a repaint.
                pictB_preview_finale.CreateGraphics().Clear(Color.White);
                pictB_preview_avant.Image = Properties.Resources.no_agn_small;
                pictB_Masque.Image = Properties.Resources.no_agn_small;
                pictB_preview_finale.Image = Properties.Resources.no_agn_big;
               
                // Forces a repaint of the whole form so the placeholders appear at once rather
                // than at the next paint cycle.
                this.Refresh();
                return;
            }

            // The shared objects are reset to clones of an empty AGN_objet so that, if loading
            // stops early, no polygons from the previous selection reach the filters or the
            // previews.
            AGN_objet AGNObjet_empty = new AGN_objet();

            AGN_Poly_en_cours1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Poly_intermed1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Poly_en_cours1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Masque = (AGN_objet)AGNObjet_empty.Clone();

            // The filter flags and AGN_valide are cleared here; AGN_valide becomes true again only
            // after a file has actually been loaded below.
            _filtre_veget_applique = false;
            _filtre_building_OK = false;
            _filtre_doublons_OK = false;
            AGN_valide = false;
            Initilisation_pictb();



            // A fresh entry serves as the fallback; when no entry matches the selection, the
            // Nom_Court null test below ends the method.
            AGN_par_dossier AGN_fichier_selected = new AGN_par_dossier();
            AGN_fichier_selected.List_Dossiers = new List<string>();

            // Entries are matched on index_chklist against the checklist's SelectedIndex, not on
            // the displayed text; the first match wins.
            foreach (AGN_par_dossier lof in list_Fichiers_AGN_en_cours)
            {
                if (lof.index_chklist == chkListB_Fichiers_Conv.SelectedIndex)
                {
                    AGN_fichier_selected = lof;
                    AGN_fichier_selected.List_Dossiers = lof.List_Dossiers;

                    break;
                }
            }
            if (AGN_fichier_selected.Nom_Court == null)
            {
                return;
            }


            // Only List_Dossiers[0] is used, so the matched entry must hold at least one folder;
            // for example, Dossier_pal "A" and folder "B" give appPath\work\A\B\txt.
            string Folder = appPath + "\\work\\"+ AGN_fichier_selected.Dossier_pal+"\\"+ AGN_fichier_selected.List_Dossiers[0]+"\\txt";

            // A missing "<Nom_Court>an.txt" cache shows placeholders and is then regenerated from
            // the source AGN before the object is loaded.
            if (!System.IO.File.Exists(Folder + "\\" + AGN_fichier_selected.Nom_Court + "an.txt"))
            {
                pictB_preview_finale.Image = Properties.Resources.no_agn_big;
                pictB_preview_avant.Image = Properties.Resources.no_agn_small;
                this.Refresh();
                // The regeneration data is read from List_AGN_info_mono at the first selected
                // index, so that list must stay in the same order as the checklist items.
                int checkedItem = chkListB_Fichiers_Conv.SelectedIndices[0];
                string Nom = List_AGN_info_mono[checkedItem].Nom_Court;
                string Dos_pal = List_AGN_info_mono[checkedItem].Dossier_pal;
                string Dos_uniq = List_AGN_info_mono[checkedItem].Dossiers_uniq;

                AGN2AGNObject2TXT_auto_mono(Nom, Dos_uniq, Dos_pal);
                chkListB_Fichiers_Conv.Focus();
            }
            // The cache is checked again even just after regeneration; a file that still fails
            // Test_txt_Ok is regenerated a second time.
            if (!Test_txt_Ok(Folder + "\\" + AGN_fichier_selected.Nom_Court + "an.txt"))
            {
                int checkedItem = chkListB_Fichiers_Conv.SelectedIndices[0];
                string Nom = List_AGN_info_mono[checkedItem].Nom_Court;
                string Dos_pal = List_AGN_info_mono[checkedItem].Dossier_pal;
                string Dos_uniq = List_AGN_info_mono[checkedItem].Dossiers_uniq;

                AGN2AGNObject2TXT_auto_mono(Nom, Dos_uniq, Dos_pal);
                chkListB_Fichiers_Conv.Focus();
            }




            // Loads the object from the cache, passing default GUIDs parsed from the
            // generic-building and rectangle-vegetation text boxes.
            AGN_Poly_initial1 = new AGN_objet(AGN_fichier_selected.Nom_Court + "an.txt", Folder, AGN_fichier_selected.List_Dossiers[0], GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

            // The initial object is what the "before" pane shows; the filters below run only on
            // the en_cours clone.
            AGN_Poly_intermed1 = (AGN_objet)AGN_Poly_initial1.Clone();
            AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_initial1.Clone();
            AGN_valide = true;

            pictB_preview_avant.CreateGraphics().Clear(Color.White);
            pictB_preview_finale.CreateGraphics().Clear(Color.White);

           

            Affichage_mini_picture_AGN(pictB_preview_avant, AGN_Poly_initial1, true, true, true, true, true,true);
            // A mask applies when a file with the same long name exists under appPath\rep_masque;
            // its txt cache lives in work\rep_masque\txt and is built on demand with an empty
            // subfolder.
            if (File.Exists(appPath + "\\" + rep_masque + "\\" + AGN_fichier_selected.Nom_Long))
            {
                string Folder_mask = appPath + "\\work\\" + rep_masque;

                if (!File.Exists(Folder_mask + "\\txt\\" + AGN_fichier_selected.Nom_Court + "an.txt"))
                {
                    AGN2AGNObject2TXT_auto_mono(AGN_fichier_selected.Nom_Court, "", rep_masque);
                }

                
                // The mask is loaded with the folder label "Masque\<Dossier_pal>" and the same
                // default GUIDs as the main object.
                AGN_Masque = new AGN_objet(AGN_fichier_selected.Nom_Court + "an.txt", Folder_mask + "\\txt", "Masque\\"+ AGN_fichier_selected.Dossier_pal, GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));
                pictB_Masque.CreateGraphics().Clear(Color.White);
                Affichage_mini_picture_AGN(pictB_Masque, AGN_Masque, true, true, true, true, true, true);


            }
            else
            {
                pictB_Masque.Image = Properties.Resources.no_agn_small;
            }

            // A non-null Folder is taken as the sign that a file was loaded into the working copy
            // rather than left as the empty clone.
            if (AGN_Poly_en_cours1.Folder != null)
            {
                // The filters are called in this order on the working object and none of their
                // results is kept: vegetation, buildings on vegetation, mask, GUID replacement,
                // rectangles from polygons, mask again, then limit.
                Filtrage_Veget(AGN_Poly_en_cours1);
                Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                Filtrage_Masque(AGN_Poly_en_cours1);
                ReplaceGUID(AGN_Poly_en_cours1);
                Filtrage_RectVeget_from_Poly(AGN_Poly_en_cours1);
                Filtrage_Masque(AGN_Poly_en_cours1);

                Filtrage_limit(AGN_Poly_en_cours1);
                // The final preview is drawn only when the preview option is checked and a
                // conversion or mixing run is under way.
                if (frm_pref.chkB_preview.Checked)
                {
                    if (conversion_en_cours || mixage_en_cours)
                    {
                        MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                    }
                }
            }




        }
        /// <summary>
        /// Rebuilds the conversion preview by reading the AGN file directly with
        /// Load_ZenrezaAGNobjet, with no txt cache; when the file is absent, nothing is loaded and
        /// only the focus returns to the list.
        /// </summary>
        private void MAJ_Aff_preview_Conv_rapide()
        {
            if (chkListB_Fichiers_Conv.SelectedItem == null)
            {
                pictB_preview_finale.CreateGraphics().Clear(Color.White);
                pictB_preview_avant.Image = Properties.Resources.no_agn_small;
                pictB_Masque.Image = Properties.Resources.no_agn_small;
                pictB_preview_finale.Image = Properties.Resources.no_agn_big;

                this.Refresh();
                return;
            }

            AGN_objet AGNObjet_empty = new AGN_objet();

            AGN_Poly_en_cours1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Poly_intermed1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Poly_en_cours1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Masque = (AGN_objet)AGNObjet_empty.Clone();

            _filtre_veget_applique = false;
            _filtre_building_OK = false;
            _filtre_doublons_OK = false;
            AGN_valide = false;
            Initilisation_pictb();



            AGN_par_dossier AGN_fichier_selected = new AGN_par_dossier();
            AGN_fichier_selected.List_Dossiers = new List<string>();

            foreach (AGN_par_dossier lof in list_Fichiers_AGN_en_cours)
            {
                if (lof.index_chklist == chkListB_Fichiers_Conv.SelectedIndex)
                {
                    AGN_fichier_selected = lof;
                    AGN_fichier_selected.List_Dossiers = lof.List_Dossiers;

                    break;
                }
            }
            if (AGN_fichier_selected.Nom_Court == null)
            {
                return;
            }


            // The path is appPath\<rep_en_cours>\<first folder>\<Nom_Long>, so the entry needs at
            // least one folder.
            string Folder = appPath + "\\" + rep_en_cours + "\\" + AGN_fichier_selected.List_Dossiers[0] + "\\" + AGN_fichier_selected.Nom_Long;


            if (System.IO.File.Exists(Folder))
            {
                AGN_Poly_initial1 = Load_ZenrezaAGNobjet(Folder);
                AGN_Poly_intermed1 = (AGN_objet)AGN_Poly_initial1.Clone();
                AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_initial1.Clone();
                AGN_valide = true;

                pictB_preview_avant.CreateGraphics().Clear(Color.White);
                pictB_preview_finale.CreateGraphics().Clear(Color.White);
                // While idle the "before" pane is always drawn; during a conversion or mixing run
                // it is drawn only if the preview option is checked.
                if (frm_pref.chkB_preview.Checked || (!conversion_en_cours && !mixage_en_cours))
                {
                    Affichage_mini_picture_AGN(pictB_preview_avant, AGN_Poly_initial1, true, true, true, true, true, true);
                }

                // The mask bitmap is built from the loaded object at the width of the mask pane's
                // current image, so that pane must already hold an image at this point.
                Bitmap masque_Merge = GetMasquePoly_en_cours(AGN_Poly_initial1, pictB_Masque.Image.Width);
                pictB_Masque.Image = masque_Merge;
                if (frm_pref.chkB_preview.Checked || (!conversion_en_cours && !mixage_en_cours))
                {
                    Affichage_mini_picture_AGN(pictB_Masque, AGN_Masque, true, true, true, true, true, true);
                }


                // This filter order differs from the cache-based preview: vegetation, GUID
                // replacement, rectangles from polygons, polygon-to-rectangle replacement,
                // buildings on vegetation, mask, then limit.
                if (AGN_Poly_en_cours1.Folder != null)
                {
                    Filtrage_Veget(AGN_Poly_en_cours1);
                    ReplaceGUID(AGN_Poly_en_cours1);
                    Filtrage_RectVeget_from_Poly(AGN_Poly_en_cours1);
                    Filtrage_Veget_ReplacePolybyRect(AGN_Poly_en_cours1);
                    Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                    Filtrage_Masque(AGN_Poly_en_cours1);


                    Filtrage_limit(AGN_Poly_en_cours1);
                    // The same idle-or-preview rule as above decides whether the final preview is
                    // drawn.
                    if (frm_pref.chkB_preview.Checked || (!conversion_en_cours && !mixage_en_cours))
                    {
                        MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                    }

                }
            }

            // Focus is returned to the file list whether or not the file was found.
            chkListB_Fichiers_Conv.Focus();

        }

        /// <summary>
        /// Reads the AGN file at appPath\&lt;Dossier_pal&gt;\&lt;first folder&gt;\&lt;Nom_Long&gt;
        /// with AGNFile2AGNobj_by_evmetor, and falls back to AGN2AGNObject2TXT_Fs9_mono when that
        /// read yields no Location.
        /// </summary>
        private void MAJ_Aff_preview_Conv_rapide_New()
        {
            if (chkListB_Fichiers_Conv.SelectedItem == null)
            {
                pictB_preview_finale.CreateGraphics().Clear(Color.White);
                pictB_preview_avant.Image = Properties.Resources.no_agn_small;
                pictB_Masque.Image = Properties.Resources.no_agn_small;
                pictB_preview_finale.Image = Properties.Resources.no_agn_big;

                this.Refresh();
                return;
            }

            AGN_objet AGNObjet_empty = new AGN_objet();

            AGN_Poly_en_cours1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Poly_intermed1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Poly_en_cours1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Masque = (AGN_objet)AGNObjet_empty.Clone();

            _filtre_veget_applique = false;
            _filtre_building_OK = false;
            _filtre_doublons_OK = false;
            AGN_valide = false;
            Initilisation_pictb();



            AGN_par_dossier AGN_fichier_selected = new AGN_par_dossier();
            AGN_fichier_selected.List_Dossiers = new List<string>();

            foreach (AGN_par_dossier lof in list_Fichiers_AGN_en_cours)
            {
                if (lof.index_chklist == chkListB_Fichiers_Conv.SelectedIndex)
                {
                    AGN_fichier_selected = lof;
                    AGN_fichier_selected.List_Dossiers = lof.List_Dossiers;

                    break;
                }
            }
            if (AGN_fichier_selected.Nom_Court == null)
            {
                return;
            }


            string Path_file_new = appPath + "\\" + AGN_fichier_selected.Dossier_pal + "\\" + AGN_fichier_selected.List_Dossiers[0] + "\\" + AGN_fichier_selected.Nom_Long;

            AGN_Poly_initial1 = AGNFile2AGNobj_by_evmetor(Path_file_new);
            // A null Location on the returned object is treated as a failed direct read.
            if (AGN_Poly_initial1.Location == null)
            {
                AGN_Poly_initial1 = AGN2AGNObject2TXT_Fs9_mono(AGN_fichier_selected);
            }

            AGN_Poly_intermed1 = (AGN_objet)AGN_Poly_initial1.Clone();
            AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_initial1.Clone();
            AGN_valide = true;

           
            pictB_preview_avant.CreateGraphics().Clear(Color.White);
            pictB_preview_finale.CreateGraphics().Clear(Color.White);
            Affichage_mini_picture_AGN(pictB_preview_avant, AGN_Poly_initial1, true, true, true, true, true, true);

            // The mask is handled as in the cache-based preview: it is looked up by long name in
            // rep_masque and its txt cache is built on demand.
            if (File.Exists(appPath + "\\" + rep_masque + "\\" + AGN_fichier_selected.Nom_Long))
            {
                string Folder_mask = appPath + "\\work\\" + rep_masque;

                if (!File.Exists(Folder_mask + "\\txt\\" + AGN_fichier_selected.Nom_Court + "an.txt"))
                {
                    AGN2AGNObject2TXT_auto_mono(AGN_fichier_selected.Nom_Court, "", rep_masque);
                }


                AGN_Masque = new AGN_objet(AGN_fichier_selected.Nom_Court + "an.txt", Folder_mask + "\\txt", "Masque\\" + AGN_fichier_selected.Dossier_pal, GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));
                pictB_Masque.CreateGraphics().Clear(Color.White);
                Affichage_mini_picture_AGN(pictB_Masque, AGN_Masque, true, true, true, true, true, true);


            }
            else
            {
                pictB_Masque.Image = Properties.Resources.no_agn_small;
            }

            // Here Location, not Folder, decides whether the filter chain runs.
            if (AGN_Poly_en_cours1.Location != null)
            {
                // Filter order here: vegetation, buildings on vegetation, GUID replacement,
                // rectangles from polygons, mask, then limit.
                Filtrage_Veget(AGN_Poly_en_cours1);
                Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                ReplaceGUID(AGN_Poly_en_cours1);
                Filtrage_RectVeget_from_Poly(AGN_Poly_en_cours1);
                Filtrage_Masque(AGN_Poly_en_cours1);

                Filtrage_limit(AGN_Poly_en_cours1);
                // The final preview appears only when the option is checked and a conversion or
                // mixing run is active.
                if (frm_pref.chkB_preview.Checked)
                {
                        if (conversion_en_cours || mixage_en_cours)
                        {
                            MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                        }
                    
                }
            }




        }
        /// <summary>
        /// Rebuilds the mixing preview for the selected file. It copies the matching entry into the
        /// form's AGN_fichier_selected field, makes sure each folder's txt cache exists, loads up
        /// to four layers, then mixes and filters them for display.
        /// </summary>
        private void MAJ_aff_preview_Mixage_rapide_old()
        {
            // With no selection, the four layer panes and the mix pane show placeholders and
            // nothing is reset.
            if (chkListB_Fichiers_Mixage.SelectedItem == null)
            {
                pictB_preview_mix01.Image = Properties.Resources.no_agn_small2;
                pictB_preview_mix02.Image = Properties.Resources.no_agn_small2;
                pictB_preview_mix03.Image = Properties.Resources.no_agn_small2;
                pictB_preview_mix04.Image = Properties.Resources.no_agn_small2;
                pictB_previewmixage.Image = Properties.Resources.no_agn_big;
                return;
            }

            AGN_objet AGNObjet_empty = new AGN_objet();

            AGN_Poly_en_cours1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Poly_intermed1 = (AGN_objet)AGNObjet_empty.Clone();
            AGN_Poly_en_cours1 = (AGN_objet)AGNObjet_empty.Clone();
            AGNobj01 = (AGN_objet)AGNObjet_empty.Clone();
            AGNobj02 = (AGN_objet)AGNObjet_empty.Clone();
            AGNobj03 = (AGN_objet)AGNObjet_empty.Clone();
            AGNobj04 = (AGN_objet)AGNObjet_empty.Clone();

            _filtre_veget_applique = false;
            _filtre_building_OK = false;
            _filtre_doublons_OK = false;
            // Unlike the conversion previews, this reset also clears _chkB_group_OK.
            _chkB_group_OK = false;
            AGN_valide = false;
            Initilisation_pictb();


            // AGN_fichier_selected is the form field here; only its folder list is reset, so when
            // nothing matches, its other fields keep the previous selection's values.
            AGN_fichier_selected.List_Dossiers = new List<string>();

            for (int i = 0; i < list_AGN_par_dossier_chkBlist_mix.Count; i++)
            {
                // Entries are matched on Nom_Court against the selected item's text, and the first
                // match wins.
                if (list_AGN_par_dossier_chkBlist_mix[i].Nom_Court == chkListB_Fichiers_Mixage.SelectedItem.ToString())
                {
                    AGN_fichier_selected.Dossier_pal = list_AGN_par_dossier_chkBlist_mix[i].Dossier_pal;
                    AGN_fichier_selected.index_chklist = list_AGN_par_dossier_chkBlist_mix[i].index_chklist;
                    AGN_fichier_selected.Nom_Court = list_AGN_par_dossier_chkBlist_mix[i].Nom_Court;
                    AGN_fichier_selected.Nom_Long = list_AGN_par_dossier_chkBlist_mix[i].Nom_Long;
                    // ToList gives the selection its own folder list, separate from the entry's
                    // list.
                    AGN_fichier_selected.List_Dossiers = list_AGN_par_dossier_chkBlist_mix[i].List_Dossiers.ToList();
                    break;
                }
            }

            // Every folder of the selection gets its cache checked; with three folders, three
            // "<Nom_Court>an.txt" files are tested and any missing one is regenerated.
            for (int d = 0; d < AGN_fichier_selected.List_Dossiers.Count; d++)
            {
                string Folder = appPath + "\\work\\" + AGN_fichier_selected.Dossier_pal + "\\" + AGN_fichier_selected.List_Dossiers[d] + "\\txt";

                if (!System.IO.File.Exists(Folder + "\\" + AGN_fichier_selected.Nom_Court + "an.txt"))
                {
                    string Nom = AGN_fichier_selected.Nom_Court;
                    string Dos_pal = AGN_fichier_selected.Dossier_pal;
                    string Dos_uniq = AGN_fichier_selected.List_Dossiers[d];

                    AGN2AGNObject2TXT_auto_mono(Nom, Dos_uniq, Dos_pal);
                    chkListB_Fichiers_Mixage.Focus();
                }

            }

            // Only the first four folders become layer objects and panes; a fifth folder still has
            // its cache checked above but is not shown here.
            if (AGN_fichier_selected.List_Dossiers.Count>0)
            {
                AGNobj01 = Get_AGNobj_fromAGN_par_dossier(AGN_fichier_selected, 0);
            }
            if (AGN_fichier_selected.List_Dossiers.Count > 1)
            {
                AGNobj02 = Get_AGNobj_fromAGN_par_dossier(AGN_fichier_selected, 1);
            }
            if (AGN_fichier_selected.List_Dossiers.Count > 2)
            {
                AGNobj03 = Get_AGNobj_fromAGN_par_dossier(AGN_fichier_selected, 2);
            }
            if (AGN_fichier_selected.List_Dossiers.Count > 3)
            {
                AGNobj04 = Get_AGNobj_fromAGN_par_dossier(AGN_fichier_selected, 3);
            }

            // The mixed result becomes the initial object. The clone assigned to en_cours1 is then
            // replaced by the filtered result from RUNConversion_2AGNobj_avec_filtre_simple.
            AGN_Poly_initial1 = Mixage_AGN_par_couches_old(AGN_fichier_selected);
            AGN_Poly_intermed1 = (AGN_objet)AGN_Poly_initial1.Clone();
            AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_initial1.Clone();
            AGN_valide = true;
            
            AGN_Poly_en_cours1 = RUNConversion_2AGNobj_avec_filtre_simple(AGN_Poly_initial1);

            // A non-null Folder marks a loaded layer; each layer is drawn with the group settings
            // window that GetFormGroup picks for it.
            if (AGNobj01.Folder != null)
            {
                Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNobj01, GetFormGroup(AGNobj01));
            }
            if (AGNobj02.Folder != null)
            {
                Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNobj02, GetFormGroup(AGNobj02));
            }
            if (AGNobj03.Folder != null)
            {
                Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNobj03, GetFormGroup(AGNobj03));

            }
            if (AGNobj04.Folder != null)
            {
                Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNobj04, GetFormGroup(AGNobj04));

            }
            // The mixed and filtered result is drawn with the frm_Mixage settings.
            Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1,frm_Mixage);




        }
        /// <summary>
        /// Clears the conversion file list, unchecks every folder, and rebuilds the file list from
        /// rep_en_cours.
        /// </summary>
        private void btn_dossier_checkNone_Click(object sender, EventArgs e)
        {
            chkListB_Fichiers_Conv.Items.Clear();
            checked_file_all = false;
            // The count is taken after Clear, so at this moment it reads "0 / 0" followed by
            // Phrases[92].
            lbl_nb_fichiers.Text = chkListB_Fichiers_Conv.CheckedItems.Count + " / " + chkListB_Fichiers_Conv.Items.Count+" "+Phrases[92];
            for (int j = 0; j < chkListB_Dossier_Conv.Items.Count; j++)
            {
                chkListB_Dossier_Conv.SetItemChecked(j, false);
            }
            MAJ_fichiers_conv(rep_en_cours);
        }
        private void btn_purge_Click(object sender, EventArgs e)
        {
            Purge(true);
        }
        /// <summary>
        /// Toggles the preferences window, and frm_pref_open must track its visibility; when shown,
        /// it sits 12 px right of the main form, aligned on its top edge.
        /// </summary>
        private void btn_parametres_Click(object sender, EventArgs e)
        {
            if (frm_pref_open == true)
            {
                frm_pref.Hide();
                frm_pref_open = false;
            }
            else
            {
                frm_pref_open = true;
                frm_pref.Location = new Point(this.Location.X + this.Width + 12, Location.Y);
                frm_pref.Show();
            }
        }
        /// <summary>
        /// The limit window opens 12 px right of the preferences window, using that window's
        /// position even if it is hidden.
        /// </summary>
        private void btn_Limit_Click(object sender, EventArgs e)
        {
            if (frm_limit_open)
            {
                frm_limit.Hide();
                frm_limit_open = false;
            }
            else
            {
                frm_limit_open = true;
                frm_limit.Location = new Point(frm_pref.Location.X + frm_pref.Width + 12, frm_pref.Location.Y);
                frm_limit.Show();
            }
        }
        /// <summary>
        /// Moves the selected folder from mix list 1 to list 2. The checked state is read before
        /// RemoveAt and copied to the newly appended last item; the mix file list is then rebuilt
        /// from rep_dalle.
        /// </summary>
        private void bnt_mixage_1to2_Click(object sender, EventArgs e)
        {
            int ind = chkListB_Dossier_Mixage01.SelectedIndex;
            if (ind == -1) { return; }
            chkListB_Dossier_Mixage02.Items.Add(chkListB_Dossier_Mixage01.Items[ind]);
            if(chkListB_Dossier_Mixage01.GetItemChecked(ind))
            {
                int nb = chkListB_Dossier_Mixage02.Items.Count-1;
                chkListB_Dossier_Mixage02.SetItemChecked(nb,true);
            }
            chkListB_Dossier_Mixage01.Items.RemoveAt(ind);
            MAJ_fichiers_mix(rep_dalle);
        }
        /// <summary>
        /// The reverse move from list 2 to list 1, keeping the checked state in the same way.
        /// </summary>
        private void bnt_mixage_2to1_Click(object sender, EventArgs e)
        {
            int ind = chkListB_Dossier_Mixage02.SelectedIndex;
            if (ind == -1) { return; }
            chkListB_Dossier_Mixage01.Items.Add(chkListB_Dossier_Mixage02.Items[ind]);
            if (chkListB_Dossier_Mixage02.GetItemChecked(ind))
            {
                int nb = chkListB_Dossier_Mixage01.Items.Count - 1;
                chkListB_Dossier_Mixage01.SetItemChecked(nb, true);
            }
            chkListB_Dossier_Mixage02.Items.RemoveAt(ind);
            MAJ_fichiers_mix(rep_dalle);
        }
        /// <summary>
        /// Toggles the group-1 settings window, placed 12 px right of the preferences window, and
        /// keeps frm_Groupe_open_01 in step.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (frm_Groupe_open_01 == true)
            {
                frm_Groupe01.Hide();
                frm_Groupe_open_01 = false;
            }
            else
            {
                frm_Groupe_open_01 = true;
                frm_Groupe01.Location =  frm_Groupe01.Location= new Point(frm_pref.Location.X + frm_pref.Width + 12, frm_pref.Location.Y);
                frm_Groupe01.Show();
            }
        }
        /// <summary>
        /// Rebuilds the mix file list from rep_dalle.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            MAJ_fichiers_mix(rep_dalle);
        }
        /// <summary>
        /// Checks every folder in mix list 1 and rebuilds the file list; the checked_file_all_mix01
        /// flag is set afterwards.
        /// </summary>
        private void btn_mix_dossier_checkall_01_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < chkListB_Dossier_Mixage01.Items.Count; j++)
            {
                chkListB_Dossier_Mixage01.SetItemChecked(j, true);
            }
            MAJ_fichiers_mix(rep_dalle);
            checked_file_all_mix01 = true;
        }
        /// <summary>
        /// Unchecks every folder in mix list 1, rebuilds the file list, and clears the flag.
        /// </summary>
        private void btn_mix_dossier_checkNone_01_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < chkListB_Dossier_Mixage01.Items.Count; j++)
            {
                chkListB_Dossier_Mixage01.SetItemChecked(j, false);
            }
            MAJ_fichiers_mix(rep_dalle);
            checked_file_all_mix01 = false;
        }
        /// <summary>
        /// Checks every folder in mix list 2, rebuilds the file list, and sets
        /// checked_file_all_mix02.
        /// </summary>
        private void btn_mix_dossier_checkall_02_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < chkListB_Dossier_Mixage02.Items.Count; j++)
            {
                chkListB_Dossier_Mixage02.SetItemChecked(j, true);
            }
            MAJ_fichiers_mix(rep_dalle);
            checked_file_all_mix02 = true;
        }
        /// <summary>
        /// Unchecks every folder in mix list 2, rebuilds the file list, and clears
        /// checked_file_all_mix02.
        /// </summary>
        private void btn_mix_dossier_checkNone_02_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < chkListB_Dossier_Mixage02.Items.Count; j++)
            {
                chkListB_Dossier_Mixage02.SetItemChecked(j, false);
            }
            MAJ_fichiers_mix(rep_dalle);
            checked_file_all_mix02 = false;
        }
        private void btn_check_all_mix_Click(object sender, EventArgs e)
        {
            CheckAll_mix_files();
        }
        /// <summary>
        /// Unchecking all mix files is done by rebuilding the file list from rep_dalle.
        /// </summary>
        private void btn_check_none_mix_Click(object sender, EventArgs e)
        {
            MAJ_fichiers_mix(rep_dalle);
        }

        /// <summary>
        /// The group-2 settings window opens 15 px below the group-1 window, using that window's
        /// position even if it is hidden.
        /// </summary>
        private void btn_mix_dossier_param_02_Click(object sender, EventArgs e)
        {
            if (frm_Groupe_open_02 == true)
            {
                frm_Groupe02.Hide();
                frm_Groupe_open_02 = false;
            }
            else
            {
                frm_Groupe_open_02 = true;
                frm_Groupe02.Location = new Point(frm_Groupe01.Location.X, frm_Groupe01.Location.Y + frm_Groupe01.Height + 15);
                frm_Groupe02.Show();
            }
        }
        /// <summary>
        /// Same toggle and placement as the group-1 button above, sharing frm_Groupe_open_01.
        /// </summary>
        private void btn_mix_dossier_param_01_Click(object sender, EventArgs e)
        {
            if (frm_Groupe_open_01 == true)
            {
                frm_Groupe01.Hide();
                frm_Groupe_open_01 = false;
            }
            else
            {
                frm_Groupe_open_01 = true;
                frm_Groupe01.Location = new Point(frm_pref.Location.X + frm_pref.Width + 12, frm_pref.Location.Y);
                frm_Groupe01.Show();
            }
        }
        /// <summary>
        /// Runs the automatic AGN-to-txt conversion for the current set of files.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            AGN2AGNObject2TXT_auto();
        }

        /// <summary>
        /// The button is both start and cancel; its text equals Phrases[71] only while a mixing run
        /// is marked active.
        /// </summary>
        private void btn_mixage_Click(object sender, EventArgs e)
        {


            DateTime Start = DateTime.Now;

            if (btn_mixage.Text == Phrases[71])
            {
                // The cancel prompt defaults to No; Yes sets _annuller and clears mixage_en_cours
                // and the counter, while No clears _annuller.
                DialogResult dlgRes = (MessageBox.Show(Phrases[73], Phrases[74], 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2));
                if (dlgRes == DialogResult.Yes)
                {
                    _annuller = true;
                    // Status text is appended only when the status window is open.
                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text += Phrases[72];
                    }
                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text += "\r\n";
                    }
                    
                    stg_compteur = "";
                    mixage_en_cours = false;
                }
                if (dlgRes == DialogResult.No)
                {
                    _annuller = false;
                }

            }
            else
            {
                // A run starts only if the mix list has at least one checked item. The text
                // switches to Phrases[71] first, so the same button reads as cancel while
                // MixageAGNChecked_and_write2AGN runs.
                if (chkListB_Fichiers_Mixage.Items.Count > 0)
                {
                    if (chkListB_Fichiers_Mixage.CheckedItems.Count > 0)
                    {

                        mixage_en_cours = true;

                        stg_compteur = "";
                        btn_mixage.Text = Phrases[71];

                        MixageAGNChecked_and_write2AGN();
                     
                        // After the run, the status box is scrolled to its caret and the progress
                        // bar and label are reset.
                        frm_status.textBox_status.ScrollToCaret();
                        frm_status.textBox_status.Focus();

                        toolStripProgressBar1.Value = 0;
                        toolStripStatusLabel1.Text = "";

                        // Elapsed time is shown as two-digit hours, minutes and seconds; for
                        // example, 1 h 5 min 7 s gives "01", "05" and "07" for Phrases[69].
                        // TimeSpan.Hours drops whole days.
                        TimeSpan Stop_Compute = DateTime.Now - Start;
                        string h;
                        string m;
                        string s;
                        if (Stop_Compute.Hours < 10)
                        {
                            h = "0" + Stop_Compute.Hours;
                        }
                        else
                        {
                            h = Stop_Compute.Hours.ToString();
                        }
                        if (Stop_Compute.Minutes < 10)
                        {
                            m = "0" + Stop_Compute.Minutes;
                        }
                        else
                        {
                            m = Stop_Compute.Minutes.ToString();
                        }
                        if (Stop_Compute.Seconds < 10)
                        {
                            s = "0" + Stop_Compute.Seconds;
                        }
                        else
                        {
                            s = Stop_Compute.Seconds.ToString();
                        }
                        toolStripStatusLabel3.Text = "";
                        toolStripStatusLabel1.Text = String.Format(Phrases[69], h, m, s);
                        stg_compteur = "";

                    }
                }

                // This runs even when nothing was checked: the button returns to its start text
                // and both run flags are cleared.
                btn_mixage.Text = Phrases[70];
                _annuller = false;
                mixage_en_cours = false;
            }




        }
        /// <summary>
        /// A right click opens the conversion output folder in the shell; other buttons do nothing
        /// here.
        /// </summary>
        private void btn_folder_convert_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
               Process.Start(appPath + "\\" + rep_convert);
            }
        }
        /// <summary>
        /// A right click opens the mixing output folder rep_merge in the shell.
        /// </summary>
        private void btn_folder_mixage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Process.Start(appPath + "\\" + rep_merge);
            }
        }
    }
}
