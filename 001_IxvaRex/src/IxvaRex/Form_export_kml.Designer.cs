namespace IxvaRex
{
    partial class Form_export_kml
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
            this.label1 = new System.Windows.Forms.Label();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.rdB_Bgl = new System.Windows.Forms.RadioButton();
            this.rdB_ELVIRIA = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 14);
            this.label1.TabIndex = 7;
            this.label1.Text = "Donnees a exporter sous forme de polygone KML";
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_cancel.Location = new System.Drawing.Point(185, 86);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(61, 24);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "CANCEL";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.Location = new System.Drawing.Point(252, 86);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(33, 24);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // rdB_Bgl
            // 
            this.rdB_Bgl.AutoSize = true;
            this.rdB_Bgl.Location = new System.Drawing.Point(16, 59);
            this.rdB_Bgl.Name = "rdB_Bgl";
            this.rdB_Bgl.Size = new System.Drawing.Size(207, 17);
            this.rdB_Bgl.TabIndex = 3;
            this.rdB_Bgl.Text = "Export Grille BGL (FSEarthTile / FVFR)";
            this.rdB_Bgl.UseVisualStyleBackColor = true;
            // 
            // rdB_ELVIRIA
            // 
            this.rdB_ELVIRIA.AutoSize = true;
            this.rdB_ELVIRIA.Checked = true;
            this.rdB_ELVIRIA.Location = new System.Drawing.Point(16, 35);
            this.rdB_ELVIRIA.Name = "rdB_ELVIRIA";
            this.rdB_ELVIRIA.Size = new System.Drawing.Size(107, 17);
            this.rdB_ELVIRIA.TabIndex = 4;
            this.rdB_ELVIRIA.TabStop = true;
            this.rdB_ELVIRIA.Text = "Export Grille ELVIRIA";
            this.rdB_ELVIRIA.UseVisualStyleBackColor = true;
            // 
            // Form_export_kml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 122);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.rdB_Bgl);
            this.Controls.Add(this.rdB_ELVIRIA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form_export_kml";
            this.Text = "Export KML";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btn_cancel;
        public System.Windows.Forms.Button btn_OK;
        public System.Windows.Forms.RadioButton rdB_Bgl;
        public System.Windows.Forms.RadioButton rdB_ELVIRIA;
    }
}
