namespace IxvaRex
{
    partial class Form_ReplaceVeget_Setup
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
            this.lbl_widthtree = new System.Windows.Forms.Label();
            this.lbl_widthtree_val = new System.Windows.Forms.Label();
            this.trkB_widthtree = new System.Windows.Forms.TrackBar();
            this.lbl_density = new System.Windows.Forms.Label();
            this.lbl_density_val = new System.Windows.Forms.Label();
            this.trkB_density = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_widthtree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_density)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_widthtree
            // 
            this.lbl_widthtree.Location = new System.Drawing.Point(10, 10);
            this.lbl_widthtree.Name = "lbl_widthtree";
            this.lbl_widthtree.Size = new System.Drawing.Size(160, 15);
            this.lbl_widthtree.Text = "Largeur des arbres";
            // 
            // lbl_widthtree_val
            // 
            this.lbl_widthtree_val.Location = new System.Drawing.Point(180, 10);
            this.lbl_widthtree_val.Name = "lbl_widthtree_val";
            this.lbl_widthtree_val.Size = new System.Drawing.Size(70, 15);
            // 
            // trkB_widthtree
            // 
            this.trkB_widthtree.Location = new System.Drawing.Point(10, 28);
            this.trkB_widthtree.Name = "trkB_widthtree";
            this.trkB_widthtree.Size = new System.Drawing.Size(240, 40);
            this.trkB_widthtree.Minimum = 1;
            this.trkB_widthtree.Maximum = 100;
            this.trkB_widthtree.TickFrequency = 10;
            this.trkB_widthtree.Scroll += new System.EventHandler(this.trkB_Scroll);
            // 
            // lbl_density
            // 
            this.lbl_density.Location = new System.Drawing.Point(10, 68);
            this.lbl_density.Name = "lbl_density";
            this.lbl_density.Size = new System.Drawing.Size(160, 15);
            this.lbl_density.Text = "Densite";
            // 
            // lbl_density_val
            // 
            this.lbl_density_val.Location = new System.Drawing.Point(180, 68);
            this.lbl_density_val.Name = "lbl_density_val";
            this.lbl_density_val.Size = new System.Drawing.Size(70, 15);
            // 
            // trkB_density
            // 
            this.trkB_density.Location = new System.Drawing.Point(10, 86);
            this.trkB_density.Name = "trkB_density";
            this.trkB_density.Size = new System.Drawing.Size(240, 40);
            this.trkB_density.Minimum = 1;
            this.trkB_density.Maximum = 100;
            this.trkB_density.TickFrequency = 10;
            this.trkB_density.Scroll += new System.EventHandler(this.trkB_Scroll);
            // 
            // Form_ReplaceVeget_Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 130);
            this.Controls.Add(this.trkB_density);
            this.Controls.Add(this.lbl_density_val);
            this.Controls.Add(this.lbl_density);
            this.Controls.Add(this.trkB_widthtree);
            this.Controls.Add(this.lbl_widthtree_val);
            this.Controls.Add(this.lbl_widthtree);
            this.Name = "Form_ReplaceVeget_Setup";
            this.Text = "Remplacement vegetation";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.trkB_widthtree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkB_density)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lbl_widthtree;
        public System.Windows.Forms.Label lbl_widthtree_val;
        public System.Windows.Forms.TrackBar trkB_widthtree;
        public System.Windows.Forms.Label lbl_density;
        public System.Windows.Forms.Label lbl_density_val;
        public System.Windows.Forms.TrackBar trkB_density;
    }
}
