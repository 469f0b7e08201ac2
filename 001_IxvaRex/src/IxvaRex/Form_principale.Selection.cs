/*
 * Event handlers of the main form that react to file, folder, tab and option changes by rebuilding
 * the working AGN data and redrawing its previews. Three objects are shared across handlers:
 * AGN_Poly_initial1 keeps the loaded data, AGN_Poly_intermed1 holds an intermediate copy, and
 * AGN_Poly_en_cours1 is the working copy that the filters edit and the previews draw. Most option
 * handlers restore some lists of the working copy from the initial or intermediate object, then
 * run the Filtrage_ steps in a set order and redraw the preview of the active tab. Closing a
 * sub-form only hides it, so each instance can be shown again later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Media;
using QuareLor;
using SharpKml.Base;
using SharpKml.Dom;
using SharpKml.Engine;
using System.Drawing.Imaging;

namespace IxvaRex
{
    public partial class Form_principale : Form
    {
		/// <summary>
		/// Rebuilds the mixing data for the file selected in chkListB_Fichiers_Mixage and draws up
		/// to four layer previews plus the merged preview. With no selection, it only puts
		/// placeholder images in the five picture boxes and leaves every AGN object and flag
		/// unchanged.
		/// </summary>
		private void MAJ_aff_preview_Mixage_rapide()
		{
		    if(chkListB_Fichiers_Mixage.SelectedItem == null)
			{
				pictB_preview_mix01.Image =  Properties.Resources.no_agn_small2;
				pictB_preview_mix02.Image =  Properties.Resources.no_agn_small2;
				pictB_preview_mix03.Image =  Properties.Resources.no_agn_small2;
				pictB_preview_mix04.Image =  Properties.Resources.no_agn_small2;
				pictB_previewmixage.Image =  Properties.Resources.no_agn_big;
			}
			else
			{
				// Filter and validity flags are cleared before the new file is loaded, and
				// AGN_valide stays false until the merged object has been built.
				_filtre_veget_applique = false;
				_filtre_building_OK = false;
				_filtre_doublons_OK = false;
				_chkB_group_OK = false;
				AGN_valide = false;
				
			    //on remplit agn_fichier_selectionné
				AGN_fichier_selected.List_Dossiers = new List<string>();
				for(int i = 0; i < list_AGN_par_dossier_chkBlist_mix.Count ; i++)
				{
					// Entries are matched on the selected item's text against Nom_Court, and the
					// break means that with duplicate short names the lowest index wins.
					if(list_AGN_par_dossier_chkBlist_mix[i].Nom_Court == chkListB_Fichiers_Mixage.SelectedItem.ToString())
					{
						//on remplit agn_fichier_selected seulement
						AGN_fichier_selected.Dossier_pal = list_AGN_par_dossier_chkBlist_mix[i].Dossier_pal;
					    AGN_fichier_selected.index_chklist = list_AGN_par_dossier_chkBlist_mix[i].index_chklist;
					    AGN_fichier_selected.Nom_Court = list_AGN_par_dossier_chkBlist_mix[i].Nom_Court;
					    AGN_fichier_selected.Nom_Long = list_AGN_par_dossier_chkBlist_mix[i].Nom_Long;
						// A new list is built, so later changes to the selection's folders do not
						// alter the entry stored in list_AGN_par_dossier_chkBlist_mix.
						AGN_fichier_selected.List_Dossiers = new List<string>(list_AGN_par_dossier_chkBlist_mix[i].List_Dossiers);
						break;
					}
				}
				
				List<AGN_objet> AGNList = CreateAGNobjets_List(AGN_fichier_selected);
				
				//On garde les AGN ORIGINAUX !!
				AGN_Poly_initial1 = Mixage_AGN_par_couches(AGNList);
				// The intermediate and working objects are clones of the merged result, so
				// filtering them leaves AGN_Poly_initial1 as the source that the checkbox handlers
				// restore lists from.
				AGN_Poly_intermed1 = (AGN_objet)AGN_Poly_initial1.Clone();
				AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_initial1.Clone();
				
			
				AGN_valide = true;
				// The working object is then replaced by the filtered conversion of the initial
				// object, and AGN_valide is set true just before this call.
				AGN_Poly_en_cours1 = RUNConversion_2AGNobj_avec_filtre_simple(AGN_Poly_initial1);

			
				// Each layer preview is guarded by the list size, so only the first four layers
				// are shown: with two layers, boxes 03 and 04 keep whatever image they held
				// before.
				if(AGNList.Count > 0)
				{
					Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNList[0], GetFormGroup(AGNList[0])); 
				}
			
				if(AGNList.Count > 1)
				{
					Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNList[1], GetFormGroup(AGNList[1])); 
				}
			
				if(AGNList.Count > 2)
				{
					Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNList[2], GetFormGroup(AGNList[2])); 
				}
			
				if(AGNList.Count > 3)
				{
					Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNList[3], GetFormGroup(AGNList[3])); 
				}
			
				// The mixing picture box is reinitialised before the merged working object is
				// drawn into it with frm_Mixage.
				Initilisation_pictb_mixage();
			
				Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage); 
				
				// The source layer objects are disposed only after all previews have been drawn,
				// and the list is emptied so no disposed object stays reachable through it.
				for(int i = 0; i < AGNList.Count ; i++)
				{
					AGNList[i].Dispose();
				}
				AGNList.Clear();
			}
		}
		/// <summary>
		/// Reloads the file list of the selected folder under rep_en_cours, refreshes the
		/// conversion preview, then shows "checked / total" followed by Phrases[92]; with 3 of 10
		/// files checked the label starts with "3 / 10 ".
		/// </summary>
		private void chkListB_Dossier_Conv_SelectedIndexChanged(object sender, EventArgs e)
		{
			MAJ_fichiers_conv(rep_en_cours);
			MAJ_Aff_preview_Conv_rapide();
		
			lbl_nb_fichiers.Text = chkListB_Fichiers_Conv.CheckedItems.Count + " / " + chkListB_Fichiers_Conv.Items.Count + " " + Phrases[92];
		}
		/// <summary>
		/// Copies the four building heights of the AGN object into the preferences form unless
		/// manual heights are chosen, in which case the user's values stay.
		/// </summary>
		private void FillBuldingHeightfromAGN(AGN_objet Agnobj)
		{
			if(!frm_pref.chkB_buildheight_manuel.Checked)
			{
				frm_pref.txtB_buildH_1.Text = Agnobj.BuildingHeight.A;
				frm_pref.txtB_buildH_2.Text = Agnobj.BuildingHeight.B;
				frm_pref.txtB_buildH_3.Text = Agnobj.BuildingHeight.C;
				frm_pref.txtB_buildH_4.Text = Agnobj.BuildingHeight.D;
			}
		}
		/// <summary>
		/// Loads the vegetation classes, heights and densities into the FS9 form unless its own
		/// checkbox is ticked. The class strings are used directly as combo indices, and each
		/// height or density is parsed as a float, scaled by 100 and truncated for the trackbars,
		/// so "0.35" becomes 35. Text that does not parse throws, and so does a value outside a
		/// trackbar's Minimum..Maximum range or an index outside the combo items.
		/// </summary>
		private void FillVegetFS9fromAGN(AGN_objet Agnobj)
		{
			if(!frm_fs9.chkB_active_fs9.Checked)
			{
				frm_fs9.cmB_vegclass1.SelectedIndex = int.Parse(Agnobj.VegetationClasses.A);
				frm_fs9.cmB_vegclass2.SelectedIndex = int.Parse(Agnobj.VegetationClasses.B);
				
				frm_fs9.trkB_class01_min.Value = (int)(float.Parse(Agnobj.VegetationHeights.A) * 100.0F);
			    frm_fs9.trkB_class01_max.Value = (int)(float.Parse(Agnobj.VegetationHeights.B) * 100.0F);
			    frm_fs9.trkB_class02_min.Value = (int)(float.Parse(Agnobj.VegetationHeights.C) * 100.0F);
			    frm_fs9.trkB_class02_max.Value = (int)(float.Parse(Agnobj.VegetationHeights.D) * 100.0F);
				
			    frm_fs9.trkB_relative.Value = (int)(float.Parse(Agnobj.VegetationDensity.A) * 100.0F);
			    frm_fs9.trkB_overall.Value =  (int)(float.Parse(Agnobj.VegetationDensity.B) * 100.0F);
			    // The labels are refreshed only after all six trackbars have been set, so they
			    // show the new values.
			    FS9_MAJ_label();
			}
		}
		/// <summary>
		/// Copies the generic building and row house texture names unless each is set to manual. A
		/// null or empty name clears the textbox, so a texture from an earlier file does not
		/// remain.
		/// </summary>
		private void GetTexturefromAGN(AGN_objet Agnobj)
		{
			if(!frm_pref.chkB_GenBuildTexture_manuel.Checked)
			{
				if(Agnobj.AGNGenericBuildingTexture != null && Agnobj.AGNGenericBuildingTexture.Length > 0)
				{
					frm_pref.txtB_GenericBuildTexture.Text = Agnobj.AGNGenericBuildingTexture;
				}
				else
				{
					frm_pref.txtB_GenericBuildTexture.Text = "";
				}
			}

			if(!frm_pref.chkB_RowHouseTexture_manuel.Checked)
			{
				if(Agnobj.AGNRowHouseTexture != null && Agnobj.AGNRowHouseTexture.Length > 0)
				{
					frm_pref.txtB_RowHouseTexture.Text = Agnobj.AGNRowHouseTexture;
				}
				else
				{
					frm_pref.txtB_RowHouseTexture.Text = "";
				}
			}
		}
		/// <summary>
		/// Refreshes the conversion preview first, then reads coordinates, textures, building
		/// heights and vegetation from AGN_Poly_en_cours1, so they reflect whatever state the
		/// preview step left in that object.
		/// </summary>
		private void chkListB_Fichiers_Conv_SelectedIndexChanged(object sender, EventArgs e)
		{
			MAJ_Aff_preview_Conv_rapide();
			Aff_Coord_dalle_en_cours(AGN_Poly_en_cours1);
			GetTexturefromAGN(AGN_Poly_en_cours1);
			FillBuldingHeightfromAGN(AGN_Poly_en_cours1);
			// FillVegetFS9fromAGN makes the same test again inside itself.
			if(!frm_fs9.chkB_active_fs9.Checked)
				FillVegetFS9fromAGN(AGN_Poly_en_cours1);
			lbl_nb_fichiers.Text = chkListB_Fichiers_Conv.CheckedItems.Count + " / " + chkListB_Fichiers_Conv.Items.Count + " " + Phrases[92];
		}
		/// <summary>
		/// After rebuilding the mixing data, the progress bar and status text are reset so nothing
		/// from an earlier run remains.
		/// </summary>
		private void chkListB_Fichiers_Mixage_SelectedIndexChanged(object sender, EventArgs e)
		{
			MAJ_aff_preview_Mixage_rapide();			
			toolStripProgressBar1.Value = 0;
			toolStripStatusLabel1.Text = "";
		}
		/// <summary>
		/// A close by the user is cancelled and the form is hidden, so the same instance can be
		/// shown again with its settings intact. For other close reasons the close goes ahead, yet
		/// Hide and the flag reset still run.
		/// </summary>
		private void frm_pref_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(e.CloseReason == CloseReason.UserClosing)
		    {
		        e.Cancel = true;
		    }
			frm_pref.Hide();
			frm_pref_open = false;		
		}
		/// <summary>
		/// Same hide-instead-of-close pattern as the preferences form, with frm_status_open
		/// cleared.
		/// </summary>
		private void frm_status_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(e.CloseReason == CloseReason.UserClosing)
		    {
		        e.Cancel = true;
		    }
			frm_status.Hide();
			frm_status_open = false;
		}
		/// <summary>
		/// Same pattern for the limit form, whose checkboxes the filter handlers read later.
		/// </summary>
		private void frm_limit_FormClosing(object sender, FormClosingEventArgs e)
		{
		    if(e.CloseReason == CloseReason.UserClosing)
		    {
		        e.Cancel = true;
		    }
		    frm_limit.Hide();
		    frm_limit_open = false;
		}
		/// <summary>
		/// Same pattern for the replace form.
		/// </summary>
		private void frm_replace_FormClosing(object sender, FormClosingEventArgs e)
		{
		    if(e.CloseReason == CloseReason.UserClosing)
		    {
		        e.Cancel = true;
		    }
		    frm_replace.Hide();
		    frm_replace_open = false;
		}
		/// <summary>
		/// Same pattern for the first group form, whose position also anchors frm_Groupe02 when the
		/// mixing tab opens.
		/// </summary>
		private void frm_Groupe01_FormClosing(object sender, FormClosingEventArgs e)
		{
		    if(e.CloseReason == CloseReason.UserClosing)
		    {
		        e.Cancel = true;
		    }
		    frm_Groupe01.Hide();
		    frm_Groupe_open_01 = false;
		}
		/// <summary>
		/// Same pattern for the second group form, and frm_Groupe_open_02 decides whether tab
		/// changes show or hide it.
		/// </summary>
		private void frm_Groupe02_FormClosing(object sender, FormClosingEventArgs e)
		{
		    if(e.CloseReason == CloseReason.UserClosing)
		    {
		        e.Cancel = true;
		    }
		    frm_Groupe02.Hide();
		    frm_Groupe_open_02 = false;
		}
		/// <summary>
		/// Tab 0 refreshes the conversion folders and preview, tab 1 refreshes the mixing list and
		/// preview, and tab 3 runs the tab 0 block and then the tab 3 block. Tab 2 does nothing
		/// here.
		/// </summary>
		private void tabCtrl_principale_SelectedIndexChanged(object sender, EventArgs e)
		{	
			// Index 3 also matches the later test, so on that tab frm_Groupe02 is hidden twice and
			// the conversion data is still reloaded.
			if(tabCtrl_principale.SelectedIndex == 0 || tabCtrl_principale.SelectedIndex == 3)
			{
				if(frm_Groupe_open_02)
				{
					frm_Groupe02.Hide();
				}
				
				MAJ_dossiers_conv(rep_en_cours);
				MAJ_Aff_preview_Conv_rapide();
				this.Focus();
			}
			
			if(tabCtrl_principale.SelectedIndex == 1)
			{
				if(frm_Groupe_open_02)
				{
					// frm_Groupe02 is placed 15 pixels below frm_Groupe01: with frm_Groupe01 at
					// (100, 200) and a height of 300, it goes to (100, 515).
					frm_Groupe02.Location = new Point(frm_Groupe01.Location.X, frm_Groupe01.Location.Y + frm_Groupe01.Height + 15);
					frm_Groupe02.Show();
				}
				
				Maj_ChkListBox_mix();
				MAJ_aff_preview_Mixage_rapide();
				this.Focus();
			}
			
			if(tabCtrl_principale.SelectedIndex == 3)
			{
				if(frm_Groupe_open_02)
				{
					frm_Groupe02.Hide();
				}
				
				this.Focus();
			}
		}
		/// <summary>
		/// Shared handler for the limit checkboxes that works out the source from the sender's
		/// Name, so it must be wired only to CheckBox controls. Unticking a box restores the
		/// matching list or lists from the initial object and resets slide_veget_value to -1. After
		/// that the active filters run and the preview is redrawn.
		/// </summary>
		private void chkB_limit_CheckedChanged(object sender, EventArgs e)
		{
			//evite les bugs
			if(AGN_Poly_en_cours1.Folder == null)
				return;
			
			CheckBox chk = sender as CheckBox;
			// Names are compared as strings, so renaming a control in the designer makes its
			// branch stop matching without any error.
			if(chk.Name == "chkB_RectVeget_limit" && chk.CheckState == CheckState.Unchecked)
			{
				AGN_Poly_en_cours1.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
				slide_veget_value = -1;
			}
			
			if(chk.Name == "chkB_PolyVeget_limit" && chk.CheckState == CheckState.Unchecked)
			{
				AGN_Poly_en_cours1.list_PolyVegetation = new List<ligne_AGNPolyVegetation>(AGN_Poly_initial1.list_PolyVegetation);
				slide_veget_value = -1;
			}
		
			if(chk.Name == "chkB_PolyBuilding_limit" && chk.CheckState == CheckState.Unchecked)
			{
				AGN_Poly_en_cours1.list_PolyBuilding = new List<ligne_AGNPolyBuilding>(AGN_Poly_initial1.list_PolyBuilding);
				slide_veget_value = -1;
			}
			
			if(chk.Name == "chkB_GenBuilding_limit" && chk.CheckState == CheckState.Unchecked)
			{
				AGN_Poly_en_cours1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_initial1.list_GenericBuilding);
				slide_veget_value = -1;
			}
			
			if(chk.Name == "chkB_RowHouse_limit" && chk.CheckState == CheckState.Unchecked)
			{
				AGN_Poly_en_cours1.list_RowHouse = new List<ligne_AGNRowHouse>(AGN_Poly_initial1.list_RowHouse);
				slide_veget_value = -1;
			}
			
			if(chk.Name == "chkB_LibraryObj_limit" && chk.CheckState == CheckState.Unchecked)
			{
				AGN_Poly_en_cours1.list_LibraryObject = new List<ligne_AGNLibraryObject>(AGN_Poly_initial1.list_LibraryObject);
				slide_veget_value = -1;
			}
            
			// The global box restores all six element lists at once.
			if(chk.Name == "chkB_Global_limit" && chk.CheckState == CheckState.Unchecked)
			{
				AGN_Poly_en_cours1.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
				AGN_Poly_en_cours1.list_PolyVegetation = new List<ligne_AGNPolyVegetation>(AGN_Poly_initial1.list_PolyVegetation);
				AGN_Poly_en_cours1.list_PolyBuilding = new List<ligne_AGNPolyBuilding>(AGN_Poly_initial1.list_PolyBuilding);
				AGN_Poly_en_cours1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_initial1.list_GenericBuilding);
				AGN_Poly_en_cours1.list_RowHouse = new List<ligne_AGNRowHouse>(AGN_Poly_initial1.list_RowHouse);
				AGN_Poly_en_cours1.list_LibraryObject = new List<ligne_AGNLibraryObject>(AGN_Poly_initial1.list_LibraryObject);
				slide_veget_value = -1;
			}
			
			// The order matters: building-on-vegetation first, then vegetation and mask
			// optimisation, then the limit, so the limit is applied to lists that have already
			// been filtered.
			if(frm_pref.chkB_superpos_VegetOnBuilding.Checked)
				Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
			if(frm_pref.chkB_optimise_Veget.Checked)
			{
				Filtrage_Veget(AGN_Poly_en_cours1);
				Filtrage_Masque(AGN_Poly_en_cours1);
			}
			// The limit filter runs only when the sender is now checked, and an unticked box
			// relies on the lists restored above.
			if(chk.CheckState == CheckState.Checked)
				Filtrage_limit(AGN_Poly_en_cours1);
			
			// Tab 0 redraws the final preview, and tab 1 redraws the merged preview plus each
			// layer object whose Folder is set. Both only run when live preview is enabled.
			if(tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked)
				MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
			if(tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked)
			{
				Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage); 
				if(AGNobj01.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNobj01, GetFormGroup(AGNobj01));
				if(AGNobj02.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNobj02, GetFormGroup(AGNobj02));
				if(AGNobj03.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNobj03, GetFormGroup(AGNobj03));
				if(AGNobj04.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNobj04, GetFormGroup(AGNobj04));
			}
		}
		/// <summary>
		/// Works like the shared limit handler but reads frm_limit.chkB_PolyVeget_limit directly
		/// instead of the sender, and restores only the polygon vegetation list.
		/// </summary>
		private void chkB_PolyVeget_limit_CheckedChanged(object sender, EventArgs e)
		{
			//evite les bugs
			if(AGN_Poly_en_cours1.Folder == null)
				return;
			
			if(frm_limit.chkB_PolyVeget_limit.Checked == false)
			{
				AGN_Poly_en_cours1.list_PolyVegetation = new List<ligne_AGNPolyVegetation>(AGN_Poly_initial1.list_PolyVegetation);
				slide_veget_value = -1;
			}
			
			if(frm_pref.chkB_superpos_VegetOnBuilding.Checked)
				Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
			if(frm_pref.chkB_optimise_Veget.Checked)
			{
				Filtrage_Veget(AGN_Poly_en_cours1);
				Filtrage_Masque(AGN_Poly_en_cours1);
			}
			if(frm_limit.chkB_PolyVeget_limit.Checked)
				Filtrage_limit(AGN_Poly_en_cours1);
			
			if(tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked)
				MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
			if(tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked)
			{
				Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage); 
				if(AGNobj01.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNobj01, GetFormGroup(AGNobj01));
				if(AGNobj02.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNobj02, GetFormGroup(AGNobj02));
				if(AGNobj03.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNobj03, GetFormGroup(AGNobj03));
				if(AGNobj04.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNobj04, GetFormGroup(AGNobj04));
			}
		}
		/// <summary>
		/// Changes no data and only redraws. It is skipped on tab 2 and when nothing is loaded, and
		/// after a mixing redraw it clears _chkB_group_OK.
		/// </summary>
		private void chkB_inclure_CheckedChanged(object sender, EventArgs e)
		{
			if(tabCtrl_principale.SelectedIndex == 2)
				return;
			
			//evite les bugs
			if(AGN_Poly_en_cours1.Folder == null)
				return;
			
			if(tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked)
				MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
			if(tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked)
			{
				Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage); 
				if(AGNobj01.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNobj01, GetFormGroup(AGNobj01));
				if(AGNobj02.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNobj02, GetFormGroup(AGNobj02));
				if(AGNobj03.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNobj03, GetFormGroup(AGNobj03));
				if(AGNobj04.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNobj04, GetFormGroup(AGNobj04));
				_chkB_group_OK = false;
			}
		}
		/// <summary>
		/// Reruns the vegetation pipeline when the mask option changes, with Filtrage_Masque
		/// included only when the option is ticked. The limit filter runs last in both branches.
		/// </summary>
		private void chkB_optimise_Masque_CheckedChanged(object sender, EventArgs e)
		{
			if(tabCtrl_principale.SelectedIndex == 2)
				return;
			
			if(AGN_Poly_en_cours1.Folder != null && frm_pref.chkB_optimise_Masque.Checked == false)
			{
				// Generic buildings are restored from the intermediate copy, not the initial one,
				// while both vegetation lists come from the initial object.
				AGN_Poly_en_cours1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_intermed1.list_GenericBuilding);
				AGN_Poly_en_cours1.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
				AGN_Poly_en_cours1.list_PolyVegetation = new List<ligne_AGNPolyVegetation>(AGN_Poly_initial1.list_PolyVegetation);
				Filtrage_Veget(AGN_Poly_en_cours1);
				Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
				Filtrage_limit(AGN_Poly_en_cours1);
			}
			if(AGN_Poly_en_cours1.Folder != null && frm_pref.chkB_optimise_Masque.Checked == true)
			{
				Filtrage_Veget(AGN_Poly_en_cours1);
				Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
				Filtrage_Masque(AGN_Poly_en_cours1);
				Filtrage_limit(AGN_Poly_en_cours1);
			}
			
			if(tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked)
				MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
			if(tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked)
			{
				Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage); 
				if(AGNobj01.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNobj01, GetFormGroup(AGNobj01));
				if(AGNobj02.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNobj02, GetFormGroup(AGNobj02));
				if(AGNobj03.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNobj03, GetFormGroup(AGNobj03));
				if(AGNobj04.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNobj04, GetFormGroup(AGNobj04));
			}
		}
		/// <summary>
		/// Ticking the option adds Filtrage_RectVeget_from_Poly between the building-on-vegetation
		/// and mask steps. Unticking it rebuilds the working object from the intermediate copy and
		/// runs the pipeline without that step.
		/// </summary>
		private void chkB_GUID_Auto_Veget_CheckedChanged(object sender, EventArgs e)
		{
			if(tabCtrl_principale.SelectedIndex == 2)
				return;

			if(AGN_Poly_en_cours1.Folder != null && frm_pref.chkB_GUID_Auto_Veget.Checked == true)
			{
				Filtrage_Veget(AGN_Poly_en_cours1);			
				Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);			
				Filtrage_RectVeget_from_Poly(AGN_Poly_en_cours1);			
				Filtrage_Masque(AGN_Poly_en_cours1);
				Filtrage_limit(AGN_Poly_en_cours1);
			}
			if(AGN_Poly_en_cours1.Folder != null && frm_pref.chkB_GUID_Auto_Veget.Checked == false)
			{
				AGN_Poly_en_cours1.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>();
				// Cloning the intermediate object drops every change made to the working copy
				// since it was last cloned, including lists that other handlers restored from the
				// initial object.
				AGN_Poly_en_cours1 = (AGN_objet)AGN_Poly_intermed1.Clone();

				Filtrage_Veget(AGN_Poly_en_cours1);			
				Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);			
				Filtrage_Masque(AGN_Poly_en_cours1);
				Filtrage_limit(AGN_Poly_en_cours1);
			}
			
			if(tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked)
				MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
			if(tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked)
			{
				Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage); 
				if(AGNobj01.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNobj01, GetFormGroup(AGNobj01));
				if(AGNobj02.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNobj02, GetFormGroup(AGNobj02));
				if(AGNobj03.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNobj03, GetFormGroup(AGNobj03));
				if(AGNobj04.Folder != null)
					Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNobj04, GetFormGroup(AGNobj04));
			}
		}
		/// <summary>
		/// Reacts to the building optimisation option. When the box is ticked, this handler only
		/// updates _filtre_building_OK and does no filtering or redraw.
		/// </summary>
		private void chkB_optimise_Building_CheckedChanged(object sender, EventArgs e)
		{
			if(tabCtrl_principale.SelectedIndex == 2)
				return;
			//evite les bugs
			if(AGN_Poly_en_cours1.Folder == null)
				return;
				
			// Because slide_build_value is reset to -1, the next check here treats any trackbar
			// value other than -1 as changed.
			if(AGN_Poly_en_cours1.Folder != null && frm_pref.trkB_Building.Value != slide_build_value)
			{
				_filtre_building_OK = true;
			}
			
			if(AGN_Poly_en_cours1.Folder != null && frm_pref.chkB_optimise_Building.Checked == false)
			{
				// Both the working and the intermediate copies get the initial buildings back, so
				// a later restore from the intermediate copy does not bring back optimised
				// buildings.
				AGN_Poly_en_cours1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_initial1.list_GenericBuilding);
				AGN_Poly_intermed1.list_GenericBuilding = new List<ligne_AGNGenericBuilding>(AGN_Poly_initial1.list_GenericBuilding);
				slide_build_value = -1;
				_filtre_building_OK = false;
				Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
				
				if(tabCtrl_principale.SelectedIndex == 0 && frm_pref.chkB_preview.Checked)
					MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
				if(tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked)
				{
					Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage); 
					if(AGNobj01.Folder != null)
						Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNobj01, GetFormGroup(AGNobj01));
					if(AGNobj02.Folder != null)
						Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNobj02, GetFormGroup(AGNobj02));
					if(AGNobj03.Folder != null)
						Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNobj03, GetFormGroup(AGNobj03));
					if(AGNobj04.Folder != null)
						Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNobj04, GetFormGroup(AGNobj04));
				}
			}
		}
		/// <summary>
		/// Reacts to the option that replaces polygon vegetation with rectangles. Unticking it
		/// restores the rectangles from the initial object and appends the initial polygons to the
		/// current ones.
		/// </summary>
		private void chkB_Replace_Veget_CheckedChanged(object sender, EventArgs e)
		{
			if(tabCtrl_principale.SelectedIndex == 2)
				return;
			
			//evite les bugs
			if(AGN_Poly_en_cours1.Folder == null)
				return;
			
			if(AGN_Poly_en_cours1.Folder != null && frm_pref.chkB_Replace_Veget.Checked == false)
			{
				AGN_Poly_en_cours1.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
				AGN_Poly_en_cours1.list_PolyVegetation.AddRange(AGN_Poly_initial1.list_PolyVegetation); // On ne supprime pas les list_polyvegetation comme pour les autres filtres !
			}
			
			// Filtering and redraw run only when polygon vegetation is present, which after the
			// append above holds whenever the initial object had any.
			if(AGN_Poly_en_cours1.Folder != null && AGN_Poly_en_cours1.list_PolyVegetation.Count > 0)
			{
				if(frm_pref.chkB_Replace_Veget.Checked)
				{
					Filtrage_Veget_ReplacePolybyRect(AGN_Poly_en_cours1);
					Filtrage_Masque(AGN_Poly_en_cours1);
				}
				if(frm_pref.chkB_superpos_VegetOnBuilding.Checked)
					Filtrage_BuildingOnVeget(AGN_Poly_en_cours1);
				// The limit filter runs if either vegetation limit box is ticked.
				if(frm_limit.chkB_RectVeget_limit.Checked || frm_limit.chkB_PolyVeget_limit.Checked)
					Filtrage_limit(AGN_Poly_en_cours1);
				// The second half of this test is true unless both mixing and conversion are in
				// progress, so outside that case both previews are redrawn whatever the tab or the
				// preview setting.
				if((tabCtrl_principale.SelectedIndex == 0  && frm_pref.chkB_preview.Checked) || (!mixage_en_cours || !conversion_en_cours))
					MAJ_aff_preview_finale(AGN_Poly_en_cours1, frm_Groupe01);
				if((tabCtrl_principale.SelectedIndex == 1 && frm_pref.chkB_preview.Checked) || (!mixage_en_cours || !conversion_en_cours))
				{
					Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage); 
					if(AGNobj01.Folder != null)
						Affichage_mini_picture_AGN_frm(pictB_preview_mix01, AGNobj01, GetFormGroup(AGNobj01));
					if(AGNobj02.Folder != null)
						Affichage_mini_picture_AGN_frm(pictB_preview_mix02, AGNobj02, GetFormGroup(AGNobj02));
					if(AGNobj03.Folder != null)
						Affichage_mini_picture_AGN_frm(pictB_preview_mix03, AGNobj03, GetFormGroup(AGNobj03));
					if(AGNobj04.Folder != null)
						Affichage_mini_picture_AGN_frm(pictB_preview_mix04, AGNobj04, GetFormGroup(AGNobj04));
				}
			}
		}
    }
}
