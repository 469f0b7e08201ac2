/*
 * Sets up the main form's lists, defaults, tooltips and message text, and provides file helpers
 * used by the conversion and mixing work. Init_Guid_comboBox fills the name/GUID lists from XML
 * description files found under AutogenFolderPath, and the other Init methods fill check lists,
 * tab titles and tooltips from the folder names rep_dalle, rep_convert and rep_merge under
 * appPath. init_Phrases builds the Phrases table that Purge and WaitFichierOuvert index into, so
 * it has to run before either of them. The remaining helpers delete, copy, probe and compare
 * files, and parse "key=value" setup lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace IxvaRex
{
    public partial class Form_principale
    {

        /// <summary>
        /// Fills the shared name/GUID lists from three description files and writes the default
        /// name and GUID text boxes. Each list is read first with the plain element path and, only
        /// if that yields zero entries, again with the "Groups."-prefixed path, so either file
        /// layout is accepted. A missing file leaves its lists as they were, and the default text
        /// boxes are set in every case.
        /// </summary>
        private void Init_Guid_comboBox()
        {

            // Adds an entry named "EFFACER" with GUID_nul to list_Delete. Nothing clears the list
            // here, so each call appends another copy.
            Autogen_GUID gui = new Autogen_GUID();
            gui.Nom = "EFFACER";
            gui.GUID = GUID_nul;
            list_Delete.Add(gui);

            //--- parse autogen
            string nom_fichier = AutogenFolderPath + "\\AutogenDescriptions.xml";
            if (File.Exists(nom_fichier))
            {
                list_Vegetaux_Model = extract_Autogenxml(nom_fichier, "ModelEntry", "FriendlyName");
                if (list_Vegetaux_Model.Count == 0) list_Vegetaux_Model = extract_Autogenxml(nom_fichier, "Groups.ModelEntry", "FriendlyName");
                // Keeps only model entries whose name contains "veg_". The loop starts at index 1,
                // so entry 0 stays whatever its name. After RemoveAt the later items shift down
                // one place, and i-- makes the next pass look at the item that moved into slot i.
                // For example, with [x, veg_a, tree, veg_b], "tree" is removed at i=2 and the loop
                // checks slot 2 again, which now holds veg_b.
                for (int i = 1; i < list_Vegetaux_Model.Count; i++) { if (list_Vegetaux_Model[i].Nom.IndexOf("veg_") == -1) { list_Vegetaux_Model.RemoveAt(i); i--; } }

                //Grouping
                list_Vegetaux_Grouping = extract_Autogenxml(nom_fichier, "Grouping", "FriendlyName");
                if (list_Vegetaux_Grouping.Count == 0) list_Vegetaux_Grouping = extract_Autogenxml(nom_fichier, "Groups.Grouping", "FriendlyName");
                //Regionalization
                list_Vegetaux_Region = extract_Autogenxml(nom_fichier, "Regionalization", "FriendlyName");
                if (list_Vegetaux_Region.Count == 0) list_Vegetaux_Region = extract_Autogenxml(nom_fichier, "Groups.Regionalization", "FriendlyName");
            }

            //-- utilisation d'une roofdescriptions standard
            nom_fichier = AutogenFolderPath + "\\RoofDescriptions.xml";
            // RoofDescriptions.xml supplies three lists: roof entries, groupings and
            // regionalizations, each with the same "Groups." fallback.
            if (File.Exists(nom_fichier))
            {

                list_GenBuilding_Roof = extract_Autogenxml(nom_fichier, "RoofEntry", "FriendlyName");
                if (list_GenBuilding_Roof.Count == 0) list_GenBuilding_Roof = extract_Autogenxml(nom_fichier, "Groups.RoofEntry", "FriendlyName");
                list_GenBuilding_Grouping = extract_Autogenxml(nom_fichier, "Grouping", "FriendlyName");
                if (list_GenBuilding_Grouping.Count == 0) list_GenBuilding_Grouping = extract_Autogenxml(nom_fichier, "Groups.Grouping", "FriendlyName");
                list_GenBuilding_Region = extract_Autogenxml(nom_fichier, "Regionalization", "FriendlyName");
                if (list_GenBuilding_Region.Count == 0) list_GenBuilding_Region = extract_Autogenxml(nom_fichier, "Groups.Regionalization", "FriendlyName");
            }
            // The two blocks below both test and read Extrusions.xml. The extrusion list and the
            // poly-building region list therefore come from the same file.
            nom_fichier = AutogenFolderPath + "\\Extrusions.xml";
            if (File.Exists(nom_fichier))
            {


                list_PolyBuilding_Extrusion = extract_Autogenxml(nom_fichier, "Extrusion", "FriendlyName");
                if (list_PolyBuilding_Extrusion.Count == 0) list_PolyBuilding_Extrusion = extract_Autogenxml(nom_fichier, "Groups.Extrusion", "FriendlyName");

            }
            if (File.Exists(nom_fichier))
            {
                list_PolyBuilding_Region = extract_Autogenxml(nom_fichier, "Regionalization", "FriendlyName");
                if (list_PolyBuilding_Region.Count == 0) list_PolyBuilding_Region = extract_Autogenxml(nom_fichier, "Groups.Regionalization", "FriendlyName");

            }

            //--valeurs par defaut
            txtB_Guid_GenericBuilding_Nom_Defaut.Text = "Roofs Gabled Row 1";
            // Default names and GUIDs are fixed literals written straight into the text boxes.
            // They are not looked up in the lists loaded above.
            txtB_Guid_GenericBuilding_guid_Defaut.Text = "{4a86ca2e-bc24-4c15-97a7-acdfcd231b7f}";
            txtB_Guid_PolyBuilding_Nom_Defaut.Text = "Flat Roof 3 Story Building";
            txtB_Guid_PolyBuilding_guid_Defaut.Text = "{99ee3fe6-544f-41fa-a6ce-88c786ece27f}";
            txtB_Guid_PolyVeget_Nom_Defaut.Text = "tb Chestnut1 16-29m Mature";
            txtB_Guid_PolyVeget_guid_Defaut.Text = "{8EF6A032-8AA8-48F0-80EA-90A16B3696DD}";
            txtB_Guid_RectVeget_Nom_Defaut.Text = "legacy autogen tree #1 (deciduous)";
            txtB_Guid_RectVeget_guid_Defaut.Text = "{EB4AE517-06A4-4CB6-8762-9D2328BF286D}";
        }

        /// <summary>
        /// Adds the bare file name of every *_rempl.cfg file in the work folder to
        /// chkListB_Replace. The list is not cleared first, so calling this again adds duplicates.
        /// </summary>
        private void Init_Replace_list()
        {
            List<string> nom_comp = listfichiers(appPath + "\\work", "*_rempl.cfg");
            FileInfo fichier_check;
            foreach (string nom_comp1 in nom_comp)
            {
                fichier_check = new FileInfo(nom_comp1);
                chkListB_Replace.Items.Add(fichier_check.Name);
            }
        }


        /// <summary>
        /// Empties the working folders, optionally after the user confirms. When aff_message is
        /// false the first prompt is skipped and reponse stays 0, so deletion goes ahead at once.
        /// The second prompt is shown in every case and only guards the output folders at the
        /// application root.
        /// </summary>
        private void Purge(bool aff_message)
        {
            int reponse = 0;

            //--message de confirmation
            if (aff_message == true)
            {
                // With OK/Cancel buttons the dialog returns OK or Cancel, and closing it counts as
                // Cancel. Only OK sets reponse to 0; anything else keeps 2, which returns before
                // any file is touched.
                reponse = 2;
                DialogResult DR = MessageBox.Show(Phrases[3], Phrases[4], MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (DR == DialogResult.OK) reponse = 0;
                if (DR == DialogResult.Cancel) reponse = 2;
            }

            if (reponse == 2) return;

            // Removes every subfolder of the four work folders. Files sitting directly in those
            // folders stay, because DeleteAllDir only walks subfolders.
            DeleteAllDir(appPath + "\\work\\" + rep_dalle);
            DeleteAllDir(appPath + "\\work\\" + rep_convert);
            DeleteAllDir(appPath + "\\work\\" + rep_merge);
            DeleteAllDir(appPath + "\\work\\" + rep_masque);
            // Deletes .xml files in the rep_dalle folder and in all of its subfolders. The AGN
            // files there are kept.
            DeleteFileInDir(appPath + "\\" + rep_dalle, "*.xml");

            //--message de confirmation
            string phrase = string.Format(Phrases[4], rep_merge, rep_convert);
            // Phrases[4] has {0} and {1} placeholders, which are filled with rep_merge and
            // rep_convert. A user who answers OK here clears the subfolders of those two root
            // folders.
            DialogResult DR2 = MessageBox.Show(phrase, Phrases[4], MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            if (DR2 == DialogResult.OK)
            {
                DeleteAllDir(appPath + "\\" + rep_merge);
                DeleteAllDir(appPath + "\\" + rep_convert);
            }


        }

        /// <summary>
        /// Clears chkListB_Dossier_Mixage01 and then lists the subfolder names of rep_dalle in it.
        /// Because of the clear, the method can be called again to refresh the list without
        /// creating duplicates.
        /// </summary>
        private void Init_ChkListBox_mix()
        {
            List<string> lst_dossiers = ListNomDossier(appPath + "\\" + rep_dalle);
            chkListB_Dossier_Mixage01.Items.Clear();
            foreach (string lst_dossier1 in lst_dossiers)
            {
                chkListB_Dossier_Mixage01.Items.Add(lst_dossier1);
            }

        }

        /// <summary>
        /// Titles the first three tabs with the folder names in a fixed order: tile, convert, then
        /// merge. The tab control must have at least three pages.
        /// </summary>
        private void Init_TabPage()
        {
            tabControl_Dossier.TabPages[0].Text = rep_dalle;
            tabControl_Dossier.TabPages[1].Text = rep_convert;
            tabControl_Dossier.TabPages[2].Text = rep_merge;
        }

        /// <summary>
        /// Attaches a tooltip to each button and tab, with most of the text passed through
        /// MiseEnFormeString. The tab tooltips include the current rep_* names, so they reflect
        /// those values as they are when this runs.
        /// </summary>
        private void Init_ToolTip()
        {
            this.toolTip1.SetToolTip(btn_about, MiseEnFormeString("A propos...")); ;
            this.toolTip1.SetToolTip(btn_fichier_checkAll, MiseEnFormeString("Cocher tous les Fichiers"));
            this.toolTip1.SetToolTip(btn_fichier_checkNone, MiseEnFormeString("Décocher tous les Fichiers"));
            this.toolTip1.SetToolTip(btn_dossier_checkAll, MiseEnFormeString("Cocher tous les Dossiers"));
            this.toolTip1.SetToolTip(btn_dossier_checkNone, MiseEnFormeString("Décocher tous les Dossiers"));
            this.toolTip1.SetToolTip(btn_export_kml_map, MiseEnFormeString("Créer un fichier au format KML compatible Google-earth. Permet la visualisation des limites géographiques des Dalles AGN cochés."));
            this.toolTip1.SetToolTip(btn_Guid_List, MiseEnFormeString("Faire la liste de l'ensemble des GUID utilisés dans les fichiers AGN cochés."));
            this.toolTip1.SetToolTip(btn_parametres, MiseEnFormeString("Afficher/Masquer la fenêtre de préférence de Conversion & Filtres"));
            this.toolTip1.SetToolTip(bnt_Groupe_pref, MiseEnFormeString("Afficher/Masquer la fenêtre de choix des types de données à inclure."));


            this.toolTip1.SetToolTip(tabControl_Dossier.TabPages[0], MiseEnFormeString("Dossiers contenu dans \"" + rep_dalle + "\"."));
            this.toolTip1.SetToolTip(tabControl_Dossier.TabPages[1], MiseEnFormeString("Dossiers contenu dans \"" + rep_convert + "\"."));
            this.toolTip1.SetToolTip(tabControl_Dossier.TabPages[2], MiseEnFormeString("Dossiers contenu dans \"" + rep_merge + "\"."));

            this.toolTip1.SetToolTip(btn_check_all_mix, MiseEnFormeString("Cocher tous les Fichiers"));
            this.toolTip1.SetToolTip(btn_check_none_mix, MiseEnFormeString("Décocher tous les Fichiers"));
            this.toolTip1.SetToolTip(btn_mix_dossier_checkall_01, MiseEnFormeString("Cocher tous les Dossiers"));
            this.toolTip1.SetToolTip(btn_mix_dossier_checkNone_01, MiseEnFormeString("Décocher tous les Dossiers"));
            this.toolTip1.SetToolTip(btn_mix_dossier_checkall_02, MiseEnFormeString("Cocher tous les Dossiers"));
            this.toolTip1.SetToolTip(btn_mix_dossier_checkNone_02, MiseEnFormeString("Décocher tous les Dossiers"));
            this.toolTip1.SetToolTip(btn_mix_dossier_param_01, MiseEnFormeString("Afficher/Masquer la fenêtre de choix des types de données à inclure dans le Groupe1."));
            this.toolTip1.SetToolTip(btn_mix_dossier_param_02, MiseEnFormeString("Afficher/Masquer la fenêtre de choix des types de données à inclure dans le Groupe2."));
            this.toolTip1.SetToolTip(bnt_mixage_1to2, MiseEnFormeString("Descendre le Dossier Selectionné dans le Groupe2."));
            this.toolTip1.SetToolTip(bnt_mixage_2to1, MiseEnFormeString("Monter le Dossier Selectionné dans le Groupe1."));


            // These two tooltips are passed as raw strings and not through MiseEnFormeString. Each
            // keeps its own \r\n break, with the left-click action on one line and the right-click
            // action on the next.
            this.toolTip1.SetToolTip(btn_mixage, "Clic Gauche: Lance le Mixage des données de l'ensemble des dalles communes cochées.\r\nClic Droit: Parcourir le dossier ou sont générés les dalles mixés.");
            this.toolTip1.SetToolTip(btn_Convert_auto, "Clic Gauche: Lance La conversion du fichier AGN selectionné ou des fichiers AGN cochés.\r\nClic Droit: Parcourir le dossier ou sont générés les dalles convertis.");


            this.toolTip1.SetToolTip(btn_Guid_GenericBuilding_Defaut, MiseEnFormeString("Choisir un GUID à partir du fichier \"RoofDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_GenericBuilding_dest_01, MiseEnFormeString("Choisir un GUID à partir du fichier \"RoofDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_GenericBuilding_source_01, MiseEnFormeString("Choisir un GUID à partir du fichier \"RoofDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_GenericBuilding_dest_02, MiseEnFormeString("Choisir un GUID à partir du fichier \"RoofDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_GenericBuilding_source_02, MiseEnFormeString("Choisir un GUID à partir du fichier \"RoofDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_GenericBuilding_dest_03, MiseEnFormeString("Choisir un GUID à partir du fichier \"RoofDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_GenericBuilding_source_03, MiseEnFormeString("Choisir un GUID à partir du fichier \"RoofDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_GenericBuilding_dest_04, MiseEnFormeString("Choisir un GUID à partir du fichier \"RoofDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_GenericBuilding_source_04, MiseEnFormeString("Choisir un GUID à partir du fichier \"RoofDescriptions\""));

            this.toolTip1.SetToolTip(btn_Guid_PolyVeget_Defaut, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyVeget_dest_01, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyVeget_source_01, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyVeget_dest_02, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyVeget_source_02, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyVeget_dest_03, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyVeget_source_03, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyVeget_dest_04, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyVeget_source_04, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));

            this.toolTip1.SetToolTip(btn_Guid_PolyBuilding_Defaut, MiseEnFormeString("Choisir un GUID à partir du fichier \"Extrusions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyBuilding_dest_01, MiseEnFormeString("Choisir un GUID à partir du fichier \"Extrusions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyBuilding_source_01, MiseEnFormeString("Choisir un GUID à partir du fichier \"Extrusions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyBuilding_dest_02, MiseEnFormeString("Choisir un GUID à partir du fichier \"Extrusions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyBuilding_source_02, MiseEnFormeString("Choisir un GUID à partir du fichier \"Extrusions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyBuilding_dest_03, MiseEnFormeString("Choisir un GUID à partir du fichier \"Extrusions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyBuilding_source_03, MiseEnFormeString("Choisir un GUID à partir du fichier \"Extrusions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyBuilding_dest_04, MiseEnFormeString("Choisir un GUID à partir du fichier \"Extrusions\""));
            this.toolTip1.SetToolTip(btn_Guid_PolyBuilding_source_04, MiseEnFormeString("Choisir un GUID à partir du fichier \"Extrusions\""));

            this.toolTip1.SetToolTip(btn_Guid_RectVeget_Defaut, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_RectVeget_dest_01, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_RectVeget_source_01, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_RectVeget_dest_02, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_RectVeget_source_02, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_RectVeget_dest_03, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_RectVeget_source_03, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_RectVeget_dest_04, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));
            this.toolTip1.SetToolTip(btn_Guid_RectVeget_source_04, MiseEnFormeString("Choisir un GUID à partir du fichier \"AutogenDescriptions\""));

            this.toolTip1.SetToolTip(btn_fichier_checkInKml_conv, MiseEnFormeString("Selectionner les fichiers inclus dans un polygone KML."));
            this.toolTip1.SetToolTip(btn_check_inKml_mix, MiseEnFormeString("Selectionner les fichiers inclus dans un polygone KML."));


            this.toolTip1.SetToolTip(btn_Copy, MiseEnFormeString("Copie les fichiers selectionnés dans un dossier."));
            this.toolTip1.SetToolTip(btn_dossier_actual, MiseEnFormeString("Rafraichir la liste."));
            this.toolTip1.SetToolTip(btn_mix_dossier_actual_01, MiseEnFormeString("Rafraichir la liste."));
            this.toolTip1.SetToolTip(btn_status_form, MiseEnFormeString("Afficher/Masquer la fenetre de Status."));
            this.toolTip1.SetToolTip(btn_parametres_FS9, MiseEnFormeString("Afficher/Masquer les parametres d'export au format FS9."));

        }

        /// <summary>
        /// Loads the first .lng file returned for the work folder, if there is one. It then splits
        /// label31's text at "#" into the two entries of cmb_choix_fichiers_mixage.
        /// </summary>
        private void init_lang()
        {
            List<string> lst_lang = GetListFileFromDir(appPath + "\\work", "*.lng");
            if (lst_lang.Count > 0) Change_Langue(lst_lang[0]);


            // The first item takes the text up to one character before "#", dropping the
            // separating character. For "Tous #Communs" it becomes "Tous". The label must contain
            // "#" at index 1 or later; otherwise Substring gets a negative length and throws.
            cmb_choix_fichiers_mixage.Items[0] = label31.Text.Substring(0, label31.Text.IndexOf("#") - 1);
            // The second item is everything after "#", so "Tous #Communs" gives "Communs". The
            // combo box must already hold at least two items.
            cmb_choix_fichiers_mixage.Items[1] = label31.Text.Substring(label31.Text.IndexOf("#") + 1, label31.Text.Length - label31.Text.IndexOf("#") - 1);
        }

        /// <summary>
        /// Builds the 100-slot message table. Slots 0 to 92 are filled and the rest stay null.
        /// Callers refer to entries by index and pass them to string.Format, so each caller has to
        /// supply as many arguments as the highest placeholder needs. For example, Phrases[5] uses
        /// {2}, so it needs three arguments, and Phrases[20] uses {3}, so it needs four.
        /// </summary>
        private void init_Phrases()
        {
            Phrases = new string[100];
            Phrases[0] = "Groupe 1";
            Phrases[1] = "Groupe 2";
            Phrases[2] = "Attention cette action effacera tous les fichiers du dossier \"Work\" et l'ensemble des fichiers .xml. Les fichiers AGN sont conservés.";
            Phrases[3] = "Message important";
            Phrases[4] = "Voulez vous effacer le contenu des Dossiers: {0} et {1} ?";
            Phrases[5] = "conversion du fichier: Dalle: {2}  en cours...";
            Phrases[6] = "Export Kml en cours... Dalle: {0}";
            Phrases[7] = "Creation du fichier Kml de la trame des dalles AGN en cours...";
            Phrases[8] = "Extractions des données du fichier n° {0}/{1}: {2}an.agn";
            Phrases[9] = "Voici la liste des GUID utilisés dans les fichiers AGN cochés du dossier {0}:";
            Phrases[10] = "GUID des GenericBuildings: {0}";
            Phrases[11] = "GUID des PolyBuildings: ";
            Phrases[12] = "GUID des PolyVegetation: ";
            Phrases[13] = "GUID des RectangularVegetation: ";
            Phrases[14] = "Choisir le Dossier de destination";
            Phrases[15] = "Copie du Fichier {0}/{1}";
            Phrases[16] = "Copie des {0} fichiers terminé";
            Phrases[17] = "Fichier Inaccessible !";
            Phrases[18] = "conversion fichier {0}";
            Phrases[19] = "conversion de la dalle {0} FS9 en Xml en cours...";
            Phrases[20] = "conversion du fichier Dossier {2} : {3} en cours...";
            Phrases[21] = "conversion effectué : {0} fichiers AGN de type FSX.";
            Phrases[22] = "conversion du fichier Dossier {2} : {3} en cours...";
            Phrases[23] = "conversion effectué : {0} fichiers AGN de type FS9.";
            Phrases[24] = "conversion du fichier FS9 {0} en cours...";
            Phrases[25] = "Traitement du fichier: {0} en cours...";
            Phrases[26] = "Traitement du fichier: ";
            Phrases[27] = "Applications des filtres en cours...";
            Phrases[28] = "Applications des filtres...";
            Phrases[29] = "AGNGenericBuildingTexture manuel...";
            Phrases[30] = "AGNRowHouseTexture manuel...";
            Phrases[31] = "{0}Ecriture du fichier: {1} en cours...";
            Phrases[32] = "Conversion des fichiers AGN terminé:";
            Phrases[33] = "- Nombre de Fichiers FS9 crées: ";
            Phrases[34] = "- Nombre de Fichiers FSX crées: ";
            Phrases[35] = "- Nombre de Fichiers non traités: ";
            Phrases[36] = "Filtre: Remplacement des GUID...";
            Phrases[37] = "Utilisation du fichier de configuration des GUID";
            Phrases[38] = "Utilisation des données saisies pour les remplacements de GUID";
            Phrases[39] = "Filtre: Optimisation de la Vegetation...";
            Phrases[40] = " - Filtre: Optimisation de la Vegetation effectué";
            Phrases[41] = "Filtre: Supression des Superpositions en cours...";
            Phrases[42] = " - Filtre: Supression des Superpositions effectué";
            Phrases[43] = "Filtre: Optimisation des Buildings en cours...";
            Phrases[44] = " - Filtre: Optimisation des Buildings effectué";
            Phrases[45] = "Filtre: Suppression des doublons en cours...";
            Phrases[46] = " - Filtre: Suppression des doublons effectué";
            Phrases[47] = "Filtre: Application du Masque en cours...";
            Phrases[48] = " - Filtre: Application du Masque effectué";
            Phrases[49] = "Ecriture du fichier AGN final dans le dossier: {0}  Dalle: {1}";
            Phrases[50] = "{0}an.AGN type FS9 crée avec succès.";
            Phrases[51] = "Erreur de conversion du fichier {0}an.txt en fichier AGN FS9.";
            Phrases[52] = "{0}an.AGN type FSX crée avec succès.";
            Phrases[53] = "Erreur de conversion du fichier {0}an.txt en fichier AGN FSX.";
            Phrases[54] = "Le fichier {0}  est vide. fichier sauté.";
            Phrases[55] = "Mixage des fichiers AGN terminé:";
            Phrases[56] = "- Nombre de Fichiers FS9 crées: {0}";
            Phrases[57] = "- Nombre de Fichiers FSX crées: {0}";
            Phrases[58] = "- Nombre de Fichiers non traités: {0}";
            Phrases[59] = "Jointure activé: Repartition des fichiers AGN dans le respect de la structure des Dossiers";
            Phrases[60] = "Rassemblement activé: copie des fichiers AGN dans le dossier \"Resultat.\"";
            Phrases[61] = "Ecriture du fichier AGN final dans le dossier: {0}  Dalle: {1}";
            Phrases[62] = "{0}an.AGN type FS9 crée avec succès.";
            Phrases[63] = "Erreur de conversion du fichier {0}an.txt en fichier AGN FS9.";
            Phrases[64] = "{0}an.AGN type FSX crée avec succès.";
            Phrases[65] = "Erreur de conversion du fichier {0}an.txt en fichier AGN FSX.";
            Phrases[66] = "Mixage des fichiers AGN terminé:";
            Phrases[67] = "Conversion terminé: {0}:{1}:{2}";
            Phrases[68] = "Conversion";
            Phrases[69] = "Mixage terminé: ";
            Phrases[70] = "Mixage";
            Phrases[71] = "Annuler";
            Phrases[72] = "Mixage annullé";
            Phrases[73] = "Confirmer l'annulation du Mixage en Cours ?";
            Phrases[74] = "Demande d'Annulation";
            Phrases[75] = "Confirmer l'annulation de la Conversion en Cours ?";
            Phrases[76] = "Conversion annullé";
            Phrases[77] = "le fichier {0] est absent! fichier non traité";
            Phrases[78] = "Temps Restant: ";
            Phrases[79] = "Export du fichier Kml terminé";
            Phrases[80] = "Coordonnées du centre de la dalle: Lattitude: {0}  & Longitude: {1}";
            Phrases[81] = "Conservation des anciens fichiers";
            Phrases[82] = "Des fichiers identiques existes déjà. Souhaitez vous les Conservez  ?";
            Phrases[83] = "Attention !";
            Phrases[84] = "Roof simple";
            Phrases[85] = "Extrusion simple";
            Phrases[86] = "Model simple";
            Phrases[87] = "Inconnu";
            Phrases[88] = "Dossier {0}: ";
            Phrases[89] = "{0} dalles FSX converties";
            Phrases[90] = "{0} dalles FS9 converties";
            Phrases[91] = "Nombre total de Poly: ";
            Phrases[92] = "Fichiers";
        }

        /// <summary>
        /// Stores in List_AGN_par_dossier_Masque the per-folder AGN information returned for the
        /// mask folder.
        /// </summary>
        private void init_Masque_list_files()
        {
            List_AGN_par_dossier_Masque = GetAGNinfofromMasquedDir();
        }

        /// <summary>
        /// Returns true if a StreamReader can open the file. It returns false if the open throws
        /// for any reason: missing file, locked file or bad path. The reader is closed right away,
        /// so nothing stays open.
        /// </summary>
        private bool TryFichierDejaOuvert(string chem_fichier)
        {
            FileInfo fi = new FileInfo(chem_fichier);
            try
            {
                StreamReader sor = new StreamReader(chem_fichier, System.Text.Encoding.Unicode);
                sor.Close();
                sor.Dispose();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Polls until the file can be opened with FileShare.None, meaning no other handle may be
        /// open on it. Each failure sleeps 200 ms.
        /// </summary>
        private void WaitFichierOuvert(string chem_fichier)
        {
            int i = 0;
            bool Ok = false;
            while (Ok == false)
            {
                try
                {
                    using (FileStream fs = File.Open(chem_fichier, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        Ok = true;
                    };
                }
                catch
                {
                    // i goes up twice per failure: once here and once in the test below. Traced
                    // from 0, the values checked are 1, 3, 5 and then 7, so the method gives up
                    // after the fourth failure, about 800 ms in total. On giving up it shows
                    // Phrases[17] in the status bar and returns as if the file were ready.
                    i++;
                    System.Threading.Thread.Sleep(200);
                    if (i++ > 5)
                    {
                        toolStripStatusLabel1.Text = Phrases[17];
                        Ok = true;

                    }
                }
            }


        }

        /// <summary>
        /// Checks a converted text file by its first line only. It returns true when the file
        /// exists and that line does not contain the tool's "is not a supported AGN file" message.
        /// </summary>
        private bool Test_txt_Ok(string chem_fichier_txt)
        {
            bool result = false;
            if (File.Exists(chem_fichier_txt))
            {
                StreamReader srFichierConvert = new StreamReader(chem_fichier_txt, System.Text.Encoding.Default);
                string stgEnCours = srFichierConvert.ReadLine();
                // An empty file makes ReadLine return null. That null is mapped to 0, not -1, so
                // an empty file counts as failed, the same as one whose first line holds the
                // message.
                int Junk_found = stgEnCours == null ? 0 : stgEnCours.IndexOf("is not a supported AGN file");
                srFichierConvert.Close();
                srFichierConvert.Dispose();
                if (Junk_found == -1) result = true;
            }
            return result;
        }


        /// <summary>
        /// Deletes each subfolder of the given folder, with all the files inside it, so the folder
        /// ends up holding only its loose files. Files are deleted first and then the folder is
        /// removed recursively. Any file that cannot be deleted makes the call throw and stops the
        /// remaining deletions.
        /// </summary>
        private void DeleteAllDir(string chem_complet_dossier)
        {
            List<string> nom_comp;
            nom_comp = ListNomDossier(chem_complet_dossier);
            foreach (string nom_comp1 in nom_comp)
            {
                string[] sousDossiers = Directory.GetFiles(chem_complet_dossier + "\\" + nom_comp1, "*.*", SearchOption.AllDirectories);
                foreach (string sousDossier in sousDossiers)
                    File.Delete(sousDossier);
                Directory.Delete(chem_complet_dossier + "\\" + nom_comp1, true);
            }
        }

        /// <summary>
        /// Deletes files that match the pattern in the folder and all of its subfolders. It leaves
        /// the folders themselves in place and throws if the folder does not exist.
        /// </summary>
        private void DeleteFileInDir(string chem_complet_dossier, string pattern)
        {
            string[] sousDossiers = Directory.GetFiles(chem_complet_dossier, pattern, SearchOption.AllDirectories);
            foreach (string sousDossier in sousDossiers)
                File.Delete(sousDossier);
        }

        /// <summary>
        /// Copies the files of sourceDirName into destDirName, creating the destination if needed.
        /// When copySubDirs is true it recurses into each subfolder, building the same structure
        /// under the destination.
        /// </summary>
        private static void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
        {
            DirectoryInfo dir = new DirectoryInfo(sourceDirName);
            DirectoryInfo[] dirs = dir.GetDirectories();

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException(
                    "Source directory does not exist or could not be found: "
                    + sourceDirName);
            }

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            FileInfo[] files = dir.GetFiles();
            foreach (FileInfo file in files)
            {
                string temppath = Path.Combine(destDirName, file.Name);
                // overwrite is false, so an existing file with the same name in the destination
                // makes CopyTo throw. Files copied before that point stay in place.
                file.CopyTo(temppath, false);
            }

            if (copySubDirs)
            {
                foreach (DirectoryInfo subdir in dirs)
                {
                    string temppath = Path.Combine(destDirName, subdir.Name);
                    DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                }
            }
        }

        /// <summary>
        /// Returns everything after the first "=", so "Dossier=work" gives "work". If the line has
        /// no "=", IndexOf returns -1, which plus one gives 0, and the whole line is returned.
        /// </summary>
        private string ParseSetup_one(string stg_en_cours)
        {
            int deb_valeur = stg_en_cours.IndexOf("=", 0) + 1;
            string valeur = stg_en_cours.Substring(deb_valeur, stg_en_cours.Length - deb_valeur);
            return valeur;
        }

        /// <summary>
        /// Splits the part after "=" into comma-separated values, stored in order in an array of
        /// nb_index slots. The line must end with a comma. For "k=a,b,c," the loop stores "a" and
        /// "b", stops when the next comma is the last character, and the final Substring takes "c".
        /// Without that trailing comma the last search returns -1 and the final Substring gets a
        /// negative length. nb_index must be at least the number of values, and unused slots stay
        /// null.
        /// </summary>
        private string[] ParseSetup_multi(string stg_en_cours, int nb_index)
        {
            string[] valeur = new string[nb_index];
            int deb_valeur = stg_en_cours.IndexOf("=", 0) + 1;
            int fin_valeur = stg_en_cours.IndexOf(",", deb_valeur);
            int index = 0;
            while (fin_valeur != stg_en_cours.Length - 1 & fin_valeur != -1)
            {
                valeur[index] = stg_en_cours.Substring(deb_valeur, fin_valeur - deb_valeur);
                deb_valeur = fin_valeur + 1;
                fin_valeur = stg_en_cours.IndexOf(",", deb_valeur);
                index++;
            }
            valeur[index] = stg_en_cours.Substring(deb_valeur, fin_valeur - deb_valeur);

            return valeur;
        }

        /// <summary>
        /// Returns the .agn file names that are in both folders under appPath, in the order of the
        /// first folder. Matching uses List.Contains, so names must be exactly equal. A name listed
        /// twice in the first folder is added twice.
        /// </summary>
        private List<string> list_agn_commun(string _repertoire1, string _repertoire2)
        {
            List<string> lst_Fichiers_Dossier1 = new List<string>();
            List<string> lst_Fichiers_Dossier2 = new List<string>();
            List<string> lst_Fichiers_commun = new List<string>();
            lst_Fichiers_Dossier1 = listNomfichiers(appPath + "\\" + _repertoire1, "*.agn");
            lst_Fichiers_Dossier2 = listNomfichiers(appPath + "\\" + _repertoire2, "*.agn");
            foreach (string fichier_check in lst_Fichiers_Dossier1)
            {
                if (lst_Fichiers_Dossier2.Contains(fichier_check)) lst_Fichiers_commun.Add(fichier_check); ;
            }

            return lst_Fichiers_commun;

        }
    }
}
