namespace IxvaRex
{
    partial class Form_preferences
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_preferences));
            this.chkB_GUID_Rempl = new System.Windows.Forms.CheckBox();
            this.lbl_options = new System.Windows.Forms.Label();
            this.chkB_optimise_doublons = new System.Windows.Forms.CheckBox();
            this.chkB_optimise_Veget = new System.Windows.Forms.CheckBox();
            this.chkB_optimise_Building = new System.Windows.Forms.CheckBox();
            this.chkB_optimise_Masque = new System.Windows.Forms.CheckBox();
            this.lbl_resolution = new System.Windows.Forms.Label();
            this.txtB_resolution = new System.Windows.Forms.TextBox();
            this.trkB_vegetation = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trkB_Building = new System.Windows.Forms.TrackBar();
            this.lbl_buildingHeight = new System.Windows.Forms.Label();
            this.txtB_buildH_1 = new System.Windows.Forms.TextBox();
            this.txtB_buildH_2 = new System.Windows.Forms.TextBox();
            this.txtB_buildH_3 = new System.Windows.Forms.TextBox();
            this.txtB_buildH_4 = new System.Windows.Forms.TextBox();
            this.chkB_superpos_VegetOnBuilding = new System.Windows.Forms.CheckBox();
            this.btn_preview = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_purge = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chkB_GenBuildTexture_manuel = new System.Windows.Forms.CheckBox();
            this.txtB_GenericBuildTexture = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkB_RowHouseTexture_manuel = new System.Windows.Forms.CheckBox();
            this.txtB_RowHouseTexture = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkB_buildheight_manuel = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rdB_out_FSX = new System.Windows.Forms.RadioButton();
            this.rdB_out_FS9 = new System.Windows.Forms.RadioButton();
            this.chkB_fond_tga = new System.Windows.Forms.CheckBox();
            this.rdB_optimise_Building_small = new System.Windows.Forms.RadioButton();
            this.rdB_optimise_Building_big = new System.Windows.Forms.RadioButton();
            this.lbl_optimise_Building_Conserve = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkB_GUID_Auto_Veget = new System.Windows.Forms.CheckBox();
            this.btn_save_param = new System.Windows.Forms.Button();
            this.chkB_preview = new System.Windows.Forms.CheckBox();
            this.chkB_Replace_Veget = new System.Windows.Forms.CheckBox();
            this.btn_ReplaceVeget_setup = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_vegetation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_Building)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkB_GUID_Rempl
            // 
            this.chkB_GUID_Rempl.AutoSize = true;
            this.chkB_GUID_Rempl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_GUID_Rempl.Location = new System.Drawing.Point(13, 155);
            this.chkB_GUID_Rempl.Name = "chkB_GUID_Rempl";
            this.chkB_GUID_Rempl.Size = new System.Drawing.Size(166, 19);
            this.chkB_GUID_Rempl.TabIndex = 8;
            this.chkB_GUID_Rempl.Text = "Remplacement des GUID";
            this.chkB_GUID_Rempl.UseVisualStyleBackColor = true;
            // 
            // lbl_options
            // 
            this.lbl_options.AutoSize = true;
            this.lbl_options.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_options.Location = new System.Drawing.Point(7, 226);
            this.lbl_options.Name = "lbl_options";
            this.lbl_options.Size = new System.Drawing.Size(161, 15);
            this.lbl_options.TabIndex = 7;
            this.lbl_options.Text = "Options d'optimisation Inst.";
            // 
            // chkB_optimise_doublons
            // 
            this.chkB_optimise_doublons.AutoSize = true;
            this.chkB_optimise_doublons.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_optimise_doublons.Location = new System.Drawing.Point(13, 416);
            this.chkB_optimise_doublons.Name = "chkB_optimise_doublons";
            this.chkB_optimise_doublons.Size = new System.Drawing.Size(159, 19);
            this.chkB_optimise_doublons.TabIndex = 8;
            this.chkB_optimise_doublons.Text = "Supprimer les doublons";
            this.chkB_optimise_doublons.UseVisualStyleBackColor = true;
            // 
            // chkB_optimise_Veget
            // 
            this.chkB_optimise_Veget.AutoSize = true;
            this.chkB_optimise_Veget.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_optimise_Veget.Location = new System.Drawing.Point(13, 323);
            this.chkB_optimise_Veget.Name = "chkB_optimise_Veget";
            this.chkB_optimise_Veget.Size = new System.Drawing.Size(140, 19);
            this.chkB_optimise_Veget.TabIndex = 8;
            this.chkB_optimise_Veget.Text = "Optimiser Vegetation";
            this.chkB_optimise_Veget.UseVisualStyleBackColor = true;
            // 
            // chkB_optimise_Building
            // 
            this.chkB_optimise_Building.AutoSize = true;
            this.chkB_optimise_Building.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_optimise_Building.Location = new System.Drawing.Point(13, 441);
            this.chkB_optimise_Building.Name = "chkB_optimise_Building";
            this.chkB_optimise_Building.Size = new System.Drawing.Size(135, 19);
            this.chkB_optimise_Building.TabIndex = 8;
            this.chkB_optimise_Building.Text = "Optimiser Buildings";
            this.chkB_optimise_Building.UseVisualStyleBackColor = true;
            // 
            // chkB_optimise_Masque
            // 
            this.chkB_optimise_Masque.AutoSize = true;
            this.chkB_optimise_Masque.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_optimise_Masque.Location = new System.Drawing.Point(13, 273);
            this.chkB_optimise_Masque.Name = "chkB_optimise_Masque";
            this.chkB_optimise_Masque.Size = new System.Drawing.Size(112, 19);
            this.chkB_optimise_Masque.TabIndex = 8;
            this.chkB_optimise_Masque.Text = "Utiliser Masque";
            this.chkB_optimise_Masque.UseVisualStyleBackColor = true;
            // 
            // lbl_resolution
            // 
            this.lbl_resolution.AutoSize = true;
            this.lbl_resolution.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_resolution.Location = new System.Drawing.Point(7, 659);
            this.lbl_resolution.Name = "lbl_resolution";
            this.lbl_resolution.Size = new System.Drawing.Size(104, 14);
            this.lbl_resolution.TabIndex = 11;
            this.lbl_resolution.Text = "Resolution de travail";
            // 
            // txtB_resolution
            // 
            this.txtB_resolution.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_resolution.Location = new System.Drawing.Point(114, 656);
            this.txtB_resolution.MaxLength = 4;
            this.txtB_resolution.Name = "txtB_resolution";
            this.txtB_resolution.Size = new System.Drawing.Size(32, 20);
            this.txtB_resolution.TabIndex = 12;
            this.txtB_resolution.Text = "1024";
            // 
            // trkB_vegetation
            // 
            this.trkB_vegetation.Location = new System.Drawing.Point(64, 345);
            this.trkB_vegetation.Maximum = 100;
            this.trkB_vegetation.Minimum = 1;
            this.trkB_vegetation.Name = "trkB_vegetation";
            this.trkB_vegetation.Size = new System.Drawing.Size(97, 45);
            this.trkB_vegetation.TabIndex = 14;
            this.trkB_vegetation.TickFrequency = 10;
            this.trkB_vegetation.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkB_vegetation.Value = 20;
            this.trkB_vegetation.Scroll += new System.EventHandler(this.trkB_vegetation_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 354);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "Precision";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 473);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 14);
            this.label2.TabIndex = 11;
            this.label2.Text = "Tolérance";
            // 
            // trkB_Building
            // 
            this.trkB_Building.Location = new System.Drawing.Point(62, 463);
            this.trkB_Building.Maximum = 100;
            this.trkB_Building.Name = "trkB_Building";
            this.trkB_Building.Size = new System.Drawing.Size(97, 45);
            this.trkB_Building.TabIndex = 14;
            this.trkB_Building.TickFrequency = 10;
            this.trkB_Building.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trkB_Building.Value = 40;
            this.trkB_Building.Scroll += new System.EventHandler(this.trkB_Building_Scroll);
            // 
            // lbl_buildingHeight
            // 
            this.lbl_buildingHeight.AutoSize = true;
            this.lbl_buildingHeight.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_buildingHeight.Location = new System.Drawing.Point(38, 9);
            this.lbl_buildingHeight.Name = "lbl_buildingHeight";
            this.lbl_buildingHeight.Size = new System.Drawing.Size(88, 15);
            this.lbl_buildingHeight.TabIndex = 7;
            this.lbl_buildingHeight.Text = "BuildingHeight";
            // 
            // txtB_buildH_1
            // 
            this.txtB_buildH_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_buildH_1.Location = new System.Drawing.Point(33, 27);
            this.txtB_buildH_1.MaxLength = 5;
            this.txtB_buildH_1.Name = "txtB_buildH_1";
            this.txtB_buildH_1.Size = new System.Drawing.Size(32, 20);
            this.txtB_buildH_1.TabIndex = 12;
            this.txtB_buildH_1.Text = "0.90";
            // 
            // txtB_buildH_2
            // 
            this.txtB_buildH_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_buildH_2.Location = new System.Drawing.Point(70, 27);
            this.txtB_buildH_2.MaxLength = 5;
            this.txtB_buildH_2.Name = "txtB_buildH_2";
            this.txtB_buildH_2.Size = new System.Drawing.Size(32, 20);
            this.txtB_buildH_2.TabIndex = 12;
            this.txtB_buildH_2.Text = "0.10";
            // 
            // txtB_buildH_3
            // 
            this.txtB_buildH_3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_buildH_3.Location = new System.Drawing.Point(107, 27);
            this.txtB_buildH_3.MaxLength = 5;
            this.txtB_buildH_3.Name = "txtB_buildH_3";
            this.txtB_buildH_3.Size = new System.Drawing.Size(32, 20);
            this.txtB_buildH_3.TabIndex = 12;
            this.txtB_buildH_3.Text = "0.00";
            // 
            // txtB_buildH_4
            // 
            this.txtB_buildH_4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_buildH_4.Location = new System.Drawing.Point(145, 27);
            this.txtB_buildH_4.MaxLength = 5;
            this.txtB_buildH_4.Name = "txtB_buildH_4";
            this.txtB_buildH_4.Size = new System.Drawing.Size(32, 20);
            this.txtB_buildH_4.TabIndex = 12;
            this.txtB_buildH_4.Text = "0.00";
            // 
            // chkB_superpos_VegetOnBuilding
            // 
            this.chkB_superpos_VegetOnBuilding.AutoSize = true;
            this.chkB_superpos_VegetOnBuilding.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_superpos_VegetOnBuilding.Location = new System.Drawing.Point(13, 248);
            this.chkB_superpos_VegetOnBuilding.Name = "chkB_superpos_VegetOnBuilding";
            this.chkB_superpos_VegetOnBuilding.Size = new System.Drawing.Size(143, 19);
            this.chkB_superpos_VegetOnBuilding.TabIndex = 8;
            this.chkB_superpos_VegetOnBuilding.Text = "Eviter Superpositions";
            this.chkB_superpos_VegetOnBuilding.UseVisualStyleBackColor = true;
            // 
            // btn_preview
            // 
            this.btn_preview.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_preview.Location = new System.Drawing.Point(33, 614);
            this.btn_preview.Name = "btn_preview";
            this.btn_preview.Size = new System.Drawing.Size(103, 28);
            this.btn_preview.TabIndex = 16;
            this.btn_preview.Text = "Preview";
            this.btn_preview.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(7, 394);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(168, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Options d'optimisation Long.";
            // 
            // btn_purge
            // 
            this.btn_purge.Enabled = false;
            this.btn_purge.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_purge.Location = new System.Drawing.Point(142, 614);
            this.btn_purge.Name = "btn_purge";
            this.btn_purge.Size = new System.Drawing.Size(49, 28);
            this.btn_purge.TabIndex = 17;
            this.btn_purge.Text = "Purge";
            this.btn_purge.UseVisualStyleBackColor = true;
            // 
            // chkB_GenBuildTexture_manuel
            // 
            this.chkB_GenBuildTexture_manuel.AutoSize = true;
            this.chkB_GenBuildTexture_manuel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_GenBuildTexture_manuel.Location = new System.Drawing.Point(13, 78);
            this.chkB_GenBuildTexture_manuel.Name = "chkB_GenBuildTexture_manuel";
            this.chkB_GenBuildTexture_manuel.Size = new System.Drawing.Size(15, 14);
            this.chkB_GenBuildTexture_manuel.TabIndex = 13;
            this.chkB_GenBuildTexture_manuel.UseVisualStyleBackColor = true;
            // 
            // txtB_GenericBuildTexture
            // 
            this.txtB_GenericBuildTexture.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_GenericBuildTexture.Location = new System.Drawing.Point(33, 75);
            this.txtB_GenericBuildTexture.MaxLength = 60;
            this.txtB_GenericBuildTexture.Name = "txtB_GenericBuildTexture";
            this.txtB_GenericBuildTexture.Size = new System.Drawing.Size(144, 20);
            this.txtB_GenericBuildTexture.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(38, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(142, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "GenericBuilding Texture";
            // 
            // chkB_RowHouseTexture_manuel
            // 
            this.chkB_RowHouseTexture_manuel.AutoSize = true;
            this.chkB_RowHouseTexture_manuel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_RowHouseTexture_manuel.Location = new System.Drawing.Point(13, 124);
            this.chkB_RowHouseTexture_manuel.Name = "chkB_RowHouseTexture_manuel";
            this.chkB_RowHouseTexture_manuel.Size = new System.Drawing.Size(15, 14);
            this.chkB_RowHouseTexture_manuel.TabIndex = 13;
            this.chkB_RowHouseTexture_manuel.UseVisualStyleBackColor = true;
            // 
            // txtB_RowHouseTexture
            // 
            this.txtB_RowHouseTexture.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_RowHouseTexture.Location = new System.Drawing.Point(33, 121);
            this.txtB_RowHouseTexture.MaxLength = 60;
            this.txtB_RowHouseTexture.Name = "txtB_RowHouseTexture";
            this.txtB_RowHouseTexture.Size = new System.Drawing.Size(144, 20);
            this.txtB_RowHouseTexture.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(38, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "RowHouse Texture";
            // 
            // chkB_buildheight_manuel
            // 
            this.chkB_buildheight_manuel.AutoSize = true;
            this.chkB_buildheight_manuel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_buildheight_manuel.Location = new System.Drawing.Point(13, 30);
            this.chkB_buildheight_manuel.Name = "chkB_buildheight_manuel";
            this.chkB_buildheight_manuel.Size = new System.Drawing.Size(15, 14);
            this.chkB_buildheight_manuel.TabIndex = 13;
            this.chkB_buildheight_manuel.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(9, 567);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 15);
            this.label6.TabIndex = 18;
            this.label6.Text = "Format de sortie";
            // 
            // rdB_out_FSX
            // 
            this.rdB_out_FSX.AutoSize = true;
            this.rdB_out_FSX.Checked = true;
            this.rdB_out_FSX.Location = new System.Drawing.Point(15, 586);
            this.rdB_out_FSX.Name = "rdB_out_FSX";
            this.rdB_out_FSX.Size = new System.Drawing.Size(71, 17);
            this.rdB_out_FSX.TabIndex = 19;
            this.rdB_out_FSX.TabStop = true;
            this.rdB_out_FSX.Text = "AGN FSX";
            this.rdB_out_FSX.UseVisualStyleBackColor = true;
            // 
            // rdB_out_FS9
            // 
            this.rdB_out_FS9.AutoSize = true;
            this.rdB_out_FS9.Location = new System.Drawing.Point(109, 586);
            this.rdB_out_FS9.Name = "rdB_out_FS9";
            this.rdB_out_FS9.Size = new System.Drawing.Size(70, 17);
            this.rdB_out_FS9.TabIndex = 19;
            this.rdB_out_FS9.Text = "AGN FS9";
            this.rdB_out_FS9.UseVisualStyleBackColor = true;
            // 
            // chkB_fond_tga
            // 
            this.chkB_fond_tga.AutoSize = true;
            this.chkB_fond_tga.Checked = true;
            this.chkB_fond_tga.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkB_fond_tga.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_fond_tga.Location = new System.Drawing.Point(13, 538);
            this.chkB_fond_tga.Name = "chkB_fond_tga";
            this.chkB_fond_tga.Size = new System.Drawing.Size(152, 19);
            this.chkB_fond_tga.TabIndex = 20;
            this.chkB_fond_tga.Text = "Afficher Image de Fond";
            this.chkB_fond_tga.UseVisualStyleBackColor = true;
            // 
            // rdB_optimise_Building_small
            // 
            this.rdB_optimise_Building_small.AutoSize = true;
            this.rdB_optimise_Building_small.Location = new System.Drawing.Point(63, 8);
            this.rdB_optimise_Building_small.Name = "rdB_optimise_Building_small";
            this.rdB_optimise_Building_small.Size = new System.Drawing.Size(51, 17);
            this.rdB_optimise_Building_small.TabIndex = 21;
            this.rdB_optimise_Building_small.Text = "Petits";
            this.rdB_optimise_Building_small.UseVisualStyleBackColor = true;
            // 
            // rdB_optimise_Building_big
            // 
            this.rdB_optimise_Building_big.AutoSize = true;
            this.rdB_optimise_Building_big.Checked = true;
            this.rdB_optimise_Building_big.Location = new System.Drawing.Point(116, 8);
            this.rdB_optimise_Building_big.Name = "rdB_optimise_Building_big";
            this.rdB_optimise_Building_big.Size = new System.Drawing.Size(54, 17);
            this.rdB_optimise_Building_big.TabIndex = 21;
            this.rdB_optimise_Building_big.TabStop = true;
            this.rdB_optimise_Building_big.Text = "Grand";
            this.rdB_optimise_Building_big.UseVisualStyleBackColor = true;
            // 
            // lbl_optimise_Building_Conserve
            // 
            this.lbl_optimise_Building_Conserve.AutoSize = true;
            this.lbl_optimise_Building_Conserve.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_optimise_Building_Conserve.Location = new System.Drawing.Point(5, 10);
            this.lbl_optimise_Building_Conserve.Name = "lbl_optimise_Building_Conserve";
            this.lbl_optimise_Building_Conserve.Size = new System.Drawing.Size(54, 14);
            this.lbl_optimise_Building_Conserve.TabIndex = 11;
            this.lbl_optimise_Building_Conserve.Text = "Conserve";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdB_optimise_Building_big);
            this.panel1.Controls.Add(this.rdB_optimise_Building_small);
            this.panel1.Controls.Add(this.lbl_optimise_Building_Conserve);
            this.panel1.Location = new System.Drawing.Point(7, 493);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(175, 35);
            this.panel1.TabIndex = 22;
            // 
            // chkB_GUID_Auto_Veget
            // 
            this.chkB_GUID_Auto_Veget.AutoSize = true;
            this.chkB_GUID_Auto_Veget.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_GUID_Auto_Veget.Location = new System.Drawing.Point(13, 188);
            this.chkB_GUID_Auto_Veget.Name = "chkB_GUID_Auto_Veget";
            this.chkB_GUID_Auto_Veget.Size = new System.Drawing.Size(145, 19);
            this.chkB_GUID_Auto_Veget.TabIndex = 23;
            this.chkB_GUID_Auto_Veget.Text = "GUID Vegetation Auto";
            this.chkB_GUID_Auto_Veget.UseVisualStyleBackColor = true;
            // 
            // btn_save_param
            // 
            this.btn_save_param.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_save_param.Location = new System.Drawing.Point(154, 656);
            this.btn_save_param.Name = "btn_save_param";
            this.btn_save_param.Size = new System.Drawing.Size(37, 20);
            this.btn_save_param.TabIndex = 24;
            this.btn_save_param.Text = "Save";
            this.btn_save_param.UseVisualStyleBackColor = true;
            // 
            // chkB_preview
            // 
            this.chkB_preview.AutoSize = true;
            this.chkB_preview.Checked = true;
            this.chkB_preview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkB_preview.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_preview.Location = new System.Drawing.Point(13, 621);
            this.chkB_preview.Name = "chkB_preview";
            this.chkB_preview.Size = new System.Drawing.Size(15, 14);
            this.chkB_preview.TabIndex = 25;
            this.chkB_preview.UseVisualStyleBackColor = true;
            // 
            // chkB_Replace_Veget
            // 
            this.chkB_Replace_Veget.AutoSize = true;
            this.chkB_Replace_Veget.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_Replace_Veget.Location = new System.Drawing.Point(13, 298);
            this.chkB_Replace_Veget.Name = "chkB_Replace_Veget";
            this.chkB_Replace_Veget.Size = new System.Drawing.Size(151, 19);
            this.chkB_Replace_Veget.TabIndex = 8;
            this.chkB_Replace_Veget.Text = "PolyVeget -> RectVeget";
            this.chkB_Replace_Veget.UseVisualStyleBackColor = true;
            // 
            // btn_ReplaceVeget_setup
            // 
            this.btn_ReplaceVeget_setup.Image = global::IxvaRex.Properties.Resources.mini_icone07;
            this.btn_ReplaceVeget_setup.Location = new System.Drawing.Point(170, 297);
            this.btn_ReplaceVeget_setup.Name = "btn_ReplaceVeget_setup";
            this.btn_ReplaceVeget_setup.Size = new System.Drawing.Size(16, 19);
            this.btn_ReplaceVeget_setup.TabIndex = 26;
            this.btn_ReplaceVeget_setup.UseVisualStyleBackColor = true;
            // 
            // Form_preferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 703);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkB_fond_tga);
            this.Controls.Add(this.rdB_out_FS9);
            this.Controls.Add(this.rdB_out_FSX);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.chkB_buildheight_manuel);
            this.Controls.Add(this.chkB_GenBuildTexture_manuel);
            this.Controls.Add(this.txtB_buildH_4);
            this.Controls.Add(this.chkB_RowHouseTexture_manuel);
            this.Controls.Add(this.txtB_buildH_3);
            this.Controls.Add(this.txtB_GenericBuildTexture);
            this.Controls.Add(this.txtB_buildH_2);
            this.Controls.Add(this.txtB_RowHouseTexture);
            this.Controls.Add(this.txtB_buildH_1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_buildingHeight);
            this.Controls.Add(this.btn_purge);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_preview);
            this.Controls.Add(this.trkB_vegetation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtB_resolution);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_resolution);
            this.Controls.Add(this.chkB_optimise_Masque);
            this.Controls.Add(this.chkB_optimise_Building);
            this.Controls.Add(this.chkB_superpos_VegetOnBuilding);
            this.Controls.Add(this.chkB_Replace_Veget);
            this.Controls.Add(this.chkB_optimise_Veget);
            this.Controls.Add(this.chkB_optimise_doublons);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_options);
            this.Controls.Add(this.chkB_GUID_Rempl);
            this.Controls.Add(this.trkB_Building);
            this.Controls.Add(this.chkB_GUID_Auto_Veget);
            this.Controls.Add(this.btn_save_param);
            this.Controls.Add(this.chkB_preview);
            this.Controls.Add(this.btn_ReplaceVeget_setup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(200, 798);
            this.Name = "Form_preferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Paramètres";
            this.Load += new System.EventHandler(this.Form_preferences_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trkB_vegetation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_Building)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.CheckBox chkB_GUID_Rempl;
        private System.Windows.Forms.Label lbl_options;
        public System.Windows.Forms.CheckBox chkB_optimise_doublons;
        public System.Windows.Forms.CheckBox chkB_optimise_Veget;
        public System.Windows.Forms.CheckBox chkB_optimise_Building;
        public System.Windows.Forms.CheckBox chkB_optimise_Masque;
        private System.Windows.Forms.Label lbl_resolution;
        public System.Windows.Forms.TextBox txtB_resolution;
        public System.Windows.Forms.TrackBar trkB_vegetation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TrackBar trkB_Building;
        public System.Windows.Forms.Label lbl_buildingHeight;
        public System.Windows.Forms.TextBox txtB_buildH_1;
        public System.Windows.Forms.TextBox txtB_buildH_2;
        public System.Windows.Forms.TextBox txtB_buildH_3;
        public System.Windows.Forms.TextBox txtB_buildH_4;
        public System.Windows.Forms.CheckBox chkB_superpos_VegetOnBuilding;
        public System.Windows.Forms.Button btn_preview;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Button btn_purge;
        public System.Windows.Forms.ToolTip toolTip1;
        public System.Windows.Forms.TextBox txtB_GenericBuildTexture;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtB_RowHouseTexture;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.CheckBox chkB_GenBuildTexture_manuel;
        public System.Windows.Forms.CheckBox chkB_RowHouseTexture_manuel;
        public System.Windows.Forms.CheckBox chkB_buildheight_manuel;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.RadioButton rdB_out_FSX;
        public System.Windows.Forms.RadioButton rdB_out_FS9;
        public System.Windows.Forms.CheckBox chkB_fond_tga;
        public System.Windows.Forms.RadioButton rdB_optimise_Building_small;
        public System.Windows.Forms.RadioButton rdB_optimise_Building_big;
        public System.Windows.Forms.Label lbl_optimise_Building_Conserve;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.CheckBox chkB_GUID_Auto_Veget;
        public System.Windows.Forms.Button btn_save_param;
        public System.Windows.Forms.CheckBox chkB_preview;
        public System.Windows.Forms.CheckBox chkB_Replace_Veget;
        public System.Windows.Forms.Button btn_ReplaceVeget_setup;
    }
}
