namespace IxvaRex
{
    partial class Form_vide
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Guid_RectVeget_dest_03;
        private System.Windows.Forms.Button btn_Guid_RectVeget_source_03;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_dest_03;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_source_03;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_dest_03;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_source_03;
        private System.Windows.Forms.Button btn_Guid_RectVeget_dest_04;
        private System.Windows.Forms.Button btn_Guid_RectVeget_source_04;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_dest_04;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_source_04;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_dest_04;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_source_04;
        private System.Windows.Forms.Button btn_Guid_RectVeget_dest_02;
        private System.Windows.Forms.Button btn_Guid_RectVeget_source_02;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_dest_02;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_source_02;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_dest_02;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_source_02;
        private System.Windows.Forms.Button btn_Guid_RectVeget_dest_01;
        private System.Windows.Forms.Button btn_Guid_RectVeget_source_01;
        private System.Windows.Forms.Button btn_Guid_RectVeget_Defaut;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_dest_01;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Guid_source_01;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_guid_Defaut;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_dest_01;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_source_01;
        private System.Windows.Forms.TextBox txtB_Guid_RectVeget_Nom_Defaut;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_RectVeget_defaut;
        private System.Windows.Forms.CheckBox chkB_RectVeget_rempl_01;
        private System.Windows.Forms.CheckBox chkB_RectVeget_rempl_Defaut;
        private System.Windows.Forms.CheckBox chkB_RectVeget_rempl_02;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkB_RectVeget_rempl_03;
        private System.Windows.Forms.CheckBox chkB_RectVeget_rempl_04;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TextBox txtB_RowHouseTexture;
        public System.Windows.Forms.RadioButton rdB_RowHouseTexture_groupe1;
        public System.Windows.Forms.RadioButton rdB_RowHouseTexture_manuel;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.CheckBox chkB_VegetationDensity_manuel;
        public System.Windows.Forms.TextBox txtB_VegetationDensity_2;
        public System.Windows.Forms.TextBox txtB_VegetationDensity_1;
        public System.Windows.Forms.Label lbl_VegetationDensity;
        public System.Windows.Forms.TextBox txtB_GenBuilding_limit;
        public System.Windows.Forms.CheckBox chkB_GenBuilding_limit;
        public System.Windows.Forms.TextBox txtB_Global_limit;
        public System.Windows.Forms.CheckBox chkB_Global_limit;
        public System.Windows.Forms.TextBox txtB_RowHouse_limit;
        public System.Windows.Forms.CheckBox chkB_RowHouse_limit;
        public System.Windows.Forms.TextBox txtB_LibraryObj_limit;
        public System.Windows.Forms.CheckBox chkB_LibraryObj_limit;
        public System.Windows.Forms.TextBox txtB_PolyBuilding_limit;
        public System.Windows.Forms.CheckBox chkB_PolyBuilding_limit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Guid_RectVeget_dest_03 = new System.Windows.Forms.Button();
            this.btn_Guid_RectVeget_source_03 = new System.Windows.Forms.Button();
            this.txtB_Guid_RectVeget_Guid_dest_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_source_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Nom_dest_03 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Nom_source_03 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_dest_04 = new System.Windows.Forms.Button();
            this.btn_Guid_RectVeget_source_04 = new System.Windows.Forms.Button();
            this.txtB_Guid_RectVeget_Guid_dest_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_source_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Nom_dest_04 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Nom_source_04 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_dest_02 = new System.Windows.Forms.Button();
            this.btn_Guid_RectVeget_source_02 = new System.Windows.Forms.Button();
            this.txtB_Guid_RectVeget_Guid_dest_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_source_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Nom_dest_02 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Nom_source_02 = new System.Windows.Forms.TextBox();
            this.btn_Guid_RectVeget_dest_01 = new System.Windows.Forms.Button();
            this.btn_Guid_RectVeget_source_01 = new System.Windows.Forms.Button();
            this.btn_Guid_RectVeget_Defaut = new System.Windows.Forms.Button();
            this.txtB_Guid_RectVeget_Guid_dest_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Guid_source_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_guid_Defaut = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Nom_dest_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Nom_source_01 = new System.Windows.Forms.TextBox();
            this.txtB_Guid_RectVeget_Nom_Defaut = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_RectVeget_defaut = new System.Windows.Forms.Label();
            this.chkB_RectVeget_rempl_01 = new System.Windows.Forms.CheckBox();
            this.chkB_RectVeget_rempl_Defaut = new System.Windows.Forms.CheckBox();
            this.chkB_RectVeget_rempl_02 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkB_RectVeget_rempl_03 = new System.Windows.Forms.CheckBox();
            this.chkB_RectVeget_rempl_04 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtB_RowHouseTexture = new System.Windows.Forms.TextBox();
            this.rdB_RowHouseTexture_groupe1 = new System.Windows.Forms.RadioButton();
            this.rdB_RowHouseTexture_manuel = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.chkB_VegetationDensity_manuel = new System.Windows.Forms.CheckBox();
            this.txtB_VegetationDensity_2 = new System.Windows.Forms.TextBox();
            this.txtB_VegetationDensity_1 = new System.Windows.Forms.TextBox();
            this.lbl_VegetationDensity = new System.Windows.Forms.Label();
            this.txtB_GenBuilding_limit = new System.Windows.Forms.TextBox();
            this.chkB_GenBuilding_limit = new System.Windows.Forms.CheckBox();
            this.txtB_Global_limit = new System.Windows.Forms.TextBox();
            this.chkB_Global_limit = new System.Windows.Forms.CheckBox();
            this.txtB_RowHouse_limit = new System.Windows.Forms.TextBox();
            this.chkB_RowHouse_limit = new System.Windows.Forms.CheckBox();
            this.txtB_LibraryObj_limit = new System.Windows.Forms.TextBox();
            this.chkB_LibraryObj_limit = new System.Windows.Forms.CheckBox();
            this.txtB_PolyBuilding_limit = new System.Windows.Forms.TextBox();
            this.chkB_PolyBuilding_limit = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Guid_RectVeget_dest_03
            // 
            this.btn_Guid_RectVeget_dest_03.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Guid_RectVeget_dest_03.Location = new System.Drawing.Point(824, 374);
            this.btn_Guid_RectVeget_dest_03.Name = "btn_Guid_RectVeget_dest_03";
            this.btn_Guid_RectVeget_dest_03.Size = new System.Drawing.Size(20, 41);
            this.btn_Guid_RectVeget_dest_03.TabIndex = 73;
            this.btn_Guid_RectVeget_dest_03.Text = "\uF071";
            this.btn_Guid_RectVeget_dest_03.UseVisualStyleBackColor = true;
            // 
            // btn_Guid_RectVeget_source_03
            // 
            this.btn_Guid_RectVeget_source_03.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Guid_RectVeget_source_03.Location = new System.Drawing.Point(824, 319);
            this.btn_Guid_RectVeget_source_03.Name = "btn_Guid_RectVeget_source_03";
            this.btn_Guid_RectVeget_source_03.Size = new System.Drawing.Size(20, 41);
            this.btn_Guid_RectVeget_source_03.TabIndex = 74;
            this.btn_Guid_RectVeget_source_03.Text = "\uF071";
            this.btn_Guid_RectVeget_source_03.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_RectVeget_Guid_dest_03
            // 
            this.txtB_Guid_RectVeget_Guid_dest_03.BackColor = System.Drawing.SystemColors.Info;
            this.txtB_Guid_RectVeget_Guid_dest_03.Location = new System.Drawing.Point(577, 395);
            this.txtB_Guid_RectVeget_Guid_dest_03.MaxLength = 30;
            this.txtB_Guid_RectVeget_Guid_dest_03.Name = "txtB_Guid_RectVeget_Guid_dest_03";
            this.txtB_Guid_RectVeget_Guid_dest_03.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Guid_dest_03.TabIndex = 72;
            this.txtB_Guid_RectVeget_Guid_dest_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Guid_source_03
            // 
            this.txtB_Guid_RectVeget_Guid_source_03.BackColor = System.Drawing.SystemColors.Info;
            this.txtB_Guid_RectVeget_Guid_source_03.Location = new System.Drawing.Point(577, 340);
            this.txtB_Guid_RectVeget_Guid_source_03.MaxLength = 30;
            this.txtB_Guid_RectVeget_Guid_source_03.Name = "txtB_Guid_RectVeget_Guid_source_03";
            this.txtB_Guid_RectVeget_Guid_source_03.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Guid_source_03.TabIndex = 69;
            this.txtB_Guid_RectVeget_Guid_source_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Nom_dest_03
            // 
            this.txtB_Guid_RectVeget_Nom_dest_03.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Guid_RectVeget_Nom_dest_03.Location = new System.Drawing.Point(577, 374);
            this.txtB_Guid_RectVeget_Nom_dest_03.MaxLength = 30;
            this.txtB_Guid_RectVeget_Nom_dest_03.Name = "txtB_Guid_RectVeget_Nom_dest_03";
            this.txtB_Guid_RectVeget_Nom_dest_03.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Nom_dest_03.TabIndex = 70;
            this.txtB_Guid_RectVeget_Nom_dest_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Nom_source_03
            // 
            this.txtB_Guid_RectVeget_Nom_source_03.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Guid_RectVeget_Nom_source_03.Location = new System.Drawing.Point(577, 319);
            this.txtB_Guid_RectVeget_Nom_source_03.MaxLength = 30;
            this.txtB_Guid_RectVeget_Nom_source_03.Name = "txtB_Guid_RectVeget_Nom_source_03";
            this.txtB_Guid_RectVeget_Nom_source_03.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Nom_source_03.TabIndex = 71;
            this.txtB_Guid_RectVeget_Nom_source_03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_Guid_RectVeget_dest_04
            // 
            this.btn_Guid_RectVeget_dest_04.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Guid_RectVeget_dest_04.Location = new System.Drawing.Point(824, 532);
            this.btn_Guid_RectVeget_dest_04.Name = "btn_Guid_RectVeget_dest_04";
            this.btn_Guid_RectVeget_dest_04.Size = new System.Drawing.Size(20, 41);
            this.btn_Guid_RectVeget_dest_04.TabIndex = 67;
            this.btn_Guid_RectVeget_dest_04.Text = "\uF071";
            this.btn_Guid_RectVeget_dest_04.UseVisualStyleBackColor = true;
            // 
            // btn_Guid_RectVeget_source_04
            // 
            this.btn_Guid_RectVeget_source_04.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Guid_RectVeget_source_04.Location = new System.Drawing.Point(824, 477);
            this.btn_Guid_RectVeget_source_04.Name = "btn_Guid_RectVeget_source_04";
            this.btn_Guid_RectVeget_source_04.Size = new System.Drawing.Size(20, 41);
            this.btn_Guid_RectVeget_source_04.TabIndex = 68;
            this.btn_Guid_RectVeget_source_04.Text = "\uF071";
            this.btn_Guid_RectVeget_source_04.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_RectVeget_Guid_dest_04
            // 
            this.txtB_Guid_RectVeget_Guid_dest_04.BackColor = System.Drawing.SystemColors.Info;
            this.txtB_Guid_RectVeget_Guid_dest_04.Location = new System.Drawing.Point(577, 553);
            this.txtB_Guid_RectVeget_Guid_dest_04.MaxLength = 30;
            this.txtB_Guid_RectVeget_Guid_dest_04.Name = "txtB_Guid_RectVeget_Guid_dest_04";
            this.txtB_Guid_RectVeget_Guid_dest_04.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Guid_dest_04.TabIndex = 66;
            this.txtB_Guid_RectVeget_Guid_dest_04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Guid_source_04
            // 
            this.txtB_Guid_RectVeget_Guid_source_04.BackColor = System.Drawing.SystemColors.Info;
            this.txtB_Guid_RectVeget_Guid_source_04.Location = new System.Drawing.Point(577, 498);
            this.txtB_Guid_RectVeget_Guid_source_04.MaxLength = 30;
            this.txtB_Guid_RectVeget_Guid_source_04.Name = "txtB_Guid_RectVeget_Guid_source_04";
            this.txtB_Guid_RectVeget_Guid_source_04.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Guid_source_04.TabIndex = 63;
            this.txtB_Guid_RectVeget_Guid_source_04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Nom_dest_04
            // 
            this.txtB_Guid_RectVeget_Nom_dest_04.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Guid_RectVeget_Nom_dest_04.Location = new System.Drawing.Point(577, 532);
            this.txtB_Guid_RectVeget_Nom_dest_04.MaxLength = 30;
            this.txtB_Guid_RectVeget_Nom_dest_04.Name = "txtB_Guid_RectVeget_Nom_dest_04";
            this.txtB_Guid_RectVeget_Nom_dest_04.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Nom_dest_04.TabIndex = 64;
            this.txtB_Guid_RectVeget_Nom_dest_04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Nom_source_04
            // 
            this.txtB_Guid_RectVeget_Nom_source_04.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Guid_RectVeget_Nom_source_04.Location = new System.Drawing.Point(577, 477);
            this.txtB_Guid_RectVeget_Nom_source_04.MaxLength = 30;
            this.txtB_Guid_RectVeget_Nom_source_04.Name = "txtB_Guid_RectVeget_Nom_source_04";
            this.txtB_Guid_RectVeget_Nom_source_04.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Nom_source_04.TabIndex = 65;
            this.txtB_Guid_RectVeget_Nom_source_04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_Guid_RectVeget_dest_02
            // 
            this.btn_Guid_RectVeget_dest_02.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Guid_RectVeget_dest_02.Location = new System.Drawing.Point(460, 530);
            this.btn_Guid_RectVeget_dest_02.Name = "btn_Guid_RectVeget_dest_02";
            this.btn_Guid_RectVeget_dest_02.Size = new System.Drawing.Size(20, 41);
            this.btn_Guid_RectVeget_dest_02.TabIndex = 61;
            this.btn_Guid_RectVeget_dest_02.Text = "\uF071";
            this.btn_Guid_RectVeget_dest_02.UseVisualStyleBackColor = true;
            // 
            // btn_Guid_RectVeget_source_02
            // 
            this.btn_Guid_RectVeget_source_02.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Guid_RectVeget_source_02.Location = new System.Drawing.Point(460, 475);
            this.btn_Guid_RectVeget_source_02.Name = "btn_Guid_RectVeget_source_02";
            this.btn_Guid_RectVeget_source_02.Size = new System.Drawing.Size(20, 41);
            this.btn_Guid_RectVeget_source_02.TabIndex = 62;
            this.btn_Guid_RectVeget_source_02.Text = "\uF071";
            this.btn_Guid_RectVeget_source_02.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_RectVeget_Guid_dest_02
            // 
            this.txtB_Guid_RectVeget_Guid_dest_02.BackColor = System.Drawing.SystemColors.Info;
            this.txtB_Guid_RectVeget_Guid_dest_02.Location = new System.Drawing.Point(213, 551);
            this.txtB_Guid_RectVeget_Guid_dest_02.MaxLength = 30;
            this.txtB_Guid_RectVeget_Guid_dest_02.Name = "txtB_Guid_RectVeget_Guid_dest_02";
            this.txtB_Guid_RectVeget_Guid_dest_02.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Guid_dest_02.TabIndex = 60;
            this.txtB_Guid_RectVeget_Guid_dest_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Guid_source_02
            // 
            this.txtB_Guid_RectVeget_Guid_source_02.BackColor = System.Drawing.SystemColors.Info;
            this.txtB_Guid_RectVeget_Guid_source_02.Location = new System.Drawing.Point(213, 496);
            this.txtB_Guid_RectVeget_Guid_source_02.MaxLength = 30;
            this.txtB_Guid_RectVeget_Guid_source_02.Name = "txtB_Guid_RectVeget_Guid_source_02";
            this.txtB_Guid_RectVeget_Guid_source_02.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Guid_source_02.TabIndex = 57;
            this.txtB_Guid_RectVeget_Guid_source_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Nom_dest_02
            // 
            this.txtB_Guid_RectVeget_Nom_dest_02.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Guid_RectVeget_Nom_dest_02.Location = new System.Drawing.Point(213, 530);
            this.txtB_Guid_RectVeget_Nom_dest_02.MaxLength = 30;
            this.txtB_Guid_RectVeget_Nom_dest_02.Name = "txtB_Guid_RectVeget_Nom_dest_02";
            this.txtB_Guid_RectVeget_Nom_dest_02.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Nom_dest_02.TabIndex = 58;
            this.txtB_Guid_RectVeget_Nom_dest_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Nom_source_02
            // 
            this.txtB_Guid_RectVeget_Nom_source_02.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Guid_RectVeget_Nom_source_02.Location = new System.Drawing.Point(213, 475);
            this.txtB_Guid_RectVeget_Nom_source_02.MaxLength = 30;
            this.txtB_Guid_RectVeget_Nom_source_02.Name = "txtB_Guid_RectVeget_Nom_source_02";
            this.txtB_Guid_RectVeget_Nom_source_02.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Nom_source_02.TabIndex = 59;
            this.txtB_Guid_RectVeget_Nom_source_02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_Guid_RectVeget_dest_01
            // 
            this.btn_Guid_RectVeget_dest_01.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Guid_RectVeget_dest_01.Location = new System.Drawing.Point(460, 374);
            this.btn_Guid_RectVeget_dest_01.Name = "btn_Guid_RectVeget_dest_01";
            this.btn_Guid_RectVeget_dest_01.Size = new System.Drawing.Size(20, 41);
            this.btn_Guid_RectVeget_dest_01.TabIndex = 56;
            this.btn_Guid_RectVeget_dest_01.Text = "\uF071";
            this.btn_Guid_RectVeget_dest_01.UseVisualStyleBackColor = true;
            // 
            // btn_Guid_RectVeget_source_01
            // 
            this.btn_Guid_RectVeget_source_01.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Guid_RectVeget_source_01.Location = new System.Drawing.Point(460, 319);
            this.btn_Guid_RectVeget_source_01.Name = "btn_Guid_RectVeget_source_01";
            this.btn_Guid_RectVeget_source_01.Size = new System.Drawing.Size(20, 41);
            this.btn_Guid_RectVeget_source_01.TabIndex = 54;
            this.btn_Guid_RectVeget_source_01.Text = "\uF071";
            this.btn_Guid_RectVeget_source_01.UseVisualStyleBackColor = true;
            // 
            // btn_Guid_RectVeget_Defaut
            // 
            this.btn_Guid_RectVeget_Defaut.Font = new System.Drawing.Font("Wingdings 3", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn_Guid_RectVeget_Defaut.Location = new System.Drawing.Point(644, 172);
            this.btn_Guid_RectVeget_Defaut.Name = "btn_Guid_RectVeget_Defaut";
            this.btn_Guid_RectVeget_Defaut.Size = new System.Drawing.Size(20, 41);
            this.btn_Guid_RectVeget_Defaut.TabIndex = 55;
            this.btn_Guid_RectVeget_Defaut.Text = "\uF071";
            this.btn_Guid_RectVeget_Defaut.UseVisualStyleBackColor = true;
            // 
            // txtB_Guid_RectVeget_Guid_dest_01
            // 
            this.txtB_Guid_RectVeget_Guid_dest_01.BackColor = System.Drawing.SystemColors.Info;
            this.txtB_Guid_RectVeget_Guid_dest_01.Location = new System.Drawing.Point(213, 395);
            this.txtB_Guid_RectVeget_Guid_dest_01.MaxLength = 30;
            this.txtB_Guid_RectVeget_Guid_dest_01.Name = "txtB_Guid_RectVeget_Guid_dest_01";
            this.txtB_Guid_RectVeget_Guid_dest_01.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Guid_dest_01.TabIndex = 50;
            this.txtB_Guid_RectVeget_Guid_dest_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Guid_source_01
            // 
            this.txtB_Guid_RectVeget_Guid_source_01.BackColor = System.Drawing.SystemColors.Info;
            this.txtB_Guid_RectVeget_Guid_source_01.Location = new System.Drawing.Point(213, 340);
            this.txtB_Guid_RectVeget_Guid_source_01.MaxLength = 30;
            this.txtB_Guid_RectVeget_Guid_source_01.Name = "txtB_Guid_RectVeget_Guid_source_01";
            this.txtB_Guid_RectVeget_Guid_source_01.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Guid_source_01.TabIndex = 49;
            // 
            // txtB_Guid_RectVeget_guid_Defaut
            // 
            this.txtB_Guid_RectVeget_guid_Defaut.BackColor = System.Drawing.SystemColors.Info;
            this.txtB_Guid_RectVeget_guid_Defaut.Location = new System.Drawing.Point(397, 193);
            this.txtB_Guid_RectVeget_guid_Defaut.MaxLength = 30;
            this.txtB_Guid_RectVeget_guid_Defaut.Name = "txtB_Guid_RectVeget_guid_Defaut";
            this.txtB_Guid_RectVeget_guid_Defaut.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_guid_Defaut.TabIndex = 48;
            this.txtB_Guid_RectVeget_guid_Defaut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Nom_dest_01
            // 
            this.txtB_Guid_RectVeget_Nom_dest_01.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Guid_RectVeget_Nom_dest_01.Location = new System.Drawing.Point(213, 374);
            this.txtB_Guid_RectVeget_Nom_dest_01.MaxLength = 30;
            this.txtB_Guid_RectVeget_Nom_dest_01.Name = "txtB_Guid_RectVeget_Nom_dest_01";
            this.txtB_Guid_RectVeget_Nom_dest_01.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Nom_dest_01.TabIndex = 53;
            this.txtB_Guid_RectVeget_Nom_dest_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Nom_source_01
            // 
            this.txtB_Guid_RectVeget_Nom_source_01.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Guid_RectVeget_Nom_source_01.Location = new System.Drawing.Point(213, 319);
            this.txtB_Guid_RectVeget_Nom_source_01.MaxLength = 30;
            this.txtB_Guid_RectVeget_Nom_source_01.Name = "txtB_Guid_RectVeget_Nom_source_01";
            this.txtB_Guid_RectVeget_Nom_source_01.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Nom_source_01.TabIndex = 52;
            this.txtB_Guid_RectVeget_Nom_source_01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtB_Guid_RectVeget_Nom_Defaut
            // 
            this.txtB_Guid_RectVeget_Nom_Defaut.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Guid_RectVeget_Nom_Defaut.Location = new System.Drawing.Point(397, 172);
            this.txtB_Guid_RectVeget_Nom_Defaut.MaxLength = 30;
            this.txtB_Guid_RectVeget_Nom_Defaut.Name = "txtB_Guid_RectVeget_Nom_Defaut";
            this.txtB_Guid_RectVeget_Nom_Defaut.Size = new System.Drawing.Size(247, 20);
            this.txtB_Guid_RectVeget_Nom_Defaut.TabIndex = 51;
            this.txtB_Guid_RectVeget_Nom_Defaut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(545, 534);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 15);
            this.label4.TabIndex = 44;
            this.label4.Text = "par";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(545, 372);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 15);
            this.label3.TabIndex = 45;
            this.label3.Text = "par";
            // 
            // lbl_RectVeget_defaut
            // 
            this.lbl_RectVeget_defaut.AutoSize = true;
            this.lbl_RectVeget_defaut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_RectVeget_defaut.Location = new System.Drawing.Point(394, 146);
            this.lbl_RectVeget_defaut.Name = "lbl_RectVeget_defaut";
            this.lbl_RectVeget_defaut.Size = new System.Drawing.Size(66, 15);
            this.lbl_RectVeget_defaut.TabIndex = 38;
            this.lbl_RectVeget_defaut.Text = "Par defaut";
            // 
            // chkB_RectVeget_rempl_01
            // 
            this.chkB_RectVeget_rempl_01.AutoSize = true;
            this.chkB_RectVeget_rempl_01.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_RectVeget_rempl_01.Location = new System.Drawing.Point(213, 294);
            this.chkB_RectVeget_rempl_01.Name = "chkB_RectVeget_rempl_01";
            this.chkB_RectVeget_rempl_01.Size = new System.Drawing.Size(88, 19);
            this.chkB_RectVeget_rempl_01.TabIndex = 41;
            this.chkB_RectVeget_rempl_01.Text = "Remplacer";
            this.chkB_RectVeget_rempl_01.UseVisualStyleBackColor = true;
            // 
            // chkB_RectVeget_rempl_Defaut
            // 
            this.chkB_RectVeget_rempl_Defaut.AutoSize = true;
            this.chkB_RectVeget_rempl_Defaut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_RectVeget_rempl_Defaut.Location = new System.Drawing.Point(397, 219);
            this.chkB_RectVeget_rempl_Defaut.Name = "chkB_RectVeget_rempl_Defaut";
            this.chkB_RectVeget_rempl_Defaut.Size = new System.Drawing.Size(88, 19);
            this.chkB_RectVeget_rempl_Defaut.TabIndex = 40;
            this.chkB_RectVeget_rempl_Defaut.Text = "Remplacer";
            this.chkB_RectVeget_rempl_Defaut.UseVisualStyleBackColor = true;
            // 
            // chkB_RectVeget_rempl_02
            // 
            this.chkB_RectVeget_rempl_02.AutoSize = true;
            this.chkB_RectVeget_rempl_02.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_RectVeget_rempl_02.Location = new System.Drawing.Point(213, 450);
            this.chkB_RectVeget_rempl_02.Name = "chkB_RectVeget_rempl_02";
            this.chkB_RectVeget_rempl_02.Size = new System.Drawing.Size(88, 19);
            this.chkB_RectVeget_rempl_02.TabIndex = 39;
            this.chkB_RectVeget_rempl_02.Text = "Remplacer";
            this.chkB_RectVeget_rempl_02.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(181, 530);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 15);
            this.label2.TabIndex = 47;
            this.label2.Text = "par";
            // 
            // chkB_RectVeget_rempl_03
            // 
            this.chkB_RectVeget_rempl_03.AutoSize = true;
            this.chkB_RectVeget_rempl_03.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_RectVeget_rempl_03.Location = new System.Drawing.Point(577, 294);
            this.chkB_RectVeget_rempl_03.Name = "chkB_RectVeget_rempl_03";
            this.chkB_RectVeget_rempl_03.Size = new System.Drawing.Size(88, 19);
            this.chkB_RectVeget_rempl_03.TabIndex = 43;
            this.chkB_RectVeget_rempl_03.Text = "Remplacer";
            this.chkB_RectVeget_rempl_03.UseVisualStyleBackColor = true;
            // 
            // chkB_RectVeget_rempl_04
            // 
            this.chkB_RectVeget_rempl_04.AutoSize = true;
            this.chkB_RectVeget_rempl_04.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_RectVeget_rempl_04.Location = new System.Drawing.Point(577, 450);
            this.chkB_RectVeget_rempl_04.Name = "chkB_RectVeget_rempl_04";
            this.chkB_RectVeget_rempl_04.Size = new System.Drawing.Size(88, 19);
            this.chkB_RectVeget_rempl_04.TabIndex = 42;
            this.chkB_RectVeget_rempl_04.Text = "Remplacer";
            this.chkB_RectVeget_rempl_04.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(181, 372);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 15);
            this.label1.TabIndex = 46;
            this.label1.Text = "par";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtB_RowHouseTexture);
            this.panel1.Controls.Add(this.rdB_RowHouseTexture_groupe1);
            this.panel1.Controls.Add(this.rdB_RowHouseTexture_manuel);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(77, 117);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(190, 75);
            this.panel1.TabIndex = 75;
            // 
            // txtB_RowHouseTexture
            // 
            this.txtB_RowHouseTexture.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_RowHouseTexture.Location = new System.Drawing.Point(29, 25);
            this.txtB_RowHouseTexture.MaxLength = 5;
            this.txtB_RowHouseTexture.Name = "txtB_RowHouseTexture";
            this.txtB_RowHouseTexture.Size = new System.Drawing.Size(138, 20);
            this.txtB_RowHouseTexture.TabIndex = 12;
            // 
            // rdB_RowHouseTexture_groupe1
            // 
            this.rdB_RowHouseTexture_groupe1.AutoSize = true;
            this.rdB_RowHouseTexture_groupe1.Checked = true;
            this.rdB_RowHouseTexture_groupe1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdB_RowHouseTexture_groupe1.Location = new System.Drawing.Point(13, 49);
            this.rdB_RowHouseTexture_groupe1.Name = "rdB_RowHouseTexture_groupe1";
            this.rdB_RowHouseTexture_groupe1.Size = new System.Drawing.Size(76, 19);
            this.rdB_RowHouseTexture_groupe1.TabIndex = 9;
            this.rdB_RowHouseTexture_groupe1.TabStop = true;
            this.rdB_RowHouseTexture_groupe1.Text = "Groupe 1";
            this.rdB_RowHouseTexture_groupe1.UseVisualStyleBackColor = true;
            // 
            // rdB_RowHouseTexture_manuel
            // 
            this.rdB_RowHouseTexture_manuel.AutoSize = true;
            this.rdB_RowHouseTexture_manuel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdB_RowHouseTexture_manuel.Location = new System.Drawing.Point(13, 28);
            this.rdB_RowHouseTexture_manuel.Name = "rdB_RowHouseTexture_manuel";
            this.rdB_RowHouseTexture_manuel.Size = new System.Drawing.Size(14, 13);
            this.rdB_RowHouseTexture_manuel.TabIndex = 9;
            this.rdB_RowHouseTexture_manuel.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(14, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 15);
            this.label5.TabIndex = 7;
            this.label5.Text = "RowHouse Texture";
            // 
            // chkB_VegetationDensity_manuel
            // 
            this.chkB_VegetationDensity_manuel.AutoSize = true;
            this.chkB_VegetationDensity_manuel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_VegetationDensity_manuel.Location = new System.Drawing.Point(772, 85);
            this.chkB_VegetationDensity_manuel.Name = "chkB_VegetationDensity_manuel";
            this.chkB_VegetationDensity_manuel.Size = new System.Drawing.Size(15, 14);
            this.chkB_VegetationDensity_manuel.TabIndex = 79;
            this.chkB_VegetationDensity_manuel.UseVisualStyleBackColor = true;
            // 
            // txtB_VegetationDensity_2
            // 
            this.txtB_VegetationDensity_2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_VegetationDensity_2.Location = new System.Drawing.Point(829, 82);
            this.txtB_VegetationDensity_2.MaxLength = 5;
            this.txtB_VegetationDensity_2.Name = "txtB_VegetationDensity_2";
            this.txtB_VegetationDensity_2.Size = new System.Drawing.Size(32, 20);
            this.txtB_VegetationDensity_2.TabIndex = 77;
            this.txtB_VegetationDensity_2.Text = "0.10";
            // 
            // txtB_VegetationDensity_1
            // 
            this.txtB_VegetationDensity_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_VegetationDensity_1.Location = new System.Drawing.Point(792, 82);
            this.txtB_VegetationDensity_1.MaxLength = 5;
            this.txtB_VegetationDensity_1.Name = "txtB_VegetationDensity_1";
            this.txtB_VegetationDensity_1.Size = new System.Drawing.Size(32, 20);
            this.txtB_VegetationDensity_1.TabIndex = 78;
            this.txtB_VegetationDensity_1.Text = "0.90";
            // 
            // lbl_VegetationDensity
            // 
            this.lbl_VegetationDensity.AutoSize = true;
            this.lbl_VegetationDensity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_VegetationDensity.Location = new System.Drawing.Point(789, 64);
            this.lbl_VegetationDensity.Name = "lbl_VegetationDensity";
            this.lbl_VegetationDensity.Size = new System.Drawing.Size(109, 15);
            this.lbl_VegetationDensity.TabIndex = 76;
            this.lbl_VegetationDensity.Text = "VegetationDensity";
            // 
            // txtB_GenBuilding_limit
            // 
            this.txtB_GenBuilding_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_GenBuilding_limit.Location = new System.Drawing.Point(566, 39);
            this.txtB_GenBuilding_limit.MaxLength = 5;
            this.txtB_GenBuilding_limit.Name = "txtB_GenBuilding_limit";
            this.txtB_GenBuilding_limit.Size = new System.Drawing.Size(51, 20);
            this.txtB_GenBuilding_limit.TabIndex = 91;
            this.txtB_GenBuilding_limit.Text = "0";
            // 
            // chkB_GenBuilding_limit
            // 
            this.chkB_GenBuilding_limit.AutoSize = true;
            this.chkB_GenBuilding_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_GenBuilding_limit.Location = new System.Drawing.Point(430, 41);
            this.chkB_GenBuilding_limit.Name = "chkB_GenBuilding_limit";
            this.chkB_GenBuilding_limit.Size = new System.Drawing.Size(130, 18);
            this.chkB_GenBuilding_limit.TabIndex = 92;
            this.chkB_GenBuilding_limit.Text = "Limite GenBuilding";
            this.chkB_GenBuilding_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_Global_limit
            // 
            this.txtB_Global_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_Global_limit.Location = new System.Drawing.Point(566, 15);
            this.txtB_Global_limit.MaxLength = 5;
            this.txtB_Global_limit.Name = "txtB_Global_limit";
            this.txtB_Global_limit.Size = new System.Drawing.Size(51, 20);
            this.txtB_Global_limit.TabIndex = 93;
            this.txtB_Global_limit.Text = "0";
            this.txtB_Global_limit.TextChanged += new System.EventHandler(this.txtB_RectVeget_limit_TextChanged);
            // 
            // chkB_Global_limit
            // 
            this.chkB_Global_limit.AutoSize = true;
            this.chkB_Global_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_Global_limit.Location = new System.Drawing.Point(430, 17);
            this.chkB_Global_limit.Name = "chkB_Global_limit";
            this.chkB_Global_limit.Size = new System.Drawing.Size(105, 18);
            this.chkB_Global_limit.TabIndex = 94;
            this.chkB_Global_limit.Text = "Limite Globale";
            this.chkB_Global_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_RowHouse_limit
            // 
            this.txtB_RowHouse_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_RowHouse_limit.Location = new System.Drawing.Point(566, 79);
            this.txtB_RowHouse_limit.MaxLength = 5;
            this.txtB_RowHouse_limit.Name = "txtB_RowHouse_limit";
            this.txtB_RowHouse_limit.Size = new System.Drawing.Size(51, 20);
            this.txtB_RowHouse_limit.TabIndex = 95;
            this.txtB_RowHouse_limit.Text = "0";
            // 
            // chkB_RowHouse_limit
            // 
            this.chkB_RowHouse_limit.AutoSize = true;
            this.chkB_RowHouse_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_RowHouse_limit.Location = new System.Drawing.Point(430, 81);
            this.chkB_RowHouse_limit.Name = "chkB_RowHouse_limit";
            this.chkB_RowHouse_limit.Size = new System.Drawing.Size(123, 18);
            this.chkB_RowHouse_limit.TabIndex = 96;
            this.chkB_RowHouse_limit.Text = "Limite RowHouse";
            this.chkB_RowHouse_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_LibraryObj_limit
            // 
            this.txtB_LibraryObj_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_LibraryObj_limit.Location = new System.Drawing.Point(566, 103);
            this.txtB_LibraryObj_limit.MaxLength = 5;
            this.txtB_LibraryObj_limit.Name = "txtB_LibraryObj_limit";
            this.txtB_LibraryObj_limit.Size = new System.Drawing.Size(51, 20);
            this.txtB_LibraryObj_limit.TabIndex = 97;
            this.txtB_LibraryObj_limit.Text = "0";
            // 
            // chkB_LibraryObj_limit
            // 
            this.chkB_LibraryObj_limit.AutoSize = true;
            this.chkB_LibraryObj_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_LibraryObj_limit.Location = new System.Drawing.Point(429, 105);
            this.chkB_LibraryObj_limit.Name = "chkB_LibraryObj_limit";
            this.chkB_LibraryObj_limit.Size = new System.Drawing.Size(121, 18);
            this.chkB_LibraryObj_limit.TabIndex = 98;
            this.chkB_LibraryObj_limit.Text = "Limite LibraryObj";
            this.chkB_LibraryObj_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_PolyBuilding_limit
            // 
            this.txtB_PolyBuilding_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_PolyBuilding_limit.Location = new System.Drawing.Point(566, 59);
            this.txtB_PolyBuilding_limit.MaxLength = 5;
            this.txtB_PolyBuilding_limit.Name = "txtB_PolyBuilding_limit";
            this.txtB_PolyBuilding_limit.Size = new System.Drawing.Size(51, 20);
            this.txtB_PolyBuilding_limit.TabIndex = 99;
            this.txtB_PolyBuilding_limit.Text = "0";
            // 
            // chkB_PolyBuilding_limit
            // 
            this.chkB_PolyBuilding_limit.AutoSize = true;
            this.chkB_PolyBuilding_limit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_PolyBuilding_limit.Location = new System.Drawing.Point(430, 61);
            this.chkB_PolyBuilding_limit.Name = "chkB_PolyBuilding_limit";
            this.chkB_PolyBuilding_limit.Size = new System.Drawing.Size(131, 18);
            this.chkB_PolyBuilding_limit.TabIndex = 100;
            this.chkB_PolyBuilding_limit.Text = "Limite PolyBuilding";
            this.chkB_PolyBuilding_limit.UseVisualStyleBackColor = true;
            // 
            // Form_vide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 719);
            this.Controls.Add(this.txtB_PolyBuilding_limit);
            this.Controls.Add(this.chkB_PolyBuilding_limit);
            this.Controls.Add(this.txtB_LibraryObj_limit);
            this.Controls.Add(this.chkB_LibraryObj_limit);
            this.Controls.Add(this.txtB_RowHouse_limit);
            this.Controls.Add(this.chkB_RowHouse_limit);
            this.Controls.Add(this.txtB_Global_limit);
            this.Controls.Add(this.chkB_Global_limit);
            this.Controls.Add(this.txtB_GenBuilding_limit);
            this.Controls.Add(this.chkB_GenBuilding_limit);
            this.Controls.Add(this.chkB_VegetationDensity_manuel);
            this.Controls.Add(this.txtB_VegetationDensity_2);
            this.Controls.Add(this.txtB_VegetationDensity_1);
            this.Controls.Add(this.lbl_VegetationDensity);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_Guid_RectVeget_dest_03);
            this.Controls.Add(this.btn_Guid_RectVeget_source_03);
            this.Controls.Add(this.txtB_Guid_RectVeget_Guid_dest_03);
            this.Controls.Add(this.txtB_Guid_RectVeget_Guid_source_03);
            this.Controls.Add(this.txtB_Guid_RectVeget_Nom_dest_03);
            this.Controls.Add(this.txtB_Guid_RectVeget_Nom_source_03);
            this.Controls.Add(this.btn_Guid_RectVeget_dest_04);
            this.Controls.Add(this.btn_Guid_RectVeget_source_04);
            this.Controls.Add(this.txtB_Guid_RectVeget_Guid_dest_04);
            this.Controls.Add(this.txtB_Guid_RectVeget_Guid_source_04);
            this.Controls.Add(this.txtB_Guid_RectVeget_Nom_dest_04);
            this.Controls.Add(this.txtB_Guid_RectVeget_Nom_source_04);
            this.Controls.Add(this.btn_Guid_RectVeget_dest_02);
            this.Controls.Add(this.btn_Guid_RectVeget_source_02);
            this.Controls.Add(this.txtB_Guid_RectVeget_Guid_dest_02);
            this.Controls.Add(this.txtB_Guid_RectVeget_Guid_source_02);
            this.Controls.Add(this.txtB_Guid_RectVeget_Nom_dest_02);
            this.Controls.Add(this.txtB_Guid_RectVeget_Nom_source_02);
            this.Controls.Add(this.btn_Guid_RectVeget_dest_01);
            this.Controls.Add(this.btn_Guid_RectVeget_source_01);
            this.Controls.Add(this.btn_Guid_RectVeget_Defaut);
            this.Controls.Add(this.txtB_Guid_RectVeget_Guid_dest_01);
            this.Controls.Add(this.txtB_Guid_RectVeget_Guid_source_01);
            this.Controls.Add(this.txtB_Guid_RectVeget_guid_Defaut);
            this.Controls.Add(this.txtB_Guid_RectVeget_Nom_dest_01);
            this.Controls.Add(this.txtB_Guid_RectVeget_Nom_source_01);
            this.Controls.Add(this.txtB_Guid_RectVeget_Nom_Defaut);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl_RectVeget_defaut);
            this.Controls.Add(this.chkB_RectVeget_rempl_01);
            this.Controls.Add(this.chkB_RectVeget_rempl_Defaut);
            this.Controls.Add(this.chkB_RectVeget_rempl_02);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkB_RectVeget_rempl_03);
            this.Controls.Add(this.chkB_RectVeget_rempl_04);
            this.Controls.Add(this.label1);
            this.Name = "Form_vide";
            this.Text = "Form_vide";
            this.Load += new System.EventHandler(this.Form_vide_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
