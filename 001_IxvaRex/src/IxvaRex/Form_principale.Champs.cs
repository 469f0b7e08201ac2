/*
 * Declares only fields of the main form. They cover which secondary windows are open, processing
 * state, class-01 FS9 settings, check-all states for three file lists, and zoom and pan state for
 * three previews.
 */
using System.Drawing;

namespace IxvaRex
{
    public partial class Form_principale
    {
        #region Etat des fenetres externes
        bool frm_status_open = false;
        bool frm_fs9_open = false;
        bool frm_limit_open = false;
        bool frm_replace_open = false;
        /// <summary>
        /// A single setup dialog lives as long as the main form, so the width_tree and density it
        /// holds, starting at 0.012 and 1.0, stay in this one instance.
        /// </summary>
        Form_ReplaceVeget_Setup frm_replace = new Form_ReplaceVeget_Setup();
        #endregion

        #region Etat des traitements
        int resolution = 185;
        bool AGN_valide = false;
        bool mixage_en_cours = false;
        bool conversion_en_cours = false;
        bool _annuller = false;
        bool _filtre_building_OK = false;
        bool _filtre_doublons_OK = false;
        bool _filtre_veget_applique = false;
        bool _chkB_group_OK = false;
        bool fichier_rempl_guid_checked = false;
        int index_TypeDeListe_fichier_en_cours = 0;
        #endregion

        #region Parametres FS9 (classe de vegetation 1)
        int class01_type = 0;
        int default_class01_type = 0;
        #endregion

        #region Listes de fichiers cochées
        bool checked_file_all = false;
        bool checked_file_all_mix01 = false;
        bool checked_file_all_mix02 = false;
        #endregion

        #region Zoom et deplacement des apercus
        /// <summary>
        /// Fields ending in 1, 2 and 3 form parallel sets, one set per preview: a bitmap plus
        /// resize, panning and pictB_preview_in flags.
        /// </summary>
        Bitmap bmp_picb1;
        Bitmap bmp_picb2;
        Bitmap bmp_picb3;
        bool resize1 = false;
        bool resize2 = false;
        bool resize3 = false;
        bool panning1 = false;
        bool panning2 = false;
        bool panning3 = false;
        bool pictB_preview_in1 = false;
        bool pictB_preview_in2 = false;
        bool pictB_preview_in3 = false;
        #endregion
    }
}
