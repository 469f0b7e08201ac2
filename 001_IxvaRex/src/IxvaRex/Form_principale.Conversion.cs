/*
 * Applies the user's conversion options to an AGN_objet in place. Each RUNConversion method first
 * stores two Clone snapshots in AGN_Poly_en_cours1 and AGN_Poly_initial1. It then runs the filter
 * and replacement passes selected by checkboxes on frm_pref, frm_limit and frm_fs9, and returns
 * the same object it received. The vegetation passes rebuild list_RectangularVegetation from the
 * AGN_Poly_initial1 snapshot, so that snapshot must be taken before they run. ReplaceGUID rewrites
 * GUIDs on building and vegetation lines, either from checked rule files in the work folder or
 * from four source/destination text box pairs plus a default. Progress goes to
 * toolStripStatusLabel1 and, while the status form is open, to its text box.
 */
using System;
using System.Collections.Generic;
using QuareLor;

namespace IxvaRex
{
    public partial class Form_principale : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the lighter set of passes: no duplicate or building optimisation, no FS9 data and
        /// no FS9 configuration. output_AGNobj is the same reference as the argument, so every pass
        /// mutates the caller's object, and the return value is that object, not a copy.
        /// </summary>
        private AGN_objet RUNConversion_2AGNobj_avec_filtre_simple(AGN_objet AGNobj_en_cours)
        {
            // Phrases is read by position; entry 25 is a format string that receives the object's
            // Location. Refresh repaints the form at once, so the status text is visible during
            // the long work that follows.
            toolStripStatusLabel1.Text = string.Format(Phrases[25], AGNobj_en_cours.Location);
            this.Refresh();

            AGN_objet output_AGNobj = AGNobj_en_cours;

            toolStripStatusLabel1.Text = Phrases[27];
            this.Refresh();
            // Both snapshots must be taken before any filter runs. Filtrage_Veget and
            // Filtrage_Veget_ReplacePolybyRect reload list_RectangularVegetation from
            // AGN_Poly_initial1, so a later snapshot would feed already filtered data back into
            // them.
            AGN_Poly_en_cours1 = (AGN_objet)output_AGNobj.Clone();
            AGN_Poly_initial1 = (AGN_objet)output_AGNobj.Clone();

            // The passes run in this fixed order on one object. Both vegetation passes restart the
            // rectangular vegetation list from the snapshot. When both boxes are checked, the
            // second pass works from the original list, not from the list Filtrage_Veget left.
            if (frm_pref.chkB_optimise_Veget.Checked) { Filtrage_Veget(output_AGNobj); }
            if (frm_pref.chkB_Replace_Veget.Checked) { Filtrage_Veget_ReplacePolybyRect(output_AGNobj); }
            if (frm_pref.chkB_superpos_VegetOnBuilding.Checked) { Filtrage_BuildingOnVeget(output_AGNobj); }
            if (frm_pref.chkB_GUID_Auto_Veget.Checked) { Filtrage_RectVeget_from_Poly(output_AGNobj); }
            if (frm_pref.chkB_optimise_Masque.Checked) { Filtrage_Masque(output_AGNobj); }
            // Filtrage_limit runs once when either of the two limit checkboxes on frm_limit is
            // ticked.
            if (frm_limit.chkB_RectVeget_limit.Checked || frm_limit.chkB_PolyVeget_limit.Checked) { Filtrage_limit(output_AGNobj); }

            // GUID, height and texture replacements run after all filtering, so they also reach
            // the entries the filters kept or produced. ReplaceGUID checks chkB_GUID_Rempl again
            // itself.
            if (frm_pref.chkB_GUID_Rempl.Checked) { ReplaceGUID(output_AGNobj); }
            if (frm_pref.chkB_buildheight_manuel.Checked) { ReplaceBuildingHeight_Manuel(output_AGNobj); }
            // The texture method only assigns text of at least five characters, so this status
            // message appears even when the texture ends up unchanged.
            if (frm_pref.chkB_GenBuildTexture_manuel.Checked) { toolStripStatusLabel1.Text = Phrases[29]; this.Refresh(); ReplaceAGNGenericBuildingTexture_Manuel(output_AGNobj); }
            if (frm_pref.chkB_RowHouseTexture_manuel.Checked) { toolStripStatusLabel1.Text = Phrases[30]; this.Refresh(); ReplaceAGNRowHouseTexture_Manuel(output_AGNobj); }

            return output_AGNobj;
        }
        /// <summary>
        /// Full form of the pipeline. It runs the same steps as the simple variant, plus duplicate
        /// and building optimisation, FS9 vegetation data and FS9 configuration. Every status
        /// message is prefixed with stg_compteur. Like the simple variant, it mutates the argument
        /// and returns that same object.
        /// </summary>
        private AGN_objet RUNConversion_2AGNobj_avec_filtre_complet(AGN_objet AGNobj_en_cours)
        {
            toolStripStatusLabel1.Text = stg_compteur + string.Format(Phrases[25], AGNobj_en_cours.Location);
            this.Refresh();
            AGN_objet output_AGNobj = AGNobj_en_cours;

            toolStripStatusLabel1.Text = stg_compteur + Phrases[27];
            this.Refresh();
            // Same snapshot requirement as in the simple variant: later vegetation passes reload
            // from AGN_Poly_initial1.
            AGN_Poly_en_cours1 = (AGN_objet)output_AGNobj.Clone();
            AGN_Poly_initial1 = (AGN_objet)output_AGNobj.Clone();

            if (frm_pref.chkB_optimise_Veget.Checked) { Filtrage_Veget(output_AGNobj); }
            // Filtrage_Doublons and Filtrage_Building run between the two vegetation passes. If
            // chkB_Replace_Veget is checked, Filtrage_Veget_ReplacePolybyRect then resets
            // list_RectangularVegetation from the snapshot, so any change these two made to that
            // list is discarded.
            if (frm_pref.chkB_optimise_doublons.Checked) { Filtrage_Doublons(output_AGNobj); }
            if (frm_pref.chkB_optimise_Building.Checked) { Filtrage_Building(output_AGNobj); }
            if (frm_pref.chkB_Replace_Veget.Checked) { Filtrage_Veget_ReplacePolybyRect(output_AGNobj); }
            if (frm_pref.chkB_superpos_VegetOnBuilding.Checked) { Filtrage_BuildingOnVeget(output_AGNobj); }
            if (frm_pref.chkB_GUID_Auto_Veget.Checked) { Filtrage_RectVeget_from_Poly(output_AGNobj); }
            if (frm_pref.chkB_optimise_Masque.Checked) { Filtrage_Masque(output_AGNobj); }
            if (frm_limit.chkB_RectVeget_limit.Checked || frm_limit.chkB_PolyVeget_limit.Checked) { Filtrage_limit(output_AGNobj); }

            if (frm_pref.chkB_GUID_Rempl.Checked) { ReplaceGUID(output_AGNobj); }
            if (frm_pref.chkB_buildheight_manuel.Checked) { ReplaceBuildingHeight_Manuel(output_AGNobj); }
            // FS9 vegetation values are written only when the FS9 output radio button is selected,
            // and before the texture passes.
            if (frm_pref.rdB_out_FS9.Checked) { Replace_FS9_Data(output_AGNobj); }
            if (frm_pref.chkB_GenBuildTexture_manuel.Checked) { toolStripStatusLabel1.Text = stg_compteur + Phrases[29]; this.Refresh(); ReplaceAGNGenericBuildingTexture_Manuel(output_AGNobj); }
            if (frm_pref.chkB_RowHouseTexture_manuel.Checked) { toolStripStatusLabel1.Text = stg_compteur + Phrases[30]; this.Refresh(); ReplaceAGNRowHouseTexture_Manuel(output_AGNobj); }
            // RemplFS9cfg depends on frm_fs9's own checkbox, not on rdB_out_FS9, so it can run
            // even when Replace_FS9_Data did not. It runs last, after every other change.
            if (frm_fs9.chkB_active_fs9.Checked) { RemplFS9cfg(output_AGNobj); }

            return output_AGNobj;
        }
        /// <summary>
        /// Builds one text line of the form "AGNBuildingHeight a b c d" from the four height text
        /// boxes, joined by single spaces, with no validation. Example: boxes holding 1, 2, 3 and 4
        /// give "AGNBuildingHeight 1 2 3 4". The same four boxes feed ReplaceBuildingHeight_Manuel.
        /// </summary>
        private string Get_BuildingHeight_Manuel()
        {
            string Line_BuildingHeight = "AGNBuildingHeight " + frm_pref.txtB_buildH_1.Text + " " + frm_pref.txtB_buildH_2.Text + " " + frm_pref.txtB_buildH_3.Text + " " + frm_pref.txtB_buildH_4.Text;
            return Line_BuildingHeight;
        }
        /// <summary>
        /// Returns the text between the first "{" and the first "}". A missing "{" makes IndexOf
        /// return -1, so the start becomes 0; a missing "}" makes the end the string length.
        /// Examples: "{ABC}", "ABC" and "{ABC" all give "ABC", and "" gives "". A "}" placed before
        /// the first "{" gives a negative length, and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetGuid(string stg_en_cours)
        {
            string stg = stg_en_cours;
            int ind_debut = stg.IndexOf("{", 0);
            int ind_fin = stg.IndexOf("}", 0);
            if (ind_fin < 0) { ind_fin = stg.Length; }
            string GetGuid = stg.Substring(ind_debut + 1, ind_fin - ind_debut - 1);
            return GetGuid;
        }
        /// <summary>
        /// Single-file form of GUID replacement: its rules come only from work\Guid_rempl.cfg under
        /// appPath. In file mode it stops at the first matching rule for each line. Rectangular
        /// vegetation only has its GUID changed and is never turned into a library object.
        /// </summary>
        private void ReplaceGUID_old(AGN_objet AGNobj)
        {
            if (frm_pref.chkB_GUID_Rempl.Checked)
            {
                toolStripStatusLabel1.Text = Phrases[36];
                this.Refresh();
                GUID_rempl mon_GUID_rempl = new GUID_rempl();
                // FromFile fills the per-kind rule lists, such as list_Ligne_AGNGenericBuilding,
                // that the loops below read.
                mon_GUID_rempl.FromFile(appPath + "\\work\\Guid_rempl.cfg");

                if (chkB_Fichier_Rempl.Checked)
                {
                    if (frm_status_open) { frm_status.textBox_status.Text += Phrases[37]; }
                    else if (frm_status_open) { frm_status.textBox_status.Text += Phrases[38]; }
                }

                // In file mode, a rule matches when its GUID_source appears anywhere inside the
                // line's GUID, ignoring case. This is a substring test, so one source can match
                // several longer GUIDs, and the first matching rule wins.
                foreach (ligne_AGNGenericBuilding ligne_AGNGenericBuilding in AGNobj.list_GenericBuilding)
                {
                    if (chkB_Fichier_Rempl.Checked)
                    {
                        foreach (Ligne_GUID_rempl Ligne_GUID_rempl in mon_GUID_rempl.list_Ligne_AGNGenericBuilding)
                        {
                            if (ligne_AGNGenericBuilding.GUID.IndexOf(Ligne_GUID_rempl.GUID_source, 0, StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                ligne_AGNGenericBuilding.GUID = Ligne_GUID_rempl.GUID_rempl;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Manual mode tries the four numbered pairs in order and applies at most
                        // one. GetGuid strips the braces from both text boxes before comparing and
                        // assigning. The default is used only when none of the four numbered boxes
                        // is ticked, and it is then assigned to every line whatever its current
                        // GUID.
                        if (chkB_building_rempl_01.Checked && ligne_AGNGenericBuilding.GUID.IndexOf(GetGuid(txtB_Guid_GenericBuilding_Guid_source_01.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_Guid_dest_01.Text);
                        }
                        else if (chkB_building_rempl_02.Checked && ligne_AGNGenericBuilding.GUID.IndexOf(GetGuid(txtB_Guid_GenericBuilding_Guid_source_02.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_Guid_dest_02.Text);
                        }
                        else if (chkB_building_rempl_03.Checked && ligne_AGNGenericBuilding.GUID.IndexOf(GetGuid(txtB_Guid_GenericBuilding_Guid_source_03.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_Guid_dest_03.Text);
                        }
                        else if (chkB_building_rempl_04.Checked && ligne_AGNGenericBuilding.GUID.IndexOf(GetGuid(txtB_Guid_GenericBuilding_Guid_source_04.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_Guid_dest_04.Text);
                        }
                        else if (chkB_building_rempl_Defaut.Checked && chkB_building_rempl_01.Checked == false && chkB_building_rempl_02.Checked == false && chkB_building_rempl_03.Checked == false && chkB_building_rempl_04.Checked == false)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text);
                        }
                    }
                }
                // Same rules as for generic buildings, using the rectangular vegetation rule list
                // and the RectVeget text boxes.
                foreach (ligne_AGNRectangularVegetation ligne_AGNRectangularVegetation in AGNobj.list_RectangularVegetation)
                {
                    if (chkB_Fichier_Rempl.Checked)
                    {
                        foreach (Ligne_GUID_rempl Ligne_GUID_rempl in mon_GUID_rempl.list_Ligne_AGNRectangularVegetation)
                        {
                            if (ligne_AGNRectangularVegetation.GUID.IndexOf(Ligne_GUID_rempl.GUID_source, 0, StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                ligne_AGNRectangularVegetation.GUID = Ligne_GUID_rempl.GUID_rempl;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (chkB_RectVeget_rempl_01.Checked && ligne_AGNRectangularVegetation.GUID.IndexOf(GetGuid(txtB_Guid_RectVeget_Guid_source_01.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNRectangularVegetation.GUID = GetGuid(txtB_Guid_RectVeget_Guid_dest_01.Text);
                        }
                        else if (chkB_RectVeget_rempl_02.Checked && ligne_AGNRectangularVegetation.GUID.IndexOf(GetGuid(txtB_Guid_RectVeget_Guid_source_02.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNRectangularVegetation.GUID = GetGuid(txtB_Guid_RectVeget_Guid_dest_02.Text);
                        }
                        else if (chkB_RectVeget_rempl_03.Checked && ligne_AGNRectangularVegetation.GUID.IndexOf(GetGuid(txtB_Guid_RectVeget_Guid_source_03.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNRectangularVegetation.GUID = GetGuid(txtB_Guid_RectVeget_Guid_dest_03.Text);
                        }
                        else if (chkB_RectVeget_rempl_04.Checked && ligne_AGNRectangularVegetation.GUID.IndexOf(GetGuid(txtB_Guid_RectVeget_Guid_source_04.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNRectangularVegetation.GUID = GetGuid(txtB_Guid_RectVeget_Guid_dest_04.Text);
                        }
                        else if (chkB_RectVeget_rempl_Defaut.Checked && chkB_RectVeget_rempl_01.Checked == false && chkB_RectVeget_rempl_02.Checked == false && chkB_RectVeget_rempl_03.Checked == false && chkB_RectVeget_rempl_04.Checked == false)
                        {
                            ligne_AGNRectangularVegetation.GUID = GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text);
                        }
                    }
                }
                // Same rules again for poly vegetation, with the PolyVeget rule list and text
                // boxes.
                foreach (ligne_AGNPolyVegetation ligne_AGNPolyVegetation in AGNobj.list_PolyVegetation)
                {
                    if (chkB_Fichier_Rempl.Checked)
                    {
                        foreach (Ligne_GUID_rempl Ligne_GUID_rempl in mon_GUID_rempl.list_Ligne_AGNPolyVegetation)
                        {
                            if (ligne_AGNPolyVegetation.GUID.IndexOf(Ligne_GUID_rempl.GUID_source, 0, StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                ligne_AGNPolyVegetation.GUID = Ligne_GUID_rempl.GUID_rempl;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (chkB_PolyVeget_rempl_01.Checked && ligne_AGNPolyVegetation.GUID.IndexOf(GetGuid(txtB_Guid_PolyVeget_Guid_source_01.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_Guid_dest_01.Text);
                        }
                        else if (chkB_PolyVeget_rempl_02.Checked && ligne_AGNPolyVegetation.GUID.IndexOf(GetGuid(txtB_Guid_PolyVeget_Guid_source_02.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_Guid_dest_02.Text);
                        }
                        else if (chkB_PolyVeget_rempl_03.Checked && ligne_AGNPolyVegetation.GUID.IndexOf(GetGuid(txtB_Guid_PolyVeget_Guid_source_03.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_Guid_dest_03.Text);
                        }
                        else if (chkB_PolyVeget_rempl_04.Checked && ligne_AGNPolyVegetation.GUID.IndexOf(GetGuid(txtB_Guid_PolyVeget_Guid_source_04.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_Guid_dest_04.Text);
                        }
                        else if (chkB_PolyVeget_rempl_Defaut.Checked && chkB_PolyVeget_rempl_01.Checked == false && chkB_PolyVeget_rempl_02.Checked == false && chkB_PolyVeget_rempl_03.Checked == false && chkB_PolyVeget_rempl_04.Checked == false)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_guid_Defaut.Text);
                        }
                    }
                }
                // Same rules again for poly buildings, with the PolyBuilding rule list and text
                // boxes.
                foreach (ligne_AGNPolyBuilding ligne_AGNPolyBuilding in AGNobj.list_PolyBuilding)
                {
                    if (chkB_Fichier_Rempl.Checked)
                    {
                        foreach (Ligne_GUID_rempl Ligne_GUID_rempl in mon_GUID_rempl.list_Ligne_AGNPolyBuilding)
                        {
                            if (ligne_AGNPolyBuilding.GUID.IndexOf(Ligne_GUID_rempl.GUID_source, 0, StringComparison.OrdinalIgnoreCase) != -1)
                            {
                                ligne_AGNPolyBuilding.GUID = Ligne_GUID_rempl.GUID_rempl;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (chkB_PolyBuilding_rempl_01.Checked && ligne_AGNPolyBuilding.GUID.IndexOf(GetGuid(txtB_Guid_PolyBuilding_Guid_source_01.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_Guid_dest_01.Text);
                        }
                        else if (chkB_PolyBuilding_rempl_02.Checked && ligne_AGNPolyBuilding.GUID.IndexOf(GetGuid(txtB_Guid_PolyBuilding_Guid_source_02.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_Guid_dest_02.Text);
                        }
                        else if (chkB_PolyBuilding_rempl_03.Checked && ligne_AGNPolyBuilding.GUID.IndexOf(GetGuid(txtB_Guid_PolyBuilding_Guid_source_03.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_Guid_dest_03.Text);
                        }
                        else if (chkB_PolyBuilding_rempl_04.Checked && ligne_AGNPolyBuilding.GUID.IndexOf(GetGuid(txtB_Guid_PolyBuilding_Guid_source_04.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_Guid_dest_04.Text);
                        }
                        else if (chkB_PolyBuilding_rempl_Defaut.Checked && chkB_PolyBuilding_rempl_01.Checked == false && chkB_PolyBuilding_rempl_02.Checked == false && chkB_PolyBuilding_rempl_03.Checked == false && chkB_PolyBuilding_rempl_04.Checked == false)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_guid_Defaut.Text);
                        }
                    }
                }
            }
            // Cleared even when replacement is off, so the label is always blank after the call.
            toolStripStatusLabel1.Text = "";
        }
        /// <summary>
        /// In file mode, the rules come from every item checked in chkListB_Replace, each a file
        /// under appPath\work, applied in checked order. Generic buildings, poly vegetation and
        /// poly buildings only have their GUID changed. Rectangular vegetation can also be turned
        /// into a library object.
        /// </summary>
        private void ReplaceGUID(AGN_objet AGNobj)
        {
            if (frm_pref.chkB_GUID_Rempl.Checked)
            {
                toolStripStatusLabel1.Text = Phrases[36];
                this.Refresh();
                List<GUID_rempl> Liste_GUID_rempl = new List<GUID_rempl>();

                GUID_rempl mon_GUID_rempl;
                // foreach casts each checked item to string, so the list must hold plain file
                // names. Each file gets its own GUID_rempl, which keeps the rules of different
                // files separate and applies them file by file.
                foreach (string stg_file in chkListB_Replace.CheckedItems)
                {
                    mon_GUID_rempl = new GUID_rempl();
                    mon_GUID_rempl.FromFile(appPath + "\\work\\" + stg_file);
                    Liste_GUID_rempl.Add(mon_GUID_rempl);
                }

                // The status text differs between file mode and manual mode, and each message is
                // followed by a CRLF. It is written only while the status form is open.
                if (chkB_Fichier_Rempl.Checked)
                {
                    if (frm_status_open) { frm_status.textBox_status.Text += Phrases[37]; }
                    if (frm_status_open) { frm_status.textBox_status.Text += "\r\n"; }
                }
                else
                {
                    if (frm_status_open) { frm_status.textBox_status.Text += Phrases[38]; }
                    if (frm_status_open) { frm_status.textBox_status.Text += "\r\n"; }
                }

                foreach (ligne_AGNGenericBuilding ligne_AGNGenericBuilding in AGNobj.list_GenericBuilding)
                {
                    if (chkB_Fichier_Rempl.Checked)
                    {
                        // The break below leaves only the current file's rule loop. The loop over
                        // files continues and compares against the GUID as already replaced.
                        // Example: file 1 maps A to B and file 2 maps B to C, so a line holding A
                        // ends up with C.
                        foreach (GUID_rempl mon_GUID_rempl_out in Liste_GUID_rempl)
                        {
                            foreach (Ligne_GUID_rempl Ligne_GUID_rempl in mon_GUID_rempl_out.list_Ligne_AGNGenericBuilding)
                            {
                                if (ligne_AGNGenericBuilding.GUID.IndexOf(Ligne_GUID_rempl.GUID_source, 0, StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    ligne_AGNGenericBuilding.GUID = Ligne_GUID_rempl.GUID_rempl;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In manual mode the first matching numbered pair wins. The default
                        // applies to all lines only when none of the four numbered boxes is
                        // ticked.
                        if (chkB_building_rempl_01.Checked && ligne_AGNGenericBuilding.GUID.IndexOf(GetGuid(txtB_Guid_GenericBuilding_Guid_source_01.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_Guid_dest_01.Text);
                        }
                        else if (chkB_building_rempl_02.Checked && ligne_AGNGenericBuilding.GUID.IndexOf(GetGuid(txtB_Guid_GenericBuilding_Guid_source_02.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_Guid_dest_02.Text);
                        }
                        else if (chkB_building_rempl_03.Checked && ligne_AGNGenericBuilding.GUID.IndexOf(GetGuid(txtB_Guid_GenericBuilding_Guid_source_03.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_Guid_dest_03.Text);
                        }
                        else if (chkB_building_rempl_04.Checked && ligne_AGNGenericBuilding.GUID.IndexOf(GetGuid(txtB_Guid_GenericBuilding_Guid_source_04.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_Guid_dest_04.Text);
                        }
                        else if (chkB_building_rempl_Defaut.Checked && chkB_building_rempl_01.Checked == false && chkB_building_rempl_02.Checked == false && chkB_building_rempl_03.Checked == false && chkB_building_rempl_04.Checked == false)
                        {
                            ligne_AGNGenericBuilding.GUID = GetGuid(txtB_Guid_GenericBuilding_guid_Defaut.Text);
                        }
                    }
                }
                // An index loop is used because matched entries can be removed from
                // list_RectangularVegetation during the pass; a foreach would throw once the list
                // changes.
                for (int i = 0; i < AGNobj.list_RectangularVegetation.Count; i++)   //CODE SPECIAL ici
                {
                    if (chkB_Fichier_Rempl.Checked)
                    {
                        // converti records that the current entry was moved to list_LibraryObject.
                        // The file loop then stops before reading list_RectangularVegetation[i]
                        // again, which after the removal and --i points to another entry or to
                        // index -1.
                        bool converti = false;
                        foreach (GUID_rempl mon_GUID_rempl_out in Liste_GUID_rempl)
                        {
                            foreach (Ligne_GUID_rempl Ligne_GUID_rempl in mon_GUID_rempl_out.list_Ligne_AGNRectangularVegetation)
                            {
                                if (AGNobj.list_RectangularVegetation[i].GUID.IndexOf(Ligne_GUID_rempl.GUID_source, 0, StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    AGNobj.list_RectangularVegetation[i].GUID = Ligne_GUID_rempl.GUID_rempl;

                                    // A rule whose Type_rempl contains "LibraryObj", ignoring
                                    // case, turns the entry into a library object. A null
                                    // Type_rempl counts as a plain GUID replacement.
                                    if (Ligne_GUID_rempl.Type_rempl != null && Ligne_GUID_rempl.Type_rempl.IndexOf("LibraryObj", 0, StringComparison.OrdinalIgnoreCase) != -1) //CODE SPECIAL ici
                                    {
                                        ligne_AGNLibraryObject ligne_AGNLibraryObject_temp = new ligne_AGNLibraryObject();
                                        // The new object keeps the vegetation's X and Y and gets a
                                        // fixed Norm of X "0" and Y "1". Width and depth are
                                        // swapped: an entry 10 wide and 4 deep becomes a library
                                        // object with Width 4 and Depth 10.
                                        ligne_AGNLibraryObject_temp.Coord = new point_coord();
                                        ligne_AGNLibraryObject_temp.Coord.X = AGNobj.list_RectangularVegetation[i].Coord.X;
                                        ligne_AGNLibraryObject_temp.Coord.Y = AGNobj.list_RectangularVegetation[i].Coord.Y;

                                        ligne_AGNLibraryObject_temp.Norm = new point_coord();
                                        ligne_AGNLibraryObject_temp.Norm.X = "0";
                                        ligne_AGNLibraryObject_temp.Norm.Y = "1";

                                        ligne_AGNLibraryObject_temp.Width = AGNobj.list_RectangularVegetation[i].Depth;
                                        ligne_AGNLibraryObject_temp.Depth = AGNobj.list_RectangularVegetation[i].Width;
                                        ligne_AGNLibraryObject_temp.GUID = Ligne_GUID_rempl.GUID_rempl;

                                        AGNobj.list_LibraryObject.Add(ligne_AGNLibraryObject_temp);
                                        // RemoveAt shifts the following entries down one slot. --i
                                        // makes the next i++ return to the same index, so the
                                        // entry that moved into it is not skipped. Example:
                                        // removing index 2 of 5 entries leaves 4, and the former
                                        // index 3 is read next at index 2.
                                        AGNobj.list_RectangularVegetation.RemoveAt(i);
                                        --i;
                                        converti = true;
                                    }
                                    // After any match, converted or not, the rest of this file's
                                    // rules are skipped. A plain replacement still lets the next
                                    // file match against the new GUID.
                                    break;
                                }
                            }
                            if (converti) { break; }
                        }
                    }
                    else
                    {
                        // Manual mode never creates library objects; it only rewrites the GUID
                        // from the RectVeget pairs and default.
                        if (chkB_RectVeget_rempl_01.Checked && AGNobj.list_RectangularVegetation[i].GUID.IndexOf(GetGuid(txtB_Guid_RectVeget_Guid_source_01.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            AGNobj.list_RectangularVegetation[i].GUID = GetGuid(txtB_Guid_RectVeget_Guid_dest_01.Text);
                        }
                        else if (chkB_RectVeget_rempl_02.Checked && AGNobj.list_RectangularVegetation[i].GUID.IndexOf(GetGuid(txtB_Guid_RectVeget_Guid_source_02.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            AGNobj.list_RectangularVegetation[i].GUID = GetGuid(txtB_Guid_RectVeget_Guid_dest_02.Text);
                        }
                        else if (chkB_RectVeget_rempl_03.Checked && AGNobj.list_RectangularVegetation[i].GUID.IndexOf(GetGuid(txtB_Guid_RectVeget_Guid_source_03.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            AGNobj.list_RectangularVegetation[i].GUID = GetGuid(txtB_Guid_RectVeget_Guid_dest_03.Text);
                        }
                        else if (chkB_RectVeget_rempl_04.Checked && AGNobj.list_RectangularVegetation[i].GUID.IndexOf(GetGuid(txtB_Guid_RectVeget_Guid_source_04.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            AGNobj.list_RectangularVegetation[i].GUID = GetGuid(txtB_Guid_RectVeget_Guid_dest_04.Text);
                        }
                        else if (chkB_RectVeget_rempl_Defaut.Checked && chkB_RectVeget_rempl_01.Checked == false && chkB_RectVeget_rempl_02.Checked == false && chkB_RectVeget_rempl_03.Checked == false && chkB_RectVeget_rempl_04.Checked == false)
                        {
                            AGNobj.list_RectangularVegetation[i].GUID = GetGuid(txtB_Guid_RectVeget_guid_Defaut.Text);
                        }
                    }

                }
                // Poly vegetation chains across files the same way as generic buildings, and its
                // manual mode uses the same first-pair-wins rule.
                foreach (ligne_AGNPolyVegetation ligne_AGNPolyVegetation in AGNobj.list_PolyVegetation)
                {
                    if (chkB_Fichier_Rempl.Checked)
                    {
                        foreach (GUID_rempl mon_GUID_rempl_out in Liste_GUID_rempl)
                        {
                            foreach (Ligne_GUID_rempl Ligne_GUID_rempl in mon_GUID_rempl_out.list_Ligne_AGNPolyVegetation)
                            {
                                if (ligne_AGNPolyVegetation.GUID.IndexOf(Ligne_GUID_rempl.GUID_source, 0, StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    ligne_AGNPolyVegetation.GUID = Ligne_GUID_rempl.GUID_rempl;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (chkB_PolyVeget_rempl_01.Checked && ligne_AGNPolyVegetation.GUID.IndexOf(GetGuid(txtB_Guid_PolyVeget_Guid_source_01.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_Guid_dest_01.Text);
                        }
                        else if (chkB_PolyVeget_rempl_02.Checked && ligne_AGNPolyVegetation.GUID.IndexOf(GetGuid(txtB_Guid_PolyVeget_Guid_source_02.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_Guid_dest_02.Text);
                        }
                        else if (chkB_PolyVeget_rempl_03.Checked && ligne_AGNPolyVegetation.GUID.IndexOf(GetGuid(txtB_Guid_PolyVeget_Guid_source_03.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_Guid_dest_03.Text);
                        }
                        else if (chkB_PolyVeget_rempl_04.Checked && ligne_AGNPolyVegetation.GUID.IndexOf(GetGuid(txtB_Guid_PolyVeget_Guid_source_04.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_Guid_dest_04.Text);
                        }
                        else if (chkB_PolyVeget_rempl_Defaut.Checked && chkB_PolyVeget_rempl_01.Checked == false && chkB_PolyVeget_rempl_02.Checked == false && chkB_PolyVeget_rempl_03.Checked == false && chkB_PolyVeget_rempl_04.Checked == false)
                        {
                            ligne_AGNPolyVegetation.GUID = GetGuid(txtB_Guid_PolyVeget_guid_Defaut.Text);
                        }
                    }
                }
                // Poly buildings follow the same file-by-file chaining and manual pair rules.
                foreach (ligne_AGNPolyBuilding ligne_AGNPolyBuilding in AGNobj.list_PolyBuilding)
                {
                    if (chkB_Fichier_Rempl.Checked)
                    {
                        foreach (GUID_rempl mon_GUID_rempl_out in Liste_GUID_rempl)
                        {
                            foreach (Ligne_GUID_rempl Ligne_GUID_rempl in mon_GUID_rempl_out.list_Ligne_AGNPolyBuilding)
                            {
                                if (ligne_AGNPolyBuilding.GUID.IndexOf(Ligne_GUID_rempl.GUID_source, 0, StringComparison.OrdinalIgnoreCase) != -1)
                                {
                                    ligne_AGNPolyBuilding.GUID = Ligne_GUID_rempl.GUID_rempl;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (chkB_PolyBuilding_rempl_01.Checked && ligne_AGNPolyBuilding.GUID.IndexOf(GetGuid(txtB_Guid_PolyBuilding_Guid_source_01.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_Guid_dest_01.Text);
                        }
                        else if (chkB_PolyBuilding_rempl_02.Checked && ligne_AGNPolyBuilding.GUID.IndexOf(GetGuid(txtB_Guid_PolyBuilding_Guid_source_02.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_Guid_dest_02.Text);
                        }
                        else if (chkB_PolyBuilding_rempl_03.Checked && ligne_AGNPolyBuilding.GUID.IndexOf(GetGuid(txtB_Guid_PolyBuilding_Guid_source_03.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_Guid_dest_03.Text);
                        }
                        else if (chkB_PolyBuilding_rempl_04.Checked && ligne_AGNPolyBuilding.GUID.IndexOf(GetGuid(txtB_Guid_PolyBuilding_Guid_source_04.Text), 0, StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_Guid_dest_04.Text);
                        }
                        else if (chkB_PolyBuilding_rempl_Defaut.Checked && chkB_PolyBuilding_rempl_01.Checked == false && chkB_PolyBuilding_rempl_02.Checked == false && chkB_PolyBuilding_rempl_03.Checked == false && chkB_PolyBuilding_rempl_04.Checked == false)
                        {
                            ligne_AGNPolyBuilding.GUID = GetGuid(txtB_Guid_PolyBuilding_guid_Defaut.Text);
                        }
                    }
                }
            }
            // Reset even when chkB_GUID_Rempl is unchecked.
            toolStripStatusLabel1.Text = "";
        }
        /// <summary>
        /// Copies FS9 vegetation settings held in form fields into the object as strings.
        /// VegetationDensity A gets the class 1 percentage and B the overall value. Heights A to D
        /// receive class 1 min and max, then class 2 min and max.
        /// </summary>
        private void Replace_FS9_Data(AGN_objet AGNobj)
        {
            AGNobj.VegetationClasses.A = class01_type.ToString();
            AGNobj.VegetationClasses.B = class02_type.ToString();
            AGNobj.VegetationDensity.A = prcent_class1.ToString();
            AGNobj.VegetationDensity.B = overall.ToString();
            AGNobj.VegetationHeights.A = class01_min.ToString();
            AGNobj.VegetationHeights.B = class01_max.ToString();
            AGNobj.VegetationHeights.C = class02_min.ToString();
            AGNobj.VegetationHeights.D = class02_max.ToString();
        }
        /// <summary>
        /// Text shorter than five characters, including an empty box, leaves
        /// AGNGenericBuildingTexture unchanged. Example: "abcd" is ignored and "abcde" is used.
        /// </summary>
        private void ReplaceAGNGenericBuildingTexture_Manuel(AGN_objet AGNobj)
        {
            if (frm_pref.txtB_GenericBuildTexture.Text.Length < 5)
            {
                return;
            }
            AGNobj.AGNGenericBuildingTexture = frm_pref.txtB_GenericBuildTexture.Text;
        }
        /// <summary>
        /// Same five-character threshold, for the row house texture.
        /// </summary>
        private void ReplaceAGNRowHouseTexture_Manuel(AGN_objet AGNobj)
        {
            if (frm_pref.txtB_RowHouseTexture.Text.Length < 5)
            {
                return;
            }
            AGNobj.AGNRowHouseTexture = frm_pref.txtB_RowHouseTexture.Text;
        }
        /// <summary>
        /// Writes the four height text boxes into BuildingHeight A to D as raw text, without
        /// checking that they are numbers.
        /// </summary>
        private void ReplaceBuildingHeight_Manuel(AGN_objet AGNobj)
        {
            AGNobj.BuildingHeight.A = frm_pref.txtB_buildH_1.Text;
            AGNobj.BuildingHeight.B = frm_pref.txtB_buildH_2.Text;
            AGNobj.BuildingHeight.C = frm_pref.txtB_buildH_3.Text;
            AGNobj.BuildingHeight.D = frm_pref.txtB_buildH_4.Text;
        }
        /// <summary>
        /// Checks chkB_optimise_Veget again, so a direct call does nothing while the option is off.
        /// Before sorting, it replaces list_RectangularVegetation with a new list holding the
        /// entries of AGN_Poly_initial1. Repeated runs therefore start from the same data, and
        /// adding or removing entries does not change the snapshot's own list.
        /// </summary>
        private void Filtrage_Veget(AGN_objet poly_en_cours)
        {
            if (frm_pref.chkB_optimise_Veget.Checked)
            {
                toolStripStatusLabel1.Text = Phrases[39];
                this.Refresh();
                poly_en_cours.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
                // int.Parse throws FormatException when the resolution box does not hold an
                // integer, and that exception leaves this method before any sorting.
                poly_en_cours.Trie_Vegetation(int.Parse(frm_pref.txtB_resolution.Text), frm_pref.trkB_vegetation.Value);
                if (frm_status_open) { frm_status.textBox_status.Text += Phrases[40]; }
                if (frm_status_open) { frm_status.textBox_status.Text += "\r\n"; }
            }
        }

        /// <summary>
        /// Reloads rectangular vegetation from the snapshot, then builds a grid of vegetation
        /// entries with CreateTreeGRID from the tree_width and density fields. It passes that grid
        /// to Replace_Vegetation together with the parsed resolution. It sets no status label text,
        /// so the label keeps the previous message.
        /// </summary>
        private void Filtrage_Veget_ReplacePolybyRect(AGN_objet poly_en_cours)
        {
            if (frm_pref.chkB_Replace_Veget.Checked)
            {
                poly_en_cours.list_RectangularVegetation = new List<ligne_AGNRectangularVegetation>(AGN_Poly_initial1.list_RectangularVegetation);
                List<ligne_AGNRectangularVegetation> T1 = CreateTreeGRID(tree_width, tree_width, density, 0.2f);
                poly_en_cours.Replace_Vegetation(T1, int.Parse(frm_pref.txtB_resolution.Text), 1);
                if (frm_status_open) { frm_status.textBox_status.Text += Phrases[40]; }
                if (frm_status_open) { frm_status.textBox_status.Text += "\r\n"; }

            }
        }

        /// <summary>
        /// Runs two overlap passes in this order, both with the parsed resolution: vegetation
        /// against buildings first, then buildings against other entries. A non-integer resolution
        /// throws at the first parse, before either pass runs.
        /// </summary>
        private void Filtrage_BuildingOnVeget(AGN_objet poly_en_cours)
        {
            if (frm_pref.chkB_superpos_VegetOnBuilding.Checked)
            {
                toolStripStatusLabel1.Text = Phrases[41];
                this.Refresh();
                poly_en_cours.Trie_VegetOnBuilding(int.Parse(frm_pref.txtB_resolution.Text));
                poly_en_cours.Trie_BuildingOnOther(int.Parse(frm_pref.txtB_resolution.Text));
                if (frm_status_open) { frm_status.textBox_status.Text += Phrases[42]; }
                if (frm_status_open) { frm_status.textBox_status.Text += "\r\n"; }
            }
        }
    }
}
