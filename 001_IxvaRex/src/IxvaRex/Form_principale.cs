/*
 * Builds the main window of a Windows Forms tool and holds its working state: several AGN_objet
 * structures, lists of files and GUIDs, preview drawing settings and vegetation parameters.
 * Form_principale_Load positions the auxiliary windows, loads config.ini and a colour file,
 * creates the working folders under the start-up folder, wires the auxiliary windows' controls to
 * handlers on this form, and fills the preview boxes with placeholder images. Vegetation settings
 * are held in fields that LoadFS9 can fill from FS9config.ini. FS9_MAJ_trackBar puts these fields
 * onto the frm_fs9 sliders in hundredths, and trkB_Scroll keeps each min slider no higher than its
 * max. RemplFS9cfg writes the same fields as text into a given AGN_objet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using QuareLor;
using Zenreza.File;
using System.Threading;
using System.Drawing.Imaging;
using System.Globalization;

using EvviRex.Autogen;
using SharpKml;
using SharpKml.Base;
using SharpKml.Dom;
using SharpKml.Engine;
using IxvaRex;


namespace IxvaRex
{
    public partial class Form_principale : Form
    {
        #region Constructeur
        /// <summary>
        /// Only builds the designer controls; windows, settings and folders are set up later in
        /// Form_principale_Load.
        /// </summary>
        public Form_principale()
        {
            InitializeComponent();
        }

        #endregion

        #region "Declarations"
        /// <summary>
        /// Appended after a "v" to the window title and to the about window's version label in
        /// Form_principale_Load.
        /// </summary>
        string   _version = "2.30";
        #region Langues
        string[] Words = new string[]
        {
            "par",
            "Remplacer",
            "Par defaut"
        };

        /// <summary>
        /// Form_principale_Load uses entries 0 and 1 as the titles of the two group windows; entry
        /// 4 has two placeholders for folder names.
        /// </summary>
        string[] Phrases = new string[]
        {
            "Groupe 1",                                                     //0
            "Groupe 2",
            "Attention cette action effacera tous les fichiers du dossier \"Work\"\r\net l'ensemble des fichiers .xml. Les fichiers AGN sont conservés.", //2
            "Message important",                                           //3
            "Voulez vous effacer le contenu des Dossiers: {0} et {1} ?"    //4
        };

        #endregion
        #region Chemins
        /// <summary>
        /// Base for every path built in this form; sub-folders are joined with a backslash, e.g.
        /// appPath + "\\work".
        /// </summary>
        public string appPath = Application.StartupPath.ToString();
        public string rep_dalle = "Groupes_Dalles";
        public string rep_merge = "Merge";
        public string rep_masque = "Masque";
        public string rep_convert = "Convert";
        /// <summary>
        /// Starts equal to rep_dalle, and Form_principale_Load sets it to rep_dalle again before
        /// listing folders and files.
        /// </summary>
        public string rep_en_cours = "Groupes_Dalles";

        public string GUID_nul = "00000000-1111-1111-1111-000000000000";
        public string AutogenFolderPath = Application.StartupPath.ToString() + "\\Autogenxml";
        public string stg_compteur = "";
        #endregion

        #region Fenetres externes
        /// <summary>
        /// Each auxiliary window is built along with this form, so InitEvenementsForm can attach
        /// handlers to its controls before it is shown.
        /// </summary>
        Form_preferences frm_pref = new Form_preferences();
        bool frm_pref_open = true;
        Form_Groupe_Pref frm_Groupe01 = new Form_Groupe_Pref();
        bool frm_Groupe_open_01 = true;
        Form_Groupe_Pref frm_Groupe02 = new Form_Groupe_Pref();
        bool frm_Groupe_open_02 = true;
        Form_FS9 frm_fs9 = new Form_FS9();
        Form_Groupe_Pref frm_Mixage = new Form_Groupe_Pref();       
        Form_Apropos frm_about = new Form_Apropos();
        Form_limit frm_limit = new Form_limit();
        Form_GUID_list frm_guid_lst = new Form_GUID_list();
        Form_export_kml frm_export = new Form_export_kml();
        Form_Selection frm_select = new Form_Selection();
        Form_txtStatus frm_status = new Form_txtStatus();
        #endregion

        #region Structures

        #endregion 

        #region " Variables"
        
        //structure AGN concaténée
        // structure AGN pour les fichiers initiaux concyaténés
        AGN_objet       AGN_Poly_initial1 = new AGN_objet();

        // structure AGN pour les fichiers intermédiaires
        AGN_objet       AGN_Poly_intermed1 = new AGN_objet();

        // structure AGN pour les fichiers traités
        AGN_objet       AGN_Poly_en_cours1 = new AGN_objet();
        AGN_objet       AGN_Poly_en_cours2 = new AGN_objet();

        // structure AGN pour le masque pour l'affichage
        AGN_objet       AGN_Masque = new AGN_objet();

        // structure AGN Vegetation mono
        AGN_objet       AGNobj01 = new AGN_objet();
        AGN_objet       AGNobj02 = new AGN_objet();

        // structure AGN Building mono
        AGN_objet       AGNobj03 = new AGN_objet();
        AGN_objet       AGNobj04 = new AGN_objet();

        // structure pour les preview
        List<QuareLor.AGN_info_mono> List_AGN_info_mono    = new List<QuareLor.AGN_info_mono>();
        List<QuareLor.AGN_info_mono> List_AGN_info_mix    = new List<QuareLor.AGN_info_mono>();

        // structure pour les preview mix
        List<QuareLor.AGN_par_dossier> list_AGN_par_dossier_mixage = new List<QuareLor.AGN_par_dossier>();

        // liste selectionnées pour les mixages
        List<QuareLor.AGN_par_dossier> list_AGN_par_dossier_chkBlist_mix = new List<QuareLor.AGN_par_dossier>();

        // structure pour les preview masque
        List<QuareLor.AGN_par_dossier> List_AGN_par_dossier_Masque = new List<QuareLor.AGN_par_dossier>();

        // stucture AGN du fichier selectionne en matiere de preview
        QuareLor.AGN_par_dossier AGN_fichier_selected = new QuareLor.AGN_par_dossier();
        List<QuareLor.AGN_par_dossier> list_Fichiers_AGN_en_cours = new List<QuareLor.AGN_par_dossier>();


        // liste des AGN communs par dossier pour l'onglet Convert
        List<QuareLor.AGN_par_dossier> list_Fichiers_Communs_en_cours = new List<QuareLor.AGN_par_dossier>();


        // paramètres d'affichage
        Font _font = new Font("Arial", 9);
        Font _font2 = new Font("Arial", 12, FontStyle.Bold);
        SolidBrush mybrush = new SolidBrush(Color.Black);

        SolidBrush mybrush_picb4 = new SolidBrush(Color.Black);
        int slide_build_value = -1;
        int slide_veget_value = -1;

        // pour deplacement dans image picturebox1
        Point startingPoint1 = Point.Empty;
        Point movingPoint1 = Point.Empty;
        Point old_centre1 = new Point(0, 0);

        int largeur_Pictb1 = 185;
        int resolution_Pictb1 = 185;

        // pour deplacement dans image picturebox2
        Point startingPoint2 = Point.Empty;
        Point movingPoint2 = Point.Empty;
        Point old_centre2 = new Point(0, 0);

        int largeur_Pictb2 = 606;
        int resolution_Pictb2 = 606;

        // pour deplacement dans image picturebox3
        Point startingPoint3 = Point.Empty;
        Point movingPoint3 = Point.Empty;
        Point old_centre3 = new Point(0, 0);

        int largeur_Pictb3 = 621;
        int resolution_Pictb3 = 621;

        // structure couleur et GUID;
        GUID_color file_list_colorGUID = new GUID_color();

        // structures pour les listes de guid AGN
        List<Autogen_GUID> list_Vegetaux_Model                      = new List<Autogen_GUID>();
        List<Autogen_GUID> list_Vegetaux_Grouping                   = new List<Autogen_GUID>();
        List<Autogen_GUID> list_Vegetaux_Region                     = new List<Autogen_GUID>();
        List<Autogen_GUID> list_GenBuilding_Roof                    = new List<Autogen_GUID>();
        List<Autogen_GUID> list_GenBuilding_Grouping                = new List<Autogen_GUID>();
        List<Autogen_GUID> list_GenBuilding_Region                  = new List<Autogen_GUID>();
        List<Autogen_GUID> list_PolyBuilding_Extrusion              = new List<Autogen_GUID>();
        List<Autogen_GUID> list_PolyBuilding_Region                 = new List<Autogen_GUID>();
        List<Autogen_GUID> list_Delete                              = new List<Autogen_GUID>();
        /// <summary>
        /// The array has four slots that stay null until a list is assigned to each; indexing a
        /// slot before that gives null, not an empty list.
        /// </summary>
        List<Autogen_GUID>[] list_Guid_en_cours = new List<Autogen_GUID>[4];

        TextBox txtB_Guid_Nom_en_cours = new TextBox();
        TextBox txtB_Guid_Guid_en_cours = new TextBox();

        // fichiers texture
        List<String> list_fichiers_tga = new List<String>();
        List<String> list_fichiers_bmp = new List<String>();

        /// <summary>
        /// Shared by ia_tga and ia_bmp; Form_principale_Load sets it so drawn textures keep their
        /// colours but get 70% of their alpha.
        /// </summary>
        ColorMatrix cm = new ColorMatrix();
        ImageAttributes ia_tga = new ImageAttributes();
        ImageAttributes ia_bmp = new ImageAttributes();

        // cote du carré en fonction du niveau LOD
        double cote_Long = 0.0146484375;
        double cote_Lat = 0.0109863281;

        int _conserve_old = -1;
        #endregion

        #region Variables pour remplacer les Vegetal by FS9
        /// <summary>
        /// DefaultParametres and SaveParametres point at the same config.ini; Load reads it into
        /// SaveParametres and copies the result into DefaultParametres with ImportFrom.
        /// </summary>
        InitFile DefaultParametres = new InitFile(Application.StartupPath + @"\config.ini");
        InitFile SaveParametres = new InitFile(Application.StartupPath + @"\config.ini");

        // variables FS9
        double class01_min    = 10.96;
        double class01_max    = 31.85;

        int    class02_type   = 1;
        double class02_min    = 3.77;
        double class02_max    = 19.52;

        float  overall        = 0.92F;
        float  prcent_class1  = 0.78F;

        /// <summary>
        /// These default_ fields repeat the starting values of the working fields above, giving a
        /// separate copy of the same numbers.
        /// </summary>
        double default_class01_min = 10.96;
        double default_class01_max = 31.85;

        int    default_class02_type   = 1;
        double default_class02_min    = 3.77;
        double default_class02_max    = 19.52;

        float  default_overall        = 0.92F;
        float  default_prcent_class1  = 0.78F;
        #endregion
        float  tree_width = 0.012F;
        float  density     = 1.0F;


        #endregion

        #region Evenements des fenetres externes
        /// <summary>
        /// Attaches handlers on this form to controls in the other windows, so those windows drive
        /// this form's state. It must run only once, because each += adds another subscription and
        /// a second call would make every handler fire twice.
        /// </summary>
        private void InitEvenementsForm()
        {
            // fenetre preferences
            frm_pref.trkB_vegetation.MouseUp += new MouseEventHandler(trkB_vegetation_MouseUp);
            frm_pref.chkB_optimise_Masque.CheckedChanged += new EventHandler(chkB_optimise_Masque_CheckedChanged);
            // chkB_optimise_Veget.CheckedChanged gets two handlers, this one and
            // chkB_optimise_Veget_CheckedChanged further down, and both run on each change in the
            // order they were added.
            frm_pref.chkB_optimise_Veget.CheckedChanged += new EventHandler(trkB_vegetation_MouseUp);
            frm_pref.chkB_optimise_Building.CheckedChanged += new EventHandler(chkB_optimise_Building_CheckedChanged);
            frm_pref.trkB_Building.MouseUp += new MouseEventHandler(trkB_Building_MouseUp);
            frm_pref.chkB_optimise_Veget.CheckedChanged += new EventHandler(chkB_optimise_Veget_CheckedChanged);
            frm_pref.chkB_superpos_VegetOnBuilding.CheckedChanged += new EventHandler(chkB_superpos_VegetOnBuilding_CheckedChanged);
            frm_pref.chkB_GUID_Rempl.CheckedChanged += new EventHandler(chkB_GUID_Rempl_CheckedChanged);
            frm_pref.btn_preview.Click += new EventHandler(btn_preview_Click);
            frm_pref.btn_purge.Click += new EventHandler(btn_purge_Click);
            frm_pref.FormClosing += new FormClosingEventHandler(frm_pref_FormClosing);
            frm_pref.rdB_out_FS9.CheckedChanged += new EventHandler(rdB_out_FS9_CheckedChanged);
            frm_pref.chkB_fond_tga.Click += new EventHandler(chkB_fond_tga_Click);
            frm_pref.chkB_GUID_Auto_Veget.CheckedChanged += new EventHandler(chkB_GUID_Auto_Veget_CheckedChanged);
            frm_pref.btn_save_param.Click += new EventHandler(btn_save_param_Click);
            frm_pref.btn_ReplaceVeget_setup.Click += new EventHandler(btn_ReplaceVeget_setup_Click);
            frm_pref.chkB_Replace_Veget.CheckedChanged += new EventHandler(chkB_Replace_Veget_CheckedChanged);

            // fenetre groupe 1
            frm_Groupe01.chkB_inclure_Polyvegetation.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe01.chkB_inclure_RectVegetation.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe01.chkB_inclure_GenBuilding.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe01.chkB_inclure_RowHouse.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe01.chkB_inclure_objects.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe01.chkB_inclure_PolyBuilding.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);

            // fenetre groupe 2
            frm_Groupe02.chkB_inclure_Polyvegetation.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe02.chkB_inclure_RectVegetation.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe02.chkB_inclure_GenBuilding.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe02.chkB_inclure_RowHouse.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe02.chkB_inclure_objects.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);
            frm_Groupe02.chkB_inclure_PolyBuilding.CheckedChanged += new EventHandler(chkB_inclure_CheckedChanged);

            // fenetre liste des GUID
            frm_guid_lst.rdb_Grouping.CheckedChanged += new EventHandler(rdb_Grouping_CheckedChanged);
            frm_guid_lst.rdb_model.CheckedChanged += new EventHandler(rdb_model_CheckedChanged);
            frm_guid_lst.rdb_Region.CheckedChanged += new EventHandler(rdb_Region_CheckedChanged);
            frm_guid_lst.rdb_delete.CheckedChanged += new EventHandler(rdb_delete_CheckedChanged);
            frm_guid_lst.lstV_Guid.SelectedIndexChanged += new EventHandler(lstV_Guid_SelectedIndexChanged);

            frm_Groupe01.FormClosing += new FormClosingEventHandler(frm_Groupe01_FormClosing);
            frm_Groupe02.FormClosing += new FormClosingEventHandler(frm_Groupe02_FormClosing);

            // fenetre limites
            frm_limit.chkB_RectVeget_limit.CheckedChanged += new EventHandler(chkB_limit_CheckedChanged);
            frm_limit.chkB_PolyVeget_limit.CheckedChanged += new EventHandler(chkB_limit_CheckedChanged);
            frm_limit.chkB_GenBuilding_limit.CheckedChanged += new EventHandler(chkB_limit_CheckedChanged);
            frm_limit.chkB_PolyBuilding_limit.CheckedChanged += new EventHandler(chkB_limit_CheckedChanged);
            frm_limit.chkB_RowHouse_limit.CheckedChanged += new EventHandler(chkB_limit_CheckedChanged);
            frm_limit.chkB_LibraryObj_limit.CheckedChanged += new EventHandler(chkB_limit_CheckedChanged);
            frm_limit.FormClosing += new FormClosingEventHandler(frm_limit_FormClosing);
            frm_limit.chkB_Global_limit.CheckedChanged += new EventHandler(chkB_limit_CheckedChanged);

            // fenetre remplacement vegetation
            frm_replace.FormClosing += new FormClosingEventHandler(frm_replace_FormClosing);
            frm_replace.trkB_widthtree.MouseUp += new MouseEventHandler(trkB_widthtree_MouseUp);
            // The density slider reuses the tree-width handler, so releasing either slider runs
            // the same code.
            frm_replace.trkB_density.MouseUp += new MouseEventHandler(trkB_widthtree_MouseUp);

            // fenetre status
            frm_status.FormClosing += new FormClosingEventHandler(frm_status_FormClosing);
        }
        #endregion

        #region Chargement de la fenetre principale
        /// <summary>
        /// Sets up the main form at start-up. Layout runs first, then settings, folders, event
        /// wiring and the images and lists. InitEvenementsForm needs frm_replace, so frm_replace
        /// has to be created earlier in the method.
        /// </summary>
        private void Form_principale_Load(object sender, EventArgs e)
        {
            this.Text = "AGN Merge Tool v" + _version;
            frm_about.lbl_version.Text = "v" + _version;
            toolStripStatusLabel3.Text = "";

            // separateur decimal force au point
            CultureInfo culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ".";
            Thread.CurrentThread.CurrentCulture = culture;

            // Width is set to the maximum allowed, 1024, so the window opens at full permitted
            // width.
            this.MaximumSize = new Size(1024, 780);
            this.Width = 1024;

            // placement des fenetres externes
            frm_status.Location = new Point(Location.X + this.Width + 15, Location.Y);
            frm_Groupe01.rdB_Auto.Checked = true;

            // The preferences window opens 12 pixels right of the main window, and the group
            // windows are placed relative to it. It must be positioned before frm_Groupe01, whose
            // location uses frm_pref's location and width.
            frm_pref.Location = new Point(Location.X + this.Width + 12, Location.Y);
            frm_pref.Show();

            frm_Groupe01.Location = new Point(frm_pref.Location.X + frm_pref.Width + 12, frm_pref.Location.Y);
            frm_Groupe01.Text = Phrases[0];
            frm_Groupe01.Show();

            // Group 2 goes 15 pixels below group 1 and stays hidden until shown elsewhere.
            frm_Groupe02.Location = new Point(frm_Groupe01.Location.X, frm_Groupe01.Location.Y + frm_Groupe01.Height + 15);
            frm_Groupe02.Text = Phrases[1];

            // The limits window takes the same position as group 1 and would cover it if both were
            // shown.
            frm_limit.Location = new Point(frm_pref.Location.X + frm_pref.Width + 12, frm_pref.Location.Y);

            // Calling Show and then Hide creates the window without leaving it visible.
            frm_replace = new Form_ReplaceVeget_Setup();
            frm_replace.Location = new Point(frm_pref.Location.X, frm_pref.Location.Y + frm_pref.Size.Height + 5);
            frm_replace.Show();
            frm_replace.Hide();

            // parametres
            init_Phrases();
            Init_Guid_comboBox();
            CreateParameters();
            SaveParametres.Load();
            DefaultParametres.ImportFrom(SaveParametres);
            ApplyParameters();
            InitDefaultParam();

            rep_en_cours = rep_dalle;
            // Creates any missing working folders under appPath before the later calls that use
            // paths under it.
            testfirststart();

            // ApplyParameters runs a second time, now after the folders exist and before the
            // replace list, tooltips, tabs and event handlers are set up.
            ApplyParameters();
            Init_Replace_list();
            Init_ToolTip();
            Init_TabPage();
            // The two event setups come after the windows and parameters are in place, so no
            // handler fires during the loading steps above.
            InitEvenementsForm();
            InitEvenementFS9();
            InitFS9();

            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel2.Text = "";
            lbl_poly_polyveget.Text = "";
            lbl_poly_rectveget.Text = "";
            lbl_poly_genBuild.Text = "";
            lbl_poly_rowhouse.Text = "";
            lbl_poly_libObject.Text = "";
            lbl_poly_polyBuild.Text = "";

            // textures de fond
            list_fichiers_tga = GetListFileFromDir(appPath + "\\tga", "*Su.tga");
            list_fichiers_bmp = GetListFileFromDir(appPath + "\\tga", "*Su.bmp");

            // Keeps the red, green, blue and w entries at 1 and scales alpha by 0.7, so a fully
            // opaque texture pixel with alpha 255 is drawn with about 178.
            cm.Matrix00 = cm.Matrix11 = cm.Matrix22 = cm.Matrix44 = 1F;
            cm.Matrix33 = 0.7F;
            ia_tga.SetColorMatrix(cm);
            ia_bmp.SetColorMatrix(cm);

            // images par defaut
            pictB_preview_finale.Image = IxvaRex.Properties.Resources.no_agn_big;
            pictB_preview_avant.Image = IxvaRex.Properties.Resources.no_agn_small;
            pictB_Masque.Image = IxvaRex.Properties.Resources.no_agn_small;
            pictB_preview_mix01.Image = IxvaRex.Properties.Resources.no_agn_small2;
            pictB_preview_mix02.Image = IxvaRex.Properties.Resources.no_agn_small2;
            pictB_preview_mix03.Image = IxvaRex.Properties.Resources.no_agn_small2;
            pictB_preview_mix04.Image = IxvaRex.Properties.Resources.no_agn_small2;

            // Lists the current folder (rep_dalle at this point), which testfirststart has already
            // created.
            MAJ_dossiers_conv(rep_en_cours);
            MAJ_fichiers_conv(rep_en_cours);

            // The GUID colour list is read only when work\Guid_Color.cfg exists; otherwise
            // file_list_colorGUID keeps its newly built state.
            if (File.Exists(appPath + "\\work\\Guid_Color.cfg"))
            {
                file_list_colorGUID.FromFile(appPath + "\\work\\Guid_Color.cfg");
            }

            Init_ChkListBox_mix();
            init_lang();
        }

        // creation des dossiers necessaires au premier lancement
        private void testfirststart()
        {
            // Checks seven folders under the start-up folder (mask, autogen, tga, tiles, merge,
            // convert, work) and creates each one that is missing.
            string dossier = appPath + "\\" + rep_masque;
            if (!Directory.Exists(dossier))
            {
                Directory.CreateDirectory(dossier);
            }

            dossier = AutogenFolderPath;
            if (!Directory.Exists(dossier))
            {
                Directory.CreateDirectory(dossier);
            }

            dossier = appPath + "\\tga";
            if (!Directory.Exists(dossier))
            {
                Directory.CreateDirectory(dossier);
            }

            dossier = appPath + "\\" + rep_dalle;
            if (!Directory.Exists(dossier))
            {
                Directory.CreateDirectory(dossier);
            }

            dossier = appPath + "\\" + rep_merge;
            if (!Directory.Exists(dossier))
            {
                Directory.CreateDirectory(dossier);
            }

            dossier = appPath + "\\" + rep_convert;
            if (!Directory.Exists(dossier))
            {
                Directory.CreateDirectory(dossier);
            }
            dossier = appPath + "\\work";
            if (!Directory.Exists(dossier))
            {
                Directory.CreateDirectory(dossier);
            }
        }
        #endregion

        #region Others FS9 eventhandlers
        /// <summary>
        /// Copies the frm_fs9 slider values into their labels. The four height sliders are shown
        /// divided by 100, so 1096 shows as "10.96". The overall slider is shown as a raw integer,
        /// and the relative slider is split into two shares that add up to 100, e.g. 78 gives
        /// "Class01: 78" and "Class02: 22".
        /// </summary>
        private void FS9_MAJ_label()
        {
            frm_fs9.lbl_class01_max.Text = (frm_fs9.trkB_class01_max.Value / 100.0F).ToString();
            frm_fs9.lbl_class02_max.Text = (frm_fs9.trkB_class02_max.Value / 100.0F).ToString();
            frm_fs9.lbl_class01_min.Text = (frm_fs9.trkB_class01_min.Value / 100.0F).ToString();
            frm_fs9.lbl_class02_min.Text = (frm_fs9.trkB_class02_min.Value / 100.0F).ToString();
            frm_fs9.lbl_overall.Text = frm_fs9.trkB_overall.Value.ToString();
            frm_fs9.lbl_relative_01.Text = "Class01: " + frm_fs9.trkB_relative.Value;
            frm_fs9.lbl_relative_02.Text = "Class02: " + (100 - frm_fs9.trkB_relative.Value) ;

        }

        /// <summary>
        /// Puts the vegetation fields onto frm_fs9: each class type selects the combo item at that
        /// index, and each height or density is multiplied by 100 and truncated to an int. A type
        /// index outside the combo's items, or a scaled value outside a slider's Minimum..Maximum,
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private void FS9_MAJ_trackBar()
        {
            frm_fs9.cmB_vegclass1.SelectedItem = frm_fs9.cmB_vegclass1.Items[class01_type];
            frm_fs9.trkB_class01_min.Value = (int)(class01_min * 100);
            frm_fs9.trkB_class02_min.Value = (int)(class02_min * 100);

            frm_fs9.cmB_vegclass2.SelectedItem = frm_fs9.cmB_vegclass2.Items[class02_type];
            frm_fs9.trkB_class01_max.Value = (int)(class01_max * 100);
            frm_fs9.trkB_class02_max.Value = (int)(class02_max * 100);

            frm_fs9.trkB_overall.Value = (int)(overall * 100);
            frm_fs9.trkB_relative.Value = (int)(prcent_class1 * 100);
        }

        /// <summary>
        /// Keeps each class's min slider at or below its max slider by moving the other slider, not
        /// the one the user is dragging. For example, with class 1 min at 1096, dragging max down
        /// to 900 sets min to 900 as well. The labels are then refreshed.
        /// </summary>
        private void trkB_Scroll(object sender, EventArgs e)
        {
            // controle de la bonne valeur sur trackbars
            if ((sender as TrackBar).Name == "trkB_class01_max")
            {
                if (frm_fs9.trkB_class01_max.Value < frm_fs9.trkB_class01_min.Value)
                {
                     frm_fs9.trkB_class01_min.Value = frm_fs9.trkB_class01_max.Value;
                }
            }

            if ((sender as TrackBar).Name == "trkB_class01_min")
            {
                if (frm_fs9.trkB_class01_max.Value < frm_fs9.trkB_class01_min.Value)
                {
                    frm_fs9.trkB_class01_max.Value = frm_fs9.trkB_class01_min.Value;
                }
            }

            if ((sender as TrackBar).Name == "trkB_class02_max")
            {
                if (frm_fs9.trkB_class02_max.Value < frm_fs9.trkB_class02_min.Value)
                {
                    frm_fs9.trkB_class02_min.Value = frm_fs9.trkB_class02_max.Value;
                }
            }
            if ((sender as TrackBar).Name == "trkB_class02_min")
            {
                if (frm_fs9.trkB_class02_max.Value < frm_fs9.trkB_class02_min.Value)
                {
                    frm_fs9.trkB_class02_max.Value = frm_fs9.trkB_class02_min.Value;
                }
            }

            FS9_MAJ_label();
        }

        #endregion

        #region "FS9 Init et chargement fichiers"
        private void InitFS9()
        {
            FS9_MAJ_trackBar();
            FS9_MAJ_label();
        }
        #endregion

        #region Chargement Fichiers
        /// <summary>
        /// Reads FS9config.ini line by line and fills the vegetation fields for any line that
        /// contains one of the keys. If the file is missing, the fields keep their current values.
        /// When a key appears on more than one line, the last line wins.
        /// </summary>
        private void LoadFS9()
        {
            if (File.Exists(Application.StartupPath + @"\FS9config.ini"))
            {
                string[] Lines;
                Lines = File.ReadAllLines(Application.StartupPath + @"\FS9config.ini");

                foreach (String Line in Lines)
                {
                    if (Line.IndexOf("CLASS_01_TYPE", 0) != -1)
                    {
                        // If TryParse fails, it sets the out field to 0, so a line whose value
                        // cannot be parsed sets that field to 0 instead of leaving the old value.
                        int.TryParse(ParseSetup_one(Line), out class01_type);
                    }
                    if (Line.IndexOf("CLASS_01_MAX", 0) != -1)
                    {
                        double.TryParse(ParseSetup_one(Line), out class01_max);
                    }
                    if (Line.IndexOf("CLASS_01_MIN", 0) != -1)
                    {
                        double.TryParse(ParseSetup_one(Line), out class01_min);
                    }
                    if (Line.IndexOf("CLASS_02_TYPE", 0) != -1)
                    {
                        int.TryParse(ParseSetup_one(Line), out class02_type);
                    }
                    if (Line.IndexOf("CLASS_02_MAX", 0) != -1)
                    {
                        double.TryParse(ParseSetup_one(Line), out class02_max);
                    }
                    if (Line.IndexOf("CLASS_02_MIN", 0) != -1)
                    {
                        double.TryParse(ParseSetup_one(Line), out class02_min);
                    }
                    if (Line.IndexOf("DENSITY_MAX", 0) != -1)
                    {
                        // DENSITY_MAX fills overall and DENSITY_CLASS1 fills prcent_class1.
                        // Numbers are parsed with the current thread culture, which
                        // Form_principale_Load changes to use a point.
                        float.TryParse(ParseSetup_one(Line), out overall);
                    }
                    if (Line.IndexOf("DENSITY_CLASS1", 0) != -1)
                    {
                        float.TryParse(ParseSetup_one(Line), out prcent_class1);
                    }
                }
            }
        }
        #endregion

        #region remplacer FSconfig.txt
        /// <summary>
        /// Writes the current vegetation fields as text into the passed AGN_objet, changing it in
        /// place. Types go to VegetationClasses A/B, class 1 min/max to heights A/B and class 2
        /// min/max to heights C/D. In VegetationDensity, A gets the class 1 share and B gets the
        /// overall density.
        /// </summary>
        private void RemplFS9cfg(AGN_objet AGN_en_cours)
        {
            AGN_en_cours.VegetationClasses.A = this.class01_type.ToString();
            AGN_en_cours.VegetationClasses.B = this.class02_type.ToString();

            // ToString uses the current culture, so after Form_principale_Load a height such as
            // 3.77 is written as "3.77".
            AGN_en_cours.VegetationHeights.A = this.class01_min.ToString();
            AGN_en_cours.VegetationHeights.B = this.class01_max.ToString();

            AGN_en_cours.VegetationHeights.C = this.class02_min.ToString();
            AGN_en_cours.VegetationHeights.D = this.class02_max.ToString();

            AGN_en_cours.VegetationDensity.A = this.prcent_class1.ToString();
            AGN_en_cours.VegetationDensity.B = this.overall.ToString();
        }
        #endregion

    }
}
