/*
 * Sets up the tooltips for the preferences window. On load, and again whenever either slider
 * moves, each option gets its help text. MiseEnFormeString wraps that text to about 40 characters
 * per line. The vegetation and building tooltips include the current slider values, so the two
 * Scroll handlers rebuild them to keep the shown percentage in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxvaRex
{
    public partial class Form_preferences : Form
    {
        public Form_preferences()
        {
            // This must run before anything else here, because the Load and Scroll handlers read
            // the controls it creates.
            InitializeComponent();
        }

        #region PROCEDURES

        // Mise en forme de texte pour ToolTips
        public string MiseEnFormeString(string stg_in)
        {
            // The working copy gets rewritten in place. The original stg_in is kept so the loop
            // can restart from clean text. A null stg_in throws here.
            string retour = stg_in.ToString();
            string ret = "\r\n";
            int limit = 40;
            int x = 0;
            int i = 0;
            // i walks from one space to the next, and x marks where the current line started. The
            // loop ends when no space is left after i.
            while (retour.IndexOf(" ", i + 1) != -1)
            {
                i = retour.IndexOf(" ", i + 1);
                if (i != -1)
                {
                    // A space is only turned into a line break when it falls inside a narrow
                    // window around limit. With limit 40, spaces 39, 40 or 41 characters past x
                    // qualify.
                    if (i - x > limit - 2 && i - x < limit + 2)
                    {
                        retour = retour.Remove(i, 1);
                        retour = retour.Insert(i, ret);
                        // After the two-character break is inserted, x is set two characters
                        // beyond where the new line's text begins.
                        x = i + 4;
                    }
                    // If the text runs more than limit+5 characters past x without a break, the
                    // window missed every space. The limit then grows by one and the whole string
                    // is scanned again from the original text.
                    if (i - x > limit + 5)
                    {
                        limit++;
                        retour = stg_in;
                        i = 0;
                        x = 0;
                    }
                }
            }
            return retour;
        }

        #endregion

        #region EVENTS

        // Affichage des valeurs par ToolTips
        private void Form_preferences_Load(object sender, EventArgs e)
        {
            // The building and vegetation texts include the slider values as they stand at load
            // time.
            toolTip1.SetToolTip(btn_preview, MiseEnFormeString("Lance la prévisualisation après applications complète des filtres selectionnés."));
            toolTip1.SetToolTip(btn_purge, MiseEnFormeString("Efface l'ensemble des fichiers temporaires."));
            toolTip1.SetToolTip(chkB_GUID_Rempl, MiseEnFormeString("Valide les remplacements de GUID configurés dans l'onglet \"Configuration GUID\" ou dans le fichier de configuration."));
            toolTip1.SetToolTip(chkB_optimise_Building, MiseEnFormeString("Quand deux GénéricBuildings se superposent à plus de " + trkB_Building.Value.ToString() + "% (valeur réglable), le plus petit est supprimé automatiquement. (Necessite un clic sur Preview pour visualiser l'effet)."));
            toolTip1.SetToolTip(chkB_optimise_Veget, MiseEnFormeString("Permet d'éliminer " + trkB_vegetation.Value.ToString() + "% (valeur réglable) des arbres isolés se superposant aux Polygones de végétations."));
            toolTip1.SetToolTip(chkB_optimise_Masque, MiseEnFormeString("Utilise comme masque les polygones de Vegetation du fichier AGN de numéro identique contenu dans le dossier \"Masque\"."));
            toolTip1.SetToolTip(chkB_superpos_VegetOnBuilding, MiseEnFormeString("Evite la superposition des éléments simples. Seront conservés par ordre de priorité: LibraryObject ->RowHouse ->GenericBuilding ->Rectangular-Vegetation."));
            toolTip1.SetToolTip(chkB_optimise_doublons, MiseEnFormeString("Evite la redondance de polygone strictement identique. (Necessite un clic sur Preview pour visualiser l'effet)."));
            toolTip1.SetToolTip(txtB_resolution, MiseEnFormeString("Réglage de la résolution de travail des filtres \"Masque\", \"Optimiser Building\", et \"Eviter Superpositions\"."));
            // The slider tooltips show only the raw number, without wrapping.
            toolTip1.SetToolTip(trkB_Building, trkB_Building.Value.ToString());
            toolTip1.SetToolTip(trkB_vegetation, trkB_vegetation.Value.ToString());
            toolTip1.SetToolTip(chkB_buildheight_manuel, MiseEnFormeString("Impose les valeurs BuildingHeight ci-contre."));
            toolTip1.SetToolTip(chkB_GenBuildTexture_manuel, MiseEnFormeString("Utilise le fichier .DDS de Texture ci-contre pour les GenericBuilding."));
            toolTip1.SetToolTip(chkB_RowHouseTexture_manuel, MiseEnFormeString("Utilise le fichier .DDS de Texture ci-contre pour les RowHouse."));
            toolTip1.SetToolTip(chkB_GUID_Auto_Veget, MiseEnFormeString("Génération Automatique des GUID des rectangles de vegetation en fonction des GUID des Polygones de vegetation et du GUID par defaut."));
        }

        // Ajustement du tooltip du slider de filtre de vegetation.
        private void trkB_vegetation_Scroll(object sender, EventArgs e)
        {
            // The vegetation tooltip is rebuilt on each scroll so its percentage matches the
            // slider.
            toolTip1.SetToolTip(chkB_optimise_Veget, MiseEnFormeString("Permet d'éliminer " + trkB_vegetation.Value.ToString() + "% (valeur réglable) des arbres isolés se superposant aux Polygones de végétations."));
            toolTip1.SetToolTip(trkB_vegetation, trkB_vegetation.Value.ToString());
        }

        // Ajustement du tooltip du slider de filtre de building
        private void trkB_Building_Scroll(object sender, EventArgs e)
        {
            // The building tooltip is refreshed the same way, so the overlap percentage shown
            // stays current.
            toolTip1.SetToolTip(chkB_optimise_Building, MiseEnFormeString("Quand deux généric buildings se superposent à plus de " + trkB_Building.Value.ToString() + "% (valeur réglable), le plus petit est supprimé automatiquement. (Necessite un clic sur Preview pour visualiser l'effet)."));
            toolTip1.SetToolTip(trkB_Building, trkB_Building.Value.ToString());
        }

        #endregion
    }
}
