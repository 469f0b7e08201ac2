/*
 * Converts AGN files into object data and simulator text outputs through three steps per file.
 * First, the external agn2txt.exe dumps a file into a text file under work\...\txt. Next,
 * file_Agn2xml produces an XML version. Finally, QuareLor.AGN_objet loads that XML and writes FS9
 * and/or FSX text through Write2txt, as chosen in the preferences form. Batch methods walk the
 * checked entries of chkListB_Fichiers_Conv, use each position to index List_AGN_info_mono, and
 * report progress on the status strip and, while frm_status_open is set, on the status form.
 * Per-folder variants build AGN_objet results for one folder of an AGN_par_dossier, and
 * Mixage_AGN_brut merges the results of all folders into one object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using QuareLor;
using System.Diagnostics;
using System.Threading;
using SharpKml.Dom;
using SharpKml.Engine;



namespace IxvaRex
{
    public partial class Form_principale : Form
    {
        #region Conversion 
        /// <summary>
        /// Runs agn2txt.exe on one AGN file and saves its console output as a .txt file with the
        /// same base name under appPath\work\&lt;nom_repertoire&gt;\txt. Any exception, from a
        /// missing executable to a write error, is shown in a message box and the method just
        /// returns, so callers have to check for the text file themselves.
        /// </summary>
        private void Agn2txt_mono(string nom_fichier, string nom_repertoire)
        {
            string dossier_txt = appPath + "\\work\\" + nom_repertoire + "\\txt\\";
            if (!Directory.Exists(dossier_txt)) Directory.CreateDirectory(dossier_txt);

            try
            {
                // nom_repertoire is not prefixed with appPath here, so FileInfo resolves it
                // against the process's current directory. Its DirectoryName then forms the tool's
                // argument.
                FileInfo info_fichier = new FileInfo(nom_repertoire + "\\" + nom_fichier);
                // Drops the last four characters, assuming a dot plus a three-letter extension:
                // "Xan.agn" gives "Xan", so the output is "Xan.txt".
                string nom_sans_ext = info_fichier.Name.Substring(0, info_fichier.Name.Length - 4);

                Process agn2txt = new Process();
                agn2txt.StartInfo.FileName = "agn2txt.exe";
                // Quoting keeps a path that contains spaces as a single argument.
                agn2txt.StartInfo.Arguments = "\"" + info_fichier.DirectoryName + "\\" + nom_fichier + "\"";
                // Redirecting output requires UseShellExecute to be false; CreateNoWindow hides
                // the console.
                agn2txt.StartInfo.RedirectStandardOutput = true;
                agn2txt.StartInfo.UseShellExecute = false;
                agn2txt.StartInfo.CreateNoWindow = true;
                agn2txt.Start();

                // Reading all output before WaitForExit avoids a hang in which the tool blocks on
                // a full output pipe while this method waits for it to exit.
                string sortie = agn2txt.StandardOutput.ReadToEnd();
                agn2txt.WaitForExit();
                agn2txt.Close();

                File.WriteAllText(dossier_txt + nom_sans_ext + ".txt", sortie);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the older automatic batch in two passes over the checked files. The first pass runs
        /// agn2txt for each file whose "&lt;Nom_Court&gt;an.txt" is missing. The second pass
        /// converts each file whose output under rep_convert is absent or may be replaced. The
        /// method ends by writing counts to the status form.
        /// </summary>
        private void AGN2AGNObject2TXT_auto_old()
        {
            int list_length = chkListB_Fichiers_Conv.CheckedItems.Count;
            int file_indice = 1;

            toolStripProgressBar1.Maximum = list_length;
            toolStripProgressBar1.Value = 0;

            int nbr_buildings = 0;

            foreach (int index in chkListB_Fichiers_Conv.CheckedIndices)
            {
                // Files that already have agn2txt output are skipped and only advance the progress
                // bar.
                String info_en_cours = appPath + "\\" + List_AGN_info_mono[index].Chem_Dossier_txt + "\\" + List_AGN_info_mono[index].Nom_Court + "an.txt";
                if (!File.Exists(info_en_cours))
                {
                    toolStripProgressBar1.Value += 1;
                    toolStripStatusLabel3.Text = string.Format("{0}/{1}", file_indice, list_length);
                    toolStripStatusLabel1.Text = string.Format(Phrases[5], file_indice, list_length, List_AGN_info_mono[index].Nom_Court);

                    // Repaints the status strip before the external tool blocks the UI thread.
                    this.Refresh();

                    Agn2txt_mono(List_AGN_info_mono[index].Nom_Long, List_AGN_info_mono[index].Dossier_pal + "\\" + List_AGN_info_mono[index].Dossiers_uniq);
                    file_indice++;

                    // DoEvents lets a cancel action set _annuller while this loop holds the UI
                    // thread. Cancelling returns at once and leaves the progress bar and labels as
                    // they are.
                    Application.DoEvents();
                    if (_annuller == true)
                    {
                        return;
                    }
                }
                else
                {
                    toolStripProgressBar1.Value += 1;
                }
            }

            toolStripStatusLabel1.Text = "";
            toolStripProgressBar1.Value = 0;
            this.Refresh();
            Thread.Sleep(200);

            foreach (int index in chkListB_Fichiers_Conv.CheckedIndices)
            {
                Application.DoEvents();
                if (_annuller == true)
                {
                    return;
                }

                string nom_fichier = appPath + "\\" + rep_convert + "\\" + List_AGN_info_mono[index].Dossiers_uniq + "\\" + List_AGN_info_mono[index].Nom_Long;
                // The question is only asked while _conserve_old is -1. The answer from
                // AskKeepOldFile is stored in the field, so later files reuse it, and only 0 lets
                // an existing output be converted again.
                if (File.Exists(nom_fichier) && _conserve_old == -1) _conserve_old = AskKeepOldFile();

                if (!File.Exists(nom_fichier) || _conserve_old == 0)
                {
                    // convertion du fichier txt genere par le agn2txt
                    string info_en_cours = appPath + "\\" + List_AGN_info_mono[index].Chem_Dossier_txt + "\\" + List_AGN_info_mono[index].Nom_Court + "an.txt";
                    string agn_en_cours = appPath + "\\" + List_AGN_info_mono[index].Chem_Dossier_AGN + "\\" + List_AGN_info_mono[index].Nom_Long;

                    if (File.Exists(info_en_cours))
                    {
                        System.IO.StreamReader fichier_info = new System.IO.StreamReader(info_en_cours, System.Text.Encoding.Default);
                        // The four buildH values from the preferences form are handed to
                        // AGN_objet.
                        string[] type_batiments = { frm_pref.txtB_buildH_1.Text, frm_pref.txtB_buildH_2.Text, frm_pref.txtB_buildH_3.Text, frm_pref.txtB_buildH_4.Text };

                        // The first line of the agn2txt output decides whether this file goes on
                        // to XML and object conversion.
                        string datafile_line = fichier_info.ReadLine();
                        int indexArray = datafile_line.IndexOf("is not a supported AGN file", 0);

                        fichier_info.Close();
                        fichier_info.Dispose();

                        if (indexArray != -1)
                        {
                            toolStripProgressBar1.Value += 1;
                            // nbr_buildings counts the files converted in this pass. The rest of
                            // the checked list is reported as not converted.
                            nbr_buildings += 1;
                            toolStripStatusLabel1.Text = string.Format(Phrases[19], List_AGN_info_mono[index].Nom_Court);
                            this.Refresh();

                            file_Agn2xml(agn_en_cours, List_AGN_info_mono[index].Nom_Long);

                            // AGN_objet receives the XML file name, the folder relative to
                            // appPath, and two default GUIDs that GetGuid reads from the form's
                            // text boxes.
                            QuareLor.AGN_objet AGN_fichier_select = new QuareLor.AGN_objet(List_AGN_info_mono[index].Nom_Court + "an.xml", List_AGN_info_mono[index].Dossier_pal + "\\" + List_AGN_info_mono[index].Dossiers_uniq, type_batiments, GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

                            // Each checked output radio button produces its own text output in the
                            // file's txt folder.
                            if (frm_pref.rdB_out_FS9.Checked == true)
                            {
                                AGN_fichier_select.Write2txt(appPath + "\\" + List_AGN_info_mono[index].Chem_Dossier_txt, "FS9");
                            }

                            if (frm_pref.rdB_out_FSX.Checked == true)
                            {
                                AGN_fichier_select.Write2txt(appPath + "\\" + List_AGN_info_mono[index].Chem_Dossier_txt, "FSX");
                            }

                            AGN_fichier_select.Dispose();
                        }
                    }
                }
                else
                {
                    toolStripProgressBar1.Value += 1;
                }
            }

            // With 10 checked files of which 7 were converted, 3 are reported as not converted.
            int nbr_pas_conv = list_length - nbr_buildings;

            if (frm_status_open) frm_status.textBox_status.Text += string.Format(Phrases[88], rep_dalle);
            if (frm_status_open) frm_status.textBox_status.Text += "\r\n";
            if (frm_status_open) frm_status.textBox_status.Text += string.Format(Phrases[89], nbr_pas_conv);
            if (frm_status_open) frm_status.textBox_status.Text += "\r\n";
            if (frm_status_open) frm_status.textBox_status.Text += string.Format(Phrases[90], nbr_buildings);
            if (frm_status_open) frm_status.textBox_status.Text += "\r\n";
            toolStripStatusLabel1.Text = "";
            toolStripProgressBar1.Value = 0;
            this.Refresh();

        }
        private void AGN2AGNObject2TXT_auto()
        {
        }

        /// <summary>
        /// Runs the whole chain for one file, named by its short name plus "an". The method runs
        /// agn2txt, checks the first line of the resulting text, then builds the XML and AGN_objet
        /// and writes the selected outputs into the folder's work txt directory.
        /// </summary>
        private void AGN2AGNObject2TXT_auto_mono(string nom_fichier_court, string dossier_uniq, string dossier_pal)
        {
            string agn_nom_long = nom_fichier_court + "an.agn";
            string agn_xml_long = nom_fichier_court + "an.xml";
            string agn_txt_long = nom_fichier_court + "an.txt";
            string agn_dossier = "";
            string agn_file = "";
            string info_dossier = "";
            string info_file = "";

            // An empty dossier_uniq means the AGN lies directly in dossier_pal, so that folder
            // level is left out of every path.
            if (dossier_uniq.Length != 0)
            {
                agn_dossier = appPath + "\\" + dossier_pal + "\\" + dossier_uniq;
                agn_file = agn_dossier + "\\" + agn_nom_long;
                info_dossier = appPath + "\\" + "work" + "\\" + dossier_pal + "\\" + dossier_uniq + "\\txt";
                info_file = appPath + "\\" + "work" + "\\" + dossier_pal + "\\" + dossier_uniq + "\\txt\\" + agn_txt_long;
            }
            else
            {
                agn_dossier = appPath + "\\" + dossier_pal;
                agn_file = agn_dossier + "\\" + agn_nom_long;
                info_dossier = appPath + "\\" + "work" + "\\" + dossier_pal + "\\txt";
                info_file = appPath + "\\" + "work" + "\\" + dossier_pal + "\\txt\\" + agn_txt_long;
            }

            // Agn2txt_mono writes to work\<dossier_pal>\<dossier_uniq>\txt\<base>.txt, the same
            // file as info_file: short name "X" gives "Xan.agn" and then "Xan.txt".
            Agn2txt_mono(agn_nom_long, dossier_pal + "\\" + dossier_uniq);

            Thread.Sleep(200);


            if (File.Exists(info_file))
            {

                System.IO.StreamReader fichier_info = new System.IO.StreamReader(info_file, System.Text.Encoding.Default);
                string[] type_batiments = { frm_pref.txtB_buildH_1.Text, frm_pref.txtB_buildH_2.Text, frm_pref.txtB_buildH_3.Text, frm_pref.txtB_buildH_4.Text };

                string datafile_line = fichier_info.ReadLine();

                int indexArray = datafile_line.IndexOf("is not a supported AGN file", 0);

                fichier_info.Close();
                fichier_info.Dispose();

                if (indexArray != -1)
                {
                    file_Agn2xml(agn_file, agn_nom_long);

                    // Here the folder passed is the absolute agn_dossier, whereas the batch
                    // methods pass a path relative to appPath.
                    QuareLor.AGN_objet AGN_fichier_select = new QuareLor.AGN_objet(agn_xml_long, agn_dossier, type_batiments, GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

                    if (frm_pref.rdB_out_FS9.Checked == true)
                    {
                        AGN_fichier_select.Write2txt(info_dossier, "FS9");
                    }

                    if (frm_pref.rdB_out_FSX.Checked == true)
                    {
                        AGN_fichier_select.Write2txt(info_dossier, "FSX");
                    }
                }
            }
        }

        /// <summary>
        /// Only runs agn2txt for each checked file, updating the counter label, message and
        /// progress bar. No XML or object conversion happens here.
        /// </summary>
        private void AGN2AGNObject2TXT_FSX()
        {
            int list_length = chkListB_Fichiers_Conv.CheckedItems.Count;
            int file_indice = 1;

            toolStripProgressBar1.Maximum = list_length;
            toolStripProgressBar1.Value = 0;

            foreach (int index in chkListB_Fichiers_Conv.CheckedIndices)
            {
                toolStripStatusLabel3.Text = string.Format("{0}/{1}", file_indice, list_length);
                toolStripStatusLabel1.Text = string.Format(Phrases[20], file_indice, list_length, List_AGN_info_mono[index].Dossiers_uniq, List_AGN_info_mono[index].Nom_Court);
                toolStripProgressBar1.Value += 1;

                Agn2txt_mono(List_AGN_info_mono[index].Nom_Long, List_AGN_info_mono[index].Dossier_pal + "\\" + List_AGN_info_mono[index].Dossiers_uniq);

                file_indice++;
            }
            toolStripStatusLabel1.Text = "";

            if(frm_status_open) frm_status.textBox_status.Text += string.Format(Phrases[21], file_indice);
            if(frm_status_open) frm_status.textBox_status.Text += "\r\n";
            toolStripProgressBar1.Value = 0;
            this.Refresh();

        }

        /// <summary>
        /// Converts every checked file to XML and an AGN_objet without running agn2txt or reading
        /// its output, then writes the outputs selected in the preferences.
        /// </summary>
        private void AGN2AGNObject2TXT_Fs9()
        {
            int list_length = chkListB_Fichiers_Conv.CheckedItems.Count;
            int file_indice = 1;
            toolStripProgressBar1.Maximum = list_length;
            toolStripProgressBar1.Value = 0;

            foreach (int index in chkListB_Fichiers_Conv.CheckedIndices)
            {
                toolStripStatusLabel3.Text = string.Format("{0}/{1}", file_indice, list_length);
                toolStripStatusLabel1.Text = string.Format(Phrases[22], file_indice, list_length, List_AGN_info_mono[index].Dossiers_uniq, List_AGN_info_mono[index].Nom_Court);
                toolStripProgressBar1.Value += 1;

                string agn_en_cours = appPath + "\\" + List_AGN_info_mono[index].Chem_Dossier_AGN + "\\" + List_AGN_info_mono[index].Nom_Long;
                // A new array of the four buildH values is built for every file.
                string[] type_batiments = { frm_pref.txtB_buildH_1.Text, frm_pref.txtB_buildH_2.Text, frm_pref.txtB_buildH_3.Text, frm_pref.txtB_buildH_4.Text };

                file_Agn2xml(agn_en_cours, List_AGN_info_mono[index].Nom_Long);

                QuareLor.AGN_objet AGN_fichier_select = new QuareLor.AGN_objet(List_AGN_info_mono[index].Nom_Court + "an.xml", List_AGN_info_mono[index].Dossier_pal + "\\" + List_AGN_info_mono[index].Dossiers_uniq, type_batiments, GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text),GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));
                
                if (frm_pref.rdB_out_FS9.Checked == true)
                {
                    AGN_fichier_select.Write2txt(appPath + "\\" + List_AGN_info_mono[index].Chem_Dossier_txt, "FS9");
                }

                if (frm_pref.rdB_out_FSX.Checked == true)
                {
                    AGN_fichier_select.Write2txt(appPath + "\\" + List_AGN_info_mono[index].Chem_Dossier_txt, "FSX");
                }
                file_indice++;
            }

            if(frm_status_open) frm_status.textBox_status.Text += string.Format(Phrases[23], file_indice);
            if (frm_status_open) frm_status.textBox_status.Text += "\r\n";
            toolStripStatusLabel1.Text = "";
            toolStripProgressBar1.Value = 0;
            this.Refresh();

        }

        /// <summary>
        /// Builds and returns the AGN_objet for the first folder of an AGN_par_dossier, so
        /// List_Dossiers must hold at least one entry. Unlike the batch version, it writes no text
        /// output.
        /// </summary>
        private QuareLor.AGN_objet AGN2AGNObject2TXT_Fs9_mono(QuareLor.AGN_par_dossier AGN_fichier_select)
        {
            toolStripStatusLabel1.Text = string.Format(Phrases[24], AGN_fichier_select.Nom_Court);
            toolStripProgressBar1.Value += 1;

            string agn_en_cours = appPath + "\\" + AGN_fichier_select.Dossier_pal + "\\" + AGN_fichier_select.List_Dossiers[0] + "\\" + AGN_fichier_select.Nom_Long;
            string[] type_batiments = new string[4];
            type_batiments[0] = frm_pref.txtB_buildH_1.Text;
            type_batiments[1] = frm_pref.txtB_buildH_2.Text;
            type_batiments[2] = frm_pref.txtB_buildH_3.Text;
            type_batiments[3] = frm_pref.txtB_buildH_4.Text;

            file_Agn2xml(agn_en_cours, AGN_fichier_select.Nom_Long);

            QuareLor.AGN_objet new_AGN_fichier_select = new QuareLor.AGN_objet(AGN_fichier_select.Nom_Court + "an.xml", AGN_fichier_select.Dossier_pal + "\\" + AGN_fichier_select.List_Dossiers[0], type_batiments, GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

            return new_AGN_fichier_select;

        }

        /// <summary>
        /// Acts as the batch entry point. It logs the start, runs RUNConversion with the group
        /// preferences unless cancellation was already requested, then brings the status form
        /// forward, scrolls its log to the caret and clears the status strip.
        /// </summary>
        private void Convert_AGN2txt_multi(Form_Groupe_Pref frm_Groupe)
        {
            if(frm_status_open) frm_status.textBox_status.Text += "Debut de la conversion des fichiers selectionnés...\r\n";
            if (_annuller == false)
            {
                RUNConversion(frm_Groupe);
            }
            frm_status.Focus();
            frm_status.textBox_status.ScrollToCaret();
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel3.Text = "";

        }

        /// <summary>
        /// Provides an older entry point. It first runs a pre-step chosen by the group form's radio
        /// buttons (automatic, forced FSX or forced FS9) and then runs RUNConversion.
        /// </summary>
        private void Convert_AGN2txt_multi_old(Form_Groupe_Pref frm_Groupe)
        {
            int mode = 0;
            // Later checks override earlier ones. With no button checked, mode stays 0 and no
            // pre-step runs.
            if (frm_Groupe.rdB_Auto.Checked == true) mode = 1;
            if (frm_Groupe.rdB_FSX.Checked == true) mode = 2;
            if (frm_Groupe.rdB_Fs9.Checked == true) mode = 3;

            if (mode == 1)
            {
                if(frm_status_open) frm_status.textBox_status.Text += "Mode Automatique:\r\n";
                this.Refresh();
                AGN2AGNObject2TXT_auto();
                frm_status.Focus();
                frm_status.textBox_status.ScrollToCaret();
            }

            if (mode == 2)
            {
                if(frm_status_open) frm_status.textBox_status.Text += "Mode Autogen FSX forcé:\r\n";

                AGN2AGNObject2TXT_FSX();
                frm_status.Focus();
                frm_status.textBox_status.ScrollToCaret();
            }

            if (mode == 3)
            {
                if(frm_status_open) frm_status.textBox_status.Text += "Mode Autogen FS9 forcé:\r\n";

                AGN2AGNObject2TXT_Fs9();
                frm_status.Focus();
                frm_status.textBox_status.ScrollToCaret();
            }

            if(frm_status_open) frm_status.textBox_status.Text += "Debut de la conversion des fichiers selectionnés...\r\n";
            if (_annuller == false)
            {
                RUNConversion(frm_Groupe);
            }
            frm_status.Focus();
            frm_status.textBox_status.ScrollToCaret();
            toolStripProgressBar1.Value = 0;
            toolStripStatusLabel1.Text = "";

        }

        /// <summary>
        /// Converts one folder of an AGN_par_dossier, chosen by index_dossier, into an AGN_objet.
        /// Only automatic mode first rebuilds that folder's text and XML through
        /// AGN2AGNObject2TXT_auto_mono. The other modes go straight to
        /// RUNConversion_2AGNobj_sans_filtre, which runs in every mode.
        /// </summary>
        private QuareLor.AGN_objet Convert_AGN2obj_mono(QuareLor.AGN_par_dossier AGN_par_Dossier, int index_dossier, Form_Groupe_Pref frm_Groupe)
        {
            int mode = 0;
            if (frm_Groupe.rdB_Auto.Checked == true) mode = 1;
            if (frm_Groupe.rdB_FSX.Checked == true) mode = 2;
            if (frm_Groupe.rdB_Fs9.Checked == true) mode = 3;

            if (mode == 1)
            {
                if(frm_status_open) frm_status.textBox_status.Text += "Mode Automatique:\r\n";
                this.Refresh();
                AGN2AGNObject2TXT_auto_mono(AGN_par_Dossier.Nom_Court, AGN_par_Dossier.List_Dossiers[index_dossier], AGN_par_Dossier.Dossier_pal);
            }

            QuareLor.AGN_objet AGN_par_Dossier_converti = RUNConversion_2AGNobj_sans_filtre(AGN_par_Dossier, index_dossier, frm_Groupe);

            return AGN_par_Dossier_converti;
        }

        /// <summary>
        /// Converts each folder of an AGN_par_dossier with the group preferences of the mixing list
        /// that holds it, then merges all results into one AGN_objet.
        /// </summary>
        private QuareLor.AGN_objet Mixage_AGN_brut(QuareLor.AGN_par_dossier AGN_par_dossier_en_cours)
        {
            List<QuareLor.AGN_objet> AGN_par_dossier_converti_mixage = new List<QuareLor.AGN_objet>();

            // This preferences form starts as a fresh Form_Groupe_Pref. It is only replaced when a
            // folder matches one of the mixing lists and is not reset between folders.
            Form_Groupe_Pref frm_pref_test = new Form_Groupe_Pref();

            for (int x = 0; x < AGN_par_dossier_en_cours.List_Dossiers.Count; x++)
            {

                for (int y = 0; y < chkListB_Dossier_Mixage01.Items.Count; y++)
                {
                    if (chkListB_Dossier_Mixage01.Items[y] == (object)AGN_par_dossier_en_cours.List_Dossiers[x])
                    {
                        frm_pref_test = frm_Groupe01;
                    }
                }

                // This list is checked after the first one, so a folder that matches both gets
                // frm_Groupe02.
                for (int y = 0; y < chkListB_Dossier_Mixage02.Items.Count; y++)
                {
                    if (chkListB_Dossier_Mixage02.Items[y] == (object)AGN_par_dossier_en_cours.List_Dossiers[x])
                    {
                        frm_pref_test = frm_Groupe02;
                    }
                }

                QuareLor.AGN_objet AGN_par_Dossier = RUNConversion_2AGNobj_sans_filtre(AGN_par_dossier_en_cours, x, frm_pref_test);

                AGN_par_dossier_converti_mixage.Add(AGN_par_Dossier);
            }

            //mixage
            QuareLor.AGN_objet mixage_info = new QuareLor.AGN_objet();
            // The first folder's object is cloned as the base, so List_Dossiers must hold at least
            // one folder. The AGN_objet created on the line above is replaced right away.
            mixage_info = (QuareLor.AGN_objet)AGN_par_dossier_converti_mixage[0].Clone();

            // Appends the six object lists of each later folder in folder order: folders with 3
            // and 5 generic buildings give 8 in the result.
            for (int x = 1; x < AGN_par_dossier_converti_mixage.Count; x++)
            {
                mixage_info.list_GenericBuilding.AddRange(AGN_par_dossier_converti_mixage[x].list_GenericBuilding);
                mixage_info.list_LibraryObject.AddRange(AGN_par_dossier_converti_mixage[x].list_LibraryObject);
                mixage_info.list_PolyBuilding.AddRange(AGN_par_dossier_converti_mixage[x].list_PolyBuilding);
                mixage_info.list_PolyVegetation.AddRange(AGN_par_dossier_converti_mixage[x].list_PolyVegetation);
                mixage_info.list_RectangularVegetation.AddRange(AGN_par_dossier_converti_mixage[x].list_RectangularVegetation);
                mixage_info.list_RowHouse.AddRange(AGN_par_dossier_converti_mixage[x].list_RowHouse);
            }
            return mixage_info;
        }
        #endregion
    }
}
