using System.Windows.Forms;

namespace IxvaRex
{
    partial class Form_FS9
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FS9));
            this.grpB_veg01 = new System.Windows.Forms.GroupBox();
            this.lbl_class01_max = new System.Windows.Forms.Label();
            this.lbl_class01_min = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.trkB_class01_max = new System.Windows.Forms.TrackBar();
            this.trkB_class01_min = new System.Windows.Forms.TrackBar();
            this.cmB_vegclass1 = new System.Windows.Forms.ComboBox();
            this.grpB_density = new System.Windows.Forms.GroupBox();
            this.lbl_relative_02 = new System.Windows.Forms.Label();
            this.lbl_relative_01 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbl_overall = new System.Windows.Forms.Label();
            this.trkB_relative = new System.Windows.Forms.TrackBar();
            this.trkB_overall = new System.Windows.Forms.TrackBar();
            this.grpB_veg02 = new System.Windows.Forms.GroupBox();
            this.lbl_class02_max = new System.Windows.Forms.Label();
            this.lbl_class02_min = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.trkB_class02_max = new System.Windows.Forms.TrackBar();
            this.trkB_class02_min = new System.Windows.Forms.TrackBar();
            this.cmB_vegclass2 = new System.Windows.Forms.ComboBox();
            this.btn_save_fs9 = new System.Windows.Forms.Button();
            this.chkB_active_fs9 = new System.Windows.Forms.CheckBox();
            this.btn_default = new System.Windows.Forms.Button();
            this.grpB_veg01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class01_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class01_min)).BeginInit();
            this.grpB_density.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_relative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_overall)).BeginInit();
            this.grpB_veg02.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class02_max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class02_min)).BeginInit();
            this.SuspendLayout();
            // 
            // grpB_veg01
            // 
            this.grpB_veg01.Controls.Add(this.lbl_class01_max);
            this.grpB_veg01.Controls.Add(this.lbl_class01_min);
            this.grpB_veg01.Controls.Add(this.label2);
            this.grpB_veg01.Controls.Add(this.label1);
            this.grpB_veg01.Controls.Add(this.trkB_class01_max);
            this.grpB_veg01.Controls.Add(this.trkB_class01_min);
            this.grpB_veg01.Controls.Add(this.cmB_vegclass1);
            this.grpB_veg01.Location = new System.Drawing.Point(10, 13);
            this.grpB_veg01.Name = "grpB_veg01";
            this.grpB_veg01.Size = new System.Drawing.Size(508, 95);
            this.grpB_veg01.TabIndex = 0;
            this.grpB_veg01.TabStop = false;
            this.grpB_veg01.Text = "Vegetation Class 1";
            // 
            // lbl_class01_max
            // 
            this.lbl_class01_max.AutoSize = true;
            this.lbl_class01_max.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_class01_max.Location = new System.Drawing.Point(442, 60);
            this.lbl_class01_max.Name = "lbl_class01_max";
            this.lbl_class01_max.Size = new System.Drawing.Size(35, 14);
            this.lbl_class01_max.TabIndex = 3;
            this.lbl_class01_max.Text = "label3";
            // 
            // lbl_class01_min
            // 
            this.lbl_class01_min.AutoSize = true;
            this.lbl_class01_min.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_class01_min.Location = new System.Drawing.Point(442, 25);
            this.lbl_class01_min.Name = "lbl_class01_min";
            this.lbl_class01_min.Size = new System.Drawing.Size(35, 14);
            this.lbl_class01_min.TabIndex = 3;
            this.lbl_class01_min.Text = "label3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(201, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Max height:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(201, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Min height:";
            // 
            // trkB_class01_max
            // 
            this.trkB_class01_max.Location = new System.Drawing.Point(266, 48);
            this.trkB_class01_max.Maximum = 5000;
            this.trkB_class01_max.Name = "trkB_class01_max";
            this.trkB_class01_max.Size = new System.Drawing.Size(173, 45);
            this.trkB_class01_max.TabIndex = 1;
            this.trkB_class01_max.TickFrequency = 500;
            this.trkB_class01_max.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            // 
            // trkB_class01_min
            // 
            this.trkB_class01_min.Location = new System.Drawing.Point(266, 26);
            this.trkB_class01_min.Maximum = 5000;
            this.trkB_class01_min.Name = "trkB_class01_min";
            this.trkB_class01_min.Size = new System.Drawing.Size(173, 45);
            this.trkB_class01_min.TabIndex = 1;
            this.trkB_class01_min.TickFrequency = 500;
            this.trkB_class01_min.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // cmB_vegclass1
            // 
            this.cmB_vegclass1.FormattingEnabled = true;
            this.cmB_vegclass1.Items.AddRange(new object[] {
            "Default",
            "Deciduous",
            "Coniferous 1",
            "Coniferous 2",
            "Shrub Wet",
            "Shrub Dry",
            "Palm Trees"});
            this.cmB_vegclass1.Location = new System.Drawing.Point(26, 39);
            this.cmB_vegclass1.Name = "cmB_vegclass1";
            this.cmB_vegclass1.Size = new System.Drawing.Size(114, 22);
            this.cmB_vegclass1.TabIndex = 0;
            // 
            // grpB_density
            // 
            this.grpB_density.Controls.Add(this.lbl_relative_02);
            this.grpB_density.Controls.Add(this.lbl_relative_01);
            this.grpB_density.Controls.Add(this.label7);
            this.grpB_density.Controls.Add(this.label8);
            this.grpB_density.Controls.Add(this.lbl_overall);
            this.grpB_density.Controls.Add(this.trkB_relative);
            this.grpB_density.Controls.Add(this.trkB_overall);
            this.grpB_density.Location = new System.Drawing.Point(10, 226);
            this.grpB_density.Name = "grpB_density";
            this.grpB_density.Size = new System.Drawing.Size(508, 109);
            this.grpB_density.TabIndex = 1;
            this.grpB_density.TabStop = false;
            this.grpB_density.Text = "Density";
            // 
            // lbl_relative_02
            // 
            this.lbl_relative_02.AutoSize = true;
            this.lbl_relative_02.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_relative_02.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_relative_02.Location = new System.Drawing.Point(374, 84);
            this.lbl_relative_02.Name = "lbl_relative_02";
            this.lbl_relative_02.Size = new System.Drawing.Size(35, 12);
            this.lbl_relative_02.TabIndex = 8;
            this.lbl_relative_02.Text = "class 2";
            // 
            // lbl_relative_01
            // 
            this.lbl_relative_01.AutoSize = true;
            this.lbl_relative_01.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_relative_01.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_relative_01.Location = new System.Drawing.Point(90, 84);
            this.lbl_relative_01.Name = "lbl_relative_01";
            this.lbl_relative_01.Size = new System.Drawing.Size(35, 12);
            this.lbl_relative_01.TabIndex = 8;
            this.lbl_relative_01.Text = "class 1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 14);
            this.label7.TabIndex = 7;
            this.label7.Text = "Relative:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 14);
            this.label8.TabIndex = 6;
            this.label8.Text = "Max Density:";
            // 
            // lbl_overall
            // 
            this.lbl_overall.AutoSize = true;
            this.lbl_overall.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_overall.Location = new System.Drawing.Point(433, 31);
            this.lbl_overall.Name = "lbl_overall";
            this.lbl_overall.Size = new System.Drawing.Size(35, 14);
            this.lbl_overall.TabIndex = 4;
            this.lbl_overall.Text = "label3";
            // 
            // trkB_relative
            // 
            this.trkB_relative.Location = new System.Drawing.Point(84, 51);
            this.trkB_relative.Maximum = 100;
            this.trkB_relative.Name = "trkB_relative";
            this.trkB_relative.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.trkB_relative.Size = new System.Drawing.Size(333, 45);
            this.trkB_relative.TabIndex = 3;
            this.trkB_relative.TickFrequency = 10;
            this.trkB_relative.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            // 
            // trkB_overall
            // 
            this.trkB_overall.Location = new System.Drawing.Point(84, 31);
            this.trkB_overall.Maximum = 100;
            this.trkB_overall.Name = "trkB_overall";
            this.trkB_overall.Size = new System.Drawing.Size(333, 45);
            this.trkB_overall.TabIndex = 2;
            this.trkB_overall.TickFrequency = 10;
            this.trkB_overall.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // grpB_veg02
            // 
            this.grpB_veg02.Controls.Add(this.lbl_class02_max);
            this.grpB_veg02.Controls.Add(this.lbl_class02_min);
            this.grpB_veg02.Controls.Add(this.label5);
            this.grpB_veg02.Controls.Add(this.label6);
            this.grpB_veg02.Controls.Add(this.trkB_class02_max);
            this.grpB_veg02.Controls.Add(this.trkB_class02_min);
            this.grpB_veg02.Controls.Add(this.cmB_vegclass2);
            this.grpB_veg02.Location = new System.Drawing.Point(10, 114);
            this.grpB_veg02.Name = "grpB_veg02";
            this.grpB_veg02.Size = new System.Drawing.Size(508, 95);
            this.grpB_veg02.TabIndex = 4;
            this.grpB_veg02.TabStop = false;
            this.grpB_veg02.Text = "Vegetation Class 2";
            // 
            // lbl_class02_max
            // 
            this.lbl_class02_max.AutoSize = true;
            this.lbl_class02_max.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_class02_max.Location = new System.Drawing.Point(442, 60);
            this.lbl_class02_max.Name = "lbl_class02_max";
            this.lbl_class02_max.Size = new System.Drawing.Size(35, 14);
            this.lbl_class02_max.TabIndex = 3;
            this.lbl_class02_max.Text = "label3";
            // 
            // lbl_class02_min
            // 
            this.lbl_class02_min.AutoSize = true;
            this.lbl_class02_min.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_class02_min.Location = new System.Drawing.Point(442, 25);
            this.lbl_class02_min.Name = "lbl_class02_min";
            this.lbl_class02_min.Size = new System.Drawing.Size(35, 14);
            this.lbl_class02_min.TabIndex = 3;
            this.lbl_class02_min.Text = "label3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(201, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = "Max height:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(201, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 14);
            this.label6.TabIndex = 2;
            this.label6.Text = "Min height:";
            // 
            // trkB_class02_max
            // 
            this.trkB_class02_max.Location = new System.Drawing.Point(266, 48);
            this.trkB_class02_max.Maximum = 5000;
            this.trkB_class02_max.Name = "trkB_class02_max";
            this.trkB_class02_max.Size = new System.Drawing.Size(173, 45);
            this.trkB_class02_max.TabIndex = 1;
            this.trkB_class02_max.TickFrequency = 500;
            this.trkB_class02_max.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            // 
            // trkB_class02_min
            // 
            this.trkB_class02_min.Location = new System.Drawing.Point(266, 26);
            this.trkB_class02_min.Maximum = 5000;
            this.trkB_class02_min.Name = "trkB_class02_min";
            this.trkB_class02_min.Size = new System.Drawing.Size(173, 45);
            this.trkB_class02_min.TabIndex = 1;
            this.trkB_class02_min.TickFrequency = 500;
            this.trkB_class02_min.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // cmB_vegclass2
            // 
            this.cmB_vegclass2.FormattingEnabled = true;
            this.cmB_vegclass2.Items.AddRange(new object[] {
            "None",
            "Deciduous",
            "Coniferous 1",
            "Coniferous 2",
            "Shrub Wet",
            "Shrub Dry",
            "Palm Trees"});
            this.cmB_vegclass2.Location = new System.Drawing.Point(26, 39);
            this.cmB_vegclass2.Name = "cmB_vegclass2";
            this.cmB_vegclass2.Size = new System.Drawing.Size(114, 22);
            this.cmB_vegclass2.TabIndex = 0;
            // 
            // btn_save_fs9
            // 
            this.btn_save_fs9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_save_fs9.Location = new System.Drawing.Point(434, 341);
            this.btn_save_fs9.Name = "btn_save_fs9";
            this.btn_save_fs9.Size = new System.Drawing.Size(83, 27);
            this.btn_save_fs9.TabIndex = 5;
            this.btn_save_fs9.Text = "Save";
            this.btn_save_fs9.UseVisualStyleBackColor = true;
            // 
            // chkB_active_fs9
            // 
            this.chkB_active_fs9.AutoSize = true;
            this.chkB_active_fs9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_active_fs9.Location = new System.Drawing.Point(12, 346);
            this.chkB_active_fs9.Name = "chkB_active_fs9";
            this.chkB_active_fs9.Size = new System.Drawing.Size(169, 18);
            this.chkB_active_fs9.TabIndex = 6;
            this.chkB_active_fs9.Text = "Forcer cette configuration";
            this.chkB_active_fs9.UseVisualStyleBackColor = true;
            // 
            // btn_default
            // 
            this.btn_default.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_default.Location = new System.Drawing.Point(345, 341);
            this.btn_default.Name = "btn_default";
            this.btn_default.Size = new System.Drawing.Size(83, 27);
            this.btn_default.TabIndex = 5;
            this.btn_default.Text = "Default";
            this.btn_default.UseVisualStyleBackColor = true;
            // 
            // Form_FS9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 374);
            this.Controls.Add(this.chkB_active_fs9);
            this.Controls.Add(this.btn_default);
            this.Controls.Add(this.btn_save_fs9);
            this.Controls.Add(this.grpB_veg02);
            this.Controls.Add(this.grpB_density);
            this.Controls.Add(this.grpB_veg01);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_FS9";
            this.Text = "FS9 Setup";
            this.Load += new System.EventHandler(this.Form_FS9_Load);
            this.grpB_veg01.ResumeLayout(false);
            this.grpB_veg01.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class01_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class01_min)).EndInit();
            this.grpB_density.ResumeLayout(false);
            this.grpB_density.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_relative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_overall)).EndInit();
            this.grpB_veg02.ResumeLayout(false);
            this.grpB_veg02.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class02_max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_class02_min)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        private System.Windows.Forms.GroupBox grpB_veg01;
        private System.Windows.Forms.GroupBox grpB_veg02;
        public System.Windows.Forms.Label lbl_class01_min;
        public System.Windows.Forms.TrackBar trkB_class01_max;
        public System.Windows.Forms.TrackBar trkB_class01_min;
        public System.Windows.Forms.ComboBox cmB_vegclass1;
        public System.Windows.Forms.GroupBox grpB_density;
        public System.Windows.Forms.Label lbl_class01_max;
        public System.Windows.Forms.Label lbl_class02_max;
        public System.Windows.Forms.Label lbl_class02_min;
        public System.Windows.Forms.TrackBar trkB_class02_max;
        public System.Windows.Forms.TrackBar trkB_class02_min;
        public System.Windows.Forms.ComboBox cmB_vegclass2;
        public System.Windows.Forms.Label lbl_relative_02;
        public System.Windows.Forms.Label lbl_relative_01;
        public System.Windows.Forms.Label lbl_overall;
        public System.Windows.Forms.TrackBar trkB_relative;
        public System.Windows.Forms.TrackBar trkB_overall;
        public System.Windows.Forms.Button btn_save_fs9;
        public System.Windows.Forms.Label label2;




        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.CheckBox chkB_active_fs9;
        public System.Windows.Forms.Button btn_default;
    }
}
