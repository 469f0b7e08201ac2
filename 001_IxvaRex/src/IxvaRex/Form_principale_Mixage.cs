/*
 * Builds merged autogen tiles for each checked entry of the mixing list and writes them as FS9 or
 * FSX files under the merge folder. Each entry's source objects are merged by layer, passed
 * through the full filter conversion, encoded into the root of appPath\rep_merge, and then copied
 * either into every source folder of the entry or into a shared Resultats folder, after which the
 * root copy is deleted. The field _conserve_old holds the user's overwrite answer across
 * iterations and is set back to -1 at the end of a run so the next run asks again. Progress,
 * counters and status text go to the tool strip and, when frm_status_open is true, to the status
 * window. Two earlier variants go through intermediate text files in a work folder and a
 * text-to-AGN converter instead of the in-memory encoder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;




namespace IxvaRex
{
	public partial class Form_principale
	{
      #region " Mixage_cAGN_checked "
      /// <summary>
      /// Main mixing pass: walks list_AGN_par_dossier_chkBlist_mix by index and handles only the
      /// entries whose matching row in chkListB_Fichiers_Mixage is checked, so the list and the
      /// checked list box must hold the same entries in the same order. Setting _annuller makes the
      /// method return before the next entry is processed.
      /// </summary>
      private void MixageAGNChecked_and_write2AGN()
      {
         // The bar counts checked rows only, not the whole list, because unchecked rows never
         // advance it.
         toolStripProgressBar1.Maximum = chkListB_Fichiers_Mixage.CheckedItems.Count;
         toolStripProgressBar1.Value = 0;
         toolStripStatusLabel2.Text = "";



         // Per-run tallies: successful FS9 encodes, successful FSX encodes, entries visited (used
         // for the "n/total" text) and failed encodes.
         int somme_txt2AGN_convert_chem_FS9 = 0;
         int somme_txt2AGN_convert_chem_FSX = 0;
         int somme_None = 0;
         int somme_fails = 0;
         QuareLor.AGN_objet cache_AGN_objet = new QuareLor.AGN_objet();
         QuareLor.AGN_par_dossier AGN_par_dossier2 = new QuareLor.AGN_par_dossier();
         string s, dest;
         QuareLor.AGN_par_dossier AGN_par_dossier1;

         QuareLor.AGN_objet AGN_objet1;

				 DateTime Start = DateTime.Now;
 
         for (int i4 = 0; i4 < list_AGN_par_dossier_chkBlist_mix.Count; i4++)
         {

            if (chkListB_Fichiers_Mixage.GetItemChecked(i4) == true)
            {
               s = "";

               if (rdB_jointure.Checked == true)
               {
                  // Join mode: the expected output sits in the entry's first source folder, e.g.
                  // appPath\rep_merge\<List_Dossiers[0]>\<Nom_Long>. This indexes
                  // List_Dossiers[0], so it needs at least one folder in the entry.
                  s = appPath + "\\" + rep_merge + "\\" + list_AGN_par_dossier_chkBlist_mix[i4].List_Dossiers[0] + "\\" + list_AGN_par_dossier_chkBlist_mix[i4].Nom_Long;
               }
               if (rdB_rassembler.Checked == true)
               {
                  // Gather mode: every result lands in the single folder
                  // appPath\rep_merge\Resultats.
                  s = appPath + "\\" + rep_merge + "\\Resultats\\" + list_AGN_par_dossier_chkBlist_mix[i4].Nom_Long;
               }
               // The user is asked only once per run, on the first entry whose output already
               // exists; -1 means "not asked yet" and the answer is then reused for every later
               // entry.
               if (_conserve_old == -1 && File.Exists(s))
               {
                  _conserve_old = AskKeepOldFile();
               }
               // An entry is rebuilt when it has no output yet or when the stored answer is 0; any
               // other answer leaves existing files alone. If neither mode button is checked, s
               // stays empty, File.Exists returns false and the entry is always rebuilt.
               if (File.Exists(s) == false || _conserve_old == 0)
               {
                  AGN_par_dossier1 = list_AGN_par_dossier_chkBlist_mix[i4];
                  if (chkListB_Fichiers_Mixage.GetItemChecked(i4) == true)
                  {
                     somme_None += 1;

                     // Prefix for the status label, e.g. the 3rd of 10 checked entries gives "3/10
                     // - ".
                     stg_compteur = somme_None.ToString() + "/" + chkListB_Fichiers_Mixage.CheckedItems.Count.ToString() + " - ";

                     // Lets the UI process clicks, including a cancel, between entries, since the
                     // loop runs on the UI thread.
                     Application.DoEvents();
                     if (_annuller == true)
                     {
                        return;
                     }
                     AGN_objet1 = new QuareLor.AGN_objet();
                     // One object per source folder of the entry is built, then merged by layer
                     // into a single object, then run through the complete filter conversion; the
                     // result replaces AGN_objet1 at each step.
                     List<QuareLor.AGN_objet> list_obj_mixage = CreateAGNobjets_List(AGN_par_dossier1);
                     AGN_objet1 = Mixage_AGN_par_couches(list_obj_mixage);
                     AGN_objet1 = RUNConversion_2AGNobj_avec_filtre_complet(AGN_objet1);

                     // The per-folder source objects are disposed and the list cleared once the
                     // merged object exists, so the preview checks that follow see an empty list.
                     for (int i = 0; i < list_obj_mixage.Count; i++)
                     {
                        list_obj_mixage[i].Dispose();
                     }
                     list_obj_mixage.Clear();

                     // With automatic vegetation enabled, polygon vegetation is removed before the
                     // emptiness test below, so a tile whose only content is polygon vegetation
                     // counts as empty and is not written.
                     if (frm_pref.chkB_GUID_Auto_Veget.Checked == true)
                     {
                        AGN_objet1.list_PolyVegetation.Clear();
                     }
                     if (list_obj_mixage.Count > 0)
                     {
                        Affichage_mini_picture_AGN_frm(pictB_preview_mix01, list_obj_mixage[0], GetFormGroup(list_obj_mixage[0]));
                     }
                     if (list_obj_mixage.Count > 1)
                     {
                        Affichage_mini_picture_AGN_frm(pictB_preview_mix02, list_obj_mixage[1], GetFormGroup(list_obj_mixage[1]));
                     }
                     if (list_obj_mixage.Count > 2)
                     {
                        Affichage_mini_picture_AGN_frm(pictB_preview_mix03, list_obj_mixage[2], GetFormGroup(list_obj_mixage[2]));
                     }
                     if (list_obj_mixage.Count > 3)
                     {
                        Affichage_mini_picture_AGN_frm(pictB_preview_mix04, list_obj_mixage[3], GetFormGroup(list_obj_mixage[3]));
                     }

                     // Resets the mixing preview boxes before the merged preview is drawn.
                     Initilisation_pictb_mixage();
                     if (frm_pref.chkB_preview.Checked == true)
                     {
                        // The merged preview is drawn only while a conversion or mixing run is
                        // flagged as active and the preview preference is on.
                        if (conversion_en_cours == true || mixage_en_cours == true)
                        {
                           Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_objet1, frm_Mixage);

                        }
                     }

                     // Only a tile with at least one object in any of the six lists is encoded; an
                     // empty result is reported through Phrases[54] in the else branch instead.
                     if (AGN_objet1.list_GenericBuilding.Count != 0 || AGN_objet1.list_LibraryObject.Count != 0 || AGN_objet1.list_PolyBuilding.Count != 0 || AGN_objet1.list_PolyVegetation.Count != 0 || AGN_objet1.list_RectangularVegetation.Count != 0 || AGN_objet1.list_RowHouse.Count != 0)

                     {
                        // Encoders write into the root of the merge folder; the file is moved to
                        // its final place further down.
                        string dest_txt2agn = appPath + "\\" + rep_merge;

                        if (!Directory.Exists(dest_txt2agn))
                        {
                           Directory.CreateDirectory(dest_txt2agn);
                        }

                        // Shows "visited/checked", e.g. "3/10".
                        toolStripStatusLabel3.Text = string.Format("{0}/{1}", somme_None, chkListB_Fichiers_Mixage.CheckedItems.Count); 
                        toolStripStatusLabel1.Text = stg_compteur + string.Format(Phrases[49], rep_merge, AGN_par_dossier1.Nom_Court, somme_None, chkListB_Fichiers_Mixage.CheckedItems.Count);

                        // FS9 and FSX are tested separately, so if both options were checked the
                        // same tile would be encoded twice and both counters could rise. An
                        // exception in either encoder is caught, logged with Phrases[51] or [53],
                        // and counted in somme_fails, and the loop goes on with the next entry.
                        if (frm_pref.rdB_out_FS9.Checked == true)
                        {
                           try
                           {
                              EvviRex.Autogen.AGNTile at = new EvviRex.Autogen.AGNTile();
                              // The merged object is converted to the encoder's tile type; the new
                              // AGNTile created on the line above is replaced by this result.
                              at = Create_EvmetorAGNObject(AGN_objet1);
                              EvviRex.Autogen.AGNEncoder9 ark = new EvviRex.Autogen.AGNEncoder9();
                              // The output is expected at appPath\rep_merge\<Nom_Long>, which is
                              // the path the copy steps below test for.
                              ark.Encode(at, dest_txt2agn);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += string.Format(Phrases[50], AGN_objet1.Location);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += "\r\n";
                              somme_txt2AGN_convert_chem_FS9++;
                           }
                           catch (Exception ) 
                           { 
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += string.Format(Phrases[51], AGN_objet1.Location);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += "\r\n";
                              somme_fails++;
                           }
                        }

                        if (frm_pref.rdB_out_FSX.Checked == true)
                        {
                           try
                           {
                              EvviRex.Autogen.AGNTile at = new EvviRex.Autogen.AGNTile();
                              at = Create_EvmetorAGNObject(AGN_objet1);
                              EvviRex.Autogen.AGNEncoderX ark = new EvviRex.Autogen.AGNEncoderX();
                              ark.Encode(at, dest_txt2agn);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += string.Format(Phrases[52], AGN_objet1.Location);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += "\r\n";
                              somme_txt2AGN_convert_chem_FSX++;
                           }
                           catch (Exception ) 
                           {
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += string.Format(Phrases[53], AGN_objet1.Location);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += "\r\n";
                              somme_fails++; 
                           }
                        }

                        // Join mode copies the encoded file into every source folder of the entry,
                        // overwriting any earlier file of the same name. Nothing is copied if the
                        // encoder left no file, e.g. after a caught failure.
                        if (rdB_jointure.Checked == true && File.Exists(dest_txt2agn + "\\" + AGN_par_dossier1.Nom_Long))
                        {
                           foreach (string s1 in AGN_par_dossier1.List_Dossiers)
                           {
                              string sfile = dest_txt2agn + "\\" + AGN_par_dossier1.Nom_Long;
                              string sdir = appPath + "\\" + rep_merge + "\\" + s1;
                              string sdir2 = appPath + "\\" + rep_merge + "\\" + s1 + "\\" + AGN_par_dossier1.Nom_Long;
                              // Directory.CreateDirectory does nothing when the folder already
                              // exists, so this call is harmless for folders that are already
                              // there.
                              if (!Directory.Exists(sdir2))
                              {
                                 Directory.CreateDirectory(sdir);
                              }
                              File.Copy(sfile, sdir2, true);
                           }
                        }
                        // Gather mode copies the single result into Resultats, creating that
                        // folder on first use and overwriting an older result.
                        if (rdB_rassembler.Checked == true && File.Exists(dest_txt2agn + "\\" + AGN_par_dossier1.Nom_Long))
                        {
                           if (!Directory.Exists(appPath + "\\" + rep_merge + "\\" + "Resultats"))
                           {
                              Directory.CreateDirectory(appPath + "\\" + rep_merge + "\\" + "Resultats");
                           }
                           s = appPath + "\\" + rep_merge + "\\" + AGN_par_dossier1.Nom_Long;
                           dest = appPath + "\\" + rep_merge + "\\" + "Resultats" + "\\" + AGN_par_dossier1.Nom_Long;
                           File.Copy(s, dest, true);
                        }
                        // The root copy is always removed after copying, so only the joined or
                        // gathered copies remain; File.Delete does not throw when the file is
                        // missing.
                        File.Delete(appPath + "\\" + rep_merge + "\\" + AGN_par_dossier1.Nom_Long);




                     }
                     else
                     {
                        if (frm_status_open == true)
                           frm_status.textBox_status.Text += "\r\n";
                        if (frm_status_open == true)
                           frm_status.textBox_status.Text += string.Format(Phrases[54], AGN_par_dossier1.Nom_Long);
                        if (frm_status_open == true)
                           frm_status.textBox_status.Text += "\r\n";
                     }
                     // Keeps the newest status lines visible.
                     frm_status.textBox_status.ScrollToCaret();
                     // Releases the merged object before the next entry is built.
                     AGN_objet1.Dispose();
                  }

                  // This summary block sits inside the per-entry branch, so it is appended after
                  // every processed entry and shows the running totals so far.
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += Phrases[55];
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  if (somme_txt2AGN_convert_chem_FS9 > 0)
                  {
                     if (frm_status_open == true)
                        frm_status.textBox_status.Text += string.Format(Phrases[56], somme_txt2AGN_convert_chem_FS9.ToString());
                  }
                  if (somme_txt2AGN_convert_chem_FSX > 0)
                  {
                     if (frm_status_open == true)
                        frm_status.textBox_status.Text += string.Format(Phrases[57], somme_txt2AGN_convert_chem_FSX.ToString());
                  }

                  if (somme_fails > 0)
                  {
                     if (frm_status_open == true)
                        frm_status.textBox_status.Text += string.Format(Phrases[58], somme_fails.ToString()); 
                  }

                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  // The closing line depends on the output mode: Phrases[59] for join, Phrases[60]
                  // for gather.
                  if (rdB_jointure.Checked == true && frm_status_open == true)
                  {
                     frm_status.textBox_status.Text += Phrases[59];
                  }
                  if (rdB_rassembler.Checked == true && frm_status_open == true)
                  {
                     frm_status.textBox_status.Text += Phrases[60];
                  }



                  // The increment is capped so the bar never goes past Maximum.
                  if (toolStripProgressBar1.Value < toolStripProgressBar1.Maximum)
                  {
                     toolStripProgressBar1.Value += 1;
                  }
                  toolStripStatusLabel1.Text = "";
               }
               else
               {
                  // An entry skipped because its output was kept still counts as visited and
                  // advances the bar, so the "n/total" counter stays correct.
                  somme_None += 1;
                  toolStripProgressBar1.Value += 1;
                  toolStripStatusLabel1.Text = "";
               }
               {
                  // Remaining work is the full list size minus successful encodes, e.g. a list of
                  // 10 with 3 FS9 and 0 FSX done passes 3 done and 7 left to GetTimeRemaining
                  // along with the start and current times.
                  Int32 somme = somme_txt2AGN_convert_chem_FSX + somme_txt2AGN_convert_chem_FS9;
                  {
                     string stg = GetTimeRemaining(DateTime.Now, Start, somme, list_AGN_par_dossier_chkBlist_mix.Count - somme);
                     {
                        toolStripStatusLabel2.Text = Phrases[78] + stg;
                     }
                  }
               }
            }
            AGN_par_dossier2 = null;
         }
         // Resets the overwrite answer so the next run asks again.
         _conserve_old = -1;
      }

      #region " MixageAGNChecked_and_write2AGN_old2 "
      /// <summary>
      /// Earlier variant of the mixing pass: same selection, overwrite question and copy steps, but
      /// the merged tile is first written as text under appPath\work\rep_merge\txt\ and then
      /// converted to AGN by a separate converter.
      /// </summary>
      private void MixageAGNChecked_and_write2AGN_old2()
      {
         toolStripProgressBar1.Maximum = chkListB_Fichiers_Mixage.CheckedItems.Count;
         toolStripProgressBar1.Value = 0;


         int somme_txt2AGN_convert_chem_FS9 = 0;
         int somme_txt2AGN_convert_chem_FSX = 0;
         int somme_None = 0;
         int somme_fails = 0;
         string s, dest, dest_txt2agn;
         QuareLor.AGN_par_dossier AGN_par_dossier2;
         QuareLor.AGN_objet AGN_objet1;

         // An empty object whose clones serve as placeholders for the four preview slots when an
         // entry has fewer than four folders.
         QuareLor.AGN_objet cache_AGN_objet = new QuareLor.AGN_objet();
         QuareLor.AGN_par_dossier AGN_par_dossier1 = new QuareLor.AGN_par_dossier();
         for (int i4 = 0; i4 < list_AGN_par_dossier_chkBlist_mix.Count; i4++)
         {

            if (chkListB_Fichiers_Mixage.GetItemChecked(i4) == true)
            {
               s = "";

               if (rdB_jointure.Checked == true)
               {
                  s = appPath + "\\" + rep_merge + "\\" + list_AGN_par_dossier_chkBlist_mix[i4].List_Dossiers[0] + "\\" + list_AGN_par_dossier_chkBlist_mix[i4].Nom_Long;
               }
               if (rdB_rassembler.Checked == true)
               {
                  s = appPath + "\\" + rep_merge + "\\" + "Resultats" + "\\" + list_AGN_par_dossier_chkBlist_mix[i4].Nom_Long;
               }
               if (_conserve_old == -1 && File.Exists(s))
               {
                  _conserve_old = AskKeepOldFile();
               }
               if (File.Exists(s) == false || _conserve_old == 0)
               {

                  AGN_par_dossier2 = list_AGN_par_dossier_chkBlist_mix[i4];
                  if (chkListB_Fichiers_Mixage.GetItemChecked(i4) == true)
                  {
                     somme_None += 1;

                     stg_compteur = somme_None.ToString() + "/" + chkListB_Fichiers_Mixage.CheckedItems.Count.ToString() + " - ";

                     Application.DoEvents();
                     if (_annuller == true)
                     {
                        return;
                     }
                     // Forces a repaint so the label and previews update before the long
                     // conversion starts.
                     this.Refresh();

                     AGN_objet1 = new QuareLor.AGN_objet();
                     // Produces the per-folder text data for the entry before the per-folder
                     // objects are read back.
                     CreateAGNTxtfromAGN_par_dossier(AGN_par_dossier2);
                     // Each of the four preview slots starts as an empty clone; a slot is filled
                     // only when the entry has that many folders, e.g. two folders fill slots 1
                     // and 2 and leave 3 and 4 with a null Folder, so they are not drawn.
                     AGNobj01 = (QuareLor.AGN_objet)cache_AGN_objet.Clone();
                     AGNobj02 = (QuareLor.AGN_objet)cache_AGN_objet.Clone();
                     AGNobj03 = (QuareLor.AGN_objet)cache_AGN_objet.Clone();
                     AGNobj04 = (QuareLor.AGN_objet)cache_AGN_objet.Clone();
                     if (AGN_par_dossier2.List_Dossiers.Count > 0)
                     {
                        AGNobj01 = Get_AGNobj_fromAGN_par_dossier(AGN_par_dossier2, 0);
                     }
                     if (AGN_par_dossier2.List_Dossiers.Count > 1)
                     {
                        AGNobj02 = Get_AGNobj_fromAGN_par_dossier(AGN_par_dossier2, 1);
                     }
                     if (AGN_par_dossier2.List_Dossiers.Count > 2)
                     {
                        AGNobj03 = Get_AGNobj_fromAGN_par_dossier(AGN_par_dossier2, 2);
                     }
                     if (AGN_par_dossier2.List_Dossiers.Count > 3)
                     {
                        AGNobj04 = Get_AGNobj_fromAGN_par_dossier(AGN_par_dossier2, 3);
                     }

                     // The merge here works from the entry itself rather than from a prepared list
                     // of objects.
                     AGN_objet1 = Mixage_AGN_par_couches_old(AGN_par_dossier2);

                     AGN_objet1 = RUNConversion_2AGNobj_avec_filtre_complet(AGN_objet1);

                     if (frm_pref.chkB_GUID_Auto_Veget.Checked == true)
                     {
                        AGN_objet1.list_PolyVegetation.Clear();
                     }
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

                     // Unlike the main pass, the merged preview is always drawn, with no
                     // preference or running-state check.
                     Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_objet1, frm_Mixage);

                     if (AGN_objet1.list_GenericBuilding.Count != 0 || AGN_objet1.list_LibraryObject.Count != 0 || AGN_objet1.list_PolyBuilding.Count != 0 || AGN_objet1.list_PolyVegetation.Count != 0 || AGN_objet1.list_RectangularVegetation.Count != 0 || AGN_objet1.list_RowHouse.Count != 0)
                     {
                        // Intermediate text files go to the work area; the AGN output goes to the
                        // merge folder root.
                        string source_txt2agn = appPath + "\\" + "work" + "\\" + rep_merge + "\\txt\\";
                        dest_txt2agn = appPath + "\\" + rep_merge;

                        if (!Directory.Exists(dest_txt2agn))
                        {
                           Directory.CreateDirectory(dest_txt2agn);
                        }

                        toolStripStatusLabel1.Text = stg_compteur + string.Format(Phrases[49], rep_merge, AGN_par_dossier2.Nom_Court, somme_None, chkListB_Fichiers_Mixage.CheckedItems.Count);


                     
                        
                        if (frm_pref.rdB_out_FS9.Checked == true)
                        {
                           try
                           {
                              // The text file is written with the target format name, then
                              // converted; the converter is given the file name formed from
                              // Location plus "an.txt", the text folder and the output folder.
                              AGN_objet1.Write2txt(source_txt2agn, "FS9");
                              txt2AGN_convert_chem_FS9(AGN_objet1.Location + "an.txt", source_txt2agn, dest_txt2agn);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += string.Format(Phrases[50], AGN_objet1.Location);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += "\r\n";
                              somme_txt2AGN_convert_chem_FS9++;
                           }
                           catch (Exception ) 
                           { 
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += string.Format(Phrases[51], AGN_objet1.Location);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += "\r\n";
                              somme_fails++;
                           }
                        }
                        if (frm_pref.rdB_out_FSX.Checked == true)
                        {
                           try
                           {
                              AGN_objet1.Write2txt(source_txt2agn, "FSX");
                              txt2AGN_convert_chem_FSX(AGN_objet1.Location + "an.txt", source_txt2agn, dest_txt2agn);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += string.Format(Phrases[52], AGN_objet1.Location);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += "\r\n";
                              somme_txt2AGN_convert_chem_FSX++;
                           }
                           catch (Exception ) 
                           {
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += string.Format(Phrases[53], AGN_objet1.Location);
                              if (frm_status_open == true)
                                 frm_status.textBox_status.Text += "\r\n";
                              somme_fails++; 
                           }
                        }

                        // In this variant the copies run without first checking that the converter
                        // produced a file, so a missing file makes File.Copy throw out of the
                        // method.
                        if (rdB_jointure.Checked == true)
                        {
                           foreach (string s1 in AGN_par_dossier2.List_Dossiers)
                           {
                              string sfile = dest_txt2agn + "\\" + AGN_par_dossier2.Nom_Long;
                              string sdir = appPath + "\\" + rep_merge + "\\" + s1;
                              string sdir2 = appPath + "\\" + rep_merge + "\\" + s1 + "\\" + AGN_par_dossier2.Nom_Long;
                              if (!Directory.Exists(sdir2))
                              {
                                 Directory.CreateDirectory(sdir);
                              }
                              File.Copy(sfile, sdir2, true);
                           }
                        }
                        if (rdB_rassembler.Checked == true)
                        {
                           if (!Directory.Exists(appPath + "\\" + rep_merge + "\\" + "Resultats"))
                           {
                              Directory.CreateDirectory(appPath + "\\" + rep_merge + "\\" + "Resultats");
                           }
                           s = appPath + "\\" + rep_merge + "\\" + AGN_par_dossier2.Nom_Long;
                           dest = appPath + "\\" + rep_merge + "\\" + "Resultats" + "\\" + AGN_par_dossier2.Nom_Long;
                           File.Copy(s, dest, true);
                        }
                        File.Delete(appPath + "\\" + rep_merge + "\\" + AGN_par_dossier2.Nom_Long);
                     }
                     else
                     {
                        if (frm_status_open == true)
                           frm_status.textBox_status.Text += "\r\n";
                        if (frm_status_open == true)
                           frm_status.textBox_status.Text += string.Format(Phrases[54], AGN_par_dossier2.Nom_Long);
                        if (frm_status_open == true)
                           frm_status.textBox_status.Text += "\r\n";
                     }
                     frm_status.textBox_status.ScrollToCaret();
                  }
                  // The whole work folder is removed after each processed entry, whether or not a
                  // tile was written, so the next entry starts with an empty text area.
                  DeleteAllDir(appPath + "\\" + "work" + "\\" + rep_merge);

                  // As in the main pass, the summary is appended after every processed entry with
                  // the running totals.
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += Phrases[55];
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  if (somme_txt2AGN_convert_chem_FS9 > 0)
                  {
                     if (frm_status_open == true)
                        frm_status.textBox_status.Text += string.Format(Phrases[56], somme_txt2AGN_convert_chem_FS9.ToString());
                  }
                  if (somme_txt2AGN_convert_chem_FSX > 0)
                  {
                     if (frm_status_open == true)
                        frm_status.textBox_status.Text += string.Format(Phrases[57], somme_txt2AGN_convert_chem_FSX.ToString());
                  }
                  if (somme_fails > 0)
                  {
                     if (frm_status_open == true)
                        frm_status.textBox_status.Text += string.Format(Phrases[58], somme_fails.ToString()); 
                  }
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  if (rdB_jointure.Checked == true && frm_status_open == true)
                  {
                     frm_status.textBox_status.Text += Phrases[59];
                  }
                  if (rdB_rassembler.Checked == true && frm_status_open == true)
                  {
                     frm_status.textBox_status.Text += Phrases[60];
                  }


                  if (toolStripProgressBar1.Value < toolStripProgressBar1.Maximum)
                  {
                     toolStripProgressBar1.Value += 1;
                  }
                  toolStripStatusLabel1.Text = "";
               }
               else
               {
                  somme_None += 1;
                  toolStripProgressBar1.Value += 1;
                  toolStripStatusLabel1.Text = "";
               }
            }
            AGN_par_dossier2 = null;
         }
         _conserve_old = -1;
      }
      #endregion " MixageAGNChecked_and_write2AGN_old2 "

      #region " MixageAGNChecked_and_write2AGN_old "
      /// <summary>
      /// Oldest variant: processes the list returned by GetAGNChecked with no overwrite question
      /// and no emptiness test, so every checked entry is written and existing outputs are always
      /// replaced.
      /// </summary>
      private void MixageAGNChecked_and_write2AGN_old()
      {
         List<QuareLor.AGN_par_dossier> list_AGN_par_dossier_chckd = new List<QuareLor.AGN_par_dossier>(); ;
         list_AGN_par_dossier_chckd = GetAGNChecked();
         toolStripProgressBar1.Maximum = list_AGN_par_dossier_chckd.Count;
         toolStripProgressBar1.Value = 0;
         int somme_txt2AGN_convert_chem_FS9 = 0;
         int somme_txt2AGN_convert_chem_FSX = 0;
         int somme_fails = 0;
         
         foreach (QuareLor.AGN_par_dossier AGN_par_dossier2 in list_AGN_par_dossier_chckd)
         {
            Application.DoEvents();
            if (_annuller == true)
            {
               return;
            }
            // The bar is advanced at the start of each entry, so it reaches full before the last
            // entry finishes.
            toolStripProgressBar1.Maximum = list_AGN_par_dossier_chckd.Count;
            toolStripProgressBar1.Value += 1;
            this.Refresh();
            QuareLor.AGN_objet AGN_objet1 = new QuareLor.AGN_objet();
            QuareLor.AGN_objet AGN_objet2 = new QuareLor.AGN_objet();
            // The form-level working objects are reset to fresh clones of an empty object before
            // each entry.
            AGN_Poly_en_cours1 = (QuareLor.AGN_objet)AGN_objet1.Clone();
            AGN_Poly_intermed1 = (QuareLor.AGN_objet)AGN_objet1.Clone();
            AGN_Poly_en_cours1 = (QuareLor.AGN_objet)AGN_objet1.Clone();
            QuareLor.AGN_par_dossier cache_AGN_par_dossier = new QuareLor.AGN_par_dossier();
            CreateAGNTxtfromAGN_par_dossier(AGN_par_dossier2);
            // Preview slots start empty and are filled only for the folders the entry has, as in
            // the variant above.
            AGNobj01 = (QuareLor.AGN_objet)AGN_objet1.Clone();
            AGNobj02 = (QuareLor.AGN_objet)AGN_objet1.Clone();
            AGNobj03 = (QuareLor.AGN_objet)AGN_objet1.Clone();
            AGNobj04 = (QuareLor.AGN_objet)AGN_objet1.Clone();
            if (AGN_par_dossier2.List_Dossiers.Count > 0)
            {             
               AGNobj01 = Get_AGNobj_fromAGN_par_dossier(AGN_par_dossier2, 0);  
            }
            if (AGN_par_dossier2.List_Dossiers.Count > 1)
            {
               AGNobj02 = Get_AGNobj_fromAGN_par_dossier(AGN_par_dossier2, 1);     
            }
            if (AGN_par_dossier2.List_Dossiers.Count > 2)
            {
               AGNobj03 = Get_AGNobj_fromAGN_par_dossier(AGN_par_dossier2, 2);    
            }
            if (AGN_par_dossier2.List_Dossiers.Count > 3)
            {
               AGNobj04 = Get_AGNobj_fromAGN_par_dossier(AGN_par_dossier2, 3);      
            }
            AGN_objet1 = Mixage_AGN_par_couches_old(AGN_par_dossier2);
            AGN_objet1 = RUNConversion_2AGNobj_avec_filtre_complet(AGN_objet1);

            if (frm_pref.chkB_GUID_Auto_Veget.Checked == true)
            {
               AGN_objet1.list_PolyVegetation.Clear();
            }
            
            // Same text-then-convert route as the variant above: text under work\rep_merge\txt\,
            // AGN output in the merge folder root.
            string source_txt2agn = appPath + "\\" + "work" + "\\" + rep_merge + "\\txt\\";
            string dest_txt2agn = appPath + "\\" + rep_merge;
      
            if (!Directory.Exists(dest_txt2agn))
            {
               Directory.CreateDirectory(dest_txt2agn);
            }

            // Status shows the merge folder and the tile location using Phrases[61].
            toolStripStatusLabel1.Text = string.Format(Phrases[61], rep_merge, AGN_objet1.Location);
            this.Refresh();
            
            if (frm_pref.rdB_out_FS9.Checked == true)
            {
               try
               {
                  AGN_objet1.Write2txt(source_txt2agn, "FS9");
                  txt2AGN_convert_chem_FS9(AGN_objet1.Location + "an.txt", source_txt2agn, dest_txt2agn);
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += string.Format(Phrases[62], AGN_objet1.Location);
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  somme_txt2AGN_convert_chem_FS9++;
               }
               catch (Exception ) 
               { 
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += string.Format(Phrases[63], AGN_objet1.Location);
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  somme_fails++;
               }
            }
            if (frm_pref.rdB_out_FSX.Checked == true)
            {
               try
               {
                  AGN_objet1.Write2txt(source_txt2agn, "FSX");
                  txt2AGN_convert_chem_FSX(AGN_objet1.Location + "an.txt", source_txt2agn, dest_txt2agn);
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += string.Format(Phrases[64], AGN_objet1.Location);
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  somme_txt2AGN_convert_chem_FSX++;
               }
               catch (Exception ) 
               {
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += string.Format(Phrases[65], AGN_objet1.Location);
                  if (frm_status_open == true)
                     frm_status.textBox_status.Text += "\r\n";
                  somme_fails++; 
               }
            }

            // Copies run without checking that the output exists, so a failed conversion leaves no
            // file and File.Copy throws out of the loop.
            if (rdB_jointure.Checked == true)
            {
               foreach (string s in AGN_par_dossier2.List_Dossiers)
               {
                  string sfile = dest_txt2agn + "\\" + AGN_par_dossier2.Nom_Long;
                  string sdir = appPath + "\\" + rep_merge + "\\" + s;
                  string sdir2 = appPath + "\\" + rep_merge + "\\" + s + "\\" + AGN_par_dossier2.Nom_Long;
                  if (!Directory.Exists(sdir2))
                  {
                     Directory.CreateDirectory(sdir);
                  }
                  File.Copy(sfile, sdir2, true);
               }
            }
            if (rdB_rassembler.Checked == true)
            {
               if (!Directory.Exists(appPath + "\\" + rep_merge + "\\" + "Resultats"))
               {
                  Directory.CreateDirectory(appPath + "\\" + rep_merge + "\\" + "Resultats");
               }
               string s = appPath + "\\" + rep_merge + "\\" + AGN_par_dossier2.Nom_Long;
               string dest = appPath + "\\" + rep_merge + "\\" + "Resultats" + "\\" + AGN_par_dossier2.Nom_Long;
               File.Copy(s, dest, true);
            }
            File.Delete(appPath + "\\" + rep_merge + "\\" + AGN_par_dossier2.Nom_Long);

            // Previews are drawn after the files are written and the root copy deleted.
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
            Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_objet1, frm_Mixage);
            frm_status.textBox_status.ScrollToCaret();
         }
         // The work folder is removed once after all entries, not per entry.
         DeleteAllDir(appPath + "\\" + "work" + "\\" + rep_merge);

         // The summary is written once after the loop with the final totals.
         if (frm_status_open == true)
            frm_status.textBox_status.Text += Phrases[66] ;
         if (frm_status_open == true)
            frm_status.textBox_status.Text += "\r\n";
         if (somme_txt2AGN_convert_chem_FS9 > 0 && frm_status_open == true)
         {
            frm_status.textBox_status.Text += string.Format(Phrases[56], somme_txt2AGN_convert_chem_FS9.ToString());
         }
         if (frm_status_open == true)
            frm_status.textBox_status.Text += "\r\n";
         if (somme_txt2AGN_convert_chem_FSX > 0 && frm_status_open == true)
         {
            frm_status.textBox_status.Text += string.Format(Phrases[57], somme_txt2AGN_convert_chem_FSX.ToString());
         }
         if (frm_status_open == true)
            frm_status.textBox_status.Text += "\r\n";
         if (somme_fails > 0 && frm_status_open == true)
         {
            frm_status.textBox_status.Text += string.Format(Phrases[59], somme_fails.ToString());  
         }
         if (frm_status_open == true)
            frm_status.textBox_status.Text += "\r\n";
         if (rdB_jointure.Checked == true && frm_status_open == true)
         {
            frm_status.textBox_status.Text += Phrases[67];
         }
         if (rdB_rassembler.Checked == true && frm_status_open == true)
         {
            frm_status.textBox_status.Text += Phrases[60];
         }
         // Resets the bar and label once the run completes; a cancelled run returns earlier and
         // leaves them as they were.
         toolStripProgressBar1.Value = 0;
         toolStripStatusLabel1.Text = "";
      }
      #endregion " MixageAGNChecked_and_write2AGN_old "


      #endregion " Mixage_cAGN_checked



	}
}
