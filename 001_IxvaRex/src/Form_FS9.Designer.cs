#pragma warning disable 1591

namespace IxvaRex
{
    partial class Form_FS9
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FS9));
            this.toolTip_fs9 = new System.Windows.Forms.ToolTip(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.trkB_overall = new System.Windows.Forms.TrackBar();
            this.trkB_relative = new System.Windows.Forms.TrackBar();
            this.lbl_class01_max = new System.Windows.Forms.Label();
            this.label_classVeget02 = new System.Windows.Forms.Label();
            this.label_classVeget01 = new System.Windows.Forms.Label();
            this.cmB_vegclass2 = new System.Windows.Forms.ComboBox();
            this.cmB_vegclass1 = new System.Windows.Forms.ComboBox();
            this.trkB_class02_max = new System.Windows.Forms.TrackBar();
            this.trkB_class01_min = new System.Windows.Forms.TrackBar();
            this.trkB_class01_max = new System.Windows.Forms.TrackBar();
            this.trkB_class02_min = new System.Windows.Forms.TrackBar();
            this.lbl_class01_min = new System.Windows.Forms.Label();
            this.lbl_class02_max = new System.Windows.Forms.Label();
            this.lbl_class02_min = new System.Windows.Forms.Label();
            this.lbl_overall = new System.Windows.Forms.Label();
            this.lbl_relative = new System.Windows.Forms.Label();
            this.btn_help = new System.Windows.Forms.PictureBox();
            this.btn_default = new System.Windows.Forms.PictureBox();
            this.btn_save_fs9 = new System.Windows.Forms.PictureBox();
            this.btn_para01 = new System.Windows.Forms.PictureBox();
            this.btn_para02 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_overall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_relative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class02_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class01_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class01_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class02_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_help)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_default)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_save_fs9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_para01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_para02)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(377, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 89;
            this.label4.Text = "Full scale balance";
            // 
            // trkB_overall
            // 
            this.trkB_overall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trkB_overall.LargeChange = 20;
            this.trkB_overall.Location = new System.Drawing.Point(495, 30);
            this.trkB_overall.Maximum = 100;
            this.trkB_overall.Name = "trkB_overall";
            this.trkB_overall.Size = new System.Drawing.Size(181, 45);
            this.trkB_overall.SmallChange = 5;
            this.trkB_overall.TabIndex = 88;
            this.trkB_overall.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip_fs9.SetToolTip(this.trkB_overall, "Says to FS9 the overall distribution of vegetal.\r\nif you don\'t want it, select vegetation only in the vegetation tab.");
            this.trkB_overall.Value = 20;
            // 
            // trkB_relative
            // 
            this.trkB_relative.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trkB_relative.LargeChange = 20;
            this.trkB_relative.Location = new System.Drawing.Point(492, 110);
            this.trkB_relative.Maximum = 100;
            this.trkB_relative.Name = "trkB_relative";
            this.trkB_relative.Size = new System.Drawing.Size(181, 45);
            this.trkB_relative.SmallChange = 5;
            this.trkB_relative.TabIndex = 87;
            this.trkB_relative.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip_fs9.SetToolTip(this.trkB_relative, "Balance between class01 and class02\r\nIE: to have a forest with lots of trees you" +
        " should select a 100% \r\nFor wasteland situation, you should have a \r\nwith scrub" +
        " vegetation and trees.");
            this.trkB_relative.Value = 30;
            // 
            // lbl_class01_max
            // 
            this.lbl_class01_max.AutoSize = true;
            this.lbl_class01_max.BackColor = System.Drawing.Color.Transparent;
            this.lbl_class01_max.Location = new System.Drawing.Point(701, 254);
            this.lbl_class01_max.Name = "lbl_class01_max";
            this.lbl_class01_max.Size = new System.Drawing.Size(25, 13);
            this.lbl_class01_max.TabIndex = 81;
            this.lbl_class01_max.Text = "60%";
            // 
            // label_classVeget02
            // 
            this.label_classVeget02.AutoSize = true;
            this.label_classVeget02.BackColor = System.Drawing.Color.Transparent;
            this.label_classVeget02.Location = new System.Drawing.Point(367, 132);
            this.label_classVeget02.Name = "label_classVeget02";
            this.label_classVeget02.Size = new System.Drawing.Size(112, 13);
            this.label_classVeget02.TabIndex = 83;
            this.label_classVeget02.Text = "Vegetation class 02 : ";
            // 
            // label_classVeget01
            // 
            this.label_classVeget01.AutoSize = true;
            this.label_classVeget01.BackColor = System.Drawing.Color.Transparent;
            this.label_classVeget01.Location = new System.Drawing.Point(365, 12);
            this.label_classVeget01.Name = "label_classVeget01";
            this.label_classVeget01.Size = new System.Drawing.Size(112, 13);
            this.label_classVeget01.TabIndex = 82;
            this.label_classVeget01.Text = "Vegetation class 01 : ";
            // 
            // cmB_vegclass2
            // 
            this.cmB_vegclass2.FormattingEnabled = true;
            this.cmB_vegclass2.Location = new System.Drawing.Point(494, 128);
            this.cmB_vegclass2.Name = "cmB_vegclass2";
            this.cmB_vegclass2.Size = new System.Drawing.Size(182, 21);
            this.cmB_vegclass2.TabIndex = 79;
            this.toolTip_fs9.SetToolTip(this.cmB_vegclass2, "Class of Veget 02\r\nIn order to keep a simple FS9 setup,\r\nyou shouldn\'t find more t" +
        "hat two class\r\nof vegetation in the same 5km dalle.\r\nSo these are classes by path" +
        " on the Hard drive\r\nwhere you stock vegetation.");
            // 
            // cmB_vegclass1
            // 
            this.cmB_vegclass1.FormattingEnabled = true;
            this.cmB_vegclass1.Location = new System.Drawing.Point(494, 8);
            this.cmB_vegclass1.Name = "cmB_vegclass1";
            this.cmB_vegclass1.Size = new System.Drawing.Size(182, 21);
            this.cmB_vegclass1.TabIndex = 78;
            this.toolTip_fs9.SetToolTip(this.cmB_vegclass1, "Class of Veget 01\r\n\r\nAll the vegetation of theses classses\r\nwill be spread thanks " +
        "to FS9 in the LOD xtex folders\r\nand in Dalle.05XXY folders");
            // 
            // trkB_class02_max
            // 
            this.trkB_class02_max.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trkB_class02_max.LargeChange = 20;
            this.trkB_class02_max.Location = new System.Drawing.Point(492, 279);
            this.trkB_class02_max.Maximum = 100;
            this.trkB_class02_max.Name = "trkB_class02_max";
            this.trkB_class02_max.Size = new System.Drawing.Size(181, 45);
            this.trkB_class02_max.SmallChange = 5;
            this.trkB_class02_max.TabIndex = 85;
            this.trkB_class02_max.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkB_class02_max.Value = 60;
            this.trkB_class02_max.Scroll += new System.EventHandler(this.trkB_class02_max_Scroll);
            // 
            // trkB_class01_min
            // 
            this.trkB_class01_min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trkB_class01_min.LargeChange = 20;
            this.trkB_class01_min.Location = new System.Drawing.Point(245, 202);
            this.trkB_class01_min.Maximum = 100;
            this.trkB_class01_min.Name = "trkB_class01_min";
            this.trkB_class01_min.Size = new System.Drawing.Size(181, 45);
            this.trkB_class01_min.SmallChange = 5;
            this.trkB_class01_min.TabIndex = 81;
            this.trkB_class01_min.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip_fs9.SetToolTip(this.trkB_class01_min, "Base vegetation class01 volume");
            // 
            // trkB_class01_max
            // 
            this.trkB_class01_max.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trkB_class01_max.LargeChange = 20;
            this.trkB_class01_max.Location = new System.Drawing.Point(492, 231);
            this.trkB_class01_max.Maximum = 100;
            this.trkB_class01_max.Name = "trkB_class01_max";
            this.trkB_class01_max.Size = new System.Drawing.Size(181, 45);
            this.trkB_class01_max.SmallChange = 5;
            this.trkB_class01_max.TabIndex = 80;
            this.trkB_class01_max.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkB_class01_max.Value = 60;
            this.trkB_class01_max.Scroll += new System.EventHandler(this.trkB_class01_max_Scroll);
            // 
            // trkB_class02_min
            // 
            this.trkB_class02_min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trkB_class02_min.LargeChange = 20;
            this.trkB_class02_min.Location = new System.Drawing.Point(245, 287);
            this.trkB_class02_min.Maximum = 100;
            this.trkB_class02_min.Name = "trkB_class02_min";
            this.trkB_class02_min.Size = new System.Drawing.Size(181, 45);
            this.trkB_class02_min.SmallChange = 5;
            this.trkB_class02_min.TabIndex = 84;
            this.trkB_class02_min.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip_fs9.SetToolTip(this.trkB_class02_min, "Base vegetation class02 volume");
            // 
            // lbl_class01_min
            // 
            this.lbl_class01_min.AutoSize = true;
            this.lbl_class01_min.BackColor = System.Drawing.Color.Transparent;
            this.lbl_class01_min.Location = new System.Drawing.Point(428, 224);
            this.lbl_class01_min.Name = "lbl_class01_min";
            this.lbl_class01_min.Size = new System.Drawing.Size(25, 13);
            this.lbl_class01_min.TabIndex = 80;
            this.lbl_class01_min.Text = "40%";
            // 
            // lbl_class02_max
            // 
            this.lbl_class02_max.AutoSize = true;
            this.lbl_class02_max.BackColor = System.Drawing.Color.Transparent;
            this.lbl_class02_max.Location = new System.Drawing.Point(701, 303);
            this.lbl_class02_max.Name = "lbl_class02_max";
            this.lbl_class02_max.Size = new System.Drawing.Size(25, 13);
            this.lbl_class02_max.TabIndex = 87;
            this.lbl_class02_max.Text = "60%";
            // 
            // lbl_class02_min
            // 
            this.lbl_class02_min.AutoSize = true;
            this.lbl_class02_min.BackColor = System.Drawing.Color.Transparent;
            this.lbl_class02_min.Location = new System.Drawing.Point(428, 313);
            this.lbl_class02_min.Name = "lbl_class02_min";
            this.lbl_class02_min.Size = new System.Drawing.Size(25, 13);
            this.lbl_class02_min.TabIndex = 86;
            this.lbl_class02_min.Text = "40%";
            // 
            // lbl_overall
            // 
            this.lbl_overall.AutoSize = true;
            this.lbl_overall.BackColor = System.Drawing.Color.Transparent;
            this.lbl_overall.Location = new System.Drawing.Point(696, 33);
            this.lbl_overall.Name = "lbl_overall";
            this.lbl_overall.Size = new System.Drawing.Size(25, 13);
            this.lbl_overall.TabIndex = 94;
            this.lbl_overall.Text = "20%";
            // 
            // lbl_relative
            // 
            this.lbl_relative.AutoSize = true;
            this.lbl_relative.BackColor = System.Drawing.Color.Transparent;
            this.lbl_relative.Location = new System.Drawing.Point(688, 112);
            this.lbl_relative.Name = "lbl_relative";
            this.lbl_relative.Size = new System.Drawing.Size(25, 13);
            this.lbl_relative.TabIndex = 95;
            this.lbl_relative.Text = "30%";
            // 
            // btn_help
            // 
            this.btn_help.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_help.BackColor = System.Drawing.Color.Transparent;
            this.btn_help.BackgroundImage = global::IxvaRex.Properties.Resources.Help_d;
            this.btn_help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_help.Image = global::IxvaRex.Properties.Resources.Trans;
            this.btn_help.Location = new System.Drawing.Point(691, 441);
            this.btn_help.Name = "btn_help";
            this.btn_help.Size = new System.Drawing.Size(40, 41);
            this.btn_help.TabIndex = 122;
            this.btn_help.TabStop = false;
            this.btn_help.Click += new System.EventHandler(this.btn_help_Click);
            this.btn_help.MouseEnter += new System.EventHandler(this.btn_help_MouseEnter);
            this.btn_help.MouseLeave += new System.EventHandler(this.btn_help_MouseLeave);
            // 
            // btn_default
            // 
            this.btn_default.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_default.BackColor = System.Drawing.Color.Transparent;
            this.btn_default.BackgroundImage = global::IxvaRex.Properties.Resources.Default_d;
            this.btn_default.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_default.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_default.Image = global::IxvaRex.Properties.Resources.Trans;
            this.btn_default.Location = new System.Drawing.Point(617, 441);
            this.btn_default.Name = "btn_default";
            this.btn_default.Size = new System.Drawing.Size(40, 41);
            this.btn_default.TabIndex = 123;
            this.btn_default.TabStop = false;
            this.btn_default.Click += new System.EventHandler(this.btn_default_Click);
            this.btn_default.MouseEnter += new System.EventHandler(this.btn_default_MouseEnter);
            this.btn_default.MouseLeave += new System.EventHandler(this.btn_default_MouseLeave);
            // 
            // btn_save_fs9
            // 
            this.btn_save_fs9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_save_fs9.BackColor = System.Drawing.Color.Transparent;
            this.btn_save_fs9.BackgroundImage = global::IxvaRex.Properties.Resources.btn_validate_d;
            this.btn_save_fs9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_save_fs9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save_fs9.Image = global::IxvaRex.Properties.Resources.Trans;
            this.btn_save_fs9.Location = new System.Drawing.Point(542, 441);
            this.btn_save_fs9.Name = "btn_save_fs9";
            this.btn_save_fs9.Size = new System.Drawing.Size(57, 41);
            this.btn_save_fs9.TabIndex = 124;
            this.btn_save_fs9.TabStop = false;
            this.toolTip_fs9.SetToolTip(this.btn_save_fs9, "Default parameters as they should be.\r\nExcellent to run a wasteland and a forest " +
        "of decidious trees");
            this.btn_save_fs9.Click += new System.EventHandler(this.btn_save_fs9_Click);
            this.btn_save_fs9.MouseEnter += new System.EventHandler(this.btn_save_fs9_MouseEnter);
            this.btn_save_fs9.MouseLeave += new System.EventHandler(this.btn_save_fs9_MouseLeave);
            // 
            // btn_para01
            // 
            this.btn_para01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_para01.BackColor = System.Drawing.Color.Transparent;
            this.btn_para01.BackgroundImage = global::IxvaRex.Properties.Resources.para_veget01;
            this.btn_para01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_para01.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_para01.Image = global::IxvaRex.Properties.Resources.Trans;
            this.btn_para01.Location = new System.Drawing.Point(128, 202);
            this.btn_para01.Name = "btn_para01";
            this.btn_para01.Size = new System.Drawing.Size(120, 37);
            this.btn_para01.TabIndex = 125;
            this.btn_para01.TabStop = false;
            this.btn_para01.Click += new System.EventHandler(this.btn_para01_Click);
            this.btn_para01.MouseEnter += new System.EventHandler(this.btn_para01_MouseEnter);
            this.btn_para01.MouseLeave += new System.EventHandler(this.btn_para01_MouseLeave);
            // 
            // btn_para02
            // 
            this.btn_para02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_para02.BackColor = System.Drawing.Color.Transparent;
            this.btn_para02.BackgroundImage = global::IxvaRex.Properties.Resources.para_veget02;
            this.btn_para02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_para02.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_para02.Image = global::IxvaRex.Properties.Resources.Trans;
            this.btn_para02.Location = new System.Drawing.Point(128, 283);
            this.btn_para02.Name = "btn_para02";
            this.btn_para02.Size = new System.Drawing.Size(120, 37);
            this.btn_para02.TabIndex = 126;
            this.btn_para02.TabStop = false;
            this.btn_para02.Click += new System.EventHandler(this.btn_para02_Click);
            this.btn_para02.MouseEnter += new System.EventHandler(this.btn_para02_MouseEnter);
            this.btn_para02.MouseLeave += new System.EventHandler(this.btn_para02_MouseLeave);
            // 
            // Form_FS9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::IxvaRex.Properties.Resources.pal_1;
            this.ClientSize = new System.Drawing.Size(745, 495);
            this.Controls.Add(this.btn_para02);
            this.Controls.Add(this.btn_para01);
            this.Controls.Add(this.btn_save_fs9);
            this.Controls.Add(this.btn_default);
            this.Controls.Add(this.btn_help);
            this.Controls.Add(this.lbl_relative);
            this.Controls.Add(this.lbl_overall);
            this.Controls.Add(this.lbl_class02_max);
            this.Controls.Add(this.lbl_class02_min);
            this.Controls.Add(this.trkB_class02_max);
            this.Controls.Add(this.trkB_class01_min);
            this.Controls.Add(this.trkB_class01_max);
            this.Controls.Add(this.trkB_class02_min);
            this.Controls.Add(this.lbl_class01_min);
            this.Controls.Add(this.lbl_class01_max);
            this.Controls.Add(this.label_classVeget02);
            this.Controls.Add(this.label_classVeget01);
            this.Controls.Add(this.cmB_vegclass2);
            this.Controls.Add(this.cmB_vegclass1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.trkB_overall);
            this.Controls.Add(this.trkB_relative);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = global::IxvaRex.Properties.Resources.logo_new_03;
            this.Name = "Form_FS9";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FS9 Setup";
            ((System.ComponentModel.ISupportInitialize)(this.trkB_overall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_relative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class02_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class01_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class01_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class02_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_help)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_default)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_save_fs9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_para01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_para02)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ToolTip toolTip_fs9;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TrackBar trkB_overall;
        public System.Windows.Forms.TrackBar trkB_relative;
        public System.Windows.Forms.Label lbl_class01_max;
        public System.Windows.Forms.Label label_classVeget02;
        public System.Windows.Forms.Label label_classVeget01;
        public System.Windows.Forms.ComboBox cmB_vegclass2;
        public System.Windows.Forms.ComboBox cmB_vegclass1;
        public System.Windows.Forms.TrackBar trkB_class02_max;
        public System.Windows.Forms.TrackBar trkB_class01_min;
        public System.Windows.Forms.TrackBar trkB_class01_max;
        public System.Windows.Forms.TrackBar trkB_class02_min;
        public System.Windows.Forms.Label lbl_class01_min;
        public System.Windows.Forms.Label lbl_class02_max;
        public System.Windows.Forms.Label lbl_class02_min;
        public System.Windows.Forms.Label lbl_overall;
        public System.Windows.Forms.Label lbl_relative;
        public System.Windows.Forms.PictureBox btn_help;
        public System.Windows.Forms.PictureBox btn_default;
        public System.Windows.Forms.PictureBox btn_save_fs9;
        public System.Windows.Forms.PictureBox btn_para01;
        public System.Windows.Forms.PictureBox btn_para02;
    }
}
