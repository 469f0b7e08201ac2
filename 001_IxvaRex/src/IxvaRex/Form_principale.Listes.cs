/*
 * Event handlers and helpers of the main form that react to preference controls and keep the
 * folder and file check lists matched to the folders on disk. The vegetation, building, GUID and
 * tree-width handlers follow one pattern. Each returns at once when tab 2 is selected, rebuilds
 * parts of AGN_Poly_en_cours1 from the copies AGN_Poly_initial1 or AGN_Poly_intermed1, reruns the
 * Filtrage_* passes in a fixed order, then redraws the preview of the active tab. The list helpers
 * rebuild CheckedListBox contents from subfolders under appPath, carrying each folder's check
 * state over by exact name. They also merge .agn files found in several folders into one
 * AGN_par_dossier per short name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using QuareLor;
using System.Drawing.Imaging;
using SharpKml.Engine;
using ClipperLib;
using System.Diagnostics;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace IxvaRex
{
    public partial class Form_principale : Form
    {





        //--------------------------------------------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------------------------------------------
        private void chkB_optimise_Veget_CheckedChanged(object sender, EventArgs e)
        {
            // On tab 2 this handler does nothing, so a toggle there leaves AGN_Poly_en_cours1 as
            // it was until another handler rebuilds it.
            if (tabCtrl_principale.SelectedIndex == 2)
            {
                return;
            }
            // Work is done only when an object is loaded and it has polygon vegetation; with no
            // Folder or an empty list_PolyVegetation the toggle changes no data and no preview.
            if (AGN_Poly_en_cours1.Folder != null && AGN_Poly_en_cours1.list_PolyVegetation.Count > 0)
            {
                if (frm_pref.chkB_optimise_Veget.Checked == false)
                {
                    // Unchecking restores the rectangular vegetation from the initial object into
                    // a new list, so later filters on the current object cannot change the
                    // membership of the initial list. Setting slide_veget_value to -1 makes the
                    // next slider release differ from the stored value, so trkB_vegetation_MouseUp
                    // refilters instead of skipping.
                    AGN_Poly_en_cours1.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
                    slide_veget_value = -1;
                }

                // The passes run in this order: building-on-vegetation, then Filtrage_Veget and
                // Filtrage_Masque when optimisation is on, then Filtrage_limit when either limit
                // box is checked.
                if ((frm_pref.chkB_superpos_VegetOnBuilding.Checked == true))
                {
                    Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                }

                if (frm_pref.chkB_optimise_Veget.Checked == true)
                {
                    Filtrage_Veget(AGN_Poly_en_cours1);
                    Filtrage_Masque(AGN_Poly_en_cours1);
                }

                // Filtrage_limit runs only if at least one of the two limit boxes on frm_limit is
                // checked.
                if (frm_limit.chkB_RectVeget_limit.Checked == true || frm_limit.chkB_PolyVeget_limit.Checked == true)
                {
                    Filtrage_limit(AGN_Poly_en_cours1);
                }

                // Preview refresh depends on the tab: tab 0 redraws the final preview with
                // frm_Groupe01, tab 1 redraws the mixing preview and then each of the four mixing
                // slots that has a Folder.
                if (tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked == true)
                {
                    MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                }
                if (tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked == true)
                {
                    // Each of the four slots is redrawn with the form group that GetFormGroup
                    // returns for that slot's object; a slot whose Folder is null keeps its old
                    // picture.
                    Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage);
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
                }
            }
            //-----------------------------------------------------------------
        }

 
        //--------------------------------------------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------------------------------------------
        private void rdB_out_FS9_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing happens when the radio button is unchecked; the FS9 form is only ever shown
            // here, never hidden.
            if (frm_pref.rdB_out_FS9.Checked == true)
            {
                // frm_fs9_open stops a second Show call each time the button is rechecked; this
                // handler never sets it back to false.
                if (frm_fs9_open == false)
                {
                    frm_fs9_open = true;
                    // Places the FS9 form to the right of both the main form and the preferences
                    // form, with a 24-pixel gap, and aligned with the main form's top edge.
                    frm_fs9.Location = new Point(this.Location.X + this.Width + frm_pref.Width + 24, this.Location.Y);
                    frm_fs9.Show();
                }
            }
        }
        //--------------------------------------------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------------------------------------------
        private void chkB_superpos_VegetOnBuilding_CheckedChanged(object sender, EventArgs e)
        {
            // Same tab 2 guard as the other filter handlers: the data is not touched while that
            // tab is active.
            if (tabCtrl_principale.SelectedIndex == 2)
            {
                return;
            }
            // This handler requires rectangular vegetation, where the optimise handler requires
            // polygon vegetation; an object with only one of the two kinds reacts to just one of
            // the handlers.
            if (AGN_Poly_en_cours1.Folder != null && AGN_Poly_en_cours1.list_RectangularVegetation.Count > 0)
            {
                
                
                if (frm_pref.chkB_superpos_VegetOnBuilding.Checked == false)
                {
                    // Unchecking restores both rectangular vegetation from the initial object and
                    // generic buildings from the intermediate object, then reruns the other passes
                    // without the building-on-vegetation pass.
                    AGN_Poly_en_cours1.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
                    AGN_Poly_en_cours1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_intermed1.list_GenericBuilding);
                    Filtrage_Veget(AGN_Poly_en_cours1);
                    Filtrage_Masque(AGN_Poly_en_cours1);
                    Filtrage_limit(AGN_Poly_en_cours1);
                }

                // Checking runs building-on-vegetation first so that the vegetation, mask and
                // limit passes see its result.
                if (frm_pref.chkB_superpos_VegetOnBuilding.Checked == true)
                {
                    Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                    Filtrage_Veget(AGN_Poly_en_cours1);
                    Filtrage_Masque(AGN_Poly_en_cours1);
                    Filtrage_limit(AGN_Poly_en_cours1);
                }
                // Refreshes the preview of the active tab exactly as the optimise handler does.
                if (tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked == true)
                {
                    MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                }
                if (tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked == true)
                {
                    Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage);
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
                }
            }
        }

        /// <summary>
        /// Toggles GUID replacement on the loaded object and refilters it, then refreshes the
        /// preview of the active tab.
        /// </summary>
        private void chkB_GUID_Rempl_CheckedChanged(object sender, EventArgs e)
        {
            if (tabCtrl_principale.SelectedIndex == 2)
            {
                return;
            }
            if (AGN_Poly_en_cours1.Folder != null)
            {

                
                if (frm_pref.chkB_GUID_Rempl.Checked == false)
                {
                    // Unchecking replaces the whole current object with a clone of the
                    // intermediate object, which drops every earlier replacement and filter
                    // result; the three passes then run again. The building-on-vegetation pass is
                    // not run on this path.
                    AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_intermed1.Clone();
                    Filtrage_Veget(AGN_Poly_en_cours1);
                    Filtrage_Masque(AGN_Poly_en_cours1);
                    Filtrage_limit(AGN_Poly_en_cours1);
                }

                if (frm_pref.chkB_GUID_Rempl.Checked == true)
                {
                    // Checking calls ReplaceGUID before any filter so that the
                    // building-on-vegetation, vegetation, mask and limit passes run on the
                    // replaced objects.
                    ReplaceGUID(AGN_Poly_en_cours1);
                    Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                    Filtrage_Veget(AGN_Poly_en_cours1);
                    Filtrage_Masque(AGN_Poly_en_cours1);
                    Filtrage_limit(AGN_Poly_en_cours1);
                }
                // Same two-tab preview refresh as the other handlers.
                if (tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked == true)
                {
                    MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                }
                if (tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked == true)
                {
                    Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage);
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
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        private void trkB_Building_MouseUp(object sender, EventArgs e)
        {
            // Releasing the building slider only records its value and clears _filtre_building_OK
            // while building optimisation is on; it runs no filter and no preview refresh itself.
            if (tabCtrl_principale.SelectedIndex == 2)
            {
                return;
            }
            if (AGN_Poly_en_cours1.Folder != null)
            {
                if (frm_pref.chkB_optimise_Building.Checked == true)
                {
                    slide_build_value = frm_pref.trkB_Building.Value;
                    _filtre_building_OK = false;
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        private void trkB_vegetation_MouseUp(object sender, EventArgs e)
        {
            // Tab 2 guard as in the other slider handlers.
            if (tabCtrl_principale.SelectedIndex == 2)
            {
                return;
            }
            if (AGN_Poly_en_cours1.Folder != null)
            {
                // Three conditions must all hold: optimisation is on, the slider value differs
                // from the last one filtered, and polygon vegetation exists. Releasing the thumb
                // at the same value, for example 40 after 40, does no work.
                if (frm_pref.chkB_optimise_Veget.Checked == true && frm_pref.trkB_vegetation.Value != slide_veget_value && AGN_Poly_en_cours1.list_PolyVegetation.Count > 0)
                {
                    // Vegetation is rebuilt from the initial list on every run, so each slider
                    // value filters the original data rather than the result of the previous
                    // value.
                    AGN_Poly_en_cours1.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
                    Filtrage_Veget(AGN_Poly_en_cours1);
                    // The value is stored only after Filtrage_Veget has run, so the next release
                    // is compared with the value actually applied.
                    slide_veget_value = frm_pref.trkB_vegetation.Value;
                    // Here building-on-vegetation runs after Filtrage_Veget, which is the reverse
                    // of the order used in chkB_superpos_VegetOnBuilding_CheckedChanged.
                    Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                    Filtrage_Masque(AGN_Poly_en_cours1);
                    Filtrage_limit(AGN_Poly_en_cours1);
                    if (tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked == true)
                    {
                        MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                    }
                    if (tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked == true)
                    {
                        // On the mixing tab the main picture is redrawn through
                        // MAJ_aff_preview_mixage rather than Affichage_mini_picture_AGN_frm, and
                        // the four slots follow.
                        MAJ_aff_preview_mixage(AGN_Poly_en_cours1, pictB_previewmixage);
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
                    }
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        private void trkB_widthtree_MouseUp(object sender, EventArgs e)
        {
            // The tree width and density are copied from frm_replace before the tab guard, so they
            // are updated even when tab 2 returns early.
            tree_width = frm_replace.width_tree;
            density = frm_replace.density;
            if (tabCtrl_principale.SelectedIndex == 2)
            {
                return;
            }
            // Runs only when an object is loaded and vegetation replacement is checked; otherwise
            // the copied values are kept for later use.
            if (AGN_Poly_en_cours1.Folder != null && frm_pref.chkB_Replace_Veget.Checked == true)
            {
                // Both vegetation lists are restored from the initial object, because
                // Filtrage_Veget_ReplacePolybyRect may turn polygons into rectangles and must
                // start from the original polygons each time.
                AGN_Poly_en_cours1.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
                AGN_Poly_en_cours1.list_PolyVegetation = new List<ligne_AGNPolyVegetation>(AGN_Poly_initial1.list_PolyVegetation);
                Filtrage_Veget_ReplacePolybyRect(AGN_Poly_en_cours1);
                Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
                Filtrage_Masque(AGN_Poly_en_cours1);
                Filtrage_limit(AGN_Poly_en_cours1);
                // The preview is redrawn when tab 0 with preview is active, or whenever either
                // mixage_en_cours or conversion_en_cours is false, whatever the tab and the
                // preview box.
                if ((tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked == true) || (!mixage_en_cours || !conversion_en_cours))
                {
                    MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
                }
                // Same rule for the mixing preview: besides tab 1 with preview, it is redrawn
                // whenever either flag is false, so both previews can be redrawn in one call.
                if ((tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked == true) || (!mixage_en_cours || !conversion_en_cours))
                {
                    MAJ_aff_preview_mixage(AGN_Poly_en_cours1, pictB_previewmixage);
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
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------------------------------------------

        private void chkListB_Dossier_Mixage01_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        /// <summary>
        /// By MouseUp the check change from the click has been applied, whereas ItemCheck is raised
        /// before it is. Refreshing here lets MAJ_fichiers_mix read the new checked folders, and
        /// the quick mixing preview follows.
        /// </summary>
        private void chkListB_Dossier_Mixage01_MouseUp(object sender, MouseEventArgs e)
        {
            MAJ_fichiers_mix(rep_dalle);
            MAJ_aff_preview_Mixage_rapide();
        }

        private void chkListB_Dossier_Mixage02_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        /// <summary>
        /// Same refresh as for the first mixing folder list: the file list under rep_dalle is
        /// rebuilt, then the quick mixing preview.
        /// </summary>
        private void chkListB_Dossier_Mixage02_MouseUp(object sender, MouseEventArgs e)
        {
            MAJ_fichiers_mix(rep_dalle);
            MAJ_aff_preview_Mixage_rapide();
        }



        /// <summary>
        /// Each change of the box flips the enabled state of the replacement check boxes through
        /// MAJ_chkBoxGUID.
        /// </summary>
        private void chkB_Fichier_Rempl_CheckedChanged(object sender, EventArgs e)
        {
            MAJ_chkBoxGUID();
        }

        /// <summary>
        /// A right click opens, through the shell, the folder under appPath whose name equals
        /// rep_en_cours; other buttons are ignored. Each of the three tests is separate, so two
        /// names holding the same text would open the folder twice.
        /// </summary>
        private void chkListB_Dossier_Conv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (rep_en_cours == rep_dalle)
                {
                    Process.Start(appPath + "\\" + rep_dalle);
                }
                if (rep_en_cours == rep_merge)
                {
                    Process.Start(appPath + "\\" + rep_merge);
                }
                if (rep_en_cours == rep_convert)
                {
                    Process.Start(appPath + "\\" + rep_convert);
                }
            }

        }


        /// <summary>
        /// Rebuilds the conversion folder list from the subfolders of appPath\nom_Dossier, keeping
        /// the check state of folders that were already listed and adding new ones unchecked.
        /// Folders no longer on disk disappear.
        /// </summary>
        private void MAJ_dossiers_conv(string nom_Dossier)
        {
            List<string> liste_dossier_temp = ListNomDossier(appPath + "\\" + nom_Dossier);
            CheckedListBox chkListox_old = new CheckedListBox();
            CheckedListBox chkListox_new = new CheckedListBox();
            // chkListox_old refers to the live control itself rather than a copy, so its states
            // must be read in the loop below, before the Items.Clear call further down.
            chkListox_old = chkListB_Dossier_Conv;
            foreach (string dossier in liste_dossier_temp)
            {
                chkListox_new.Items.Add(dossier);
                bool check_stat = false;
                for (int j = 0; j < chkListox_old.Items.Count; j++)
                {
                    // A substring test plus equal length means the two names are the same text, so
                    // "Zone1" does not match "Zone10". If the old list holds the same name twice,
                    // the state of the last match is kept.
                    if (dossier.IndexOf(chkListox_old.Items[j].ToString()) != -1 && dossier.Length == chkListox_old.Items[j].ToString().Length)
                    {
                        check_stat = chkListox_old.GetItemChecked(j);
                    }
                }
                // The state is set on the item just added, at index Count - 1.
                chkListox_new.SetItemChecked(chkListox_new.Items.Count - 1, check_stat);
            }

            // The control is cleared only after every old state has been copied into
            // chkListox_new, then refilled in the same order with the same states.
            chkListB_Dossier_Conv.Items.Clear();

            for (int i = 0; i < chkListox_new.Items.Count; i++)
            {
                bool etat = chkListox_new.GetItemChecked(i);
                chkListB_Dossier_Conv.Items.Add(chkListox_new.Items[i]);
                chkListB_Dossier_Conv.SetItemChecked(chkListB_Dossier_Conv.Items.Count - 1, etat);
            }
            // The label reports checked and total counts of the file list chkListB_Fichiers_Conv,
            // followed by a phrase from the Phrases table.
            lbl_nb_fichiers.Text = chkListB_Fichiers_Conv.CheckedItems.Count.ToString() + " / " + chkListB_Fichiers_Conv.Items.Count.ToString() + " " + Phrases[92];
        }

        /// <summary>
        /// Rebuilds the conversion file list from every .agn file in the checked folders under
        /// appPath\nom_Dossier, filling the displayed list and the two parallel lists together.
        /// </summary>
        private void MAJ_fichiers_conv(string nom_Dossier)
        {

            // All three lists are cleared together so that their positions stay aligned.
            chkListB_Fichiers_Conv.Items.Clear();
            list_Fichiers_AGN_en_cours.Clear();
            List_AGN_info_mono.Clear();
            int temp = 0;
            foreach (string item in chkListB_Dossier_Conv.CheckedItems)
            {
                foreach (string nom_fichier in listNomfichiers(appPath + "\\" + nom_Dossier + "\\" + item, "*.agn"))
                {

                    // Each file gets its own one-element folder list, so two files never share the
                    // same List object.
                    List<string> list_3 = new List<string>();
                    list_3.Add(item);
                    AGN_par_dossier AGNobj = new AGN_par_dossier(nom_fichier, nom_Dossier, list_3);
                    AGN_info_mono AGN_obj = new AGN_info_mono(nom_fichier, nom_Dossier, item);
                    chkListB_Fichiers_Conv.Items.Add(AGNobj.Nom_Court);
                    // temp goes up by one for each file added, so index_chklist equals the item's
                    // position in chkListB_Fichiers_Conv; the third file found gets index 2.
                    AGNobj.index_chklist = temp;

                    list_Fichiers_AGN_en_cours.Add(AGNobj);
                    List_AGN_info_mono.Add(AGN_obj);
                    temp += 1;

                }
            }
            // New items are added unchecked, so right after a rebuild the label reads 0 / N.
            lbl_nb_fichiers.Text = chkListB_Fichiers_Conv.CheckedItems.Count.ToString() + " / " + chkListB_Fichiers_Conv.Items.Count.ToString() + " " + Phrases[92];

        }

        /// <summary>
        /// Checks every file in the conversion list, sets checked_file_all and updates the count
        /// label, which then reads N / N.
        /// </summary>
        private void CheckAll_conv_files()
        {
            for (int i = 0; i < chkListB_Fichiers_Conv.Items.Count; i++)
            {
                chkListB_Fichiers_Conv.SetItemChecked(i, true);
            }
            checked_file_all = true;
            lbl_nb_fichiers.Text = chkListB_Fichiers_Conv.CheckedItems.Count.ToString() + " / " + chkListB_Fichiers_Conv.Items.Count.ToString() + " " + Phrases[92];
        }

        /// <summary>
        /// Rebuilds the two mixing folder lists from the subfolders of rep_dalle. A folder already
        /// in a list stays in that list with its check state, a folder in neither goes unchecked
        /// into the first list, and folders gone from disk are dropped.
        /// </summary>
        private void Maj_ChkListBox_mix()
        {
            List<string> liste_dossier_temp = ListNomDossier(appPath + "\\" + rep_dalle);
            CheckedListBox chkListox_old = new CheckedListBox();
            CheckedListBox chkListox_bis01 = new CheckedListBox();
            CheckedListBox chkListox_bis02 = new CheckedListBox();
            CheckedListBox chkListox_new01 = new CheckedListBox();
            CheckedListBox chkListox_new02 = new CheckedListBox();
            // The "old" and "bis" boxes refer to the live controls, so every state must be read
            // before the Clear calls below.
            chkListox_old = chkListB_Dossier_Mixage01;
            chkListox_bis01 = chkListB_Dossier_Mixage02;
            foreach (string dossier in liste_dossier_temp)
            {
                // check_stat here means "not yet found in either list"; any match sets it to
                // false.
                bool check_stat = true;
                for (int j = 0; j < chkListox_old.Items.Count; j++)
                {
                    // Exact-name match, as in MAJ_dossiers_conv. A name found in both lists is
                    // added to both, and a name listed twice in one list is added twice to that
                    // list.
                    if (dossier.IndexOf(chkListox_old.Items[j].ToString()) != -1 && dossier.Length == chkListox_old.Items[j].ToString().Length)
                    {
                        chkListox_new01.Items.Add(dossier);
                        bool check_stat_AGN = chkListox_old.GetItemChecked(j);
                        chkListox_new01.SetItemChecked(chkListox_new01.Items.Count - 1, check_stat_AGN);
                        check_stat = false;
                    }

                }
                for (int j = 0; j < chkListox_bis01.Items.Count; j++)
                {
                    if (dossier.IndexOf(chkListox_bis01.Items[j].ToString()) != -1 && dossier.Length == chkListox_bis01.Items[j].ToString().Length)
                    {
                        chkListox_new02.Items.Add(dossier);
                        bool check_stat_AGN = chkListox_bis01.GetItemChecked(j);
                        chkListox_new02.SetItemChecked(chkListox_new02.Items.Count - 1, check_stat_AGN);
                        check_stat = false;
                    }

                }
                // Unknown folders go only to the first list, unchecked by default.
                if (check_stat)
                {
                    chkListox_new01.Items.Add(dossier);
                }
            }
            // Both controls are cleared and refilled from the temporary boxes, keeping order and
            // check state.
            chkListB_Dossier_Mixage01.Items.Clear();
            chkListB_Dossier_Mixage02.Items.Clear();
            for (int i = 0; i < chkListox_new01.Items.Count; i++)
            {
                bool etat = chkListox_new01.GetItemChecked(i);
                chkListB_Dossier_Mixage01.Items.Add(chkListox_new01.Items[i]);
                chkListB_Dossier_Mixage01.SetItemChecked(chkListB_Dossier_Mixage01.Items.Count - 1, etat);
            }
            for (int i = 0; i < chkListox_new02.Items.Count; i++)
            {
                bool etat = chkListox_new02.GetItemChecked(i);
                chkListB_Dossier_Mixage02.Items.Add(chkListox_new02.Items[i]);
                chkListB_Dossier_Mixage02.SetItemChecked(chkListB_Dossier_Mixage02.Items.Count - 1, etat);
            }
        }

        /// <summary>
        /// Checks every item in the mixing file list; unlike CheckAll_conv_files it sets no flag
        /// and updates no label.
        /// </summary>
        private void CheckAll_mix_files()
        {
            for (int i = 0; i < chkListB_Fichiers_Mixage.Items.Count; i++)
            {
                chkListB_Fichiers_Mixage.SetItemChecked(i, true);
            }
        }
        //---------------------------------------------------------------------------------------------------------------------
        private void MAJ_chkBoxGUID()
        {
            // The enabled state follows the alternating flag, not the Checked value of any
            // control. When fichier_rempl_guid_checked is false, all twenty replacement boxes are
            // disabled and the flag becomes true, so the next call enables them again.
            if (fichier_rempl_guid_checked == false)
            {
                chkB_building_rempl_Defaut.Enabled = false;
                chkB_building_rempl_01.Enabled = false;
                chkB_building_rempl_02.Enabled = false;
                chkB_building_rempl_03.Enabled = false;
                chkB_building_rempl_04.Enabled = false;
                chkB_RectVeget_rempl_Defaut.Enabled = false;
                chkB_RectVeget_rempl_01.Enabled = false;
                chkB_RectVeget_rempl_02.Enabled = false;
                chkB_RectVeget_rempl_03.Enabled = false;
                chkB_RectVeget_rempl_04.Enabled = false;
                chkB_PolyBuilding_rempl_Defaut.Enabled = false;
                chkB_PolyBuilding_rempl_01.Enabled = false;
                chkB_PolyBuilding_rempl_02.Enabled = false;
                chkB_PolyBuilding_rempl_03.Enabled = false;
                chkB_PolyBuilding_rempl_04.Enabled = false;
                chkB_PolyVeget_rempl_Defaut.Enabled = false;
                chkB_PolyVeget_rempl_01.Enabled = false;
                chkB_PolyVeget_rempl_02.Enabled = false;
                chkB_PolyVeget_rempl_03.Enabled = false;
                chkB_PolyVeget_rempl_04.Enabled = false;
                fichier_rempl_guid_checked = true;
                return;
            }
            // When the flag is true, all twenty boxes are enabled and the flag is set back to
            // false, ready for the next call to disable them.
            chkB_building_rempl_Defaut.Enabled = true;
            chkB_building_rempl_01.Enabled = true;
            chkB_building_rempl_02.Enabled = true;
            chkB_building_rempl_03.Enabled = true;
            chkB_building_rempl_04.Enabled = true;
            chkB_RectVeget_rempl_Defaut.Enabled = true;
            chkB_RectVeget_rempl_01.Enabled = true;
            chkB_RectVeget_rempl_02.Enabled = true;
            chkB_RectVeget_rempl_03.Enabled = true;
            chkB_RectVeget_rempl_04.Enabled = true;
            chkB_PolyBuilding_rempl_Defaut.Enabled = true;
            chkB_PolyBuilding_rempl_01.Enabled = true;
            chkB_PolyBuilding_rempl_02.Enabled = true;
            chkB_PolyBuilding_rempl_03.Enabled = true;
            chkB_PolyBuilding_rempl_04.Enabled = true;
            chkB_PolyVeget_rempl_Defaut.Enabled = true;
            chkB_PolyVeget_rempl_01.Enabled = true;
            chkB_PolyVeget_rempl_02.Enabled = true;
            chkB_PolyVeget_rempl_03.Enabled = true;
            chkB_PolyVeget_rempl_04.Enabled = true;
            fichier_rempl_guid_checked = false;
        }
        /// <summary>
        /// Returns a new list keeping only the first entry for each Nom_Court, in input order;
        /// later entries with the same short name are dropped even if their folders differ.
        /// Comparison is ordinal and case-sensitive, and the scan is quadratic in the list length.
        /// </summary>
        private List<AGN_par_dossier> SuprDoublonsList(List<AGN_par_dossier> list_Agn_par_dossier)
        {
            List<AGN_par_dossier> liste_temp = new List<AGN_par_dossier>();
            for (int j = 0; j < list_Agn_par_dossier.Count; j++)
            {
                bool test = false;
                foreach (AGN_par_dossier item in liste_temp)
                {
                    if (item.Nom_Court == list_Agn_par_dossier[j].Nom_Court)
                    {
                        test = true;
                    }
                }
                if (!test)
                {
                    liste_temp.Add(list_Agn_par_dossier[j]);
                }
            }
            return liste_temp;
        }

        /// <summary>
        /// Gathers every .agn file from the checked folders of both mixing lists under rep_dalle
        /// and groups them by short name into one AGN_par_dossier each.
        /// </summary>
        private List<AGN_par_dossier> GetAGNinfofromCheckeddDir()
        {


            List<AGN_info_mono> list_temp = new List<AGN_info_mono>();
            List<AGN_par_dossier> list_temp_part2 = new List<AGN_par_dossier>();

            // Files from the first list come first and those from the second follow, and this
            // order fixes the order of List_Dossiers below.
            foreach (string liste in chkListB_Dossier_Mixage01.CheckedItems)
            {
                foreach (string Fichier in listNomfichiers(appPath + "\\" + rep_dalle + "\\" + liste, "*.agn"))
                {
                    AGN_info_mono AGN = new AGN_info_mono(Fichier, rep_dalle, liste);
                    list_temp.Add(AGN);
                }
            }

            foreach (string liste2 in chkListB_Dossier_Mixage02.CheckedItems)
            {
                foreach (string Fichier in listNomfichiers(appPath + "\\" + rep_dalle + "\\" + liste2, "*.agn"))
                {
                    AGN_info_mono AGN = new AGN_info_mono(Fichier, rep_dalle, liste2);
                    list_temp.Add(AGN);
                }
            }
            // For each file, a candidate entry is built, but it is added only if no earlier entry
            // has the same Nom_Court; Nom_Long therefore comes from the first file found with that
            // name.
            foreach (AGN_info_mono AGNobj in list_temp)
            {
                bool test = false;
                string nom_fichier_court = AGNobj.Nom_Court;
                AGN_par_dossier AGN = new AGN_par_dossier();
                AGN.Dossier_pal = rep_dalle;
                AGN.Nom_Court = nom_fichier_court;
                AGN.Nom_Long = AGNobj.Nom_Long;
                foreach (AGN_par_dossier item_2 in list_temp_part2)
                {
                    if (item_2.Nom_Court == nom_fichier_court)
                    {
                        test = true;
                    }
                }
                if (!test)
                {
                    // Collects every file that shares this short name; their folder names become
                    // List_Dossiers. For example, a.agn in checked folders X and Y gives one entry
                    // with List_Dossiers [X, Y]. A folder checked in both mixing lists appears
                    // twice.
                    List<AGN_info_mono> listloc = list_temp.FindAll(
                                                                    delegate(AGN_info_mono AGNobj2)
                                                                    {
                                                                        return AGNobj2.Nom_Court == nom_fichier_court;
                                                                    }
                                                                     );
                    List<string> liste_dossiers_temp = new List<string>();
                    foreach (AGN_info_mono item_an in listloc)
                    {
                        liste_dossiers_temp.Add(item_an.Dossiers_uniq);
                    }
                    AGN.List_Dossiers = liste_dossiers_temp;
                    // index_chklist is the position the entry takes in the returned list, counting
                    // from 0.
                    AGN.index_chklist = list_temp_part2.Count;
                    list_temp_part2.Add(AGN);
                }
            }
            return list_temp_part2;
        }
        //---------------------------------------------------------------------------------------------------------------------

        private List<AGN_par_dossier> GetAGNinfofromMasquedDir()
        {


            // Same grouping as GetAGNinfofromCheckeddDir, but over the folder rep_masque itself
            // and all its subfolders rather than over checked folders.
            List<AGN_info_mono> list_temp = new List<AGN_info_mono>();
            List<AGN_par_dossier> list_temp_part2 = new List<AGN_par_dossier>();
            List<String> liste_nom_dossier = ListNomDossier(appPath + "\\" + rep_masque);
            List<Dossier_AGN> Liobj = new List<Dossier_AGN>();
            // The base folder is added first, so its files come before those of subfolders when
            // the first Nom_Long is chosen.
            Dossier_AGN AGNobj0 = new Dossier_AGN(appPath + "\\" + rep_masque);
            Liobj.Add(AGNobj0);
            foreach (string dir in liste_nom_dossier)
            {


                Dossier_AGN AGNobj = new Dossier_AGN(appPath + "\\" + rep_masque + "\\" + dir);
                Liobj.Add(AGNobj);
            }
            foreach (Dossier_AGN item in Liobj)
            {
                // Entries whose Name equals rep_masque are treated as the base folder and get a
                // null folder name; every other entry uses its own Name as the folder.
                if (item.Name == rep_masque)
                {
                    for (int j = 0; j < item.Files.Length; j++)
                    {
                        AGN_info_mono AGN = new AGN_info_mono(item.Files[j].Name, rep_masque, null);
                        list_temp.Add(AGN);
                    }
                }
                else
                {
                    for (int j = 0; j < item.Files.Length; j++)
                    {
                        AGN_info_mono AGN = new AGN_info_mono(item.Files[j].Name, rep_masque, item.Name);
                        list_temp.Add(AGN);
                    }
                }
            }
            foreach (AGN_info_mono AGNobj in list_temp)
            {
                bool test = false;
                string nom_fichier_court = AGNobj.Nom_Court;
                AGN_par_dossier AGN = new AGN_par_dossier();
                // Dossier_pal is set to rep_dalle here, even though the files are read from
                // rep_masque.
                AGN.Dossier_pal = rep_dalle;
                AGN.Nom_Court = nom_fichier_court;
                AGN.Nom_Long = AGNobj.Nom_Long;
                foreach (AGN_par_dossier item_2 in list_temp_part2)
                {
                    if (item_2.Nom_Court == nom_fichier_court)
                    {
                        test = true;
                    }
                }
                if (!test)
                {
                    // Grouping by short name as above: the entry's List_Dossiers holds one folder
                    // name per file sharing that name, with null for a file in the base folder.
                    List<AGN_info_mono> listloc = list_temp.FindAll(
                                                                    delegate(AGN_info_mono AGNobj2)
                                                                    {
                                                                        return AGNobj2.Nom_Court == nom_fichier_court;
                                                                    }
                                                                     );
                    List<string> liste_dossiers_temp = new List<string>();
                    foreach (AGN_info_mono item_an in listloc)
                    {
                        liste_dossiers_temp.Add(item_an.Dossiers_uniq);
                    }
                    AGN.List_Dossiers = liste_dossiers_temp;
                    AGN.index_chklist = list_temp_part2.Count;
                    list_temp_part2.Add(AGN);
                }
            }
            // Returns one entry per distinct short name, in the order the names were first met.
            return list_temp_part2;
        }
    }
}
