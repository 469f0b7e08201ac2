/*
 * Event handlers and helpers for the main form. The GUID buttons point the shared "current" name
 * and GUID text box fields at one row before opening the GUID list dialog. The folder tab sets
 * rep_en_cours, which later refreshes reuse. CreateLangFile and Change_Langue walk the same
 * controls in the same order, because translated texts are matched to controls only by position.
 * Other handlers use numpad keys to move the selection to a neighbouring tile, copy dropped
 * folders into rep_dalle, and check files whose tile number, or whose centre inside a chosen box
 * or polygon, matches a selection dialog's result. Open/closed flags keep the toggled FS9 and
 * status windows in step.
 */
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zenreza.File;
using QuareLor;
using AGN_Location_Zenreza;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace IxvaRex
{
    public partial class Form_principale : Form
    {
        #region  ------------------------------------------------------- Onglet Guid ------------------------------------------------------------

        private void btn_Guid_RectVeget_source_03_Click(object sender, EventArgs e)
        {   
            // Sets the shared fields before ShowDialog, because ShowDialog blocks until the list
            // closes and any code that uses txtB_Guid_Nom_en_cours / txtB_Guid_Guid_en_cours while
            // it is open must see this row's boxes, here source 03.
            txtB_Guid_Nom_en_cours = txtB_Guid_RectVeget_Nom_source_03;
            txtB_Guid_Guid_en_cours = txtB_Guid_RectVeget_Guid_source_03;
            // Refreshes the list view from the first entry of list_Guid_en_cours, so the dialog
            // opens with current content.
            Maj_listV_Guid(list_Guid_en_cours[0]);             
            frm_guid_lst.ShowDialog();
        }

        private void btn_Guid_RectVeget_dest_03_Click(object sender, EventArgs e)
        {
            // Same pattern as the source button, but aims the shared fields at the destination 03
            // boxes.
            txtB_Guid_Nom_en_cours = txtB_Guid_RectVeget_Nom_dest_03;
            txtB_Guid_Guid_en_cours = txtB_Guid_RectVeget_Guid_dest_03;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();                  
        }

        private void btn_Guid_RectVeget_source_04_Click(object sender, EventArgs e)
        {
            // Same pattern for the source 04 row.
            txtB_Guid_Nom_en_cours = txtB_Guid_RectVeget_Nom_source_04;
            txtB_Guid_Guid_en_cours = txtB_Guid_RectVeget_Guid_source_04;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();  
        }

        private void btn_Guid_RectVeget_dest_04_Click(object sender, EventArgs e)
        {
            // Same pattern for the destination 04 row.
            txtB_Guid_Nom_en_cours = txtB_Guid_RectVeget_Nom_dest_04;
            txtB_Guid_Guid_en_cours = txtB_Guid_RectVeget_Guid_dest_04;
            Maj_listV_Guid(list_Guid_en_cours[0]);
           frm_guid_lst.ShowDialog();  
        }

        #endregion

        /// <summary>
        /// Maps each folder tab to a base folder: 0 is rep_dalle, 1 is rep_convert, 2 is rep_merge.
        /// rep_en_cours keeps that choice for later refreshes and drops. Both the folder list and
        /// the file list are reloaded from it.
        /// </summary>
        private void tabControl_Dossier_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_Dossier.SelectedIndex == 0)//decompilés
            {
                rep_en_cours = rep_dalle;
                MAJ_dossiers_conv(rep_en_cours);
                MAJ_fichiers_conv(rep_en_cours);
                // Automatic conversion is enabled only on the first tab, whose folder holds the
                // input tiles.
                btn_Convert_auto.Enabled = true;
            }
            if (tabControl_Dossier.SelectedIndex == 1)//tiffs
            {
                rep_en_cours = rep_convert;
                MAJ_dossiers_conv(rep_en_cours);
                MAJ_fichiers_conv(rep_en_cours);
                // The converted and merged folders are outputs, so automatic conversion is
                // disabled there.
                btn_Convert_auto.Enabled = false;
            }
            if (tabControl_Dossier.SelectedIndex == 2)//merges
            {
                rep_en_cours = rep_merge;
                MAJ_dossiers_conv(rep_en_cours);
                MAJ_fichiers_conv(rep_en_cours);
                btn_Convert_auto.Enabled = false;
            }
        }

        private void btn_Convert_auto_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click acts. It opens appPath\rep_convert through the shell, which on
            // Windows shows the folder in the file explorer. A left click is left to the button's
            // normal Click handling.
            if (e.Button == MouseButtons.Right)
            {
                Process.Start(appPath + "\\" + rep_convert);
            }
        }


        private void btn_mixage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Same right-click shortcut, opening the merge output folder appPath\rep_merge.
                Process.Start(appPath + "\\" + rep_merge);
            }
        }
        #region method_finding_files

        /// <summary>
        /// ItemCheck is raised before the new state is applied, so CheckedItems.Count does not yet
        /// include an item being checked. For example, with 3 of 10 checked and a fourth being
        /// checked, the label reads "4 / 10" followed by entry 92 of Phrases.
        /// </summary>
        private void chkListB_Fichiers_Conv_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int nb_c = chkListB_Fichiers_Conv.CheckedItems.Count;
           
            if (e.NewValue == CheckState.Checked)
                lbl_nb_fichiers.Text = (nb_c + 1) + " / " + chkListB_Fichiers_Conv.Items.Count +" "+Phrases[92];
            else
                lbl_nb_fichiers.Text = (nb_c + 0) + " / " + chkListB_Fichiers_Conv.Items.Count + " " + Phrases[92];
        }

       
      
        /// <summary>
        /// Same counting as the conversion list, for the merging file list and its label.
        /// </summary>
        private void chkListB_Fichiers_Mixage_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int nb_c = chkListB_Fichiers_Mixage.CheckedItems.Count;

            if (e.NewValue == CheckState.Checked)
                lbl_nb_fichiers_mix.Text = (nb_c + 1) + " / " + chkListB_Fichiers_Mixage.Items.Count + " " + Phrases[92];
            else
                lbl_nb_fichiers_mix.Text = (nb_c + 0) + " / " + chkListB_Fichiers_Mixage.Items.Count + " " + Phrases[92];
        }
        #endregion   

        private void btn_about_Click(object sender, EventArgs e)
        {
            frm_about.ShowDialog();
        }

        private void btn_parametres_FS9_Click_old(object sender, EventArgs e)
        {

        }

        private void btn_parametres_FS9_Click(object sender, EventArgs e)
        {
            // frm_fs9_open mirrors the window's visibility, so one button alternates between Hide
            // and Show without closing the form.
            if (frm_fs9_open == true)
            {
                frm_fs9.Hide();
                frm_fs9_open = false;
            }
            else
            {
                frm_fs9_open = true;
                // Places the FS9 window to the right of both the main form and the preferences
                // window, with a 24 px gap. For example, main at X=100 with width 800 and frm_pref
                // width 300 gives X=1224, with the main form's top edge.
                frm_fs9.Location = new Point(this.Location.X + this.Width+frm_pref.Width+24, this.Location.Y);
                frm_fs9.Show();

            }
           
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CreateLangFile();
            
        }

        /// <summary>
        /// Writes a language template to appPath\lang.lng. It has three sections: [CONTROLS] with
        /// one line per window, [TOOLTYPES], and [OTHERS] with the Phrases words and the window
        /// titles. Change_Langue reads lines back by position, so the order of lines here and the
        /// order of controls within each line must stay in step with it.
        /// </summary>
        private void CreateLangFile()
        {
            
            string all_trad = "";
            // Section 0 when read back. Each line lists every control text of one window followed
            // by a comma, so the i-th value belongs to the i-th control of the walk.
            all_trad = "[CONTROLS]\n";
            List<Control> ctrl = GetListControlTotal_simple(this);
            ctrl.AddRange(GetListControlTotal_simple(tabCtrl_principale));
            // The Main line covers the form and the tab control with the simple walk.
            // Change_Langue rebuilds the same combined list to apply it.
            all_trad = all_trad + "Main=";
            foreach (Control c in ctrl)
            {
                all_trad = all_trad + c.Text + ",";
           
            }
            all_trad = all_trad + "\n";
            ctrl.Clear();
            // Conversion tab, full walk. This is line index 1 of the controls section for
            // Change_Langue.
            ctrl = GetListControlTotal(tabCtrl_principale.TabPages[0]);
            all_trad = all_trad + "Conversion=";
            foreach (Control c in ctrl)
            {
                all_trad = all_trad + c.Text + ",";
     
            }
            all_trad = all_trad + "\n";
            ctrl.Clear();
            ctrl = GetListControlTotal(tabCtrl_principale.TabPages[1]);
            // Merging tab, line index 2.
            all_trad = all_trad + "Merging=";
            foreach (Control c in ctrl)
            {
                all_trad = all_trad + c.Text + ",";
     
            }
            all_trad = all_trad + "\n";
            ctrl.Clear();

            // Setup (frm_pref) is line index 3, Fs9 index 4, and Guid_frm index 5.
            ctrl = GetListControlTotal(frm_pref);
            all_trad = all_trad + "Setup=";
            foreach (Control c in ctrl)
            {
                all_trad = all_trad + c.Text + ",";
    
            }
            all_trad = all_trad + "\n";
            ctrl.Clear();
            ctrl = GetListControlTotal(frm_fs9);
            all_trad = all_trad + "Fs9=";
            foreach (Control c in ctrl)
            {
                all_trad = all_trad + c.Text + ",";

            }
            all_trad = all_trad + "\n";
            ctrl.Clear();
            ctrl = GetListControlTotal(frm_guid_lst);
            all_trad = all_trad + "Guid_frm=";
            foreach (Control c in ctrl)
            {
                all_trad = all_trad + c.Text + ",";
 
            }
            all_trad = all_trad + "\n";
            ctrl.Clear();


            // Only frm_Groupe01 is written. Change_Langue applies this same Group line to
            // frm_Groupe02, so both group windows must list their controls in the same order.
            ctrl = GetListControlTotal(frm_Groupe01);
            all_trad = all_trad + "Group=";
            foreach (Control c in ctrl)
            {
                all_trad = all_trad + c.Text + ",";
 
            }
            all_trad = all_trad + "\n";
            ctrl.Clear();

            // Limit window, line index 7.
            ctrl = GetListControlTotal(frm_limit);
            all_trad = all_trad + "Limit=";
            foreach (Control c in ctrl)
            {
                all_trad = all_trad + c.Text + ",";
  
            }
            all_trad = all_trad + "\n";
            ctrl.Clear();

            // GUIDtab line, index 8. When read back, only its first four values are used, and they
            // are matched by text and name rather than by position.
            ctrl = GetListControlTotal(tabCtrl_principale.TabPages[2]);
            all_trad = all_trad + "GUIDtab=";
            foreach (Control c in ctrl)
            {
                all_trad = all_trad + c.Text + ",";
   
            }
            all_trad = all_trad + "\n";
            ctrl.Clear();

            // fenetres remplacement, export et selection, dans l'ordre ou Change_Langue les lit
            string[] noms_fenetres = { "Replace", "Export", "Selection" };
            // Replace, Export and Selection become line indexes 9, 10 and 11. The two arrays are
            // parallel and must keep the same order.
            Form[] fenetres = { frm_replace, frm_export, frm_select };
            for (int f = 0; f < fenetres.Length; f++)
            {
                ctrl = GetListControlTotal(fenetres[f]);
                all_trad = all_trad + noms_fenetres[f] + "=";
                foreach (Control c in ctrl)
                {
                    all_trad = all_trad + c.Text + ",";
                }
                all_trad = all_trad + "\n";
            }
            // Blank line ending the controls section.
            all_trad = all_trad + "\n";

            // Section 1 holds tooltips for four containers only, in this order: Main, Conversion,
            // Merging, Setup. Change_Langue reads them back with the same indexes 0 to 3.
            all_trad = all_trad + "[TOOLTYPES]\n";
            all_trad = all_trad + " Main=";
            all_trad = all_trad + Parcourir_Ctrl_for_tooltip(this);            
            all_trad = all_trad + "\n";
            all_trad = all_trad + " Conversion=";
            all_trad = all_trad + Parcourir_Ctrl_for_tooltip(tabCtrl_principale.TabPages[0]);           
            all_trad = all_trad + "\n";
            all_trad = all_trad + " Merging=";
            all_trad = all_trad + Parcourir_Ctrl_for_tooltip(tabCtrl_principale.TabPages[1]);           
            all_trad = all_trad + "\n";
            all_trad = all_trad + " Setup=";
            all_trad = all_trad + Parcourir_Ctrl_for_tooltip(frm_pref);
            all_trad = all_trad + "\n";
            all_trad = all_trad + "[OTHERS]\n";
            all_trad = all_trad + " Words=";
            // Commas go only between words, so the count of values equals Phrases.Length and index
            // i maps straight back to Phrases[i].
            for (int i = 0; i < Phrases.Length; i++)
            {
                all_trad = all_trad + Phrases[i];
                if (i < Phrases.Length - 1)
                    all_trad = all_trad + ",";
            }
            all_trad = all_trad + "\n";
            // Seven titles in a fixed order: about, preferences, group 1, group 2, replace,
            // export, selection. Change_Langue assigns Values[0] to Values[6] in this same order.
            all_trad = all_trad + " Titles=" + frm_about.Text + "," + frm_pref.Text + "," + frm_Groupe01.Text + "," + frm_Groupe02.Text + ","
                + frm_replace.Text + "," + frm_export.Text + "," + frm_select.Text + "\n";


            // File.CreateText replaces any existing lang.lng. The writer is closed after the
            // single Write, which flushes the text to disk.
            StreamWriter sw = File.CreateText(appPath + "\\lang.lng");
            sw.Write(all_trad);
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Copies the full recursive walk of Parcourir_Ctrl into a new list the caller owns, so
        /// callers can Clear it or AddRange into it.
        /// </summary>
        private List<Control> GetListControlTotal(Control form_control)
        {
            List<Control> ctrl = new List<Control>();

            ctrl.AddRange(Parcourir_Ctrl(form_control));
            return ctrl;
        }
        /// <summary>
        /// Same as GetListControlTotal but built on Parcourir_Ctrl_simple. Only the Main line uses
        /// it, in both the writer and the reader.
        /// </summary>
        private List<Control> GetListControlTotal_simple(Control form_control)
        {
            List<Control> ctrl = new List<Control>();

            ctrl.AddRange(Parcourir_Ctrl_simple(form_control));
            return ctrl;
        }
        private void button1_Click_old(object sender, EventArgs e)
        {
            string file_coll = appPath + "\\collection.txt";
            StreamWriter sw = new StreamWriter(file_coll);
        }



        /// <summary>
        /// Applies a language file produced in the CreateLangFile layout. Sections and lines are
        /// taken by index, not by key. Every walked control needs a value at its index, so a line
        /// with fewer values than controls throws ArgumentOutOfRangeException partway through,
        /// leaving earlier windows translated.
        /// </summary>
        private void Change_Langue(string chem_fichier)
        {
             InitFile init = new InitFile(chem_fichier);
             init.Load();
            // Change langue
             // form principale
            List<Control> ctrl = GetListControlTotal_simple(this);
            // Rebuilds the same combined list as the Main line writer, so Values[i] lands on the
            // control that produced it.
            ctrl.AddRange(GetListControlTotal_simple(tabCtrl_principale));
            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[0].Values[i];               
            }

            // onglet conversion
            ctrl.Clear();
            ctrl = GetListControlTotal(tabCtrl_principale.TabPages[0]);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[1].Values[i];
            }

            // onglet mixage  
            ctrl.Clear();
            ctrl = GetListControlTotal(tabCtrl_principale.TabPages[1]);
            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[2].Values[i];
            }
            // form_pref

            ctrl.Clear();

            ctrl = GetListControlTotal(frm_pref);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[3].Values[i];
            }
            // form_fs9

            ctrl.Clear();

            ctrl = GetListControlTotal(frm_fs9);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[4].Values[i];
            }


            // frm_guid_lst
            ctrl.Clear();

            ctrl = GetListControlTotal(frm_guid_lst);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[5].Values[i];
            }

            // group
            ctrl.Clear();

            ctrl = GetListControlTotal(frm_Groupe01);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[6].Values[i];
            }
            ctrl.Clear();
            ctrl = GetListControlTotal(frm_Groupe02);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[6].Values[i];
            }

            // limit
            ctrl.Clear();

            ctrl = GetListControlTotal(frm_limit);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[7].Values[i];
            }

            // guidtab

            ctrl.Clear();
            // The GUID tab is not positional. Each control is tested against what it currently
            // shows, so a control is found only while its text still contains "par", "Remplacer"
            // or "defaut". The checkbox is matched by its Name, which does not change with the
            // language.
            ctrl = GetListControlTotal(tabCtrl_principale.TabPages[2]);

            for (int i = 0; i < ctrl.Count; i++)
            {
                // The three text tests run one after another on the same control. A control
                // already renamed by an earlier test is checked again with its new text.
                if (ctrl[i].Text.IndexOf("par",0)!=-1)
                 ctrl[i].Text = init.Sections[0].Parametres[8].Values[0];
                if (ctrl[i].Text.IndexOf("Remplacer", 0) != -1)
                    ctrl[i].Text = init.Sections[0].Parametres[8].Values[1];
                if (ctrl[i].Text.IndexOf("defaut", 0) != -1)
                    ctrl[i].Text = init.Sections[0].Parametres[8].Values[2];

                // Value 3 goes to any control whose Name contains chkB_Fichier_Rempl, whatever its
                // current text.
                if (ctrl[i].Name.IndexOf("chkB_Fichier_Rempl", 0) != -1)
                    ctrl[i].Text = init.Sections[0].Parametres[8].Values[3];
            }

            //Replace
            ctrl.Clear();

            ctrl = GetListControlTotal(frm_replace);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[9].Values[i];
            }

            //Export
            ctrl.Clear();

            ctrl = GetListControlTotal(frm_export);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[10].Values[i];
            }

            //selection
            ctrl.Clear();

            ctrl = GetListControlTotal(frm_select);

            for (int i = 0; i < ctrl.Count; i++)
            {
                ctrl[i].Text = init.Sections[0].Parametres[11].Values[i];
            }
            // ToolType

            Remplir_Ctrl_for_tooltip(this, init.Sections[1].Parametres[0].Values, 0);
            Remplir_Ctrl_for_tooltip(tabCtrl_principale.TabPages[0], init.Sections[1].Parametres[1].Values, 0);
            Remplir_Ctrl_for_tooltip(tabCtrl_principale.TabPages[1], init.Sections[1].Parametres[2].Values, 0);    
            Remplir_Ctrl_for_tooltip(frm_pref, init.Sections[1].Parametres[3].Values, 0);

            //mots a traduire
            for (int i = 0; i < init.Sections[2].Parametres[0].Values.Count; i++)
            {
                // Only as many Phrases entries as the file provides are overwritten, and the rest
                // keep their current text. A file with more words than Phrases.Length throws
                // IndexOutOfRangeException.
                Phrases[i] = init.Sections[2].Parametres[0].Values[i];
            }

            // titre des fenetres
            frm_about.Text = init.Sections[2].Parametres[1].Values[0];
            // With the about title above, assigns the seven titles in the order CreateLangFile
            // wrote them.
            frm_pref.Text = init.Sections[2].Parametres[1].Values[1];
            frm_Groupe01.Text = init.Sections[2].Parametres[1].Values[2];
            frm_Groupe02.Text = init.Sections[2].Parametres[1].Values[3];
            frm_replace.Text = init.Sections[2].Parametres[1].Values[4];
            frm_export.Text = init.Sections[2].Parametres[1].Values[5];
            frm_select.Text = init.Sections[2].Parametres[1].Values[6];
        }
        private void Change_Langue_old(string chem_fichier)
        {
          
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // Loads englishv2.lng from the application folder through Change_Langue.
            Change_Langue(appPath + "\\englishv2.lng");
        }

        private void button2_Click_1_old(object sender, EventArgs e)
        {
            string file_coll = appPath + "\\collection.txt";
            string file_coll_temp = appPath + "\\collection.temp";
            string file_coll0_temp = appPath + "\\collection0.temp";
            string file_coll1_temp = appPath + "\\collection1.temp";
            string file_coll2_temp = appPath + "\\collection2.temp";
            string file_coll3_temp = appPath + "\\collection3.temp";
            string file_coll4_temp = appPath + "\\collection4.temp";
            string file_coll5_temp = appPath + "\\collection5.temp";
            string file_tooltip = appPath + "\\tooltip.temp";
            string file_free0 = appPath + "\\tooltip0.temp";
            string file_free1 = appPath + "\\tooltip1.temp";
            // mettre a jour le fichier en cours de modif //
            StreamReader sr = new StreamReader(file_coll);
            string line = sr.ReadLine();
            SeparateByline(line, file_coll_temp, "|", "*");
            line = sr.ReadToEnd();
            SeparateByline(line, file_tooltip, "|", "*");
            sr.Close();
            sr.Dispose();

            // nouveau fichier en cours de saisie

            sr = new StreamReader(file_coll0_temp);
            Remplir_Ctrl(this, sr);
            sr.Close();
            sr.Dispose();
            File.Delete(file_coll0_temp);
            sr = new StreamReader(file_coll1_temp);
            Remplir_Ctrl(frm_pref, sr);
            sr.Close();
            sr.Dispose();
            File.Delete(file_coll1_temp);
            sr = new StreamReader(file_coll2_temp);
            Remplir_Ctrl(frm_fs9, sr);
            sr.Close();
            sr.Dispose();
            File.Delete(file_coll2_temp);
            sr = new StreamReader(file_coll3_temp);
            Remplir_Ctrl(frm_Groupe01, sr);
            sr.Close();
            sr.Dispose();
            sr = new StreamReader(file_coll3_temp);
            Remplir_Ctrl(frm_Groupe02, sr);
            sr.Close();
            sr.Dispose();
            File.Delete(file_coll3_temp);
            sr = new StreamReader(file_coll4_temp);
            Remplir_Ctrl(frm_guid_lst, sr);
            sr.Close();
            sr.Dispose();
            File.Delete(file_coll4_temp);
            sr = new StreamReader(file_coll5_temp);
            Remplir_Ctrl_simple(tabCtrl_principale, sr);
            sr.Close();
            sr.Dispose();
            File.Delete(file_coll5_temp);
        }

        /// <summary>
        /// Numpad 8/2 move one tile north/south by cote_Lat degrees of latitude, and 4/6 move
        /// west/east by cote_Long degrees of longitude. A new AGN_location is built from the moved
        /// centre, and its tile number is searched for in the active tab's list. For example, a
        /// centre at latitude 45.5 with cote_Lat 0.25 becomes 45.75 on NumPad8.
        /// </summary>
        private void tabCtrl_principale_KeyDown(object sender, KeyEventArgs e)
        {
            #region     //////////  touche de direction dans liste en fonction onglet actif

            // Onglet de conversion
            if (tabCtrl_principale.SelectedIndex == 0 && chkListB_Fichiers_Conv.SelectedItem != null)
            {                
                // The selected item text is parsed as a tile location. loc_new starts equal to it,
                // so any other key searches for the current tile itself.
                string nom_fichier = chkListB_Fichiers_Conv.SelectedItem.ToString();
                AGN_location loc_courant = new AGN_location(nom_fichier);
                AGN_location loc_new = new AGN_location(nom_fichier);

                if (e.KeyCode == Keys.NumPad8)
                    loc_new = new AGN_location(loc_courant.GetCentre_latitude().Decimal + cote_Lat, loc_courant.GetCentre_longitude().Decimal);
                if (e.KeyCode == Keys.NumPad2)
                    loc_new = new AGN_location(loc_courant.GetCentre_latitude().Decimal - cote_Lat, loc_courant.GetCentre_longitude().Decimal);
                if (e.KeyCode == Keys.NumPad4)
                    loc_new = new AGN_location(loc_courant.GetCentre_latitude().Decimal, loc_courant.GetCentre_longitude().Decimal - cote_Long);
                if (e.KeyCode == Keys.NumPad6)
                    loc_new = new AGN_location(loc_courant.GetCentre_latitude().Decimal, loc_courant.GetCentre_longitude().Decimal + cote_Long);

                // The loop does not stop at a match. If several items contain the tile number, the
                // last one ends up selected.
                for (int i = 0; i < chkListB_Fichiers_Conv.Items.Count; i++)
                {
                    if (chkListB_Fichiers_Conv.Items[i].ToString().IndexOf(loc_new.numDalletostring())!=-1)                        
                        chkListB_Fichiers_Conv.SelectedItem = chkListB_Fichiers_Conv.Items[i];
                }
            }
            // Onglet de mixage
            if (tabCtrl_principale.SelectedIndex == 1 && chkListB_Fichiers_Mixage.SelectedItem != null)
            {
                // Same navigation on the merging tab's file list.
                string nom_fichier = chkListB_Fichiers_Mixage.SelectedItem.ToString();
                AGN_location loc_courant = new AGN_location(nom_fichier);
                AGN_location loc_new = new AGN_location(nom_fichier);
                if (e.KeyCode == Keys.NumPad8)
                    loc_new = new AGN_location(loc_courant.GetCentre_latitude().Decimal + cote_Lat, loc_courant.GetCentre_longitude().Decimal);
                if (e.KeyCode == Keys.NumPad2)
                    loc_new = new AGN_location(loc_courant.GetCentre_latitude().Decimal - cote_Lat, loc_courant.GetCentre_longitude().Decimal);
                if (e.KeyCode == Keys.NumPad4)
                    loc_new = new AGN_location(loc_courant.GetCentre_latitude().Decimal, loc_courant.GetCentre_longitude().Decimal - cote_Long);
                if (e.KeyCode == Keys.NumPad6)
                    loc_new = new AGN_location(loc_courant.GetCentre_latitude().Decimal, loc_courant.GetCentre_longitude().Decimal + cote_Long);

                // Same last-match-wins search in the merging list.
                for (int i = 0; i < chkListB_Fichiers_Mixage.Items.Count; i++)
                {
                    if (chkListB_Fichiers_Mixage.Items[i].ToString().IndexOf(loc_new.numDalletostring()) != -1)
                        chkListB_Fichiers_Mixage.SelectedItem = chkListB_Fichiers_Mixage.Items[i];
                }
            }
#endregion

        }

        private void cmb_choix_fichiers_mixage_MouseUp(object sender, MouseEventArgs e)
        {
           
        }


       

        /// <summary>
        /// Reloads the merging file list and its quick preview only when the list type really
        /// changes, tracked in index_TypeDeListe_fichier_en_cours. Re-selecting the same type does
        /// not rebuild the list.
        /// </summary>
        private void cmb_choix_fichiers_mixage_SelectedIndexChanged(object sender, EventArgs e)
        {
                    if (cmb_choix_fichiers_mixage.SelectedIndex != index_TypeDeListe_fichier_en_cours)
                    {
                        MAJ_fichiers_mix(rep_dalle);

                        MAJ_aff_preview_Mixage_rapide();
                    }
                
                // Only indexes 0 and 1 are remembered. Any other index leaves the stored value
                // unchanged, so a later change is compared against the last 0 or 1.
                if (cmb_choix_fichiers_mixage.SelectedIndex == 0)
                {
                    index_TypeDeListe_fichier_en_cours = 0;
                   
                }
                if (cmb_choix_fichiers_mixage.SelectedIndex == 1)
                {
                    index_TypeDeListe_fichier_en_cours = 1;
                }
        }


        private void chkListB_Dossier_Conv_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-system drops get the Copy effect. Other data keeps the default effect, so
            // the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// The whole drop is ignored if any dropped path is not an existing directory. Nothing is
        /// copied and no message is shown.
        /// </summary>
        private void chkListB_Dossier_Conv_DragDrop(object sender, DragEventArgs e)
        {
            string[] filedir = (string[])e.Data.GetData(DataFormats.FileDrop); 
            foreach (string path in filedir)
            {
               if (!Directory.Exists(path))
               {
                   return;
               }
            }
            // Asks for confirmation with No as the default button, so pressing Enter does not
            // copy.
            DialogResult drdl = MessageBox.Show("Souhaitez vous vraiment copier ce(s) dossier(s) dans le repertoire " + rep_dalle + "?", "Copie de dossier(s)", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (drdl == DialogResult.Yes)
            {
                foreach (string path in filedir)
                {
                    DirectoryInfo dd = new DirectoryInfo(path);
                    string dossier_en_cours = dd.Name;
                    // Each folder is copied under appPath\rep_dalle with its own folder name kept.
                    DirectoryCopy(path, appPath + "\\" + rep_dalle+"\\"+dossier_en_cours, true);
                }
                // Reloads the folder list of the current tab's folder, rep_en_cours.
                MAJ_dossiers_conv(rep_en_cours);
            }
        }

       

        private void btn_mix_dossier_actual_01_Click(object sender, EventArgs e)
        {
            Maj_ChkListBox_mix();
        }

        private void btn_dossier_actual_Click(object sender, EventArgs e)
        {
            MAJ_dossiers_conv(rep_en_cours);
        }

        /// <summary>
        /// Checks conversion files chosen through the shared frm_select dialog. A file is checked
        /// if its name contains a listed tile number, or if its tile centre lies in any chosen box
        /// or polygon. The result is the union of the three tests. Cancelling the dialog leaves the
        /// lists empty, which returns before anything changes.
        /// </summary>
        private void btn_fichier_checkInKml_Click(object sender, EventArgs e)
        {
            List<string> list_num_dalles = new List<string>();
            List<ELVIRIA_AABBoxD> list_aabox = new List<ELVIRIA_AABBoxD>();
            List<ELVIRIA_PolygonD> list_polys = new List<ELVIRIA_PolygonD>();

            frm_select.ShowDialog();
            if (frm_select.DialogResult == DialogResult.OK)
            {
                list_num_dalles = frm_select.list_num_dalles;
                list_aabox =frm_select.list_AABOX;
                list_polys = frm_select.list_polys;
            }
            // Returns only when all three selections are empty. Any one of them is enough to
            // rebuild the checks.
            if ((list_num_dalles.Count < 1) && (list_aabox.Count<1) && (list_polys.Count<1))
            {
                return;
            }
            // decochage des fichiers deja coché
            if (chkListB_Fichiers_Conv.CheckedItems.Count > 0)
            {
                // Clearing and re-adding the short names from list_Fichiers_AGN_en_cours removes
                // every existing check, so the result reflects only this selection.
                // checked_file_all is reset to match.
                chkListB_Fichiers_Conv.Items.Clear();
                foreach (AGN_par_dossier fichier in list_Fichiers_AGN_en_cours)
                {
                    chkListB_Fichiers_Conv.Items.Add(fichier.Nom_Court);
                }
                checked_file_all = false;
            }
            // cochage des fichiers de la liste
            if (list_num_dalles.Count > 0)
            { 
                // Each item is tested against every listed tile number by substring.
                // SetItemChecked raises ItemCheck, which keeps the counter label up to date.
                for (int i = 0; i < chkListB_Fichiers_Conv.Items.Count; i++)
                {
                    foreach (string nom in list_num_dalles)
                    {
                        string file_nom = chkListB_Fichiers_Conv.Items[i].ToString();
                        if (chkListB_Fichiers_Conv.Items[i].ToString().IndexOf(nom) != -1)
                        {
                            chkListB_Fichiers_Conv.SetItemChecked(i, true);
                        }
                    }
                }
            }
            // cochege des fichiers avec list_boxes
            if (list_aabox.Count > 0)
            {
                // parcours coordonnées de chaque fichiers
                for (int i = 0; i < chkListB_Fichiers_Conv.Items.Count;i++ )
                {
                    // The item name is parsed into a tile location, and its centre is used as the
                    // test point.
                    string nom=chkListB_Fichiers_Conv.Items[i].ToString();
                    AGN_location loctest = new AGN_location(nom);
                    double lat = loctest.GetCentre_latitude().Decimal;
                    double longitude = loctest.GetCentre_longitude().Decimal;
                    // PointD takes longitude first and latitude second.
                    PointD point = new PointD(longitude, lat);
                    bool bchecked = false;
                    // parcours de chaque list_box
                    foreach (ELVIRIA_AABBoxD zone in list_aabox)
                    {
                        // Null entries in the box list are skipped. One containing box is enough
                        // to check the file.
                        if (zone != null)
                        { 
                            if (zone.Contain_Geo_Point(point))
                            {
                                bchecked=true;
                            }
                        }
                    }
                    if (bchecked)
                        chkListB_Fichiers_Conv.SetItemChecked(i, true);
                }

            }
            // cochege des fichiers avec polygons
            if (list_polys.Count > 0)
            {
                // parcours coordonnées de chaque fichiers
                for (int i = 0; i < chkListB_Fichiers_Conv.Items.Count;i++ )
                {
                    string nom=chkListB_Fichiers_Conv.Items[i].ToString();
                    // Same centre test as the box pass, against each polygon.
                    AGN_location loctest = new AGN_location(nom);
                    double lat = loctest.GetCentre_latitude().Decimal;
                    double longitude = loctest.GetCentre_longitude().Decimal;
                    PointD point = new PointD(longitude, lat);
                    bool bchecked = false;
                    // parcours de chaque polygone
                    foreach (ELVIRIA_PolygonD zone in list_polys)
                    {
                        if (zone != null)
                        { 
                            if (zone.Contain_Geo_Point(point))
                            {
                                bchecked=true;
                            }
                        }
                    }
                    // Checks are only added here, so files already checked by the tile-number or
                    // box passes stay checked.
                    if (bchecked)
                        chkListB_Fichiers_Conv.SetItemChecked(i, true);
                }
            }
        }

        private void btn_fichier_checkInKml_Click_old2(object sender, EventArgs e)
        {
            List<string> list_num_dalles = new List<string>();
            Form_Selection frm = new Form_Selection();    
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                list_num_dalles = frm.list_num_dalles;

            }
            if (list_num_dalles.Count < 1)
                return;

            // decochage des fichiers deja coché
            if (chkListB_Fichiers_Conv.CheckedItems.Count > 0)
            {
                chkListB_Fichiers_Conv.Items.Clear();
                foreach (AGN_par_dossier fichier in list_Fichiers_AGN_en_cours)
                {
                    chkListB_Fichiers_Conv.Items.Add(fichier.Nom_Court);
                }
                checked_file_all = false;
            }
            // cochage des fichiers de la liste

            for (int i = 0; i < chkListB_Fichiers_Conv.Items.Count; i++)
            {
                foreach (string nom in list_num_dalles)
                {
                    string test2 = chkListB_Fichiers_Conv.Items[i].ToString();
                    if (chkListB_Fichiers_Conv.Items[i].ToString().IndexOf(nom) != -1)
                    {
                        chkListB_Fichiers_Conv.SetItemChecked(i, true);
                    }
                }
            }

        }

        private void btn_fichier_checkInKml_Click_old(object sender, EventArgs e)
        {
            string kml_paht = GetKmlPath();
            if (!File.Exists(kml_paht))
                return;
            List<string> list_num_dalles = new List<string>();
            list_num_dalles = GetListNumDalleInPoly(kml_paht);
            if (list_num_dalles == null || list_num_dalles.Count < 1)
                return;

            // decochage des fichiers deja coché
            if (chkListB_Fichiers_Conv.CheckedItems.Count > 0)
            {
                chkListB_Fichiers_Conv.Items.Clear();
                foreach (AGN_par_dossier fichier in list_Fichiers_AGN_en_cours)
                {
                    chkListB_Fichiers_Conv.Items.Add(fichier.Nom_Court);
                }
                checked_file_all = false;
            }
            // cochage des fichiers de la liste
          
            for (int i = 0; i < chkListB_Fichiers_Conv.Items.Count; i++)
            {
                foreach (string nom in list_num_dalles)
                {
                    string test2 = chkListB_Fichiers_Conv.Items[i].ToString();
                    if (chkListB_Fichiers_Conv.Items[i].ToString().IndexOf(nom) != -1)
                    {
                        chkListB_Fichiers_Conv.SetItemChecked(i, true);
                    }
                }
            }
           
        }

        private void btn_fichier_checkInFolder_Click_old(string folderpath)
        {
            List<string> list_num_dalles = new List<string>();

            list_num_dalles = GetListDalleInFolderFSearthTile(folderpath);
            if (list_num_dalles == null || list_num_dalles.Count < 1)
                return;

            // decochage des fichiers deja coché
            if (chkListB_Fichiers_Conv.CheckedItems.Count > 0)
            {
                chkListB_Fichiers_Conv.Items.Clear();
                foreach (AGN_par_dossier fichier in list_Fichiers_AGN_en_cours)
                {
                    chkListB_Fichiers_Conv.Items.Add(fichier.Nom_Court);
                }
                checked_file_all = false;
            }
            // cochage des fichiers de la liste

            for (int i = 0; i < chkListB_Fichiers_Conv.Items.Count; i++)
            {
                foreach (string nom in list_num_dalles)
                {
                    string test2 = chkListB_Fichiers_Conv.Items[i].ToString();
                    if (chkListB_Fichiers_Conv.Items[i].ToString().IndexOf(nom) != -1)
                    {
                        chkListB_Fichiers_Conv.SetItemChecked(i, true);
                    }
                }
            }
        }


        private void btn_status_form_Click(object sender, EventArgs e)
        {
            // Toggles the status window without closing it. frm_status_open tracks whether it is
            // shown.
            if (frm_status_open == true)
            {
                frm_status.Hide();
                frm_status_open = false;
            }
            else
            {
                frm_status_open = true;
                frm_status.Show();

            }
        }

        /// <summary>
        /// Merging-tab variant of the selection. Uses a new Form_Selection each time, and turns
        /// chosen boxes and polygons into item names by testing each list item's tile centre. Whole
        /// item names are added, so the later substring test matches them exactly.
        /// </summary>
        private void btn_check_inKml_mix_Click(object sender, EventArgs e)
        {
            List<string> list_num_dalles = new List<string>();

            Form_Selection frm = new Form_Selection();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                list_num_dalles = frm.list_num_dalles;
                // dalles de la liste dont le centre est dans un polygone KML ou une boite BGL choisis
                foreach (object item in chkListB_Fichiers_Mixage.Items)
                {
                    AGN_location loc = new AGN_location(item.ToString());
                    PointD centre = new PointD(loc.GetCentre_longitude().Decimal, loc.GetCentre_latitude().Decimal);
                    // An item qualifies if its centre lies in any chosen polygon or any chosen
                    // box.
                    if (frm.list_polys.Exists(p => p.Contain_Geo_Point(centre)) || frm.list_AABOX.Exists(b => b.Contain_Geo_Point(centre)))
                        list_num_dalles.Add(item.ToString());
                }
            }
            // Returns without changes when the dialog was cancelled or nothing matched.
            if (list_num_dalles.Count < 1)
                return;

            // decochage des fichiers deja coché
            if (chkListB_Fichiers_Mixage.CheckedItems.Count > 0)
            {
                // Reloading the merging file list from rep_dalle drops the existing checks before
                // the new ones are applied.
                MAJ_fichiers_mix(rep_dalle);
            }
            // Shows the count right after the reload, before any new checks are set.
            lbl_nb_fichiers_mix.Text = chkListB_Fichiers_Mixage.CheckedItems.Count +" / "+ chkListB_Fichiers_Mixage.Items.Count + " " + Phrases[92];
            // cochage des fichiers de la liste

            for (int i = 0; i < chkListB_Fichiers_Mixage.Items.Count; i++)
            {
                if (list_num_dalles != null)
                {
                    foreach (string nom in list_num_dalles)
                    {
                        chkListB_Fichiers_Mixage.Items[i].ToString();
                        if (chkListB_Fichiers_Mixage.Items[i].ToString().IndexOf(nom) != -1)
                        {
                            chkListB_Fichiers_Mixage.SetItemChecked(i, true);
                        }
                    }
                }
            }
            // Repaints the list and then recounts, so the label shows the final number of checked
            // items.
            chkListB_Fichiers_Mixage.Invalidate();
            lbl_nb_fichiers_mix.Text = chkListB_Fichiers_Mixage.CheckedItems.Count +" / " + chkListB_Fichiers_Mixage.Items.Count + " " + Phrases[92];
                

        }



    }
}
