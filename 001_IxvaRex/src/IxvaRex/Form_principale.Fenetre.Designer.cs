namespace IxvaRex
{
    partial class Form_principale
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_parametres = new System.Windows.Forms.Button();
            this.bnt_Groupe_pref = new System.Windows.Forms.Button();
            this.btn_Limit = new System.Windows.Forms.Button();
            this.btn_parametres_FS9 = new System.Windows.Forms.Button();
            this.btn_status_form = new System.Windows.Forms.Button();
            this.btn_export_kml_map = new System.Windows.Forms.Button();
            this.btn_Guid_List = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_about = new System.Windows.Forms.Button();
            this.tabCtrl_principale = new System.Windows.Forms.TabControl();
            this.tabPage_Conversion = new System.Windows.Forms.TabPage();
            this.tabPage_Mixage = new System.Windows.Forms.TabPage();
            this.tabPage_GUID = new System.Windows.Forms.TabPage();
            this.tabControl_Dossier = new System.Windows.Forms.TabControl();
            this.tabPage_Dossier_1 = new System.Windows.Forms.TabPage();
            this.tabPage_Dossier_2 = new System.Windows.Forms.TabPage();
            this.tabPage_Dossier_3 = new System.Windows.Forms.TabPage();
            this.chkListB_Dossier_Conv = new System.Windows.Forms.CheckedListBox();
            this.btn_dossier_checkAll = new System.Windows.Forms.Button();
            this.btn_dossier_checkNone = new System.Windows.Forms.Button();
            this.btn_dossier_actual = new System.Windows.Forms.Button();
            this.chkListB_Fichiers_Conv = new System.Windows.Forms.CheckedListBox();
            this.lbl_nb_fichiers = new System.Windows.Forms.Label();
            this.btn_fichier_checkAll = new System.Windows.Forms.Button();
            this.btn_fichier_checkNone = new System.Windows.Forms.Button();
            this.btn_fichier_checkInKml_conv = new System.Windows.Forms.Button();
            this.btn_Copy = new System.Windows.Forms.Button();
            this.panel_preview_avant = new System.Windows.Forms.Panel();
            this.pictB_preview_avant = new System.Windows.Forms.PictureBox();
            this.pictB_Masque = new System.Windows.Forms.PictureBox();
            this.lbl_coord_dalle_conv = new System.Windows.Forms.Label();
            this.lbl_poly_global = new System.Windows.Forms.Label();
            this.lbl_poly_polyveget = new System.Windows.Forms.Label();
            this.lbl_poly_rectveget = new System.Windows.Forms.Label();
            this.lbl_poly_genBuild = new System.Windows.Forms.Label();
            this.lbl_poly_polyBuild = new System.Windows.Forms.Label();
            this.lbl_poly_rowhouse = new System.Windows.Forms.Label();
            this.lbl_poly_libObject = new System.Windows.Forms.Label();
            this.btn_Convert_auto = new System.Windows.Forms.Button();
            this.panel_preview_finale = new System.Windows.Forms.Panel();
            this.pictB_preview_finale = new System.Windows.Forms.PictureBox();
            this.chkListB_Dossier_Mixage01 = new System.Windows.Forms.CheckedListBox();
            this.btn_mix_dossier_checkall_01 = new System.Windows.Forms.Button();
            this.btn_mix_dossier_checkNone_01 = new System.Windows.Forms.Button();
            this.btn_mix_dossier_param_01 = new System.Windows.Forms.Button();
            this.chkListB_Dossier_Mixage02 = new System.Windows.Forms.CheckedListBox();
            this.btn_mix_dossier_checkall_02 = new System.Windows.Forms.Button();
            this.btn_mix_dossier_checkNone_02 = new System.Windows.Forms.Button();
            this.btn_mix_dossier_param_02 = new System.Windows.Forms.Button();
            this.btn_mix_dossier_actual_01 = new System.Windows.Forms.Button();
            this.bnt_mixage_1to2 = new System.Windows.Forms.Button();
            this.bnt_mixage_2to1 = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.cmb_choix_fichiers_mixage = new System.Windows.Forms.ComboBox();
            this.chkListB_Fichiers_Mixage = new System.Windows.Forms.CheckedListBox();
            this.lbl_nb_fichiers_mix = new System.Windows.Forms.Label();
            this.btn_check_all_mix = new System.Windows.Forms.Button();
            this.btn_check_none_mix = new System.Windows.Forms.Button();
            this.btn_check_inKml_mix = new System.Windows.Forms.Button();
            this.pictB_preview_mix01 = new System.Windows.Forms.PictureBox();
            this.pictB_preview_mix02 = new System.Windows.Forms.PictureBox();
            this.pictB_preview_mix03 = new System.Windows.Forms.PictureBox();
            this.pictB_preview_mix04 = new System.Windows.Forms.PictureBox();
            this.rdB_jointure = new System.Windows.Forms.RadioButton();
            this.rdB_rassembler = new System.Windows.Forms.RadioButton();
            this.btn_mixage = new System.Windows.Forms.Button();
            this.panel_previewmixage = new System.Windows.Forms.Panel();
            this.pictB_previewmixage = new System.Windows.Forms.PictureBox();
            this.tabCtrl_GUID = new System.Windows.Forms.TabControl();
            this.tabPage_Guid_GenericBuilding = new System.Windows.Forms.TabPage();
            this.lbl_GenericBuilding_source = new System.Windows.Forms.Label();
            this.lbl_GenericBuilding_dest = new System.Windows.Forms.Label();
            this.chkB_building_rempl_Defaut = new System.Windows.Forms.CheckBox();
            this.lbl_GenericBuilding_Defaut = new System.Windows.Forms.Label();
            this.txtB_Guid_GenericBuilding_Nom_Defaut = new System.Windows.Forms.TextBox();
            this.txtB_Guid_GenericBuilding_guid_Defaut = new System.Windows.Forms.TextBox();
            this.btn_Guid_GenericBuilding_Defaut = new System.Windows.Forms.Button();
            this.chkB_building_rempl_01 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_GenericBuilding_Nom_source_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_GenericBuilding_Guid_source_01 = new System.Windows.Forms.TextBox();
            this.btn_Guid_GenericBuilding_source_01 = new System.Windows.Forms.Button();
            this.txtB_Guid_GenericBuilding_Nom_dest_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_GenericBuilding_Guid_dest_01 = new System.Windows.Forms.TextBox();
            this.btn_Guid_GenericBuilding_dest_01 = new System.Windows.Forms.Button();
            this.chkB_building_rempl_02 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_GenericBuilding_Nom_source_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_GenericBuilding_Guid_source_02 = new System.Windows.Forms.TextBox();
            this.btn_Guid_GenericBuilding_source_02 = new System.Windows.Forms.Button();
            this.txtB_Guid_GenericBuilding_Nom_dest_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_GenericBuilding_Guid_dest_02 = new System.Windows.Forms.TextBox();
            this.btn_Guid_GenericBuilding_dest_02 = new System.Windows.Forms.Button();
            this.chkB_building_rempl_03 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_GenericBuilding_Nom_source_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_GenericBuilding_Guid_source_03 = new System.Windows.Forms.TextBox();
            this.btn_Guid_GenericBuilding_source_03 = new System.Windows.Forms.Button();
            this.txtB_Guid_GenericBuilding_Nom_dest_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_GenericBuilding_Guid_dest_03 = new System.Windows.Forms.TextBox();
            this.btn_Guid_GenericBuilding_dest_03 = new System.Windows.Forms.Button();
            this.chkB_building_rempl_04 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_GenericBuilding_Nom_source_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_GenericBuilding_Guid_source_04 = new System.Windows.Forms.TextBox();
            this.btn_Guid_GenericBuilding_source_04 = new System.Windows.Forms.Button();
            this.txtB_Guid_GenericBuilding_Nom_dest_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_GenericBuilding_Guid_dest_04 = new System.Windows.Forms.TextBox();
            this.btn_Guid_GenericBuilding_dest_04 = new System.Windows.Forms.Button();
            this.tabPage_Guid_PolyBuilding = new System.Windows.Forms.TabPage();
            this.lbl_PolyBuilding_source = new System.Windows.Forms.Label();
            this.lbl_PolyBuilding_dest = new System.Windows.Forms.Label();
            this.chkB_PolyBuilding_rempl_Defaut = new System.Windows.Forms.CheckBox();
            this.lbl_PolyBuilding_Defaut = new System.Windows.Forms.Label();
            this.txtB_Guid_PolyBuilding_Nom_Defaut = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyBuilding_guid_Defaut = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyBuilding_Defaut = new System.Windows.Forms.Button();
            this.chkB_PolyBuilding_rempl_01 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_PolyBuilding_Nom_source_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyBuilding_Guid_source_01 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyBuilding_source_01 = new System.Windows.Forms.Button();
            this.txtB_Guid_PolyBuilding_Nom_dest_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyBuilding_Guid_dest_01 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyBuilding_dest_01 = new System.Windows.Forms.Button();
            this.chkB_PolyBuilding_rempl_02 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_PolyBuilding_Nom_source_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyBuilding_Guid_source_02 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyBuilding_source_02 = new System.Windows.Forms.Button();
            this.txtB_Guid_PolyBuilding_Nom_dest_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyBuilding_Guid_dest_02 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyBuilding_dest_02 = new System.Windows.Forms.Button();
            this.chkB_PolyBuilding_rempl_03 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_PolyBuilding_Nom_source_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyBuilding_Guid_source_03 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyBuilding_source_03 = new System.Windows.Forms.Button();
            this.txtB_Guid_PolyBuilding_Nom_dest_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyBuilding_Guid_dest_03 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyBuilding_dest_03 = new System.Windows.Forms.Button();
            this.chkB_PolyBuilding_rempl_04 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_PolyBuilding_Nom_source_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyBuilding_Guid_source_04 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyBuilding_source_04 = new System.Windows.Forms.Button();
            this.txtB_Guid_PolyBuilding_Nom_dest_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyBuilding_Guid_dest_04 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyBuilding_dest_04 = new System.Windows.Forms.Button();
            this.tabPage_Guid_PolyVeget = new System.Windows.Forms.TabPage();
            this.lbl_PolyVeget_source = new System.Windows.Forms.Label();
            this.lbl_PolyVeget_dest = new System.Windows.Forms.Label();
            this.chkB_PolyVeget_rempl_Defaut = new System.Windows.Forms.CheckBox();
            this.lbl_PolyVeget_Defaut = new System.Windows.Forms.Label();
            this.txtB_Guid_PolyVeget_Nom_Defaut = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyVeget_guid_Defaut = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyVeget_Defaut = new System.Windows.Forms.Button();
            this.chkB_PolyVeget_rempl_01 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_PolyVeget_Nom_source_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyVeget_Guid_source_01 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyVeget_source_01 = new System.Windows.Forms.Button();
            this.txtB_Guid_PolyVeget_Nom_dest_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyVeget_Guid_dest_01 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyVeget_dest_01 = new System.Windows.Forms.Button();
            this.chkB_PolyVeget_rempl_02 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_PolyVeget_Nom_source_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyVeget_Guid_source_02 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyVeget_source_02 = new System.Windows.Forms.Button();
            this.txtB_Guid_PolyVeget_Nom_dest_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyVeget_Guid_dest_02 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyVeget_dest_02 = new System.Windows.Forms.Button();
            this.chkB_PolyVeget_rempl_03 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_PolyVeget_Nom_source_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyVeget_Guid_source_03 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyVeget_source_03 = new System.Windows.Forms.Button();
            this.txtB_Guid_PolyVeget_Nom_dest_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyVeget_Guid_dest_03 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyVeget_dest_03 = new System.Windows.Forms.Button();
            this.chkB_PolyVeget_rempl_04 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_PolyVeget_Nom_source_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyVeget_Guid_source_04 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyVeget_source_04 = new System.Windows.Forms.Button();
            this.txtB_Guid_PolyVeget_Nom_dest_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_PolyVeget_Guid_dest_04 = new System.Windows.Forms.TextBox();
            this.btn_Guid_PolyVeget_dest_04 = new System.Windows.Forms.Button();
            this.tabPage_Guid_RectVeget = new System.Windows.Forms.TabPage();
            this.lbl_RectVeget_source = new System.Windows.Forms.Label();
            this.lbl_RectVeget_dest = new System.Windows.Forms.Label();
            this.chkB_RectVeget_rempl_Defaut = new System.Windows.Forms.CheckBox();
            this.lbl_RectVeget_Defaut = new System.Windows.Forms.Label();
            this.txtB_Guid_RectVeget_Nom_Defaut = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_guid_Defaut = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_Defaut = new System.Windows.Forms.Button();
            this.chkB_RectVeget_rempl_01 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_RectVeget_Nom_source_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_source_01 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_source_01 = new System.Windows.Forms.Button();
            this.txtB_Guid_RectVeget_Nom_dest_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_dest_01 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_dest_01 = new System.Windows.Forms.Button();
            this.chkB_RectVeget_rempl_02 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_RectVeget_Nom_source_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_source_02 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_source_02 = new System.Windows.Forms.Button();
            this.txtB_Guid_RectVeget_Nom_dest_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_dest_02 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_dest_02 = new System.Windows.Forms.Button();
            this.chkB_RectVeget_rempl_03 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_RectVeget_Nom_source_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_source_03 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_source_03 = new System.Windows.Forms.Button();
            this.txtB_Guid_RectVeget_Nom_dest_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_dest_03 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_dest_03 = new System.Windows.Forms.Button();
            this.chkB_RectVeget_rempl_04 = new System.Windows.Forms.CheckBox();
            this.txtB_Guid_RectVeget_Nom_source_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_source_04 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_source_04 = new System.Windows.Forms.Button();
            this.txtB_Guid_RectVeget_Nom_dest_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_dest_04 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_dest_04 = new System.Windows.Forms.Button();
            this.chkB_Fichier_Rempl = new System.Windows.Forms.CheckBox();
            this.chkListB_Replace = new System.Windows.Forms.CheckedListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabCtrl_principale.SuspendLayout();
            this.tabPage_Conversion.SuspendLayout();
            this.tabPage_Mixage.SuspendLayout();
            this.tabPage_GUID.SuspendLayout();
            this.tabControl_Dossier.SuspendLayout();
            this.tabPage_Dossier_1.SuspendLayout();
            this.tabPage_Dossier_2.SuspendLayout();
            this.tabPage_Dossier_3.SuspendLayout();
            this.panel_preview_avant.SuspendLayout();
            this.panel_preview_finale.SuspendLayout();
            this.panel_previewmixage.SuspendLayout();
            this.tabCtrl_GUID.SuspendLayout();
            this.tabPage_Guid_GenericBuilding.SuspendLayout();
            this.tabPage_Guid_PolyBuilding.SuspendLayout();
            this.tabPage_Guid_PolyVeget.SuspendLayout();
            this.tabPage_Guid_RectVeget.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_avant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_Masque)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_finale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_mix01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_mix02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_mix03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_mix04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_previewmixage)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_parametres
            // 
            this.btn_parametres.Location = new System.Drawing.Point(4, 3);
            this.btn_parametres.Name = "btn_parametres";
            this.btn_parametres.Size = new System.Drawing.Size(90, 24);
            this.btn_parametres.Text = "Preferences";
            this.btn_parametres.UseVisualStyleBackColor = true;
            this.btn_parametres.Click += new System.EventHandler(this.btn_parametres_Click);
            // 
            // bnt_Groupe_pref
            // 
            this.bnt_Groupe_pref.Location = new System.Drawing.Point(98, 3);
            this.bnt_Groupe_pref.Name = "bnt_Groupe_pref";
            this.bnt_Groupe_pref.Size = new System.Drawing.Size(90, 24);
            this.bnt_Groupe_pref.Text = "Groupe 1";
            this.bnt_Groupe_pref.UseVisualStyleBackColor = true;
            this.bnt_Groupe_pref.Click += new System.EventHandler(this.button4_Click);
            // 
            // btn_Limit
            // 
            this.btn_Limit.Location = new System.Drawing.Point(192, 3);
            this.btn_Limit.Name = "btn_Limit";
            this.btn_Limit.Size = new System.Drawing.Size(90, 24);
            this.btn_Limit.Text = "Limites";
            this.btn_Limit.UseVisualStyleBackColor = true;
            this.btn_Limit.Click += new System.EventHandler(this.btn_Limit_Click);
            // 
            // btn_parametres_FS9
            // 
            this.btn_parametres_FS9.Location = new System.Drawing.Point(286, 3);
            this.btn_parametres_FS9.Name = "btn_parametres_FS9";
            this.btn_parametres_FS9.Size = new System.Drawing.Size(90, 24);
            this.btn_parametres_FS9.Text = "FS9";
            this.btn_parametres_FS9.UseVisualStyleBackColor = true;
            this.btn_parametres_FS9.Click += new System.EventHandler(this.btn_parametres_FS9_Click);
            // 
            // btn_status_form
            // 
            this.btn_status_form.Location = new System.Drawing.Point(380, 3);
            this.btn_status_form.Name = "btn_status_form";
            this.btn_status_form.Size = new System.Drawing.Size(90, 24);
            this.btn_status_form.Text = "Status";
            this.btn_status_form.UseVisualStyleBackColor = true;
            this.btn_status_form.Click += new System.EventHandler(this.btn_status_form_Click);
            // 
            // btn_export_kml_map
            // 
            this.btn_export_kml_map.Location = new System.Drawing.Point(474, 3);
            this.btn_export_kml_map.Name = "btn_export_kml_map";
            this.btn_export_kml_map.Size = new System.Drawing.Size(90, 24);
            this.btn_export_kml_map.Text = "Export KML";
            this.btn_export_kml_map.UseVisualStyleBackColor = true;
            this.btn_export_kml_map.Click += new System.EventHandler(this.btn_export_kml_map_Click);
            this.btn_export_kml_map.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_export_kml_map_MouseDown);
            // 
            // btn_Guid_List
            // 
            this.btn_Guid_List.Location = new System.Drawing.Point(568, 3);
            this.btn_Guid_List.Name = "btn_Guid_List";
            this.btn_Guid_List.Size = new System.Drawing.Size(90, 24);
            this.btn_Guid_List.Text = "Liste GUID";
            this.btn_Guid_List.UseVisualStyleBackColor = true;
            this.btn_Guid_List.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(662, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 24);
            this.button1.Text = "Creer fichier langue";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(786, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 24);
            this.button2.Text = "English";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // btn_about
            // 
            this.btn_about.Location = new System.Drawing.Point(880, 3);
            this.btn_about.Name = "btn_about";
            this.btn_about.Size = new System.Drawing.Size(30, 24);
            this.btn_about.Text = "?";
            this.btn_about.UseVisualStyleBackColor = true;
            this.btn_about.Click += new System.EventHandler(this.btn_about_Click);
            // 
            // tabCtrl_principale
            // 
            this.tabCtrl_principale.Controls.Add(this.tabPage_Conversion);
            this.tabCtrl_principale.Controls.Add(this.tabPage_Mixage);
            this.tabCtrl_principale.Controls.Add(this.tabPage_GUID);
            this.tabCtrl_principale.Location = new System.Drawing.Point(0, 30);
            this.tabCtrl_principale.Name = "tabCtrl_principale";
            this.tabCtrl_principale.Size = new System.Drawing.Size(1008, 654);
            this.tabCtrl_principale.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_principale_SelectedIndexChanged);
            this.tabCtrl_principale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabCtrl_principale_KeyDown);
            // 
            // tabPage_Conversion
            // 
            this.tabPage_Conversion.Controls.Add(this.tabControl_Dossier);
            this.tabPage_Conversion.Controls.Add(this.chkListB_Dossier_Conv);
            this.tabPage_Conversion.Controls.Add(this.btn_dossier_checkAll);
            this.tabPage_Conversion.Controls.Add(this.btn_dossier_checkNone);
            this.tabPage_Conversion.Controls.Add(this.btn_dossier_actual);
            this.tabPage_Conversion.Controls.Add(this.chkListB_Fichiers_Conv);
            this.tabPage_Conversion.Controls.Add(this.lbl_nb_fichiers);
            this.tabPage_Conversion.Controls.Add(this.btn_fichier_checkAll);
            this.tabPage_Conversion.Controls.Add(this.btn_fichier_checkNone);
            this.tabPage_Conversion.Controls.Add(this.btn_fichier_checkInKml_conv);
            this.tabPage_Conversion.Controls.Add(this.btn_Copy);
            this.tabPage_Conversion.Controls.Add(this.panel_preview_avant);
            this.tabPage_Conversion.Controls.Add(this.pictB_Masque);
            this.tabPage_Conversion.Controls.Add(this.lbl_coord_dalle_conv);
            this.tabPage_Conversion.Controls.Add(this.lbl_poly_global);
            this.tabPage_Conversion.Controls.Add(this.lbl_poly_polyveget);
            this.tabPage_Conversion.Controls.Add(this.lbl_poly_rectveget);
            this.tabPage_Conversion.Controls.Add(this.lbl_poly_genBuild);
            this.tabPage_Conversion.Controls.Add(this.lbl_poly_polyBuild);
            this.tabPage_Conversion.Controls.Add(this.lbl_poly_rowhouse);
            this.tabPage_Conversion.Controls.Add(this.lbl_poly_libObject);
            this.tabPage_Conversion.Controls.Add(this.btn_Convert_auto);
            this.tabPage_Conversion.Controls.Add(this.panel_preview_finale);
            this.tabPage_Conversion.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Conversion.Name = "tabPage_Conversion";
            this.tabPage_Conversion.Size = new System.Drawing.Size(1000, 628);
            this.tabPage_Conversion.Text = "Conversion";
            // 
            // tabPage_Mixage
            // 
            this.tabPage_Mixage.Controls.Add(this.chkListB_Dossier_Mixage01);
            this.tabPage_Mixage.Controls.Add(this.btn_mix_dossier_checkall_01);
            this.tabPage_Mixage.Controls.Add(this.btn_mix_dossier_checkNone_01);
            this.tabPage_Mixage.Controls.Add(this.btn_mix_dossier_param_01);
            this.tabPage_Mixage.Controls.Add(this.chkListB_Dossier_Mixage02);
            this.tabPage_Mixage.Controls.Add(this.btn_mix_dossier_checkall_02);
            this.tabPage_Mixage.Controls.Add(this.btn_mix_dossier_checkNone_02);
            this.tabPage_Mixage.Controls.Add(this.btn_mix_dossier_param_02);
            this.tabPage_Mixage.Controls.Add(this.btn_mix_dossier_actual_01);
            this.tabPage_Mixage.Controls.Add(this.bnt_mixage_1to2);
            this.tabPage_Mixage.Controls.Add(this.bnt_mixage_2to1);
            this.tabPage_Mixage.Controls.Add(this.label31);
            this.tabPage_Mixage.Controls.Add(this.cmb_choix_fichiers_mixage);
            this.tabPage_Mixage.Controls.Add(this.chkListB_Fichiers_Mixage);
            this.tabPage_Mixage.Controls.Add(this.lbl_nb_fichiers_mix);
            this.tabPage_Mixage.Controls.Add(this.btn_check_all_mix);
            this.tabPage_Mixage.Controls.Add(this.btn_check_none_mix);
            this.tabPage_Mixage.Controls.Add(this.btn_check_inKml_mix);
            this.tabPage_Mixage.Controls.Add(this.pictB_preview_mix01);
            this.tabPage_Mixage.Controls.Add(this.pictB_preview_mix02);
            this.tabPage_Mixage.Controls.Add(this.pictB_preview_mix03);
            this.tabPage_Mixage.Controls.Add(this.pictB_preview_mix04);
            this.tabPage_Mixage.Controls.Add(this.rdB_jointure);
            this.tabPage_Mixage.Controls.Add(this.rdB_rassembler);
            this.tabPage_Mixage.Controls.Add(this.btn_mixage);
            this.tabPage_Mixage.Controls.Add(this.panel_previewmixage);
            this.tabPage_Mixage.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Mixage.Name = "tabPage_Mixage";
            this.tabPage_Mixage.Size = new System.Drawing.Size(1000, 628);
            this.tabPage_Mixage.Text = "Mixage";
            // 
            // tabPage_GUID
            // 
            this.tabPage_GUID.Controls.Add(this.tabCtrl_GUID);
            this.tabPage_GUID.Controls.Add(this.chkB_Fichier_Rempl);
            this.tabPage_GUID.Controls.Add(this.chkListB_Replace);
            this.tabPage_GUID.Location = new System.Drawing.Point(4, 22);
            this.tabPage_GUID.Name = "tabPage_GUID";
            this.tabPage_GUID.Size = new System.Drawing.Size(1000, 628);
            this.tabPage_GUID.Text = "GUID";
            // 
            // tabControl_Dossier
            // 
            this.tabControl_Dossier.Controls.Add(this.tabPage_Dossier_1);
            this.tabControl_Dossier.Controls.Add(this.tabPage_Dossier_2);
            this.tabControl_Dossier.Controls.Add(this.tabPage_Dossier_3);
            this.tabControl_Dossier.Location = new System.Drawing.Point(3, 3);
            this.tabControl_Dossier.Name = "tabControl_Dossier";
            this.tabControl_Dossier.Size = new System.Drawing.Size(200, 22);
            this.tabControl_Dossier.SelectedIndexChanged += new System.EventHandler(this.tabControl_Dossier_SelectedIndexChanged);
            // 
            // tabPage_Dossier_1
            // 
            this.tabPage_Dossier_1.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Dossier_1.Name = "tabPage_Dossier_1";
            this.tabPage_Dossier_1.Size = new System.Drawing.Size(192, 0);
            this.tabPage_Dossier_1.Text = "Groupes_Dalles";
            // 
            // tabPage_Dossier_2
            // 
            this.tabPage_Dossier_2.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Dossier_2.Name = "tabPage_Dossier_2";
            this.tabPage_Dossier_2.Size = new System.Drawing.Size(192, 0);
            this.tabPage_Dossier_2.Text = "Convert";
            // 
            // tabPage_Dossier_3
            // 
            this.tabPage_Dossier_3.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Dossier_3.Name = "tabPage_Dossier_3";
            this.tabPage_Dossier_3.Size = new System.Drawing.Size(192, 0);
            this.tabPage_Dossier_3.Text = "Merge";
            // 
            // chkListB_Dossier_Conv
            // 
            this.chkListB_Dossier_Conv.Location = new System.Drawing.Point(3, 26);
            this.chkListB_Dossier_Conv.Name = "chkListB_Dossier_Conv";
            this.chkListB_Dossier_Conv.Size = new System.Drawing.Size(200, 244);
            this.chkListB_Dossier_Conv.CheckOnClick = true;
            this.chkListB_Dossier_Conv.AllowDrop = true;
            this.chkListB_Dossier_Conv.SelectedIndexChanged += new System.EventHandler(this.chkListB_Dossier_Conv_SelectedIndexChanged);
            this.chkListB_Dossier_Conv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkListB_Dossier_Conv_MouseDown);
            this.chkListB_Dossier_Conv.DragEnter += new System.Windows.Forms.DragEventHandler(this.chkListB_Dossier_Conv_DragEnter);
            this.chkListB_Dossier_Conv.DragDrop += new System.Windows.Forms.DragEventHandler(this.chkListB_Dossier_Conv_DragDrop);
            // 
            // btn_dossier_checkAll
            // 
            this.btn_dossier_checkAll.Location = new System.Drawing.Point(3, 272);
            this.btn_dossier_checkAll.Name = "btn_dossier_checkAll";
            this.btn_dossier_checkAll.Size = new System.Drawing.Size(64, 22);
            this.btn_dossier_checkAll.Text = "Tout";
            this.btn_dossier_checkAll.UseVisualStyleBackColor = true;
            this.btn_dossier_checkAll.Click += new System.EventHandler(this.btn_dossier_checkAll_Click);
            // 
            // btn_dossier_checkNone
            // 
            this.btn_dossier_checkNone.Location = new System.Drawing.Point(71, 272);
            this.btn_dossier_checkNone.Name = "btn_dossier_checkNone";
            this.btn_dossier_checkNone.Size = new System.Drawing.Size(64, 22);
            this.btn_dossier_checkNone.Text = "Aucun";
            this.btn_dossier_checkNone.UseVisualStyleBackColor = true;
            this.btn_dossier_checkNone.Click += new System.EventHandler(this.btn_dossier_checkNone_Click);
            // 
            // btn_dossier_actual
            // 
            this.btn_dossier_actual.Location = new System.Drawing.Point(139, 272);
            this.btn_dossier_actual.Name = "btn_dossier_actual";
            this.btn_dossier_actual.Size = new System.Drawing.Size(64, 22);
            this.btn_dossier_actual.Text = "Rafraichir";
            this.btn_dossier_actual.UseVisualStyleBackColor = true;
            this.btn_dossier_actual.Click += new System.EventHandler(this.btn_dossier_actual_Click);
            // 
            // chkListB_Fichiers_Conv
            // 
            this.chkListB_Fichiers_Conv.Location = new System.Drawing.Point(3, 298);
            this.chkListB_Fichiers_Conv.Name = "chkListB_Fichiers_Conv";
            this.chkListB_Fichiers_Conv.Size = new System.Drawing.Size(200, 259);
            this.chkListB_Fichiers_Conv.CheckOnClick = true;
            this.chkListB_Fichiers_Conv.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListB_Fichiers_Conv_ItemCheck);
            this.chkListB_Fichiers_Conv.SelectedIndexChanged += new System.EventHandler(this.chkListB_Fichiers_Conv_SelectedIndexChanged);
            // 
            // lbl_nb_fichiers
            // 
            this.lbl_nb_fichiers.Location = new System.Drawing.Point(3, 560);
            this.lbl_nb_fichiers.Name = "lbl_nb_fichiers";
            this.lbl_nb_fichiers.Size = new System.Drawing.Size(200, 15);
            // 
            // btn_fichier_checkAll
            // 
            this.btn_fichier_checkAll.Location = new System.Drawing.Point(3, 578);
            this.btn_fichier_checkAll.Name = "btn_fichier_checkAll";
            this.btn_fichier_checkAll.Size = new System.Drawing.Size(48, 22);
            this.btn_fichier_checkAll.Text = "Tout";
            this.btn_fichier_checkAll.UseVisualStyleBackColor = true;
            this.btn_fichier_checkAll.Click += new System.EventHandler(this.btn_fichier_checkAll_Click);
            // 
            // btn_fichier_checkNone
            // 
            this.btn_fichier_checkNone.Location = new System.Drawing.Point(53, 578);
            this.btn_fichier_checkNone.Name = "btn_fichier_checkNone";
            this.btn_fichier_checkNone.Size = new System.Drawing.Size(48, 22);
            this.btn_fichier_checkNone.Text = "Aucun";
            this.btn_fichier_checkNone.UseVisualStyleBackColor = true;
            this.btn_fichier_checkNone.Click += new System.EventHandler(this.btn_fichier_checkNone_Click);
            // 
            // btn_fichier_checkInKml_conv
            // 
            this.btn_fichier_checkInKml_conv.Location = new System.Drawing.Point(103, 578);
            this.btn_fichier_checkInKml_conv.Name = "btn_fichier_checkInKml_conv";
            this.btn_fichier_checkInKml_conv.Size = new System.Drawing.Size(48, 22);
            this.btn_fichier_checkInKml_conv.Text = "KML";
            this.btn_fichier_checkInKml_conv.UseVisualStyleBackColor = true;
            this.btn_fichier_checkInKml_conv.Click += new System.EventHandler(this.btn_fichier_checkInKml_Click);
            // 
            // btn_Copy
            // 
            this.btn_Copy.Location = new System.Drawing.Point(153, 578);
            this.btn_Copy.Name = "btn_Copy";
            this.btn_Copy.Size = new System.Drawing.Size(50, 22);
            this.btn_Copy.Text = "Copie";
            this.btn_Copy.UseVisualStyleBackColor = true;
            this.btn_Copy.Click += new System.EventHandler(this.btn_Copy_Click);
            // 
            // panel_preview_avant
            // 
            this.panel_preview_avant.Controls.Add(this.pictB_preview_avant);
            this.panel_preview_avant.Location = new System.Drawing.Point(208, 3);
            this.panel_preview_avant.Name = "panel_preview_avant";
            this.panel_preview_avant.Size = new System.Drawing.Size(185, 185);
            this.panel_preview_avant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // pictB_preview_avant
            // 
            this.pictB_preview_avant.Location = new System.Drawing.Point(0, 0);
            this.pictB_preview_avant.Name = "pictB_preview_avant";
            this.pictB_preview_avant.Size = new System.Drawing.Size(185, 185);
            this.pictB_preview_avant.Click += new System.EventHandler(this.pictB_preview_avant_Click);
            this.pictB_preview_avant.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictB_preview_avant_MouseDown);
            this.pictB_preview_avant.MouseEnter += new System.EventHandler(this.pictB_preview_avant_MouseEnter);
            this.pictB_preview_avant.MouseLeave += new System.EventHandler(this.pictB_preview_avant_MouseLeave);
            this.pictB_preview_avant.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictB_preview_avant_MouseMove);
            this.pictB_preview_avant.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictB_preview_avant_MouseUp);
            this.pictB_preview_avant.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictB_preview_avant_MouseWheel);
            this.pictB_preview_avant.Paint += new System.Windows.Forms.PaintEventHandler(this.pictB_preview_avant_Paint);
            // 
            // pictB_Masque
            // 
            this.pictB_Masque.Location = new System.Drawing.Point(208, 192);
            this.pictB_Masque.Name = "pictB_Masque";
            this.pictB_Masque.Size = new System.Drawing.Size(185, 185);
            this.pictB_Masque.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbl_coord_dalle_conv
            // 
            this.lbl_coord_dalle_conv.Location = new System.Drawing.Point(208, 381);
            this.lbl_coord_dalle_conv.Name = "lbl_coord_dalle_conv";
            this.lbl_coord_dalle_conv.Size = new System.Drawing.Size(185, 45);
            // 
            // lbl_poly_global
            // 
            this.lbl_poly_global.Location = new System.Drawing.Point(208, 428);
            this.lbl_poly_global.Name = "lbl_poly_global";
            this.lbl_poly_global.Size = new System.Drawing.Size(185, 15);
            // 
            // lbl_poly_polyveget
            // 
            this.lbl_poly_polyveget.Location = new System.Drawing.Point(208, 445);
            this.lbl_poly_polyveget.Name = "lbl_poly_polyveget";
            this.lbl_poly_polyveget.Size = new System.Drawing.Size(185, 15);
            // 
            // lbl_poly_rectveget
            // 
            this.lbl_poly_rectveget.Location = new System.Drawing.Point(208, 462);
            this.lbl_poly_rectveget.Name = "lbl_poly_rectveget";
            this.lbl_poly_rectveget.Size = new System.Drawing.Size(185, 15);
            // 
            // lbl_poly_genBuild
            // 
            this.lbl_poly_genBuild.Location = new System.Drawing.Point(208, 479);
            this.lbl_poly_genBuild.Name = "lbl_poly_genBuild";
            this.lbl_poly_genBuild.Size = new System.Drawing.Size(185, 15);
            // 
            // lbl_poly_polyBuild
            // 
            this.lbl_poly_polyBuild.Location = new System.Drawing.Point(208, 496);
            this.lbl_poly_polyBuild.Name = "lbl_poly_polyBuild";
            this.lbl_poly_polyBuild.Size = new System.Drawing.Size(185, 15);
            // 
            // lbl_poly_rowhouse
            // 
            this.lbl_poly_rowhouse.Location = new System.Drawing.Point(208, 513);
            this.lbl_poly_rowhouse.Name = "lbl_poly_rowhouse";
            this.lbl_poly_rowhouse.Size = new System.Drawing.Size(185, 15);
            // 
            // lbl_poly_libObject
            // 
            this.lbl_poly_libObject.Location = new System.Drawing.Point(208, 530);
            this.lbl_poly_libObject.Name = "lbl_poly_libObject";
            this.lbl_poly_libObject.Size = new System.Drawing.Size(185, 15);
            // 
            // btn_Convert_auto
            // 
            this.btn_Convert_auto.Location = new System.Drawing.Point(208, 568);
            this.btn_Convert_auto.Name = "btn_Convert_auto";
            this.btn_Convert_auto.Size = new System.Drawing.Size(185, 32);
            this.btn_Convert_auto.Text = "Conversion";
            this.btn_Convert_auto.UseVisualStyleBackColor = true;
            this.btn_Convert_auto.Click += new System.EventHandler(this.Convert_auto_Click);
            this.btn_Convert_auto.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Convert_auto_MouseDown);
            // 
            // panel_preview_finale
            // 
            this.panel_preview_finale.Controls.Add(this.pictB_preview_finale);
            this.panel_preview_finale.Location = new System.Drawing.Point(394, 3);
            this.panel_preview_finale.Name = "panel_preview_finale";
            this.panel_preview_finale.Size = new System.Drawing.Size(606, 606);
            this.panel_preview_finale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // pictB_preview_finale
            // 
            this.pictB_preview_finale.Location = new System.Drawing.Point(0, 0);
            this.pictB_preview_finale.Name = "pictB_preview_finale";
            this.pictB_preview_finale.Size = new System.Drawing.Size(606, 606);
            this.pictB_preview_finale.Click += new System.EventHandler(this.pictB_preview_finale_Click);
            this.pictB_preview_finale.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictB_preview_finale_MouseDown);
            this.pictB_preview_finale.MouseEnter += new System.EventHandler(this.pictB_preview_finale_MouseEnter);
            this.pictB_preview_finale.MouseLeave += new System.EventHandler(this.pictB_preview_finale_MouseLeave);
            this.pictB_preview_finale.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictB_preview_finale_MouseMove);
            this.pictB_preview_finale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictB_preview_finale_MouseUp);
            this.pictB_preview_finale.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictB_preview_finale_MouseWheel);
            this.pictB_preview_finale.Paint += new System.Windows.Forms.PaintEventHandler(this.pictB_preview_finale_Paint);
            // 
            // chkListB_Dossier_Mixage01
            // 
            this.chkListB_Dossier_Mixage01.Location = new System.Drawing.Point(3, 3);
            this.chkListB_Dossier_Mixage01.Name = "chkListB_Dossier_Mixage01";
            this.chkListB_Dossier_Mixage01.Size = new System.Drawing.Size(180, 154);
            this.chkListB_Dossier_Mixage01.CheckOnClick = true;
            this.chkListB_Dossier_Mixage01.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListB_Dossier_Mixage01_ItemCheck);
            this.chkListB_Dossier_Mixage01.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListB_Dossier_Mixage01_MouseUp);
            // 
            // btn_mix_dossier_checkall_01
            // 
            this.btn_mix_dossier_checkall_01.Location = new System.Drawing.Point(3, 161);
            this.btn_mix_dossier_checkall_01.Name = "btn_mix_dossier_checkall_01";
            this.btn_mix_dossier_checkall_01.Size = new System.Drawing.Size(44, 22);
            this.btn_mix_dossier_checkall_01.Text = "Tout";
            this.btn_mix_dossier_checkall_01.UseVisualStyleBackColor = true;
            this.btn_mix_dossier_checkall_01.Click += new System.EventHandler(this.btn_mix_dossier_checkall_01_Click);
            // 
            // btn_mix_dossier_checkNone_01
            // 
            this.btn_mix_dossier_checkNone_01.Location = new System.Drawing.Point(49, 161);
            this.btn_mix_dossier_checkNone_01.Name = "btn_mix_dossier_checkNone_01";
            this.btn_mix_dossier_checkNone_01.Size = new System.Drawing.Size(44, 22);
            this.btn_mix_dossier_checkNone_01.Text = "Aucun";
            this.btn_mix_dossier_checkNone_01.UseVisualStyleBackColor = true;
            this.btn_mix_dossier_checkNone_01.Click += new System.EventHandler(this.btn_mix_dossier_checkNone_01_Click);
            // 
            // btn_mix_dossier_param_01
            // 
            this.btn_mix_dossier_param_01.Location = new System.Drawing.Point(95, 161);
            this.btn_mix_dossier_param_01.Name = "btn_mix_dossier_param_01";
            this.btn_mix_dossier_param_01.Size = new System.Drawing.Size(44, 22);
            this.btn_mix_dossier_param_01.Text = "Types";
            this.btn_mix_dossier_param_01.UseVisualStyleBackColor = true;
            this.btn_mix_dossier_param_01.Click += new System.EventHandler(this.btn_mix_dossier_param_01_Click);
            // 
            // chkListB_Dossier_Mixage02
            // 
            this.chkListB_Dossier_Mixage02.Location = new System.Drawing.Point(3, 215);
            this.chkListB_Dossier_Mixage02.Name = "chkListB_Dossier_Mixage02";
            this.chkListB_Dossier_Mixage02.Size = new System.Drawing.Size(180, 154);
            this.chkListB_Dossier_Mixage02.CheckOnClick = true;
            this.chkListB_Dossier_Mixage02.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListB_Dossier_Mixage02_ItemCheck);
            this.chkListB_Dossier_Mixage02.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListB_Dossier_Mixage02_MouseUp);
            // 
            // btn_mix_dossier_checkall_02
            // 
            this.btn_mix_dossier_checkall_02.Location = new System.Drawing.Point(3, 373);
            this.btn_mix_dossier_checkall_02.Name = "btn_mix_dossier_checkall_02";
            this.btn_mix_dossier_checkall_02.Size = new System.Drawing.Size(44, 22);
            this.btn_mix_dossier_checkall_02.Text = "Tout";
            this.btn_mix_dossier_checkall_02.UseVisualStyleBackColor = true;
            this.btn_mix_dossier_checkall_02.Click += new System.EventHandler(this.btn_mix_dossier_checkall_02_Click);
            // 
            // btn_mix_dossier_checkNone_02
            // 
            this.btn_mix_dossier_checkNone_02.Location = new System.Drawing.Point(49, 373);
            this.btn_mix_dossier_checkNone_02.Name = "btn_mix_dossier_checkNone_02";
            this.btn_mix_dossier_checkNone_02.Size = new System.Drawing.Size(44, 22);
            this.btn_mix_dossier_checkNone_02.Text = "Aucun";
            this.btn_mix_dossier_checkNone_02.UseVisualStyleBackColor = true;
            this.btn_mix_dossier_checkNone_02.Click += new System.EventHandler(this.btn_mix_dossier_checkNone_02_Click);
            // 
            // btn_mix_dossier_param_02
            // 
            this.btn_mix_dossier_param_02.Location = new System.Drawing.Point(95, 373);
            this.btn_mix_dossier_param_02.Name = "btn_mix_dossier_param_02";
            this.btn_mix_dossier_param_02.Size = new System.Drawing.Size(44, 22);
            this.btn_mix_dossier_param_02.Text = "Types";
            this.btn_mix_dossier_param_02.UseVisualStyleBackColor = true;
            this.btn_mix_dossier_param_02.Click += new System.EventHandler(this.btn_mix_dossier_param_02_Click);
            // 
            // btn_mix_dossier_actual_01
            // 
            this.btn_mix_dossier_actual_01.Location = new System.Drawing.Point(141, 161);
            this.btn_mix_dossier_actual_01.Name = "btn_mix_dossier_actual_01";
            this.btn_mix_dossier_actual_01.Size = new System.Drawing.Size(42, 22);
            this.btn_mix_dossier_actual_01.Text = "Maj";
            this.btn_mix_dossier_actual_01.UseVisualStyleBackColor = true;
            this.btn_mix_dossier_actual_01.Click += new System.EventHandler(this.btn_mix_dossier_actual_01_Click);
            // 
            // bnt_mixage_1to2
            // 
            this.bnt_mixage_1to2.Location = new System.Drawing.Point(3, 187);
            this.bnt_mixage_1to2.Name = "bnt_mixage_1to2";
            this.bnt_mixage_1to2.Size = new System.Drawing.Size(88, 24);
            this.bnt_mixage_1to2.Text = "v Groupe 2";
            this.bnt_mixage_1to2.UseVisualStyleBackColor = true;
            this.bnt_mixage_1to2.Click += new System.EventHandler(this.bnt_mixage_1to2_Click);
            // 
            // bnt_mixage_2to1
            // 
            this.bnt_mixage_2to1.Location = new System.Drawing.Point(95, 187);
            this.bnt_mixage_2to1.Name = "bnt_mixage_2to1";
            this.bnt_mixage_2to1.Size = new System.Drawing.Size(88, 24);
            this.bnt_mixage_2to1.Text = "^ Groupe 1";
            this.bnt_mixage_2to1.UseVisualStyleBackColor = true;
            this.bnt_mixage_2to1.Click += new System.EventHandler(this.bnt_mixage_2to1_Click);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(3, 400);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(180, 15);
            this.label31.Text = "Fichiers communs # Tous les fichiers";
            this.label31.Visible = false;
            // 
            // cmb_choix_fichiers_mixage
            // 
            this.cmb_choix_fichiers_mixage.Location = new System.Drawing.Point(3, 400);
            this.cmb_choix_fichiers_mixage.Name = "cmb_choix_fichiers_mixage";
            this.cmb_choix_fichiers_mixage.Size = new System.Drawing.Size(180, 21);
            this.cmb_choix_fichiers_mixage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_choix_fichiers_mixage.Items.AddRange(new object[] {
            "Fichiers communs",
            "Tous les fichiers"});
            this.cmb_choix_fichiers_mixage.SelectedIndex = 0;
            this.cmb_choix_fichiers_mixage.SelectedIndexChanged += new System.EventHandler(this.cmb_choix_fichiers_mixage_SelectedIndexChanged);
            this.cmb_choix_fichiers_mixage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cmb_choix_fichiers_mixage_MouseUp);
            // 
            // chkListB_Fichiers_Mixage
            // 
            this.chkListB_Fichiers_Mixage.Location = new System.Drawing.Point(3, 425);
            this.chkListB_Fichiers_Mixage.Name = "chkListB_Fichiers_Mixage";
            this.chkListB_Fichiers_Mixage.Size = new System.Drawing.Size(180, 139);
            this.chkListB_Fichiers_Mixage.CheckOnClick = true;
            this.chkListB_Fichiers_Mixage.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListB_Fichiers_Mixage_ItemCheck);
            this.chkListB_Fichiers_Mixage.SelectedIndexChanged += new System.EventHandler(this.chkListB_Fichiers_Mixage_SelectedIndexChanged);
            // 
            // lbl_nb_fichiers_mix
            // 
            this.lbl_nb_fichiers_mix.Location = new System.Drawing.Point(3, 566);
            this.lbl_nb_fichiers_mix.Name = "lbl_nb_fichiers_mix";
            this.lbl_nb_fichiers_mix.Size = new System.Drawing.Size(180, 15);
            // 
            // btn_check_all_mix
            // 
            this.btn_check_all_mix.Location = new System.Drawing.Point(3, 582);
            this.btn_check_all_mix.Name = "btn_check_all_mix";
            this.btn_check_all_mix.Size = new System.Drawing.Size(58, 22);
            this.btn_check_all_mix.Text = "Tout";
            this.btn_check_all_mix.UseVisualStyleBackColor = true;
            this.btn_check_all_mix.Click += new System.EventHandler(this.btn_check_all_mix_Click);
            // 
            // btn_check_none_mix
            // 
            this.btn_check_none_mix.Location = new System.Drawing.Point(63, 582);
            this.btn_check_none_mix.Name = "btn_check_none_mix";
            this.btn_check_none_mix.Size = new System.Drawing.Size(58, 22);
            this.btn_check_none_mix.Text = "Aucun";
            this.btn_check_none_mix.UseVisualStyleBackColor = true;
            this.btn_check_none_mix.Click += new System.EventHandler(this.btn_check_none_mix_Click);
            // 
            // btn_check_inKml_mix
            // 
            this.btn_check_inKml_mix.Location = new System.Drawing.Point(123, 582);
            this.btn_check_inKml_mix.Name = "btn_check_inKml_mix";
            this.btn_check_inKml_mix.Size = new System.Drawing.Size(60, 22);
            this.btn_check_inKml_mix.Text = "KML";
            this.btn_check_inKml_mix.UseVisualStyleBackColor = true;
            this.btn_check_inKml_mix.Click += new System.EventHandler(this.btn_check_inKml_mix_Click);
            // 
            // pictB_preview_mix01
            // 
            this.pictB_preview_mix01.Location = new System.Drawing.Point(188, 3);
            this.pictB_preview_mix01.Name = "pictB_preview_mix01";
            this.pictB_preview_mix01.Size = new System.Drawing.Size(132, 132);
            this.pictB_preview_mix01.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // pictB_preview_mix02
            // 
            this.pictB_preview_mix02.Location = new System.Drawing.Point(188, 137);
            this.pictB_preview_mix02.Name = "pictB_preview_mix02";
            this.pictB_preview_mix02.Size = new System.Drawing.Size(132, 132);
            this.pictB_preview_mix02.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // pictB_preview_mix03
            // 
            this.pictB_preview_mix03.Location = new System.Drawing.Point(188, 271);
            this.pictB_preview_mix03.Name = "pictB_preview_mix03";
            this.pictB_preview_mix03.Size = new System.Drawing.Size(132, 132);
            this.pictB_preview_mix03.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // pictB_preview_mix04
            // 
            this.pictB_preview_mix04.Location = new System.Drawing.Point(188, 405);
            this.pictB_preview_mix04.Name = "pictB_preview_mix04";
            this.pictB_preview_mix04.Size = new System.Drawing.Size(132, 132);
            this.pictB_preview_mix04.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // rdB_jointure
            // 
            this.rdB_jointure.Location = new System.Drawing.Point(190, 541);
            this.rdB_jointure.Name = "rdB_jointure";
            this.rdB_jointure.Size = new System.Drawing.Size(183, 17);
            this.rdB_jointure.Text = "Merge/<dossier> (jointure)";
            this.rdB_jointure.UseVisualStyleBackColor = true;
            this.rdB_jointure.Checked = true;
            // 
            // rdB_rassembler
            // 
            this.rdB_rassembler.Location = new System.Drawing.Point(190, 560);
            this.rdB_rassembler.Name = "rdB_rassembler";
            this.rdB_rassembler.Size = new System.Drawing.Size(183, 30);
            this.rdB_rassembler.Text = "Merge/Resultats (rassembler)";
            this.rdB_rassembler.UseVisualStyleBackColor = true;
            // 
            // btn_mixage
            // 
            this.btn_mixage.Location = new System.Drawing.Point(188, 592);
            this.btn_mixage.Name = "btn_mixage";
            this.btn_mixage.Size = new System.Drawing.Size(185, 32);
            this.btn_mixage.Text = "Mixage";
            this.btn_mixage.UseVisualStyleBackColor = true;
            this.btn_mixage.Click += new System.EventHandler(this.btn_mixage_Click);
            this.btn_mixage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_mixage_MouseDown);
            // 
            // panel_previewmixage
            // 
            this.panel_previewmixage.Controls.Add(this.pictB_previewmixage);
            this.panel_previewmixage.Location = new System.Drawing.Point(376, 3);
            this.panel_previewmixage.Name = "panel_previewmixage";
            this.panel_previewmixage.Size = new System.Drawing.Size(621, 621);
            this.panel_previewmixage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // pictB_previewmixage
            // 
            this.pictB_previewmixage.Location = new System.Drawing.Point(0, 0);
            this.pictB_previewmixage.Name = "pictB_previewmixage";
            this.pictB_previewmixage.Size = new System.Drawing.Size(621, 621);
            this.pictB_previewmixage.Click += new System.EventHandler(this.pictB_previewmixage_Click);
            this.pictB_previewmixage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictB_previewmixage_MouseDown);
            this.pictB_previewmixage.MouseEnter += new System.EventHandler(this.pictB_previewmixage_MouseEnter);
            this.pictB_previewmixage.MouseLeave += new System.EventHandler(this.pictB_previewmixage_MouseLeave);
            this.pictB_previewmixage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictB_previewmixage_MouseMove);
            this.pictB_previewmixage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictB_previewmixage_MouseUp);
            this.pictB_previewmixage.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictB_previewmixage_MouseWheel);
            this.pictB_previewmixage.Paint += new System.Windows.Forms.PaintEventHandler(this.pictB_previewmixage_Paint);
            // 
            // tabCtrl_GUID
            // 
            this.tabCtrl_GUID.Controls.Add(this.tabPage_Guid_GenericBuilding);
            this.tabCtrl_GUID.Controls.Add(this.tabPage_Guid_PolyBuilding);
            this.tabCtrl_GUID.Controls.Add(this.tabPage_Guid_PolyVeget);
            this.tabCtrl_GUID.Controls.Add(this.tabPage_Guid_RectVeget);
            this.tabCtrl_GUID.Location = new System.Drawing.Point(3, 3);
            this.tabCtrl_GUID.Name = "tabCtrl_GUID";
            this.tabCtrl_GUID.Size = new System.Drawing.Size(990, 330);
            this.tabCtrl_GUID.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_PolyBuilding_SelectedIndexChanged);
            // 
            // tabPage_Guid_GenericBuilding
            // 
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.lbl_GenericBuilding_source);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.lbl_GenericBuilding_dest);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.chkB_building_rempl_Defaut);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.lbl_GenericBuilding_Defaut);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Nom_Defaut);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_guid_Defaut);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.btn_Guid_GenericBuilding_Defaut);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.chkB_building_rempl_01);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Nom_source_01);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Guid_source_01);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.btn_Guid_GenericBuilding_source_01);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Nom_dest_01);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Guid_dest_01);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.btn_Guid_GenericBuilding_dest_01);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.chkB_building_rempl_02);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Nom_source_02);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Guid_source_02);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.btn_Guid_GenericBuilding_source_02);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Nom_dest_02);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Guid_dest_02);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.btn_Guid_GenericBuilding_dest_02);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.chkB_building_rempl_03);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Nom_source_03);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Guid_source_03);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.btn_Guid_GenericBuilding_source_03);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Nom_dest_03);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Guid_dest_03);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.btn_Guid_GenericBuilding_dest_03);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.chkB_building_rempl_04);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Nom_source_04);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Guid_source_04);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.btn_Guid_GenericBuilding_source_04);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Nom_dest_04);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.txtB_Guid_GenericBuilding_Guid_dest_04);
            this.tabPage_Guid_GenericBuilding.Controls.Add(this.btn_Guid_GenericBuilding_dest_04);
            this.tabPage_Guid_GenericBuilding.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Guid_GenericBuilding.Name = "tabPage_Guid_GenericBuilding";
            this.tabPage_Guid_GenericBuilding.Size = new System.Drawing.Size(982, 304);
            this.tabPage_Guid_GenericBuilding.Text = "Generic building";
            // 
            // lbl_GenericBuilding_source
            // 
            this.lbl_GenericBuilding_source.Location = new System.Drawing.Point(30, 8);
            this.lbl_GenericBuilding_source.Name = "lbl_GenericBuilding_source";
            this.lbl_GenericBuilding_source.Size = new System.Drawing.Size(440, 15);
            this.lbl_GenericBuilding_source.Text = "Source (Nom / GUID)";
            // 
            // lbl_GenericBuilding_dest
            // 
            this.lbl_GenericBuilding_dest.Location = new System.Drawing.Point(500, 8);
            this.lbl_GenericBuilding_dest.Name = "lbl_GenericBuilding_dest";
            this.lbl_GenericBuilding_dest.Size = new System.Drawing.Size(440, 15);
            this.lbl_GenericBuilding_dest.Text = "Destination (Nom / GUID)";
            // 
            // chkB_building_rempl_Defaut
            // 
            this.chkB_building_rempl_Defaut.Location = new System.Drawing.Point(8, 32);
            this.chkB_building_rempl_Defaut.Name = "chkB_building_rempl_Defaut";
            this.chkB_building_rempl_Defaut.Size = new System.Drawing.Size(15, 14);
            this.chkB_building_rempl_Defaut.UseVisualStyleBackColor = true;
            // 
            // lbl_GenericBuilding_Defaut
            // 
            this.lbl_GenericBuilding_Defaut.Location = new System.Drawing.Point(30, 32);
            this.lbl_GenericBuilding_Defaut.Name = "lbl_GenericBuilding_Defaut";
            this.lbl_GenericBuilding_Defaut.Size = new System.Drawing.Size(200, 15);
            this.lbl_GenericBuilding_Defaut.Text = "GUID par defaut (GUID nul)";
            // 
            // txtB_Guid_GenericBuilding_Nom_Defaut
            // 
            this.txtB_Guid_GenericBuilding_Nom_Defaut.Location = new System.Drawing.Point(500, 30);
            this.txtB_Guid_GenericBuilding_Nom_Defaut.Name = "txtB_Guid_GenericBuilding_Nom_Defaut";
            this.txtB_Guid_GenericBuilding_Nom_Defaut.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_GenericBuilding_guid_Defaut
            // 
            this.txtB_Guid_GenericBuilding_guid_Defaut.Location = new System.Drawing.Point(684, 30);
            this.txtB_Guid_GenericBuilding_guid_Defaut.Name = "txtB_Guid_GenericBuilding_guid_Defaut";
            this.txtB_Guid_GenericBuilding_guid_Defaut.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_GenericBuilding_Defaut
            // 
            this.btn_Guid_GenericBuilding_Defaut.Location = new System.Drawing.Point(938, 29);
            this.btn_Guid_GenericBuilding_Defaut.Name = "btn_Guid_GenericBuilding_Defaut";
            this.btn_Guid_GenericBuilding_Defaut.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_GenericBuilding_Defaut.Text = "...";
            this.btn_Guid_GenericBuilding_Defaut.UseVisualStyleBackColor = true;
            this.btn_Guid_GenericBuilding_Defaut.Click += new System.EventHandler(this.btn_Guid_GenericBuilding_Defaut_Click);
            // 
            // chkB_building_rempl_01
            // 
            this.chkB_building_rempl_01.Location = new System.Drawing.Point(8, 62);
            this.chkB_building_rempl_01.Name = "chkB_building_rempl_01";
            this.chkB_building_rempl_01.Size = new System.Drawing.Size(15, 14);
            this.chkB_building_rempl_01.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_GenericBuilding_Nom_source_01
            // 
            this.txtB_Guid_GenericBuilding_Nom_source_01.Location = new System.Drawing.Point(30, 60);
            this.txtB_Guid_GenericBuilding_Nom_source_01.Name = "txtB_Guid_GenericBuilding_Nom_source_01";
            this.txtB_Guid_GenericBuilding_Nom_source_01.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_GenericBuilding_Guid_source_01
            // 
            this.txtB_Guid_GenericBuilding_Guid_source_01.Location = new System.Drawing.Point(184, 60);
            this.txtB_Guid_GenericBuilding_Guid_source_01.Name = "txtB_Guid_GenericBuilding_Guid_source_01";
            this.txtB_Guid_GenericBuilding_Guid_source_01.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_GenericBuilding_source_01
            // 
            this.btn_Guid_GenericBuilding_source_01.Location = new System.Drawing.Point(438, 59);
            this.btn_Guid_GenericBuilding_source_01.Name = "btn_Guid_GenericBuilding_source_01";
            this.btn_Guid_GenericBuilding_source_01.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_GenericBuilding_source_01.Text = "...";
            this.btn_Guid_GenericBuilding_source_01.UseVisualStyleBackColor = true;
            this.btn_Guid_GenericBuilding_source_01.Click += new System.EventHandler(this.btn_Guid_GenericBuilding_source_01_Click);
            // 
            // txtB_Guid_GenericBuilding_Nom_dest_01
            // 
            this.txtB_Guid_GenericBuilding_Nom_dest_01.Location = new System.Drawing.Point(500, 60);
            this.txtB_Guid_GenericBuilding_Nom_dest_01.Name = "txtB_Guid_GenericBuilding_Nom_dest_01";
            this.txtB_Guid_GenericBuilding_Nom_dest_01.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_GenericBuilding_Guid_dest_01
            // 
            this.txtB_Guid_GenericBuilding_Guid_dest_01.Location = new System.Drawing.Point(684, 60);
            this.txtB_Guid_GenericBuilding_Guid_dest_01.Name = "txtB_Guid_GenericBuilding_Guid_dest_01";
            this.txtB_Guid_GenericBuilding_Guid_dest_01.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_GenericBuilding_dest_01
            // 
            this.btn_Guid_GenericBuilding_dest_01.Location = new System.Drawing.Point(938, 59);
            this.btn_Guid_GenericBuilding_dest_01.Name = "btn_Guid_GenericBuilding_dest_01";
            this.btn_Guid_GenericBuilding_dest_01.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_GenericBuilding_dest_01.Text = "...";
            this.btn_Guid_GenericBuilding_dest_01.UseVisualStyleBackColor = true;
            this.btn_Guid_GenericBuilding_dest_01.Click += new System.EventHandler(this.btn_Guid_GenericBuilding_dest_01_Click);
            // 
            // chkB_building_rempl_02
            // 
            this.chkB_building_rempl_02.Location = new System.Drawing.Point(8, 92);
            this.chkB_building_rempl_02.Name = "chkB_building_rempl_02";
            this.chkB_building_rempl_02.Size = new System.Drawing.Size(15, 14);
            this.chkB_building_rempl_02.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_GenericBuilding_Nom_source_02
            // 
            this.txtB_Guid_GenericBuilding_Nom_source_02.Location = new System.Drawing.Point(30, 90);
            this.txtB_Guid_GenericBuilding_Nom_source_02.Name = "txtB_Guid_GenericBuilding_Nom_source_02";
            this.txtB_Guid_GenericBuilding_Nom_source_02.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_GenericBuilding_Guid_source_02
            // 
            this.txtB_Guid_GenericBuilding_Guid_source_02.Location = new System.Drawing.Point(184, 90);
            this.txtB_Guid_GenericBuilding_Guid_source_02.Name = "txtB_Guid_GenericBuilding_Guid_source_02";
            this.txtB_Guid_GenericBuilding_Guid_source_02.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_GenericBuilding_source_02
            // 
            this.btn_Guid_GenericBuilding_source_02.Location = new System.Drawing.Point(438, 89);
            this.btn_Guid_GenericBuilding_source_02.Name = "btn_Guid_GenericBuilding_source_02";
            this.btn_Guid_GenericBuilding_source_02.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_GenericBuilding_source_02.Text = "...";
            this.btn_Guid_GenericBuilding_source_02.UseVisualStyleBackColor = true;
            this.btn_Guid_GenericBuilding_source_02.Click += new System.EventHandler(this.btn_Guid_GenericBuilding_source_02_Click);
            // 
            // txtB_Guid_GenericBuilding_Nom_dest_02
            // 
            this.txtB_Guid_GenericBuilding_Nom_dest_02.Location = new System.Drawing.Point(500, 90);
            this.txtB_Guid_GenericBuilding_Nom_dest_02.Name = "txtB_Guid_GenericBuilding_Nom_dest_02";
            this.txtB_Guid_GenericBuilding_Nom_dest_02.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_GenericBuilding_Guid_dest_02
            // 
            this.txtB_Guid_GenericBuilding_Guid_dest_02.Location = new System.Drawing.Point(684, 90);
            this.txtB_Guid_GenericBuilding_Guid_dest_02.Name = "txtB_Guid_GenericBuilding_Guid_dest_02";
            this.txtB_Guid_GenericBuilding_Guid_dest_02.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_GenericBuilding_dest_02
            // 
            this.btn_Guid_GenericBuilding_dest_02.Location = new System.Drawing.Point(938, 89);
            this.btn_Guid_GenericBuilding_dest_02.Name = "btn_Guid_GenericBuilding_dest_02";
            this.btn_Guid_GenericBuilding_dest_02.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_GenericBuilding_dest_02.Text = "...";
            this.btn_Guid_GenericBuilding_dest_02.UseVisualStyleBackColor = true;
            this.btn_Guid_GenericBuilding_dest_02.Click += new System.EventHandler(this.btn_Guid_GenericBuilding_dest_02_Click);
            // 
            // chkB_building_rempl_03
            // 
            this.chkB_building_rempl_03.Location = new System.Drawing.Point(8, 122);
            this.chkB_building_rempl_03.Name = "chkB_building_rempl_03";
            this.chkB_building_rempl_03.Size = new System.Drawing.Size(15, 14);
            this.chkB_building_rempl_03.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_GenericBuilding_Nom_source_03
            // 
            this.txtB_Guid_GenericBuilding_Nom_source_03.Location = new System.Drawing.Point(30, 120);
            this.txtB_Guid_GenericBuilding_Nom_source_03.Name = "txtB_Guid_GenericBuilding_Nom_source_03";
            this.txtB_Guid_GenericBuilding_Nom_source_03.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_GenericBuilding_Guid_source_03
            // 
            this.txtB_Guid_GenericBuilding_Guid_source_03.Location = new System.Drawing.Point(184, 120);
            this.txtB_Guid_GenericBuilding_Guid_source_03.Name = "txtB_Guid_GenericBuilding_Guid_source_03";
            this.txtB_Guid_GenericBuilding_Guid_source_03.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_GenericBuilding_source_03
            // 
            this.btn_Guid_GenericBuilding_source_03.Location = new System.Drawing.Point(438, 119);
            this.btn_Guid_GenericBuilding_source_03.Name = "btn_Guid_GenericBuilding_source_03";
            this.btn_Guid_GenericBuilding_source_03.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_GenericBuilding_source_03.Text = "...";
            this.btn_Guid_GenericBuilding_source_03.UseVisualStyleBackColor = true;
            this.btn_Guid_GenericBuilding_source_03.Click += new System.EventHandler(this.btn_Guid_GenericBuilding_source_03_Click);
            // 
            // txtB_Guid_GenericBuilding_Nom_dest_03
            // 
            this.txtB_Guid_GenericBuilding_Nom_dest_03.Location = new System.Drawing.Point(500, 120);
            this.txtB_Guid_GenericBuilding_Nom_dest_03.Name = "txtB_Guid_GenericBuilding_Nom_dest_03";
            this.txtB_Guid_GenericBuilding_Nom_dest_03.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_GenericBuilding_Guid_dest_03
            // 
            this.txtB_Guid_GenericBuilding_Guid_dest_03.Location = new System.Drawing.Point(684, 120);
            this.txtB_Guid_GenericBuilding_Guid_dest_03.Name = "txtB_Guid_GenericBuilding_Guid_dest_03";
            this.txtB_Guid_GenericBuilding_Guid_dest_03.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_GenericBuilding_dest_03
            // 
            this.btn_Guid_GenericBuilding_dest_03.Location = new System.Drawing.Point(938, 119);
            this.btn_Guid_GenericBuilding_dest_03.Name = "btn_Guid_GenericBuilding_dest_03";
            this.btn_Guid_GenericBuilding_dest_03.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_GenericBuilding_dest_03.Text = "...";
            this.btn_Guid_GenericBuilding_dest_03.UseVisualStyleBackColor = true;
            this.btn_Guid_GenericBuilding_dest_03.Click += new System.EventHandler(this.btn_Guid_GenericBuilding_dest_03_Click);
            // 
            // chkB_building_rempl_04
            // 
            this.chkB_building_rempl_04.Location = new System.Drawing.Point(8, 152);
            this.chkB_building_rempl_04.Name = "chkB_building_rempl_04";
            this.chkB_building_rempl_04.Size = new System.Drawing.Size(15, 14);
            this.chkB_building_rempl_04.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_GenericBuilding_Nom_source_04
            // 
            this.txtB_Guid_GenericBuilding_Nom_source_04.Location = new System.Drawing.Point(30, 150);
            this.txtB_Guid_GenericBuilding_Nom_source_04.Name = "txtB_Guid_GenericBuilding_Nom_source_04";
            this.txtB_Guid_GenericBuilding_Nom_source_04.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_GenericBuilding_Guid_source_04
            // 
            this.txtB_Guid_GenericBuilding_Guid_source_04.Location = new System.Drawing.Point(184, 150);
            this.txtB_Guid_GenericBuilding_Guid_source_04.Name = "txtB_Guid_GenericBuilding_Guid_source_04";
            this.txtB_Guid_GenericBuilding_Guid_source_04.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_GenericBuilding_source_04
            // 
            this.btn_Guid_GenericBuilding_source_04.Location = new System.Drawing.Point(438, 149);
            this.btn_Guid_GenericBuilding_source_04.Name = "btn_Guid_GenericBuilding_source_04";
            this.btn_Guid_GenericBuilding_source_04.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_GenericBuilding_source_04.Text = "...";
            this.btn_Guid_GenericBuilding_source_04.UseVisualStyleBackColor = true;
            this.btn_Guid_GenericBuilding_source_04.Click += new System.EventHandler(this.btn_Guid_GenericBuilding_source_04_Click);
            // 
            // txtB_Guid_GenericBuilding_Nom_dest_04
            // 
            this.txtB_Guid_GenericBuilding_Nom_dest_04.Location = new System.Drawing.Point(500, 150);
            this.txtB_Guid_GenericBuilding_Nom_dest_04.Name = "txtB_Guid_GenericBuilding_Nom_dest_04";
            this.txtB_Guid_GenericBuilding_Nom_dest_04.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_GenericBuilding_Guid_dest_04
            // 
            this.txtB_Guid_GenericBuilding_Guid_dest_04.Location = new System.Drawing.Point(684, 150);
            this.txtB_Guid_GenericBuilding_Guid_dest_04.Name = "txtB_Guid_GenericBuilding_Guid_dest_04";
            this.txtB_Guid_GenericBuilding_Guid_dest_04.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_GenericBuilding_dest_04
            // 
            this.btn_Guid_GenericBuilding_dest_04.Location = new System.Drawing.Point(938, 149);
            this.btn_Guid_GenericBuilding_dest_04.Name = "btn_Guid_GenericBuilding_dest_04";
            this.btn_Guid_GenericBuilding_dest_04.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_GenericBuilding_dest_04.Text = "...";
            this.btn_Guid_GenericBuilding_dest_04.UseVisualStyleBackColor = true;
            this.btn_Guid_GenericBuilding_dest_04.Click += new System.EventHandler(this.btn_Guid_GenericBuilding_dest_04_Click);
            // 
            // tabPage_Guid_PolyBuilding
            // 
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.lbl_PolyBuilding_source);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.lbl_PolyBuilding_dest);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.chkB_PolyBuilding_rempl_Defaut);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.lbl_PolyBuilding_Defaut);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Nom_Defaut);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_guid_Defaut);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.btn_Guid_PolyBuilding_Defaut);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.chkB_PolyBuilding_rempl_01);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Nom_source_01);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Guid_source_01);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.btn_Guid_PolyBuilding_source_01);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Nom_dest_01);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Guid_dest_01);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.btn_Guid_PolyBuilding_dest_01);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.chkB_PolyBuilding_rempl_02);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Nom_source_02);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Guid_source_02);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.btn_Guid_PolyBuilding_source_02);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Nom_dest_02);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Guid_dest_02);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.btn_Guid_PolyBuilding_dest_02);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.chkB_PolyBuilding_rempl_03);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Nom_source_03);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Guid_source_03);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.btn_Guid_PolyBuilding_source_03);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Nom_dest_03);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Guid_dest_03);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.btn_Guid_PolyBuilding_dest_03);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.chkB_PolyBuilding_rempl_04);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Nom_source_04);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Guid_source_04);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.btn_Guid_PolyBuilding_source_04);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Nom_dest_04);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.txtB_Guid_PolyBuilding_Guid_dest_04);
            this.tabPage_Guid_PolyBuilding.Controls.Add(this.btn_Guid_PolyBuilding_dest_04);
            this.tabPage_Guid_PolyBuilding.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Guid_PolyBuilding.Name = "tabPage_Guid_PolyBuilding";
            this.tabPage_Guid_PolyBuilding.Size = new System.Drawing.Size(982, 304);
            this.tabPage_Guid_PolyBuilding.Text = "Poly building";
            // 
            // lbl_PolyBuilding_source
            // 
            this.lbl_PolyBuilding_source.Location = new System.Drawing.Point(30, 8);
            this.lbl_PolyBuilding_source.Name = "lbl_PolyBuilding_source";
            this.lbl_PolyBuilding_source.Size = new System.Drawing.Size(440, 15);
            this.lbl_PolyBuilding_source.Text = "Source (Nom / GUID)";
            // 
            // lbl_PolyBuilding_dest
            // 
            this.lbl_PolyBuilding_dest.Location = new System.Drawing.Point(500, 8);
            this.lbl_PolyBuilding_dest.Name = "lbl_PolyBuilding_dest";
            this.lbl_PolyBuilding_dest.Size = new System.Drawing.Size(440, 15);
            this.lbl_PolyBuilding_dest.Text = "Destination (Nom / GUID)";
            // 
            // chkB_PolyBuilding_rempl_Defaut
            // 
            this.chkB_PolyBuilding_rempl_Defaut.Location = new System.Drawing.Point(8, 32);
            this.chkB_PolyBuilding_rempl_Defaut.Name = "chkB_PolyBuilding_rempl_Defaut";
            this.chkB_PolyBuilding_rempl_Defaut.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyBuilding_rempl_Defaut.UseVisualStyleBackColor = true;
            // 
            // lbl_PolyBuilding_Defaut
            // 
            this.lbl_PolyBuilding_Defaut.Location = new System.Drawing.Point(30, 32);
            this.lbl_PolyBuilding_Defaut.Name = "lbl_PolyBuilding_Defaut";
            this.lbl_PolyBuilding_Defaut.Size = new System.Drawing.Size(200, 15);
            this.lbl_PolyBuilding_Defaut.Text = "GUID par defaut (GUID nul)";
            // 
            // txtB_Guid_PolyBuilding_Nom_Defaut
            // 
            this.txtB_Guid_PolyBuilding_Nom_Defaut.Location = new System.Drawing.Point(500, 30);
            this.txtB_Guid_PolyBuilding_Nom_Defaut.Name = "txtB_Guid_PolyBuilding_Nom_Defaut";
            this.txtB_Guid_PolyBuilding_Nom_Defaut.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyBuilding_guid_Defaut
            // 
            this.txtB_Guid_PolyBuilding_guid_Defaut.Location = new System.Drawing.Point(684, 30);
            this.txtB_Guid_PolyBuilding_guid_Defaut.Name = "txtB_Guid_PolyBuilding_guid_Defaut";
            this.txtB_Guid_PolyBuilding_guid_Defaut.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyBuilding_Defaut
            // 
            this.btn_Guid_PolyBuilding_Defaut.Location = new System.Drawing.Point(938, 29);
            this.btn_Guid_PolyBuilding_Defaut.Name = "btn_Guid_PolyBuilding_Defaut";
            this.btn_Guid_PolyBuilding_Defaut.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyBuilding_Defaut.Text = "...";
            this.btn_Guid_PolyBuilding_Defaut.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyBuilding_Defaut.Click += new System.EventHandler(this.btn_Guid_PolyBuilding_Defaut_Click);
            // 
            // chkB_PolyBuilding_rempl_01
            // 
            this.chkB_PolyBuilding_rempl_01.Location = new System.Drawing.Point(8, 62);
            this.chkB_PolyBuilding_rempl_01.Name = "chkB_PolyBuilding_rempl_01";
            this.chkB_PolyBuilding_rempl_01.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyBuilding_rempl_01.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_PolyBuilding_Nom_source_01
            // 
            this.txtB_Guid_PolyBuilding_Nom_source_01.Location = new System.Drawing.Point(30, 60);
            this.txtB_Guid_PolyBuilding_Nom_source_01.Name = "txtB_Guid_PolyBuilding_Nom_source_01";
            this.txtB_Guid_PolyBuilding_Nom_source_01.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_PolyBuilding_Guid_source_01
            // 
            this.txtB_Guid_PolyBuilding_Guid_source_01.Location = new System.Drawing.Point(184, 60);
            this.txtB_Guid_PolyBuilding_Guid_source_01.Name = "txtB_Guid_PolyBuilding_Guid_source_01";
            this.txtB_Guid_PolyBuilding_Guid_source_01.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyBuilding_source_01
            // 
            this.btn_Guid_PolyBuilding_source_01.Location = new System.Drawing.Point(438, 59);
            this.btn_Guid_PolyBuilding_source_01.Name = "btn_Guid_PolyBuilding_source_01";
            this.btn_Guid_PolyBuilding_source_01.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyBuilding_source_01.Text = "...";
            this.btn_Guid_PolyBuilding_source_01.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyBuilding_source_01.Click += new System.EventHandler(this.btn_Guid_PolyBuilding_source_01_Click);
            // 
            // txtB_Guid_PolyBuilding_Nom_dest_01
            // 
            this.txtB_Guid_PolyBuilding_Nom_dest_01.Location = new System.Drawing.Point(500, 60);
            this.txtB_Guid_PolyBuilding_Nom_dest_01.Name = "txtB_Guid_PolyBuilding_Nom_dest_01";
            this.txtB_Guid_PolyBuilding_Nom_dest_01.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyBuilding_Guid_dest_01
            // 
            this.txtB_Guid_PolyBuilding_Guid_dest_01.Location = new System.Drawing.Point(684, 60);
            this.txtB_Guid_PolyBuilding_Guid_dest_01.Name = "txtB_Guid_PolyBuilding_Guid_dest_01";
            this.txtB_Guid_PolyBuilding_Guid_dest_01.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyBuilding_dest_01
            // 
            this.btn_Guid_PolyBuilding_dest_01.Location = new System.Drawing.Point(938, 59);
            this.btn_Guid_PolyBuilding_dest_01.Name = "btn_Guid_PolyBuilding_dest_01";
            this.btn_Guid_PolyBuilding_dest_01.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyBuilding_dest_01.Text = "...";
            this.btn_Guid_PolyBuilding_dest_01.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyBuilding_dest_01.Click += new System.EventHandler(this.btn_Guid_PolyBuilding_dest_01_Click);
            // 
            // chkB_PolyBuilding_rempl_02
            // 
            this.chkB_PolyBuilding_rempl_02.Location = new System.Drawing.Point(8, 92);
            this.chkB_PolyBuilding_rempl_02.Name = "chkB_PolyBuilding_rempl_02";
            this.chkB_PolyBuilding_rempl_02.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyBuilding_rempl_02.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_PolyBuilding_Nom_source_02
            // 
            this.txtB_Guid_PolyBuilding_Nom_source_02.Location = new System.Drawing.Point(30, 90);
            this.txtB_Guid_PolyBuilding_Nom_source_02.Name = "txtB_Guid_PolyBuilding_Nom_source_02";
            this.txtB_Guid_PolyBuilding_Nom_source_02.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_PolyBuilding_Guid_source_02
            // 
            this.txtB_Guid_PolyBuilding_Guid_source_02.Location = new System.Drawing.Point(184, 90);
            this.txtB_Guid_PolyBuilding_Guid_source_02.Name = "txtB_Guid_PolyBuilding_Guid_source_02";
            this.txtB_Guid_PolyBuilding_Guid_source_02.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyBuilding_source_02
            // 
            this.btn_Guid_PolyBuilding_source_02.Location = new System.Drawing.Point(438, 89);
            this.btn_Guid_PolyBuilding_source_02.Name = "btn_Guid_PolyBuilding_source_02";
            this.btn_Guid_PolyBuilding_source_02.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyBuilding_source_02.Text = "...";
            this.btn_Guid_PolyBuilding_source_02.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyBuilding_source_02.Click += new System.EventHandler(this.btn_Guid_PolyBuilding_source_02_Click);
            // 
            // txtB_Guid_PolyBuilding_Nom_dest_02
            // 
            this.txtB_Guid_PolyBuilding_Nom_dest_02.Location = new System.Drawing.Point(500, 90);
            this.txtB_Guid_PolyBuilding_Nom_dest_02.Name = "txtB_Guid_PolyBuilding_Nom_dest_02";
            this.txtB_Guid_PolyBuilding_Nom_dest_02.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyBuilding_Guid_dest_02
            // 
            this.txtB_Guid_PolyBuilding_Guid_dest_02.Location = new System.Drawing.Point(684, 90);
            this.txtB_Guid_PolyBuilding_Guid_dest_02.Name = "txtB_Guid_PolyBuilding_Guid_dest_02";
            this.txtB_Guid_PolyBuilding_Guid_dest_02.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyBuilding_dest_02
            // 
            this.btn_Guid_PolyBuilding_dest_02.Location = new System.Drawing.Point(938, 89);
            this.btn_Guid_PolyBuilding_dest_02.Name = "btn_Guid_PolyBuilding_dest_02";
            this.btn_Guid_PolyBuilding_dest_02.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyBuilding_dest_02.Text = "...";
            this.btn_Guid_PolyBuilding_dest_02.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyBuilding_dest_02.Click += new System.EventHandler(this.btn_Guid_PolyBuilding_dest_02_Click);
            // 
            // chkB_PolyBuilding_rempl_03
            // 
            this.chkB_PolyBuilding_rempl_03.Location = new System.Drawing.Point(8, 122);
            this.chkB_PolyBuilding_rempl_03.Name = "chkB_PolyBuilding_rempl_03";
            this.chkB_PolyBuilding_rempl_03.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyBuilding_rempl_03.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_PolyBuilding_Nom_source_03
            // 
            this.txtB_Guid_PolyBuilding_Nom_source_03.Location = new System.Drawing.Point(30, 120);
            this.txtB_Guid_PolyBuilding_Nom_source_03.Name = "txtB_Guid_PolyBuilding_Nom_source_03";
            this.txtB_Guid_PolyBuilding_Nom_source_03.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_PolyBuilding_Guid_source_03
            // 
            this.txtB_Guid_PolyBuilding_Guid_source_03.Location = new System.Drawing.Point(184, 120);
            this.txtB_Guid_PolyBuilding_Guid_source_03.Name = "txtB_Guid_PolyBuilding_Guid_source_03";
            this.txtB_Guid_PolyBuilding_Guid_source_03.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyBuilding_source_03
            // 
            this.btn_Guid_PolyBuilding_source_03.Location = new System.Drawing.Point(438, 119);
            this.btn_Guid_PolyBuilding_source_03.Name = "btn_Guid_PolyBuilding_source_03";
            this.btn_Guid_PolyBuilding_source_03.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyBuilding_source_03.Text = "...";
            this.btn_Guid_PolyBuilding_source_03.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyBuilding_source_03.Click += new System.EventHandler(this.btn_Guid_PolyBuilding_source_03_Click);
            // 
            // txtB_Guid_PolyBuilding_Nom_dest_03
            // 
            this.txtB_Guid_PolyBuilding_Nom_dest_03.Location = new System.Drawing.Point(500, 120);
            this.txtB_Guid_PolyBuilding_Nom_dest_03.Name = "txtB_Guid_PolyBuilding_Nom_dest_03";
            this.txtB_Guid_PolyBuilding_Nom_dest_03.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyBuilding_Guid_dest_03
            // 
            this.txtB_Guid_PolyBuilding_Guid_dest_03.Location = new System.Drawing.Point(684, 120);
            this.txtB_Guid_PolyBuilding_Guid_dest_03.Name = "txtB_Guid_PolyBuilding_Guid_dest_03";
            this.txtB_Guid_PolyBuilding_Guid_dest_03.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyBuilding_dest_03
            // 
            this.btn_Guid_PolyBuilding_dest_03.Location = new System.Drawing.Point(938, 119);
            this.btn_Guid_PolyBuilding_dest_03.Name = "btn_Guid_PolyBuilding_dest_03";
            this.btn_Guid_PolyBuilding_dest_03.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyBuilding_dest_03.Text = "...";
            this.btn_Guid_PolyBuilding_dest_03.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyBuilding_dest_03.Click += new System.EventHandler(this.btn_Guid_PolyBuilding_dest_03_Click);
            // 
            // chkB_PolyBuilding_rempl_04
            // 
            this.chkB_PolyBuilding_rempl_04.Location = new System.Drawing.Point(8, 152);
            this.chkB_PolyBuilding_rempl_04.Name = "chkB_PolyBuilding_rempl_04";
            this.chkB_PolyBuilding_rempl_04.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyBuilding_rempl_04.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_PolyBuilding_Nom_source_04
            // 
            this.txtB_Guid_PolyBuilding_Nom_source_04.Location = new System.Drawing.Point(30, 150);
            this.txtB_Guid_PolyBuilding_Nom_source_04.Name = "txtB_Guid_PolyBuilding_Nom_source_04";
            this.txtB_Guid_PolyBuilding_Nom_source_04.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_PolyBuilding_Guid_source_04
            // 
            this.txtB_Guid_PolyBuilding_Guid_source_04.Location = new System.Drawing.Point(184, 150);
            this.txtB_Guid_PolyBuilding_Guid_source_04.Name = "txtB_Guid_PolyBuilding_Guid_source_04";
            this.txtB_Guid_PolyBuilding_Guid_source_04.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyBuilding_source_04
            // 
            this.btn_Guid_PolyBuilding_source_04.Location = new System.Drawing.Point(438, 149);
            this.btn_Guid_PolyBuilding_source_04.Name = "btn_Guid_PolyBuilding_source_04";
            this.btn_Guid_PolyBuilding_source_04.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyBuilding_source_04.Text = "...";
            this.btn_Guid_PolyBuilding_source_04.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyBuilding_source_04.Click += new System.EventHandler(this.btn_Guid_PolyBuilding_source_04_Click);
            // 
            // txtB_Guid_PolyBuilding_Nom_dest_04
            // 
            this.txtB_Guid_PolyBuilding_Nom_dest_04.Location = new System.Drawing.Point(500, 150);
            this.txtB_Guid_PolyBuilding_Nom_dest_04.Name = "txtB_Guid_PolyBuilding_Nom_dest_04";
            this.txtB_Guid_PolyBuilding_Nom_dest_04.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyBuilding_Guid_dest_04
            // 
            this.txtB_Guid_PolyBuilding_Guid_dest_04.Location = new System.Drawing.Point(684, 150);
            this.txtB_Guid_PolyBuilding_Guid_dest_04.Name = "txtB_Guid_PolyBuilding_Guid_dest_04";
            this.txtB_Guid_PolyBuilding_Guid_dest_04.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyBuilding_dest_04
            // 
            this.btn_Guid_PolyBuilding_dest_04.Location = new System.Drawing.Point(938, 149);
            this.btn_Guid_PolyBuilding_dest_04.Name = "btn_Guid_PolyBuilding_dest_04";
            this.btn_Guid_PolyBuilding_dest_04.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyBuilding_dest_04.Text = "...";
            this.btn_Guid_PolyBuilding_dest_04.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyBuilding_dest_04.Click += new System.EventHandler(this.btn_Guid_PolyBuilding_dest_04_Click);
            // 
            // tabPage_Guid_PolyVeget
            // 
            this.tabPage_Guid_PolyVeget.Controls.Add(this.lbl_PolyVeget_source);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.lbl_PolyVeget_dest);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.chkB_PolyVeget_rempl_Defaut);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.lbl_PolyVeget_Defaut);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Nom_Defaut);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_guid_Defaut);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.btn_Guid_PolyVeget_Defaut);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.chkB_PolyVeget_rempl_01);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Nom_source_01);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Guid_source_01);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.btn_Guid_PolyVeget_source_01);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Nom_dest_01);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Guid_dest_01);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.btn_Guid_PolyVeget_dest_01);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.chkB_PolyVeget_rempl_02);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Nom_source_02);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Guid_source_02);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.btn_Guid_PolyVeget_source_02);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Nom_dest_02);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Guid_dest_02);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.btn_Guid_PolyVeget_dest_02);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.chkB_PolyVeget_rempl_03);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Nom_source_03);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Guid_source_03);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.btn_Guid_PolyVeget_source_03);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Nom_dest_03);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Guid_dest_03);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.btn_Guid_PolyVeget_dest_03);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.chkB_PolyVeget_rempl_04);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Nom_source_04);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Guid_source_04);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.btn_Guid_PolyVeget_source_04);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Nom_dest_04);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.txtB_Guid_PolyVeget_Guid_dest_04);
            this.tabPage_Guid_PolyVeget.Controls.Add(this.btn_Guid_PolyVeget_dest_04);
            this.tabPage_Guid_PolyVeget.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Guid_PolyVeget.Name = "tabPage_Guid_PolyVeget";
            this.tabPage_Guid_PolyVeget.Size = new System.Drawing.Size(982, 304);
            this.tabPage_Guid_PolyVeget.Text = "Poly vegetation";
            // 
            // lbl_PolyVeget_source
            // 
            this.lbl_PolyVeget_source.Location = new System.Drawing.Point(30, 8);
            this.lbl_PolyVeget_source.Name = "lbl_PolyVeget_source";
            this.lbl_PolyVeget_source.Size = new System.Drawing.Size(440, 15);
            this.lbl_PolyVeget_source.Text = "Source (Nom / GUID)";
            // 
            // lbl_PolyVeget_dest
            // 
            this.lbl_PolyVeget_dest.Location = new System.Drawing.Point(500, 8);
            this.lbl_PolyVeget_dest.Name = "lbl_PolyVeget_dest";
            this.lbl_PolyVeget_dest.Size = new System.Drawing.Size(440, 15);
            this.lbl_PolyVeget_dest.Text = "Destination (Nom / GUID)";
            // 
            // chkB_PolyVeget_rempl_Defaut
            // 
            this.chkB_PolyVeget_rempl_Defaut.Location = new System.Drawing.Point(8, 32);
            this.chkB_PolyVeget_rempl_Defaut.Name = "chkB_PolyVeget_rempl_Defaut";
            this.chkB_PolyVeget_rempl_Defaut.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyVeget_rempl_Defaut.UseVisualStyleBackColor = true;
            // 
            // lbl_PolyVeget_Defaut
            // 
            this.lbl_PolyVeget_Defaut.Location = new System.Drawing.Point(30, 32);
            this.lbl_PolyVeget_Defaut.Name = "lbl_PolyVeget_Defaut";
            this.lbl_PolyVeget_Defaut.Size = new System.Drawing.Size(200, 15);
            this.lbl_PolyVeget_Defaut.Text = "GUID par defaut (GUID nul)";
            // 
            // txtB_Guid_PolyVeget_Nom_Defaut
            // 
            this.txtB_Guid_PolyVeget_Nom_Defaut.Location = new System.Drawing.Point(500, 30);
            this.txtB_Guid_PolyVeget_Nom_Defaut.Name = "txtB_Guid_PolyVeget_Nom_Defaut";
            this.txtB_Guid_PolyVeget_Nom_Defaut.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyVeget_guid_Defaut
            // 
            this.txtB_Guid_PolyVeget_guid_Defaut.Location = new System.Drawing.Point(684, 30);
            this.txtB_Guid_PolyVeget_guid_Defaut.Name = "txtB_Guid_PolyVeget_guid_Defaut";
            this.txtB_Guid_PolyVeget_guid_Defaut.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyVeget_Defaut
            // 
            this.btn_Guid_PolyVeget_Defaut.Location = new System.Drawing.Point(938, 29);
            this.btn_Guid_PolyVeget_Defaut.Name = "btn_Guid_PolyVeget_Defaut";
            this.btn_Guid_PolyVeget_Defaut.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyVeget_Defaut.Text = "...";
            this.btn_Guid_PolyVeget_Defaut.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyVeget_Defaut.Click += new System.EventHandler(this.btn_Guid_PolyVeget_Defaut_Click);
            // 
            // chkB_PolyVeget_rempl_01
            // 
            this.chkB_PolyVeget_rempl_01.Location = new System.Drawing.Point(8, 62);
            this.chkB_PolyVeget_rempl_01.Name = "chkB_PolyVeget_rempl_01";
            this.chkB_PolyVeget_rempl_01.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyVeget_rempl_01.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_PolyVeget_Nom_source_01
            // 
            this.txtB_Guid_PolyVeget_Nom_source_01.Location = new System.Drawing.Point(30, 60);
            this.txtB_Guid_PolyVeget_Nom_source_01.Name = "txtB_Guid_PolyVeget_Nom_source_01";
            this.txtB_Guid_PolyVeget_Nom_source_01.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_PolyVeget_Guid_source_01
            // 
            this.txtB_Guid_PolyVeget_Guid_source_01.Location = new System.Drawing.Point(184, 60);
            this.txtB_Guid_PolyVeget_Guid_source_01.Name = "txtB_Guid_PolyVeget_Guid_source_01";
            this.txtB_Guid_PolyVeget_Guid_source_01.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyVeget_source_01
            // 
            this.btn_Guid_PolyVeget_source_01.Location = new System.Drawing.Point(438, 59);
            this.btn_Guid_PolyVeget_source_01.Name = "btn_Guid_PolyVeget_source_01";
            this.btn_Guid_PolyVeget_source_01.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyVeget_source_01.Text = "...";
            this.btn_Guid_PolyVeget_source_01.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyVeget_source_01.Click += new System.EventHandler(this.btn_Guid_PolyVeget_source_01_Click);
            // 
            // txtB_Guid_PolyVeget_Nom_dest_01
            // 
            this.txtB_Guid_PolyVeget_Nom_dest_01.Location = new System.Drawing.Point(500, 60);
            this.txtB_Guid_PolyVeget_Nom_dest_01.Name = "txtB_Guid_PolyVeget_Nom_dest_01";
            this.txtB_Guid_PolyVeget_Nom_dest_01.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyVeget_Guid_dest_01
            // 
            this.txtB_Guid_PolyVeget_Guid_dest_01.Location = new System.Drawing.Point(684, 60);
            this.txtB_Guid_PolyVeget_Guid_dest_01.Name = "txtB_Guid_PolyVeget_Guid_dest_01";
            this.txtB_Guid_PolyVeget_Guid_dest_01.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyVeget_dest_01
            // 
            this.btn_Guid_PolyVeget_dest_01.Location = new System.Drawing.Point(938, 59);
            this.btn_Guid_PolyVeget_dest_01.Name = "btn_Guid_PolyVeget_dest_01";
            this.btn_Guid_PolyVeget_dest_01.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyVeget_dest_01.Text = "...";
            this.btn_Guid_PolyVeget_dest_01.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyVeget_dest_01.Click += new System.EventHandler(this.btn_Guid_PolyVeget_dest_01_Click);
            // 
            // chkB_PolyVeget_rempl_02
            // 
            this.chkB_PolyVeget_rempl_02.Location = new System.Drawing.Point(8, 92);
            this.chkB_PolyVeget_rempl_02.Name = "chkB_PolyVeget_rempl_02";
            this.chkB_PolyVeget_rempl_02.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyVeget_rempl_02.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_PolyVeget_Nom_source_02
            // 
            this.txtB_Guid_PolyVeget_Nom_source_02.Location = new System.Drawing.Point(30, 90);
            this.txtB_Guid_PolyVeget_Nom_source_02.Name = "txtB_Guid_PolyVeget_Nom_source_02";
            this.txtB_Guid_PolyVeget_Nom_source_02.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_PolyVeget_Guid_source_02
            // 
            this.txtB_Guid_PolyVeget_Guid_source_02.Location = new System.Drawing.Point(184, 90);
            this.txtB_Guid_PolyVeget_Guid_source_02.Name = "txtB_Guid_PolyVeget_Guid_source_02";
            this.txtB_Guid_PolyVeget_Guid_source_02.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyVeget_source_02
            // 
            this.btn_Guid_PolyVeget_source_02.Location = new System.Drawing.Point(438, 89);
            this.btn_Guid_PolyVeget_source_02.Name = "btn_Guid_PolyVeget_source_02";
            this.btn_Guid_PolyVeget_source_02.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyVeget_source_02.Text = "...";
            this.btn_Guid_PolyVeget_source_02.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyVeget_source_02.Click += new System.EventHandler(this.btn_Guid_PolyVeget_source_02_Click);
            // 
            // txtB_Guid_PolyVeget_Nom_dest_02
            // 
            this.txtB_Guid_PolyVeget_Nom_dest_02.Location = new System.Drawing.Point(500, 90);
            this.txtB_Guid_PolyVeget_Nom_dest_02.Name = "txtB_Guid_PolyVeget_Nom_dest_02";
            this.txtB_Guid_PolyVeget_Nom_dest_02.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyVeget_Guid_dest_02
            // 
            this.txtB_Guid_PolyVeget_Guid_dest_02.Location = new System.Drawing.Point(684, 90);
            this.txtB_Guid_PolyVeget_Guid_dest_02.Name = "txtB_Guid_PolyVeget_Guid_dest_02";
            this.txtB_Guid_PolyVeget_Guid_dest_02.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyVeget_dest_02
            // 
            this.btn_Guid_PolyVeget_dest_02.Location = new System.Drawing.Point(938, 89);
            this.btn_Guid_PolyVeget_dest_02.Name = "btn_Guid_PolyVeget_dest_02";
            this.btn_Guid_PolyVeget_dest_02.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyVeget_dest_02.Text = "...";
            this.btn_Guid_PolyVeget_dest_02.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyVeget_dest_02.Click += new System.EventHandler(this.btn_Guid_PolyVeget_dest_02_Click);
            // 
            // chkB_PolyVeget_rempl_03
            // 
            this.chkB_PolyVeget_rempl_03.Location = new System.Drawing.Point(8, 122);
            this.chkB_PolyVeget_rempl_03.Name = "chkB_PolyVeget_rempl_03";
            this.chkB_PolyVeget_rempl_03.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyVeget_rempl_03.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_PolyVeget_Nom_source_03
            // 
            this.txtB_Guid_PolyVeget_Nom_source_03.Location = new System.Drawing.Point(30, 120);
            this.txtB_Guid_PolyVeget_Nom_source_03.Name = "txtB_Guid_PolyVeget_Nom_source_03";
            this.txtB_Guid_PolyVeget_Nom_source_03.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_PolyVeget_Guid_source_03
            // 
            this.txtB_Guid_PolyVeget_Guid_source_03.Location = new System.Drawing.Point(184, 120);
            this.txtB_Guid_PolyVeget_Guid_source_03.Name = "txtB_Guid_PolyVeget_Guid_source_03";
            this.txtB_Guid_PolyVeget_Guid_source_03.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyVeget_source_03
            // 
            this.btn_Guid_PolyVeget_source_03.Location = new System.Drawing.Point(438, 119);
            this.btn_Guid_PolyVeget_source_03.Name = "btn_Guid_PolyVeget_source_03";
            this.btn_Guid_PolyVeget_source_03.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyVeget_source_03.Text = "...";
            this.btn_Guid_PolyVeget_source_03.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyVeget_source_03.Click += new System.EventHandler(this.btn_Guid_PolyVeget_source_03_Click);
            // 
            // txtB_Guid_PolyVeget_Nom_dest_03
            // 
            this.txtB_Guid_PolyVeget_Nom_dest_03.Location = new System.Drawing.Point(500, 120);
            this.txtB_Guid_PolyVeget_Nom_dest_03.Name = "txtB_Guid_PolyVeget_Nom_dest_03";
            this.txtB_Guid_PolyVeget_Nom_dest_03.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyVeget_Guid_dest_03
            // 
            this.txtB_Guid_PolyVeget_Guid_dest_03.Location = new System.Drawing.Point(684, 120);
            this.txtB_Guid_PolyVeget_Guid_dest_03.Name = "txtB_Guid_PolyVeget_Guid_dest_03";
            this.txtB_Guid_PolyVeget_Guid_dest_03.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyVeget_dest_03
            // 
            this.btn_Guid_PolyVeget_dest_03.Location = new System.Drawing.Point(938, 119);
            this.btn_Guid_PolyVeget_dest_03.Name = "btn_Guid_PolyVeget_dest_03";
            this.btn_Guid_PolyVeget_dest_03.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyVeget_dest_03.Text = "...";
            this.btn_Guid_PolyVeget_dest_03.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyVeget_dest_03.Click += new System.EventHandler(this.btn_Guid_PolyVeget_dest_03_Click);
            // 
            // chkB_PolyVeget_rempl_04
            // 
            this.chkB_PolyVeget_rempl_04.Location = new System.Drawing.Point(8, 152);
            this.chkB_PolyVeget_rempl_04.Name = "chkB_PolyVeget_rempl_04";
            this.chkB_PolyVeget_rempl_04.Size = new System.Drawing.Size(15, 14);
            this.chkB_PolyVeget_rempl_04.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_PolyVeget_Nom_source_04
            // 
            this.txtB_Guid_PolyVeget_Nom_source_04.Location = new System.Drawing.Point(30, 150);
            this.txtB_Guid_PolyVeget_Nom_source_04.Name = "txtB_Guid_PolyVeget_Nom_source_04";
            this.txtB_Guid_PolyVeget_Nom_source_04.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_PolyVeget_Guid_source_04
            // 
            this.txtB_Guid_PolyVeget_Guid_source_04.Location = new System.Drawing.Point(184, 150);
            this.txtB_Guid_PolyVeget_Guid_source_04.Name = "txtB_Guid_PolyVeget_Guid_source_04";
            this.txtB_Guid_PolyVeget_Guid_source_04.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyVeget_source_04
            // 
            this.btn_Guid_PolyVeget_source_04.Location = new System.Drawing.Point(438, 149);
            this.btn_Guid_PolyVeget_source_04.Name = "btn_Guid_PolyVeget_source_04";
            this.btn_Guid_PolyVeget_source_04.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyVeget_source_04.Text = "...";
            this.btn_Guid_PolyVeget_source_04.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyVeget_source_04.Click += new System.EventHandler(this.btn_Guid_PolyVeget_source_04_Click);
            // 
            // txtB_Guid_PolyVeget_Nom_dest_04
            // 
            this.txtB_Guid_PolyVeget_Nom_dest_04.Location = new System.Drawing.Point(500, 150);
            this.txtB_Guid_PolyVeget_Nom_dest_04.Name = "txtB_Guid_PolyVeget_Nom_dest_04";
            this.txtB_Guid_PolyVeget_Nom_dest_04.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_PolyVeget_Guid_dest_04
            // 
            this.txtB_Guid_PolyVeget_Guid_dest_04.Location = new System.Drawing.Point(684, 150);
            this.txtB_Guid_PolyVeget_Guid_dest_04.Name = "txtB_Guid_PolyVeget_Guid_dest_04";
            this.txtB_Guid_PolyVeget_Guid_dest_04.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_PolyVeget_dest_04
            // 
            this.btn_Guid_PolyVeget_dest_04.Location = new System.Drawing.Point(938, 149);
            this.btn_Guid_PolyVeget_dest_04.Name = "btn_Guid_PolyVeget_dest_04";
            this.btn_Guid_PolyVeget_dest_04.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_PolyVeget_dest_04.Text = "...";
            this.btn_Guid_PolyVeget_dest_04.UseVisualStyleBackColor = true;
            this.btn_Guid_PolyVeget_dest_04.Click += new System.EventHandler(this.btn_Guid_PolyVeget_dest_04_Click);
            // 
            // tabPage_Guid_RectVeget
            // 
            this.tabPage_Guid_RectVeget.Controls.Add(this.lbl_RectVeget_source);
            this.tabPage_Guid_RectVeget.Controls.Add(this.lbl_RectVeget_dest);
            this.tabPage_Guid_RectVeget.Controls.Add(this.chkB_RectVeget_rempl_Defaut);
            this.tabPage_Guid_RectVeget.Controls.Add(this.lbl_RectVeget_Defaut);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Nom_Defaut);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_guid_Defaut);
            this.tabPage_Guid_RectVeget.Controls.Add(this.btn_Guid_RectVeget_Defaut);
            this.tabPage_Guid_RectVeget.Controls.Add(this.chkB_RectVeget_rempl_01);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Nom_source_01);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Guid_source_01);
            this.tabPage_Guid_RectVeget.Controls.Add(this.btn_Guid_RectVeget_source_01);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Nom_dest_01);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Guid_dest_01);
            this.tabPage_Guid_RectVeget.Controls.Add(this.btn_Guid_RectVeget_dest_01);
            this.tabPage_Guid_RectVeget.Controls.Add(this.chkB_RectVeget_rempl_02);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Nom_source_02);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Guid_source_02);
            this.tabPage_Guid_RectVeget.Controls.Add(this.btn_Guid_RectVeget_source_02);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Nom_dest_02);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Guid_dest_02);
            this.tabPage_Guid_RectVeget.Controls.Add(this.btn_Guid_RectVeget_dest_02);
            this.tabPage_Guid_RectVeget.Controls.Add(this.chkB_RectVeget_rempl_03);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Nom_source_03);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Guid_source_03);
            this.tabPage_Guid_RectVeget.Controls.Add(this.btn_Guid_RectVeget_source_03);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Nom_dest_03);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Guid_dest_03);
            this.tabPage_Guid_RectVeget.Controls.Add(this.btn_Guid_RectVeget_dest_03);
            this.tabPage_Guid_RectVeget.Controls.Add(this.chkB_RectVeget_rempl_04);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Nom_source_04);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Guid_source_04);
            this.tabPage_Guid_RectVeget.Controls.Add(this.btn_Guid_RectVeget_source_04);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Nom_dest_04);
            this.tabPage_Guid_RectVeget.Controls.Add(this.txtB_Guid_RectVeget_Guid_dest_04);
            this.tabPage_Guid_RectVeget.Controls.Add(this.btn_Guid_RectVeget_dest_04);
            this.tabPage_Guid_RectVeget.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Guid_RectVeget.Name = "tabPage_Guid_RectVeget";
            this.tabPage_Guid_RectVeget.Size = new System.Drawing.Size(982, 304);
            this.tabPage_Guid_RectVeget.Text = "Rect vegetation";
            // 
            // lbl_RectVeget_source
            // 
            this.lbl_RectVeget_source.Location = new System.Drawing.Point(30, 8);
            this.lbl_RectVeget_source.Name = "lbl_RectVeget_source";
            this.lbl_RectVeget_source.Size = new System.Drawing.Size(440, 15);
            this.lbl_RectVeget_source.Text = "Source (Nom / GUID)";
            // 
            // lbl_RectVeget_dest
            // 
            this.lbl_RectVeget_dest.Location = new System.Drawing.Point(500, 8);
            this.lbl_RectVeget_dest.Name = "lbl_RectVeget_dest";
            this.lbl_RectVeget_dest.Size = new System.Drawing.Size(440, 15);
            this.lbl_RectVeget_dest.Text = "Destination (Nom / GUID)";
            // 
            // chkB_RectVeget_rempl_Defaut
            // 
            this.chkB_RectVeget_rempl_Defaut.Location = new System.Drawing.Point(8, 32);
            this.chkB_RectVeget_rempl_Defaut.Name = "chkB_RectVeget_rempl_Defaut";
            this.chkB_RectVeget_rempl_Defaut.Size = new System.Drawing.Size(15, 14);
            this.chkB_RectVeget_rempl_Defaut.UseVisualStyleBackColor = true;
            // 
            // lbl_RectVeget_Defaut
            // 
            this.lbl_RectVeget_Defaut.Location = new System.Drawing.Point(30, 32);
            this.lbl_RectVeget_Defaut.Name = "lbl_RectVeget_Defaut";
            this.lbl_RectVeget_Defaut.Size = new System.Drawing.Size(200, 15);
            this.lbl_RectVeget_Defaut.Text = "GUID par defaut (GUID nul)";
            // 
            // txtB_Guid_RectVeget_Nom_Defaut
            // 
            this.txtB_Guid_RectVeget_Nom_Defaut.Location = new System.Drawing.Point(500, 30);
            this.txtB_Guid_RectVeget_Nom_Defaut.Name = "txtB_Guid_RectVeget_Nom_Defaut";
            this.txtB_Guid_RectVeget_Nom_Defaut.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_RectVeget_guid_Defaut
            // 
            this.txtB_Guid_RectVeget_guid_Defaut.Location = new System.Drawing.Point(684, 30);
            this.txtB_Guid_RectVeget_guid_Defaut.Name = "txtB_Guid_RectVeget_guid_Defaut";
            this.txtB_Guid_RectVeget_guid_Defaut.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_RectVeget_Defaut
            // 
            this.btn_Guid_RectVeget_Defaut.Location = new System.Drawing.Point(938, 29);
            this.btn_Guid_RectVeget_Defaut.Name = "btn_Guid_RectVeget_Defaut";
            this.btn_Guid_RectVeget_Defaut.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_RectVeget_Defaut.Text = "...";
            this.btn_Guid_RectVeget_Defaut.UseVisualStyleBackColor = true;
            this.btn_Guid_RectVeget_Defaut.Click += new System.EventHandler(this.btn_Guid_RectVeget_Defaut_Click);
            // 
            // chkB_RectVeget_rempl_01
            // 
            this.chkB_RectVeget_rempl_01.Location = new System.Drawing.Point(8, 62);
            this.chkB_RectVeget_rempl_01.Name = "chkB_RectVeget_rempl_01";
            this.chkB_RectVeget_rempl_01.Size = new System.Drawing.Size(15, 14);
            this.chkB_RectVeget_rempl_01.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_RectVeget_Nom_source_01
            // 
            this.txtB_Guid_RectVeget_Nom_source_01.Location = new System.Drawing.Point(30, 60);
            this.txtB_Guid_RectVeget_Nom_source_01.Name = "txtB_Guid_RectVeget_Nom_source_01";
            this.txtB_Guid_RectVeget_Nom_source_01.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_RectVeget_Guid_source_01
            // 
            this.txtB_Guid_RectVeget_Guid_source_01.Location = new System.Drawing.Point(184, 60);
            this.txtB_Guid_RectVeget_Guid_source_01.Name = "txtB_Guid_RectVeget_Guid_source_01";
            this.txtB_Guid_RectVeget_Guid_source_01.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_RectVeget_source_01
            // 
            this.btn_Guid_RectVeget_source_01.Location = new System.Drawing.Point(438, 59);
            this.btn_Guid_RectVeget_source_01.Name = "btn_Guid_RectVeget_source_01";
            this.btn_Guid_RectVeget_source_01.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_RectVeget_source_01.Text = "...";
            this.btn_Guid_RectVeget_source_01.UseVisualStyleBackColor = true;
            this.btn_Guid_RectVeget_source_01.Click += new System.EventHandler(this.btn_Guid_RectVeget_source_01_Click);
            // 
            // txtB_Guid_RectVeget_Nom_dest_01
            // 
            this.txtB_Guid_RectVeget_Nom_dest_01.Location = new System.Drawing.Point(500, 60);
            this.txtB_Guid_RectVeget_Nom_dest_01.Name = "txtB_Guid_RectVeget_Nom_dest_01";
            this.txtB_Guid_RectVeget_Nom_dest_01.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_RectVeget_Guid_dest_01
            // 
            this.txtB_Guid_RectVeget_Guid_dest_01.Location = new System.Drawing.Point(684, 60);
            this.txtB_Guid_RectVeget_Guid_dest_01.Name = "txtB_Guid_RectVeget_Guid_dest_01";
            this.txtB_Guid_RectVeget_Guid_dest_01.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_RectVeget_dest_01
            // 
            this.btn_Guid_RectVeget_dest_01.Location = new System.Drawing.Point(938, 59);
            this.btn_Guid_RectVeget_dest_01.Name = "btn_Guid_RectVeget_dest_01";
            this.btn_Guid_RectVeget_dest_01.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_RectVeget_dest_01.Text = "...";
            this.btn_Guid_RectVeget_dest_01.UseVisualStyleBackColor = true;
            this.btn_Guid_RectVeget_dest_01.Click += new System.EventHandler(this.btn_Guid_RectVeget_dest_01_Click);
            // 
            // chkB_RectVeget_rempl_02
            // 
            this.chkB_RectVeget_rempl_02.Location = new System.Drawing.Point(8, 92);
            this.chkB_RectVeget_rempl_02.Name = "chkB_RectVeget_rempl_02";
            this.chkB_RectVeget_rempl_02.Size = new System.Drawing.Size(15, 14);
            this.chkB_RectVeget_rempl_02.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_RectVeget_Nom_source_02
            // 
            this.txtB_Guid_RectVeget_Nom_source_02.Location = new System.Drawing.Point(30, 90);
            this.txtB_Guid_RectVeget_Nom_source_02.Name = "txtB_Guid_RectVeget_Nom_source_02";
            this.txtB_Guid_RectVeget_Nom_source_02.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_RectVeget_Guid_source_02
            // 
            this.txtB_Guid_RectVeget_Guid_source_02.Location = new System.Drawing.Point(184, 90);
            this.txtB_Guid_RectVeget_Guid_source_02.Name = "txtB_Guid_RectVeget_Guid_source_02";
            this.txtB_Guid_RectVeget_Guid_source_02.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_RectVeget_source_02
            // 
            this.btn_Guid_RectVeget_source_02.Location = new System.Drawing.Point(438, 89);
            this.btn_Guid_RectVeget_source_02.Name = "btn_Guid_RectVeget_source_02";
            this.btn_Guid_RectVeget_source_02.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_RectVeget_source_02.Text = "...";
            this.btn_Guid_RectVeget_source_02.UseVisualStyleBackColor = true;
            this.btn_Guid_RectVeget_source_02.Click += new System.EventHandler(this.btn_Guid_RectVeget_source_02_Click);
            // 
            // txtB_Guid_RectVeget_Nom_dest_02
            // 
            this.txtB_Guid_RectVeget_Nom_dest_02.Location = new System.Drawing.Point(500, 90);
            this.txtB_Guid_RectVeget_Nom_dest_02.Name = "txtB_Guid_RectVeget_Nom_dest_02";
            this.txtB_Guid_RectVeget_Nom_dest_02.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_RectVeget_Guid_dest_02
            // 
            this.txtB_Guid_RectVeget_Guid_dest_02.Location = new System.Drawing.Point(684, 90);
            this.txtB_Guid_RectVeget_Guid_dest_02.Name = "txtB_Guid_RectVeget_Guid_dest_02";
            this.txtB_Guid_RectVeget_Guid_dest_02.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_RectVeget_dest_02
            // 
            this.btn_Guid_RectVeget_dest_02.Location = new System.Drawing.Point(938, 89);
            this.btn_Guid_RectVeget_dest_02.Name = "btn_Guid_RectVeget_dest_02";
            this.btn_Guid_RectVeget_dest_02.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_RectVeget_dest_02.Text = "...";
            this.btn_Guid_RectVeget_dest_02.UseVisualStyleBackColor = true;
            this.btn_Guid_RectVeget_dest_02.Click += new System.EventHandler(this.btn_Guid_RectVeget_dest_02_Click);
            // 
            // chkB_RectVeget_rempl_03
            // 
            this.chkB_RectVeget_rempl_03.Location = new System.Drawing.Point(8, 122);
            this.chkB_RectVeget_rempl_03.Name = "chkB_RectVeget_rempl_03";
            this.chkB_RectVeget_rempl_03.Size = new System.Drawing.Size(15, 14);
            this.chkB_RectVeget_rempl_03.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_RectVeget_Nom_source_03
            // 
            this.txtB_Guid_RectVeget_Nom_source_03.Location = new System.Drawing.Point(30, 120);
            this.txtB_Guid_RectVeget_Nom_source_03.Name = "txtB_Guid_RectVeget_Nom_source_03";
            this.txtB_Guid_RectVeget_Nom_source_03.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_RectVeget_Guid_source_03
            // 
            this.txtB_Guid_RectVeget_Guid_source_03.Location = new System.Drawing.Point(184, 120);
            this.txtB_Guid_RectVeget_Guid_source_03.Name = "txtB_Guid_RectVeget_Guid_source_03";
            this.txtB_Guid_RectVeget_Guid_source_03.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_RectVeget_source_03
            // 
            this.btn_Guid_RectVeget_source_03.Location = new System.Drawing.Point(438, 119);
            this.btn_Guid_RectVeget_source_03.Name = "btn_Guid_RectVeget_source_03";
            this.btn_Guid_RectVeget_source_03.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_RectVeget_source_03.Text = "...";
            this.btn_Guid_RectVeget_source_03.UseVisualStyleBackColor = true;
            this.btn_Guid_RectVeget_source_03.Click += new System.EventHandler(this.btn_Guid_RectVeget_source_03_Click);
            // 
            // txtB_Guid_RectVeget_Nom_dest_03
            // 
            this.txtB_Guid_RectVeget_Nom_dest_03.Location = new System.Drawing.Point(500, 120);
            this.txtB_Guid_RectVeget_Nom_dest_03.Name = "txtB_Guid_RectVeget_Nom_dest_03";
            this.txtB_Guid_RectVeget_Nom_dest_03.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_RectVeget_Guid_dest_03
            // 
            this.txtB_Guid_RectVeget_Guid_dest_03.Location = new System.Drawing.Point(684, 120);
            this.txtB_Guid_RectVeget_Guid_dest_03.Name = "txtB_Guid_RectVeget_Guid_dest_03";
            this.txtB_Guid_RectVeget_Guid_dest_03.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_RectVeget_dest_03
            // 
            this.btn_Guid_RectVeget_dest_03.Location = new System.Drawing.Point(938, 119);
            this.btn_Guid_RectVeget_dest_03.Name = "btn_Guid_RectVeget_dest_03";
            this.btn_Guid_RectVeget_dest_03.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_RectVeget_dest_03.Text = "...";
            this.btn_Guid_RectVeget_dest_03.UseVisualStyleBackColor = true;
            this.btn_Guid_RectVeget_dest_03.Click += new System.EventHandler(this.btn_Guid_RectVeget_dest_03_Click);
            // 
            // chkB_RectVeget_rempl_04
            // 
            this.chkB_RectVeget_rempl_04.Location = new System.Drawing.Point(8, 152);
            this.chkB_RectVeget_rempl_04.Name = "chkB_RectVeget_rempl_04";
            this.chkB_RectVeget_rempl_04.Size = new System.Drawing.Size(15, 14);
            this.chkB_RectVeget_rempl_04.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_RectVeget_Nom_source_04
            // 
            this.txtB_Guid_RectVeget_Nom_source_04.Location = new System.Drawing.Point(30, 150);
            this.txtB_Guid_RectVeget_Nom_source_04.Name = "txtB_Guid_RectVeget_Nom_source_04";
            this.txtB_Guid_RectVeget_Nom_source_04.Size = new System.Drawing.Size(150, 20);
            // 
            // txtB_Guid_RectVeget_Guid_source_04
            // 
            this.txtB_Guid_RectVeget_Guid_source_04.Location = new System.Drawing.Point(184, 150);
            this.txtB_Guid_RectVeget_Guid_source_04.Name = "txtB_Guid_RectVeget_Guid_source_04";
            this.txtB_Guid_RectVeget_Guid_source_04.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_RectVeget_source_04
            // 
            this.btn_Guid_RectVeget_source_04.Location = new System.Drawing.Point(438, 149);
            this.btn_Guid_RectVeget_source_04.Name = "btn_Guid_RectVeget_source_04";
            this.btn_Guid_RectVeget_source_04.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_RectVeget_source_04.Text = "...";
            this.btn_Guid_RectVeget_source_04.UseVisualStyleBackColor = true;
            this.btn_Guid_RectVeget_source_04.Click += new System.EventHandler(this.btn_Guid_RectVeget_source_04_Click);
            // 
            // txtB_Guid_RectVeget_Nom_dest_04
            // 
            this.txtB_Guid_RectVeget_Nom_dest_04.Location = new System.Drawing.Point(500, 150);
            this.txtB_Guid_RectVeget_Nom_dest_04.Name = "txtB_Guid_RectVeget_Nom_dest_04";
            this.txtB_Guid_RectVeget_Nom_dest_04.Size = new System.Drawing.Size(180, 20);
            // 
            // txtB_Guid_RectVeget_Guid_dest_04
            // 
            this.txtB_Guid_RectVeget_Guid_dest_04.Location = new System.Drawing.Point(684, 150);
            this.txtB_Guid_RectVeget_Guid_dest_04.Name = "txtB_Guid_RectVeget_Guid_dest_04";
            this.txtB_Guid_RectVeget_Guid_dest_04.Size = new System.Drawing.Size(250, 20);
            // 
            // btn_Guid_RectVeget_dest_04
            // 
            this.btn_Guid_RectVeget_dest_04.Location = new System.Drawing.Point(938, 149);
            this.btn_Guid_RectVeget_dest_04.Name = "btn_Guid_RectVeget_dest_04";
            this.btn_Guid_RectVeget_dest_04.Size = new System.Drawing.Size(30, 22);
            this.btn_Guid_RectVeget_dest_04.Text = "...";
            this.btn_Guid_RectVeget_dest_04.UseVisualStyleBackColor = true;
            this.btn_Guid_RectVeget_dest_04.Click += new System.EventHandler(this.btn_Guid_RectVeget_dest_04_Click);
            // 
            // chkB_Fichier_Rempl
            // 
            this.chkB_Fichier_Rempl.Location = new System.Drawing.Point(8, 340);
            this.chkB_Fichier_Rempl.Name = "chkB_Fichier_Rempl";
            this.chkB_Fichier_Rempl.Size = new System.Drawing.Size(300, 17);
            this.chkB_Fichier_Rempl.Text = "Remplacement par fichier (*_rempl.cfg)";
            this.chkB_Fichier_Rempl.UseVisualStyleBackColor = true;
            this.chkB_Fichier_Rempl.CheckedChanged += new System.EventHandler(this.chkB_Fichier_Rempl_CheckedChanged);
            // 
            // chkListB_Replace
            // 
            this.chkListB_Replace.Location = new System.Drawing.Point(8, 362);
            this.chkListB_Replace.Name = "chkListB_Replace";
            this.chkListB_Replace.Size = new System.Drawing.Size(300, 229);
            this.chkListB_Replace.CheckOnClick = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 686);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(150, 16);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // toolTip1
            // 
            // 
            // Form_principale
            // 
            this.ClientSize = new System.Drawing.Size(1008, 708);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabCtrl_principale);
            this.Controls.Add(this.btn_about);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_Guid_List);
            this.Controls.Add(this.btn_export_kml_map);
            this.Controls.Add(this.btn_status_form);
            this.Controls.Add(this.btn_parametres_FS9);
            this.Controls.Add(this.btn_Limit);
            this.Controls.Add(this.bnt_Groupe_pref);
            this.Controls.Add(this.btn_parametres);
            this.Name = "Form_principale";
            this.Text = "AGN Merge Tool";
            this.Load += new System.EventHandler(this.Form_principale_Load);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(0, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_avant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_Masque)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_finale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_mix01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_mix02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_mix03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_preview_mix04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictB_previewmixage)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.tabPage_Guid_RectVeget.ResumeLayout(false);
            this.tabPage_Guid_PolyVeget.ResumeLayout(false);
            this.tabPage_Guid_PolyBuilding.ResumeLayout(false);
            this.tabPage_Guid_GenericBuilding.ResumeLayout(false);
            this.tabCtrl_GUID.ResumeLayout(false);
            this.panel_previewmixage.ResumeLayout(false);
            this.panel_preview_finale.ResumeLayout(false);
            this.panel_preview_avant.ResumeLayout(false);
            this.tabPage_Dossier_3.ResumeLayout(false);
            this.tabPage_Dossier_2.ResumeLayout(false);
            this.tabPage_Dossier_1.ResumeLayout(false);
            this.tabControl_Dossier.ResumeLayout(false);
            this.tabPage_GUID.ResumeLayout(false);
            this.tabPage_Mixage.ResumeLayout(false);
            this.tabPage_Conversion.ResumeLayout(false);
            this.tabCtrl_principale.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Button btn_parametres;
        internal System.Windows.Forms.Button bnt_Groupe_pref;
        internal System.Windows.Forms.Button btn_Limit;
        internal System.Windows.Forms.Button btn_parametres_FS9;
        internal System.Windows.Forms.Button btn_status_form;
        internal System.Windows.Forms.Button btn_export_kml_map;
        internal System.Windows.Forms.Button btn_Guid_List;
        internal System.Windows.Forms.Button button1;
        internal System.Windows.Forms.Button button2;
        internal System.Windows.Forms.Button btn_about;
        internal System.Windows.Forms.TabControl tabCtrl_principale;
        internal System.Windows.Forms.TabPage tabPage_Conversion;
        internal System.Windows.Forms.TabPage tabPage_Mixage;
        internal System.Windows.Forms.TabPage tabPage_GUID;
        internal System.Windows.Forms.TabControl tabControl_Dossier;
        internal System.Windows.Forms.TabPage tabPage_Dossier_1;
        internal System.Windows.Forms.TabPage tabPage_Dossier_2;
        internal System.Windows.Forms.TabPage tabPage_Dossier_3;
        internal System.Windows.Forms.CheckedListBox chkListB_Dossier_Conv;
        internal System.Windows.Forms.Button btn_dossier_checkAll;
        internal System.Windows.Forms.Button btn_dossier_checkNone;
        internal System.Windows.Forms.Button btn_dossier_actual;
        internal System.Windows.Forms.CheckedListBox chkListB_Fichiers_Conv;
        internal System.Windows.Forms.Label lbl_nb_fichiers;
        internal System.Windows.Forms.Button btn_fichier_checkAll;
        internal System.Windows.Forms.Button btn_fichier_checkNone;
        internal System.Windows.Forms.Button btn_fichier_checkInKml_conv;
        internal System.Windows.Forms.Button btn_Copy;
        internal System.Windows.Forms.Panel panel_preview_avant;
        internal System.Windows.Forms.PictureBox pictB_preview_avant;
        internal System.Windows.Forms.PictureBox pictB_Masque;
        internal System.Windows.Forms.Label lbl_coord_dalle_conv;
        internal System.Windows.Forms.Label lbl_poly_global;
        internal System.Windows.Forms.Label lbl_poly_polyveget;
        internal System.Windows.Forms.Label lbl_poly_rectveget;
        internal System.Windows.Forms.Label lbl_poly_genBuild;
        internal System.Windows.Forms.Label lbl_poly_polyBuild;
        internal System.Windows.Forms.Label lbl_poly_rowhouse;
        internal System.Windows.Forms.Label lbl_poly_libObject;
        internal System.Windows.Forms.Button btn_Convert_auto;
        internal System.Windows.Forms.Panel panel_preview_finale;
        internal System.Windows.Forms.PictureBox pictB_preview_finale;
        internal System.Windows.Forms.CheckedListBox chkListB_Dossier_Mixage01;
        internal System.Windows.Forms.Button btn_mix_dossier_checkall_01;
        internal System.Windows.Forms.Button btn_mix_dossier_checkNone_01;
        internal System.Windows.Forms.Button btn_mix_dossier_param_01;
        internal System.Windows.Forms.CheckedListBox chkListB_Dossier_Mixage02;
        internal System.Windows.Forms.Button btn_mix_dossier_checkall_02;
        internal System.Windows.Forms.Button btn_mix_dossier_checkNone_02;
        internal System.Windows.Forms.Button btn_mix_dossier_param_02;
        internal System.Windows.Forms.Button btn_mix_dossier_actual_01;
        internal System.Windows.Forms.Button bnt_mixage_1to2;
        internal System.Windows.Forms.Button bnt_mixage_2to1;
        internal System.Windows.Forms.Label label31;
        internal System.Windows.Forms.ComboBox cmb_choix_fichiers_mixage;
        internal System.Windows.Forms.CheckedListBox chkListB_Fichiers_Mixage;
        internal System.Windows.Forms.Label lbl_nb_fichiers_mix;
        internal System.Windows.Forms.Button btn_check_all_mix;
        internal System.Windows.Forms.Button btn_check_none_mix;
        internal System.Windows.Forms.Button btn_check_inKml_mix;
        internal System.Windows.Forms.PictureBox pictB_preview_mix01;
        internal System.Windows.Forms.PictureBox pictB_preview_mix02;
        internal System.Windows.Forms.PictureBox pictB_preview_mix03;
        internal System.Windows.Forms.PictureBox pictB_preview_mix04;
        internal System.Windows.Forms.RadioButton rdB_jointure;
        internal System.Windows.Forms.RadioButton rdB_rassembler;
        internal System.Windows.Forms.Button btn_mixage;
        internal System.Windows.Forms.Panel panel_previewmixage;
        internal System.Windows.Forms.PictureBox pictB_previewmixage;
        internal System.Windows.Forms.TabControl tabCtrl_GUID;
        internal System.Windows.Forms.TabPage tabPage_Guid_GenericBuilding;
        internal System.Windows.Forms.Label lbl_GenericBuilding_source;
        internal System.Windows.Forms.Label lbl_GenericBuilding_dest;
        internal System.Windows.Forms.CheckBox chkB_building_rempl_Defaut;
        internal System.Windows.Forms.Label lbl_GenericBuilding_Defaut;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Nom_Defaut;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_guid_Defaut;
        internal System.Windows.Forms.Button btn_Guid_GenericBuilding_Defaut;
        internal System.Windows.Forms.CheckBox chkB_building_rempl_01;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Nom_source_01;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Guid_source_01;
        internal System.Windows.Forms.Button btn_Guid_GenericBuilding_source_01;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Nom_dest_01;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Guid_dest_01;
        internal System.Windows.Forms.Button btn_Guid_GenericBuilding_dest_01;
        internal System.Windows.Forms.CheckBox chkB_building_rempl_02;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Nom_source_02;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Guid_source_02;
        internal System.Windows.Forms.Button btn_Guid_GenericBuilding_source_02;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Nom_dest_02;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Guid_dest_02;
        internal System.Windows.Forms.Button btn_Guid_GenericBuilding_dest_02;
        internal System.Windows.Forms.CheckBox chkB_building_rempl_03;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Nom_source_03;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Guid_source_03;
        internal System.Windows.Forms.Button btn_Guid_GenericBuilding_source_03;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Nom_dest_03;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Guid_dest_03;
        internal System.Windows.Forms.Button btn_Guid_GenericBuilding_dest_03;
        internal System.Windows.Forms.CheckBox chkB_building_rempl_04;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Nom_source_04;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Guid_source_04;
        internal System.Windows.Forms.Button btn_Guid_GenericBuilding_source_04;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Nom_dest_04;
        internal System.Windows.Forms.TextBox txtB_Guid_GenericBuilding_Guid_dest_04;
        internal System.Windows.Forms.Button btn_Guid_GenericBuilding_dest_04;
        internal System.Windows.Forms.TabPage tabPage_Guid_PolyBuilding;
        internal System.Windows.Forms.Label lbl_PolyBuilding_source;
        internal System.Windows.Forms.Label lbl_PolyBuilding_dest;
        internal System.Windows.Forms.CheckBox chkB_PolyBuilding_rempl_Defaut;
        internal System.Windows.Forms.Label lbl_PolyBuilding_Defaut;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Nom_Defaut;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_guid_Defaut;
        internal System.Windows.Forms.Button btn_Guid_PolyBuilding_Defaut;
        internal System.Windows.Forms.CheckBox chkB_PolyBuilding_rempl_01;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Nom_source_01;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Guid_source_01;
        internal System.Windows.Forms.Button btn_Guid_PolyBuilding_source_01;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Nom_dest_01;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Guid_dest_01;
        internal System.Windows.Forms.Button btn_Guid_PolyBuilding_dest_01;
        internal System.Windows.Forms.CheckBox chkB_PolyBuilding_rempl_02;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Nom_source_02;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Guid_source_02;
        internal System.Windows.Forms.Button btn_Guid_PolyBuilding_source_02;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Nom_dest_02;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Guid_dest_02;
        internal System.Windows.Forms.Button btn_Guid_PolyBuilding_dest_02;
        internal System.Windows.Forms.CheckBox chkB_PolyBuilding_rempl_03;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Nom_source_03;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Guid_source_03;
        internal System.Windows.Forms.Button btn_Guid_PolyBuilding_source_03;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Nom_dest_03;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Guid_dest_03;
        internal System.Windows.Forms.Button btn_Guid_PolyBuilding_dest_03;
        internal System.Windows.Forms.CheckBox chkB_PolyBuilding_rempl_04;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Nom_source_04;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Guid_source_04;
        internal System.Windows.Forms.Button btn_Guid_PolyBuilding_source_04;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Nom_dest_04;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyBuilding_Guid_dest_04;
        internal System.Windows.Forms.Button btn_Guid_PolyBuilding_dest_04;
        internal System.Windows.Forms.TabPage tabPage_Guid_PolyVeget;
        internal System.Windows.Forms.Label lbl_PolyVeget_source;
        internal System.Windows.Forms.Label lbl_PolyVeget_dest;
        internal System.Windows.Forms.CheckBox chkB_PolyVeget_rempl_Defaut;
        internal System.Windows.Forms.Label lbl_PolyVeget_Defaut;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Nom_Defaut;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_guid_Defaut;
        internal System.Windows.Forms.Button btn_Guid_PolyVeget_Defaut;
        internal System.Windows.Forms.CheckBox chkB_PolyVeget_rempl_01;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Nom_source_01;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Guid_source_01;
        internal System.Windows.Forms.Button btn_Guid_PolyVeget_source_01;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Nom_dest_01;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Guid_dest_01;
        internal System.Windows.Forms.Button btn_Guid_PolyVeget_dest_01;
        internal System.Windows.Forms.CheckBox chkB_PolyVeget_rempl_02;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Nom_source_02;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Guid_source_02;
        internal System.Windows.Forms.Button btn_Guid_PolyVeget_source_02;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Nom_dest_02;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Guid_dest_02;
        internal System.Windows.Forms.Button btn_Guid_PolyVeget_dest_02;
        internal System.Windows.Forms.CheckBox chkB_PolyVeget_rempl_03;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Nom_source_03;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Guid_source_03;
        internal System.Windows.Forms.Button btn_Guid_PolyVeget_source_03;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Nom_dest_03;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Guid_dest_03;
        internal System.Windows.Forms.Button btn_Guid_PolyVeget_dest_03;
        internal System.Windows.Forms.CheckBox chkB_PolyVeget_rempl_04;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Nom_source_04;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Guid_source_04;
        internal System.Windows.Forms.Button btn_Guid_PolyVeget_source_04;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Nom_dest_04;
        internal System.Windows.Forms.TextBox txtB_Guid_PolyVeget_Guid_dest_04;
        internal System.Windows.Forms.Button btn_Guid_PolyVeget_dest_04;
        internal System.Windows.Forms.TabPage tabPage_Guid_RectVeget;
        internal System.Windows.Forms.Label lbl_RectVeget_source;
        internal System.Windows.Forms.Label lbl_RectVeget_dest;
        internal System.Windows.Forms.CheckBox chkB_RectVeget_rempl_Defaut;
        internal System.Windows.Forms.Label lbl_RectVeget_Defaut;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_Defaut;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_guid_Defaut;
        internal System.Windows.Forms.Button btn_Guid_RectVeget_Defaut;
        internal System.Windows.Forms.CheckBox chkB_RectVeget_rempl_01;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_source_01;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_source_01;
        internal System.Windows.Forms.Button btn_Guid_RectVeget_source_01;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_dest_01;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_dest_01;
        internal System.Windows.Forms.Button btn_Guid_RectVeget_dest_01;
        internal System.Windows.Forms.CheckBox chkB_RectVeget_rempl_02;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_source_02;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_source_02;
        internal System.Windows.Forms.Button btn_Guid_RectVeget_source_02;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_dest_02;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_dest_02;
        internal System.Windows.Forms.Button btn_Guid_RectVeget_dest_02;
        internal System.Windows.Forms.CheckBox chkB_RectVeget_rempl_03;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_source_03;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_source_03;
        internal System.Windows.Forms.Button btn_Guid_RectVeget_source_03;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_dest_03;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_dest_03;
        internal System.Windows.Forms.Button btn_Guid_RectVeget_dest_03;
        internal System.Windows.Forms.CheckBox chkB_RectVeget_rempl_04;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_source_04;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_source_04;
        internal System.Windows.Forms.Button btn_Guid_RectVeget_source_04;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_dest_04;
        internal System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_dest_04;
        internal System.Windows.Forms.Button btn_Guid_RectVeget_dest_04;
        internal System.Windows.Forms.CheckBox chkB_Fichier_Rempl;
        internal System.Windows.Forms.CheckedListBox chkListB_Replace;
        internal System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        internal System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        internal System.Windows.Forms.ToolTip toolTip1;
    }
}
