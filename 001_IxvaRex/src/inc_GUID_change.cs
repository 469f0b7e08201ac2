/*
 * Scans the checked tile files for the object GUIDs they use, reports them with names from the
 * form's GUID lists, and drives the GUID picker dialog that fills name/GUID text box pairs on the
 * main form. For the scan, each tile is converted to text when its dump is missing and parsed into
 * an AGN_objet. Its distinct GUIDs are then gathered per object kind, matched against the known
 * lists and written to the status window. The picker shares state across handlers:
 * list_Guid_en_cours holds four slots (grouping, region, model, delete), and
 * txtB_Guid_Nom_en_cours and txtB_Guid_Guid_en_cours are re-pointed at a target pair of text
 * boxes. A button handler sets that state, fills the list view and opens the dialog modally;
 * picking a row then writes into whichever pair was targeted last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using System.Runtime.InteropServices;                   // Call DLL

using System.Diagnostics;                               // traitement des process

using System.Xml;                                       // Utilisation fichier XML via XmlDocument
using System.Xml.Xsl;                                   // Utilisation fichier transformation XSLT


using QuareLor;

using System.Drawing;                                   // PrintDoc libs
using System.Drawing.Printing;

namespace IxvaRex
{
    public partial class Form_principale : Form
    {
        #region GUID_old

        /// <summary>
        /// Runs on the UI thread in one pass over the checked tiles, then one pass per object kind
        /// to name the collected GUIDs. Results go only to the status text box, and only while
        /// frm_status_open is true. The Autogen_GUID lists built here are cleared at the end, so
        /// nothing outlives the call.
        /// </summary>
        private void GetGUIDListFiles_old()
        {
            #region GUID_Listes

            // One list per object kind receives an Autogen_GUID (GUID plus resolved name) for each
            // distinct GUID found across all checked tiles.
            List<Autogen_GUID> Local_list_GenericBuilding_Grouping = new List<Autogen_GUID>();
            List<Autogen_GUID> Local_list_PolyBuilding_Region = new List<Autogen_GUID>();
            List<Autogen_GUID> Local_list_Vegetaux_Region = new List<Autogen_GUID>();
            List<Autogen_GUID> Local_list_Vegetaux_Grouping = new List<Autogen_GUID>();

            // Plain GUID strings used to skip duplicates while scanning. List.Contains uses exact,
            // case-sensitive string equality, so two spellings that differ only in case are kept
            // as separate entries.
            List<string> Local_list_CheckGUID_GenericBuilding_Grouping = new List<string>();
            List<string> Local_list_CheckGUID_PolyBuilding_Region = new List<string>();
            List<string> Local_list_CheckGUID_Vegetaux_Region = new List<string>();
            List<string> Local_list_CheckGUID_Vegetaux_Grouping = new List<string>();

            #endregion

            #region Selection des tuiles a extraire

            // Holds one parsed tile at a time; it is replaced on each iteration.
            QuareLor.AGN_objet AGN_Obj_tmp;

            // The maximum is the number of checked items and the loop below adds one per checked
            // index, so the bar ends exactly full.
            toolStripProgressBar1.Maximum = chkListB_Fichiers_Conv.CheckedItems.Count;
            toolStripProgressBar1.Value = 0;

            // CheckedIndices yields positions in the full file list, which is why
            // list_Fichiers_AGN_en_cours is indexed with iCpt_Dalle rather than with a separate
            // counter.
            foreach (int iCpt_Dalle in chkListB_Fichiers_Conv.CheckedIndices)
            {
                // Refresh forces a repaint so the bar and label move while this synchronous loop
                // holds the UI thread.
                toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                Refresh();

                string filePathFicDecomp = "";

                // Builds the tile's text folder under the work directory:
                // appPath\work\<rep_en_cours>\<first folder of the tile>\txt. Only the first entry
                // of List_Dossiers is used.
                filePathFicDecomp = appPath + "\\work\\" + rep_en_cours + "\\" + list_Fichiers_AGN_en_cours[iCpt_Dalle].List_Dossiers[0] + "\\txt";

                // The text dump is named after the short name plus "an.txt" (short name "X" gives
                // "Xan.txt"). Conversion runs only when that file is missing, so dumps already on
                // disk are reused, even if they are stale.
                if (!File.Exists(filePathFicDecomp + "\\" + list_Fichiers_AGN_en_cours[iCpt_Dalle].Nom_Court + "an.txt"))
                {
                    Agn2txt_mono(list_Fichiers_AGN_en_cours[iCpt_Dalle].Nom_Long, rep_en_cours + @"\" + list_Fichiers_AGN_en_cours[iCpt_Dalle].List_Dossiers[0]);
                }

                // The first format argument is iCpt_Dalle, the item's position in the whole list;
                // the second is the number of checked items; the third is the tile's short name.
                toolStripStatusLabel1.Text = string.Format(Phrases[8], iCpt_Dalle, chkListB_Fichiers_Conv.CheckedItems.Count.ToString(), list_Fichiers_AGN_en_cours[iCpt_Dalle].Nom_Court);
                Refresh();
                // Parses the text dump into typed line lists. The generic building and rectangular
                // vegetation default GUIDs come from the two "Defaut" text boxes, run through
                // GetGuid, so whatever those boxes hold at scan time affects parsing.
                AGN_Obj_tmp = new QuareLor.AGN_objet(list_Fichiers_AGN_en_cours[iCpt_Dalle].Nom_Court + "an.txt", filePathFicDecomp, list_Fichiers_AGN_en_cours[iCpt_Dalle].List_Dossiers[0], GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text), GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text));

                #region Extraction des GUID

                #region Buildings

                // Each loop below adds a tile's GUIDs to the matching check list only when not
                // already present. A GUID used by many tiles therefore appears once, in order of
                // first appearance.
                foreach (ligne_AGNGenericBuilding V_lignes_AGNGenericBuilding in AGN_Obj_tmp.list_GenericBuilding)
                {
                    if (!Local_list_CheckGUID_GenericBuilding_Grouping.Contains(V_lignes_AGNGenericBuilding.GUID))
                    {
                        Local_list_CheckGUID_GenericBuilding_Grouping.Add(V_lignes_AGNGenericBuilding.GUID);
                    }
                }

                // Poly buildings get their own check list, separate from generic buildings, even
                // when the same GUID string occurs in both.
                foreach (QuareLor.ligne_AGNPolyBuilding V_lignes_AGNPolyBuilding in AGN_Obj_tmp.list_PolyBuilding)
                {
                    if (!Local_list_CheckGUID_PolyBuilding_Region.Contains(V_lignes_AGNPolyBuilding.GUID))
                    {
                        Local_list_CheckGUID_PolyBuilding_Region.Add(V_lignes_AGNPolyBuilding.GUID);
                    }
                }

                #endregion

                #region Vegetation

                // Polygon vegetation GUIDs feed the region check list.
                foreach (QuareLor.ligne_AGNPolyVegetation V_lignes_AGNPolyVegetation in AGN_Obj_tmp.list_PolyVegetation)
                {
                    if (!Local_list_CheckGUID_Vegetaux_Region.Contains(V_lignes_AGNPolyVegetation.GUID))
                    {
                        Local_list_CheckGUID_Vegetaux_Region.Add(V_lignes_AGNPolyVegetation.GUID);
                    }
                }

                // Rectangular vegetation GUIDs feed the grouping check list; later they are
                // resolved against the same two vegetation lists as the polygon ones.
                foreach (QuareLor.ligne_AGNRectangularVegetation V_lignes_AGNRectangularVegetation in AGN_Obj_tmp.list_RectangularVegetation)
                {
                    if (!Local_list_CheckGUID_Vegetaux_Grouping.Contains(V_lignes_AGNRectangularVegetation.GUID))
                    {
                        Local_list_CheckGUID_Vegetaux_Grouping.Add(V_lignes_AGNRectangularVegetation.GUID);
                    }
                }

                #endregion

                #endregion

                // Drops the parsed tile before the next file is loaded.
                AGN_Obj_tmp = null;
            }

            #region Comparaison avec les GUID par defaut

            // Resets the label and bar once all tiles are read; the naming phase below does not
            // report progress.
            toolStripStatusLabel1.Text = "";
            toolStripProgressBar1.Value = 0;

            // Every status write is guarded by frm_status_open. With the window closed, the names
            // are still resolved but nothing is shown.
            if (frm_status_open)
            {
                frm_status.textBox_status.Text = frm_status.textBox_status.Text + string.Format(Phrases[9], rep_en_cours);
            }
            if (frm_status_open)
            {
                frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
            }

            #region Buildings

            Autogen_GUID Buil_tmp;

            // A kind with no GUIDs writes no heading at all. This check and the three like it run
            // in a fixed order: generic buildings, poly buildings, vegetation region, vegetation
            // grouping.
            if (Local_list_CheckGUID_GenericBuilding_Grouping.Count > 0)
            {
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + string.Format(Phrases[10], Local_list_CheckGUID_GenericBuilding_Grouping.Count);
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }

                // For each distinct GUID, builds an entry whose name starts as Phrases[87] and is
                // replaced when a known entry matches.
                foreach (string value in Local_list_CheckGUID_GenericBuilding_Grouping)
                {
                    Buil_tmp = new Autogen_GUID();
                    Buil_tmp.GUID = value;
                    // This fallback name stays when no entry in the searched lists matches.
                    Buil_tmp.Nom = Phrases[87];

                    // A match means the known entry's GUID contains the tile value as a substring,
                    // ignoring case. A stored "{abcd}" therefore matches a tile value "ABCD". The
                    // loops do not break, so the last match wins, and a match in the region list
                    // below overrides one found here.
                    foreach (Autogen_GUID value2 in list_GenBuilding_Grouping)
                    {
                        if (value2.GUID.IndexOf(value, 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            Buil_tmp.Nom = value2.Nom;
                        }
                    }
                    // Generic buildings are looked up in both the grouping and region lists, but
                    // not in the roof list.
                    foreach (Autogen_GUID value2 in list_GenBuilding_Region)
                    {
                        if (value2.GUID.IndexOf(value, 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            Buil_tmp.Nom = value2.Nom;
                        }
                    }

                    // Each entry is added once per distinct GUID, in the order the GUIDs were
                    // first met.
                    Local_list_GenericBuilding_Grouping.Add(Buil_tmp);

                    if (frm_status_open)
                    {
                        // Each status line has the form " - <name> {<GUID>}" followed by CRLF.
                        frm_status.textBox_status.Text = frm_status.textBox_status.Text + " - " + Buil_tmp.Nom + " {" + Buil_tmp.GUID + "}\r\n";
                    }
                    Buil_tmp = null;
                }
            }

            // Poly buildings are resolved against list_PolyBuilding_Region alone.
            if (Local_list_CheckGUID_PolyBuilding_Region.Count > 0)
            {
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }
                if (frm_status_open)
                {
                    // Unlike the generic building heading, the count here is appended after
                    // Phrases[11] rather than formatted into it. The same holds for the two
                    // vegetation headings.
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + Phrases[11] + Local_list_CheckGUID_PolyBuilding_Region.Count;
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }

                foreach (string value in Local_list_CheckGUID_PolyBuilding_Region)
                {
                    Buil_tmp = new Autogen_GUID();
                    Buil_tmp.GUID = value;
                    Buil_tmp.Nom = Phrases[87];

                    // Same substring, last-match-wins rule as above, over a single list.
                    foreach (Autogen_GUID value2 in list_PolyBuilding_Region)
                    {
                        if (value2.GUID.IndexOf(value, 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            Buil_tmp.Nom = value2.Nom;
                        }
                    }

                    Local_list_PolyBuilding_Region.Add(Buil_tmp);

                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text = frm_status.textBox_status.Text + " - " + Buil_tmp.Nom + " {" + Buil_tmp.GUID + "}\r\n";
                    }
                    Buil_tmp = null;
                }
            }

            #endregion

            #region Vegetation

            Autogen_GUID Vegt_tmp;

            // Polygon vegetation is looked up in the region list first and then the grouping list,
            // so a grouping match takes precedence.
            if (Local_list_CheckGUID_Vegetaux_Region.Count > 0)
            {
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + Phrases[12] + Local_list_CheckGUID_Vegetaux_Region.Count;
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }

                foreach (string value in Local_list_CheckGUID_Vegetaux_Region)
                {
                    Vegt_tmp = new Autogen_GUID();
                    Vegt_tmp.GUID = value;
                    Vegt_tmp.Nom = Phrases[87];

                    // First pass, over the vegetation region list.
                    foreach (Autogen_GUID value2 in list_Vegetaux_Region)
                    {
                        if (value2.GUID.IndexOf(value, 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            Vegt_tmp.Nom = value2.Nom;
                        }
                    }

                    // Second pass; a hit here overwrites any name found in the region pass.
                    foreach (Autogen_GUID value2 in list_Vegetaux_Grouping)
                    {
                        if (value2.GUID.IndexOf(value, 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            Vegt_tmp.Nom = value2.Nom;
                        }
                    }

                    Local_list_Vegetaux_Region.Add(Vegt_tmp);

                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text = frm_status.textBox_status.Text + " - " + Vegt_tmp.Nom + " {" + Vegt_tmp.GUID + "}\r\n";
                    }
                    Vegt_tmp = null;
                }
            }

            // Rectangular vegetation uses the same two lists in the same order as polygon
            // vegetation, so a GUID shared by both kinds gets the same name.
            if (Local_list_CheckGUID_Vegetaux_Grouping.Count > 0)
            {
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + Phrases[13] + Local_list_CheckGUID_Vegetaux_Grouping.Count;
                }
                if (frm_status_open)
                {
                    frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n";
                }

                foreach (string value in Local_list_CheckGUID_Vegetaux_Grouping)
                {
                    Vegt_tmp = new Autogen_GUID();
                    Vegt_tmp.GUID = value;
                    Vegt_tmp.Nom = Phrases[87];

                    // The region list is searched first here as well.
                    foreach (Autogen_GUID value2 in list_Vegetaux_Region)
                    {
                        if (value2.GUID.IndexOf(value, 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            Vegt_tmp.Nom = value2.Nom;
                        }
                    }

                    // A grouping match overrides a region match.
                    foreach (Autogen_GUID value2 in list_Vegetaux_Grouping)
                    {
                        if (value2.GUID.IndexOf(value, 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            Vegt_tmp.Nom = value2.Nom;
                        }
                    }

                    Local_list_Vegetaux_Grouping.Add(Vegt_tmp);

                    if (frm_status_open)
                    {
                        frm_status.textBox_status.Text = frm_status.textBox_status.Text + " - " + Vegt_tmp.Nom + " {" + Vegt_tmp.GUID + "}\r\n";
                    }
                    Vegt_tmp = null;
                }
            }

            // Adds a blank-line separator so the next run's output is set apart in the status box.
            if (frm_status_open)
            {
                frm_status.textBox_status.Text = frm_status.textBox_status.Text + "\r\n\r\n";
            }

            #endregion

            // Empties the local lists; the resolved entries exist only in the status text.
            Local_list_GenericBuilding_Grouping.Clear();
            Local_list_PolyBuilding_Region.Clear();
            Local_list_Vegetaux_Grouping.Clear();
            Local_list_Vegetaux_Region.Clear();

            Local_list_CheckGUID_GenericBuilding_Grouping.Clear();
            Local_list_CheckGUID_PolyBuilding_Region.Clear();
            Local_list_CheckGUID_Vegetaux_Region.Clear();
            Local_list_CheckGUID_Vegetaux_Grouping.Clear();

            #endregion

            #endregion
        }

        #endregion

        /// <summary>
        /// Opens the status window on first use and records that in frm_status_open. It sets the
        /// flag before the scan, so the scan's status writes are not skipped.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!frm_status_open)
            {
                frm_status.Show();
                frm_status_open = true;
            }
            // The scan runs synchronously, so the form stays busy until it returns.
            GetGUIDListFiles();
            // Brings the status window forward and scrolls its text box to the caret after the
            // run.
            frm_status.Focus();
            frm_status.textBox_status.ScrollToCaret();
        }

        #region frm Liste des GUID

        /// <summary>
        /// Fires when the Grouping button's state changes in either direction. Instead of using the
        /// sender, it checks all four buttons and loads the slot of whichever is checked: 0
        /// grouping, 1 region, 2 model, 3 delete.
        /// </summary>
        private void rdb_Grouping_CheckedChanged(object sender, EventArgs e)
        {
            // Slot 0 is left unchanged by the poly building tab and buttons, so on that tab it
            // still holds whatever grouping list was set earlier.
            if (frm_guid_lst.rdb_Grouping.Checked)
            {
                Maj_listV_Guid(list_Guid_en_cours[0]);
            }
            if (frm_guid_lst.rdb_Region.Checked)
            {
                Maj_listV_Guid(list_Guid_en_cours[1]);
            }
            if (frm_guid_lst.rdb_model.Checked)
            {
                Maj_listV_Guid(list_Guid_en_cours[2]);
            }
            if (frm_guid_lst.rdb_delete.Checked)
            {
                Maj_listV_Guid(list_Guid_en_cours[3]);
            }
        }

        /// <summary>
        /// Runs on any change of the Region button's state and always reloads slot 1, whether the
        /// button was checked or cleared.
        /// </summary>
        private void rdb_Region_CheckedChanged(object sender, EventArgs e)
        {
            Maj_listV_Guid(list_Guid_en_cours[1]);
        }

        /// <summary>
        /// Always reloads slot 3; every handler in this file that sets slot 3 points it at
        /// list_Delete.
        /// </summary>
        private void rdb_delete_CheckedChanged(object sender, EventArgs e)
        {
            Maj_listV_Guid(list_Guid_en_cours[3]);
        }

        /// <summary>
        /// Always reloads slot 2. What the model slot holds depends on the current tab or button:
        /// roof, extrusion or vegetation model list.
        /// </summary>
        private void rdb_model_CheckedChanged(object sender, EventArgs e)
        {
            Maj_listV_Guid(list_Guid_en_cours[2]);
        }

        /// <summary>
        /// Writes the focused row into the text box pair the fields currently point at. That pair
        /// is the one chosen by the last button handler, so the selection goes straight into that
        /// control on the main form.
        /// </summary>
        private void lstV_Guid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared; without a focused
            // item there is nothing to copy.
            if (frm_guid_lst.lstV_Guid.FocusedItem == null) return;
            int index = frm_guid_lst.lstV_Guid.FocusedItem.Index;
            txtB_Guid_Nom_en_cours.Text = frm_guid_lst.lstV_Guid.Items[index].Text;
            // The list view stores GUIDs as they appear in the Autogen_GUID entries, and braces
            // are added here. A row showing "abcd" writes "{abcd}".
            txtB_Guid_Guid_en_cours.Text = "{" + frm_guid_lst.lstV_Guid.Items[index].SubItems[1].Text + "}";
        }

        #endregion

        /// <summary>
        /// Selecting a GUID tab rebinds the picker's four slots to that tab's lists and relabels
        /// the model button. It runs off tabCtrl_GUID's index; any index outside 0 to 3 changes
        /// nothing.
        /// </summary>
        private void tabCtrl_PolyBuilding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Generic buildings use slot 2 for roofs. Setting Checked on Grouping raises that
            // button's handler and refreshes the list only if it was not already checked.
            if (tabCtrl_GUID.SelectedIndex == 0)
            {
                list_Guid_en_cours[0] = list_GenBuilding_Grouping;
                list_Guid_en_cours[1] = list_GenBuilding_Region;
                list_Guid_en_cours[2] = list_GenBuilding_Roof;
                list_Guid_en_cours[3] = list_Delete;
                frm_guid_lst.rdb_model.Text = Phrases[84];
                frm_guid_lst.rdb_Grouping.Enabled = true;
                frm_guid_lst.rdb_Grouping.Checked = true;
            }
            // Poly buildings have no grouping list, so slot 0 is not reassigned and the Grouping
            // button is disabled. Region becomes the selected view.
            if (tabCtrl_GUID.SelectedIndex == 1)
            {
                list_Guid_en_cours[1] = list_PolyBuilding_Region;
                list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
                list_Guid_en_cours[3] = list_Delete;
                frm_guid_lst.rdb_model.Text = Phrases[85];
                // Disabling Grouping must not leave it checked, which checking Region takes care
                // of, since radio buttons in one container exclude each other.
                frm_guid_lst.rdb_Grouping.Enabled = false;
                frm_guid_lst.rdb_Region.Checked = true;
            }
            // Tabs 2 and 3 bind the same three vegetation lists and differ only in the model
            // button's label.
            if (tabCtrl_GUID.SelectedIndex == 2)
            {
                list_Guid_en_cours[0] = list_Vegetaux_Grouping;
                list_Guid_en_cours[1] = list_Vegetaux_Region;
                list_Guid_en_cours[2] = list_Vegetaux_Model;
                list_Guid_en_cours[3] = list_Delete;
                frm_guid_lst.rdb_model.Text = Phrases[86];
                frm_guid_lst.rdb_Grouping.Enabled = true;
                frm_guid_lst.rdb_Grouping.Checked = true;
            }
            if (tabCtrl_GUID.SelectedIndex == 3)
            {
                list_Guid_en_cours[0] = list_Vegetaux_Grouping;
                list_Guid_en_cours[1] = list_Vegetaux_Region;
                list_Guid_en_cours[2] = list_Vegetaux_Model;
                list_Guid_en_cours[3] = list_Delete;
                // This tab's label is a literal rather than an entry from Phrases.
                frm_guid_lst.rdb_model.Text = "Model simple";
                frm_guid_lst.rdb_Grouping.Enabled = true;
                frm_guid_lst.rdb_Grouping.Checked = true;
            }
        }

        /// <summary>
        /// Rebuilds the dialog's list view from scratch: column 0 is the entry name and the first
        /// subitem is the GUID without braces. An empty list leaves the view empty.
        /// </summary>
        private void Maj_listV_Guid(List<Autogen_GUID> list_en_cours)
        {
            // Clearing first keeps rows from an earlier list from being mixed in.
            frm_guid_lst.lstV_Guid.Items.Clear();
            foreach (Autogen_GUID value in list_en_cours)
            {
                ListViewItem lvi = frm_guid_lst.lstV_Guid.Items.Add(value.Nom);
                lvi.SubItems.Add(value.GUID);
            }
        }

        /// <summary>
        /// Opens the picker for the default generic building pair. That pair's GUID box is also
        /// read by the scan as the default generic building GUID.
        /// </summary>
        private void btn_Guid_GenericBuilding_Defaut_Click(object sender, EventArgs e)
        {
            // All four slots are set before the dialog opens, so its radio handlers read building
            // lists even if another tab was active.
            list_Guid_en_cours[0] = list_GenBuilding_Grouping;
            list_Guid_en_cours[1] = list_GenBuilding_Region;
            list_Guid_en_cours[2] = list_GenBuilding_Roof;
            list_Guid_en_cours[3] = list_Delete;

            // Re-points the shared fields at the target controls, so later writes through them
            // change these boxes directly.
            txtB_Guid_Nom_en_cours = txtB_Guid_GenericBuilding_Nom_Defaut;
            txtB_Guid_Guid_en_cours = txtB_Guid_GenericBuilding_guid_Defaut;
            // Starts on the grouping list whatever radio button is currently checked in the
            // dialog.
            Maj_listV_Guid(list_Guid_en_cours[0]);
            // ShowDialog blocks until the dialog closes. Row picks made while it is open land in
            // the pair set just above.
            frm_guid_lst.ShowDialog();
        }

        #region GUID buildings

        /// <summary>
        /// Same building binding as the default button, targeting source pair 01.
        /// </summary>
        private void btn_Guid_GenericBuilding_source_01_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[0] = list_GenBuilding_Grouping;
            list_Guid_en_cours[1] = list_GenBuilding_Region;
            list_Guid_en_cours[2] = list_GenBuilding_Roof;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_GenericBuilding_Nom_source_01;
            txtB_Guid_Guid_en_cours = txtB_Guid_GenericBuilding_Guid_source_01;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Building picker for destination pair 01. The slot setup is identical, so only the target
        /// boxes differ from the source handler.
        /// </summary>
        private void btn_Guid_GenericBuilding_dest_01_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[0] = list_GenBuilding_Grouping;
            list_Guid_en_cours[1] = list_GenBuilding_Region;
            list_Guid_en_cours[2] = list_GenBuilding_Roof;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_GenericBuilding_Nom_dest_01;
            txtB_Guid_Guid_en_cours = txtB_Guid_GenericBuilding_Guid_dest_01;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Building picker for source pair 02.
        /// </summary>
        private void btn_Guid_GenericBuilding_source_02_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[0] = list_GenBuilding_Grouping;
            list_Guid_en_cours[1] = list_GenBuilding_Region;
            list_Guid_en_cours[2] = list_GenBuilding_Roof;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_GenericBuilding_Nom_source_02;
            txtB_Guid_Guid_en_cours = txtB_Guid_GenericBuilding_Guid_source_02;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Building picker for destination pair 02.
        /// </summary>
        private void btn_Guid_GenericBuilding_dest_02_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[0] = list_GenBuilding_Grouping;
            list_Guid_en_cours[1] = list_GenBuilding_Region;
            list_Guid_en_cours[2] = list_GenBuilding_Roof;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_GenericBuilding_Nom_dest_02;
            txtB_Guid_Guid_en_cours = txtB_Guid_GenericBuilding_Guid_dest_02;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Building picker for source pair 03.
        /// </summary>
        private void btn_Guid_GenericBuilding_source_03_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[0] = list_GenBuilding_Grouping;
            list_Guid_en_cours[1] = list_GenBuilding_Region;
            list_Guid_en_cours[2] = list_GenBuilding_Roof;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_GenericBuilding_Nom_source_03;
            txtB_Guid_Guid_en_cours = txtB_Guid_GenericBuilding_Guid_source_03;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Building picker for destination pair 03.
        /// </summary>
        private void btn_Guid_GenericBuilding_dest_03_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[0] = list_GenBuilding_Grouping;
            list_Guid_en_cours[1] = list_GenBuilding_Region;
            list_Guid_en_cours[2] = list_GenBuilding_Roof;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_GenericBuilding_Nom_dest_03;
            txtB_Guid_Guid_en_cours = txtB_Guid_GenericBuilding_Guid_dest_03;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }
        /// <summary>
        /// Building picker for source pair 04.
        /// </summary>
        private void btn_Guid_GenericBuilding_source_04_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[0] = list_GenBuilding_Grouping;
            list_Guid_en_cours[1] = list_GenBuilding_Region;
            list_Guid_en_cours[2] = list_GenBuilding_Roof;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_GenericBuilding_Nom_source_04;
            txtB_Guid_Guid_en_cours = txtB_Guid_GenericBuilding_Guid_source_04;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Building picker for destination pair 04, the last of the building pairs.
        /// </summary>
        private void btn_Guid_GenericBuilding_dest_04_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[0] = list_GenBuilding_Grouping;
            list_Guid_en_cours[1] = list_GenBuilding_Region;
            list_Guid_en_cours[2] = list_GenBuilding_Roof;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_GenericBuilding_Nom_dest_04;
            txtB_Guid_Guid_en_cours = txtB_Guid_GenericBuilding_Guid_dest_04;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        #endregion

        #region GUID polygones building

        /// <summary>
        /// Poly building pickers set only slots 1 to 3; slot 0 keeps whatever an earlier tab or
        /// button stored.
        /// </summary>
        private void btn_Guid_PolyBuilding_Defaut_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[1] = list_PolyBuilding_Region;
            list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyBuilding_Nom_Defaut;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyBuilding_guid_Defaut;
            // The view opens on the region list, matching the disabled Grouping button on this
            // tab.
            Maj_listV_Guid(list_Guid_en_cours[1]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Poly building picker for source pair 01, same slots and starting view as the default.
        /// </summary>
        private void btn_Guid_PolyBuilding_source_01_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[1] = list_PolyBuilding_Region;
            list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyBuilding_Nom_source_01;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyBuilding_Guid_source_01;
            Maj_listV_Guid(list_Guid_en_cours[1]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Poly building picker for destination pair 01.
        /// </summary>
        private void btn_Guid_PolyBuilding_dest_01_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[1] = list_PolyBuilding_Region;
            list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyBuilding_Nom_dest_01;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyBuilding_Guid_dest_01;
            Maj_listV_Guid(list_Guid_en_cours[1]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Poly building picker for source pair 02.
        /// </summary>
        private void btn_Guid_PolyBuilding_source_02_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[1] = list_PolyBuilding_Region;
            list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyBuilding_Nom_source_02;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyBuilding_Guid_source_02;
            Maj_listV_Guid(list_Guid_en_cours[1]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Poly building picker for destination pair 02.
        /// </summary>
        private void btn_Guid_PolyBuilding_dest_02_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[1] = list_PolyBuilding_Region;
            list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyBuilding_Nom_dest_02;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyBuilding_Guid_dest_02;
            Maj_listV_Guid(list_Guid_en_cours[1]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Poly building picker for source pair 03.
        /// </summary>
        private void btn_Guid_PolyBuilding_source_03_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[1] = list_PolyBuilding_Region;
            list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyBuilding_Nom_source_03;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyBuilding_Guid_source_03;
            Maj_listV_Guid(list_Guid_en_cours[1]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Poly building picker for destination pair 03.
        /// </summary>
        private void btn_Guid_PolyBuilding_dest_03_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[1] = list_PolyBuilding_Region;
            list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyBuilding_Nom_dest_03;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyBuilding_Guid_dest_03;
            Maj_listV_Guid(list_Guid_en_cours[1]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Poly building picker for source pair 04.
        /// </summary>
        private void btn_Guid_PolyBuilding_source_04_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[1] = list_PolyBuilding_Region;
            list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyBuilding_Nom_source_04;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyBuilding_Guid_source_04;
            Maj_listV_Guid(list_Guid_en_cours[1]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Poly building picker for destination pair 04.
        /// </summary>
        private void btn_Guid_PolyBuilding_dest_04_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[1] = list_PolyBuilding_Region;
            list_Guid_en_cours[2] = list_PolyBuilding_Extrusion;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyBuilding_Nom_dest_04;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyBuilding_Guid_dest_04;
            Maj_listV_Guid(list_Guid_en_cours[1]);
            frm_guid_lst.ShowDialog();
        }

        #endregion
        #region GUID polygones vegetation

        /// <summary>
        /// Among the vegetation pickers, only this one binds the vegetation lists into the slots.
        /// The handlers below rely on slots set earlier, by the vegetation tabs or by this button.
        /// </summary>
        private void btn_Guid_PolyVeget_Defaut_Click(object sender, EventArgs e)
        {
            list_Guid_en_cours[0] = list_Vegetaux_Grouping;
            list_Guid_en_cours[1] = list_Vegetaux_Region;
            list_Guid_en_cours[2] = list_Vegetaux_Model;
            list_Guid_en_cours[3] = list_Delete;

            txtB_Guid_Nom_en_cours = txtB_Guid_PolyVeget_Nom_Defaut;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyVeget_guid_Defaut;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Sets no slots. If the building tab or a building button ran last, slot 0 shows building
        /// grouping entries instead of vegetation.
        /// </summary>
        private void btn_Guid_PolyVeget_source_01_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_PolyVeget_Nom_source_01;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyVeget_Guid_source_01;
            // Shows slot 0, the grouping list, when the dialog opens.
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Like the other vegetation pair handlers, only re-points the target boxes before showing
        /// the current slot 0.
        /// </summary>
        private void btn_Guid_PolyVeget_dest_01_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_PolyVeget_Nom_dest_01;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyVeget_Guid_dest_01;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Source pair 02; the lists come from the last tab or button that set the slots.
        /// </summary>
        private void btn_Guid_PolyVeget_source_02_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_PolyVeget_Nom_source_02;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyVeget_Guid_source_02;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Destination pair 02, with the same dependence on earlier slot setup.
        /// </summary>
        private void btn_Guid_PolyVeget_dest_02_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_PolyVeget_Nom_dest_02;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyVeget_Guid_dest_02;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Source pair 03.
        /// </summary>
        private void btn_Guid_PolyVeget_source_03_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_PolyVeget_Nom_source_03;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyVeget_Guid_source_03;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Destination pair 03.
        /// </summary>
        private void btn_Guid_PolyVeget_dest_03_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_PolyVeget_Nom_dest_03;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyVeget_Guid_dest_03;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Source pair 04.
        /// </summary>
        private void btn_Guid_PolyVeget_source_04_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_PolyVeget_Nom_source_04;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyVeget_Guid_source_04;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Destination pair 04, the last polygon vegetation pair.
        /// </summary>
        private void btn_Guid_PolyVeget_dest_04_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_PolyVeget_Nom_dest_04;
            txtB_Guid_Guid_en_cours = txtB_Guid_PolyVeget_Guid_dest_04;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        #endregion
        #region GUID rectangle vegetation

        /// <summary>
        /// The default rectangular vegetation box is also the second default GUID the scan passes
        /// to AGN_objet. This handler sets no slots, so it shows whatever slot 0 holds.
        /// </summary>
        private void btn_Guid_RectVeget_Defaut_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_RectVeget_Nom_Defaut;
            txtB_Guid_Guid_en_cours = txtB_Guid_RectVeget_guid_Defaut;
            // Starts on slot 0, with no check that it holds vegetation entries.
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Rectangular vegetation source pair 01; it depends on slots set earlier, like the polygon
        /// vegetation pairs.
        /// </summary>
        private void btn_Guid_RectVeget_source_01_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_RectVeget_Nom_source_01;
            txtB_Guid_Guid_en_cours = txtB_Guid_RectVeget_Guid_source_01;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Rectangular vegetation destination pair 01.
        /// </summary>
        private void btn_Guid_RectVeget_dest_01_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_RectVeget_Nom_dest_01;
            txtB_Guid_Guid_en_cours = txtB_Guid_RectVeget_Guid_dest_01;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Rectangular vegetation source pair 02.
        /// </summary>
        private void btn_Guid_RectVeget_source_02_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_RectVeget_Nom_source_02;
            txtB_Guid_Guid_en_cours = txtB_Guid_RectVeget_Guid_source_02;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        /// <summary>
        /// Rectangular vegetation destination pair 02; this file has no handlers for rectangular
        /// pairs 03 and 04.
        /// </summary>
        private void btn_Guid_RectVeget_dest_02_Click(object sender, EventArgs e)
        {
            txtB_Guid_Nom_en_cours = txtB_Guid_RectVeget_Nom_dest_02;
            txtB_Guid_Guid_en_cours = txtB_Guid_RectVeget_Guid_dest_02;
            Maj_listV_Guid(list_Guid_en_cours[0]);
            frm_guid_lst.ShowDialog();
        }

        #endregion
    }
}
