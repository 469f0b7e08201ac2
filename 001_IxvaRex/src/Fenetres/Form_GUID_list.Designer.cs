namespace IxvaRex
{
    partial class Form_GUID_list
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
            this.rdb_model = new System.Windows.Forms.RadioButton();
            this.rdb_Grouping = new System.Windows.Forms.RadioButton();
            this.rdb_Region = new System.Windows.Forms.RadioButton();
            this.rdb_delete = new System.Windows.Forms.RadioButton();
            this.lstV_Guid = new System.Windows.Forms.ListView();
            this.col_Nom = new System.Windows.Forms.ColumnHeader();
            this.col_Guid = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // rdb_model
            // 
            this.rdb_model.Location = new System.Drawing.Point(10, 10);
            this.rdb_model.Name = "rdb_model";
            this.rdb_model.Size = new System.Drawing.Size(90, 17);
            this.rdb_model.Text = "Model";
            this.rdb_model.UseVisualStyleBackColor = true;
            this.rdb_model.Checked = true;
            // 
            // rdb_Grouping
            // 
            this.rdb_Grouping.Location = new System.Drawing.Point(105, 10);
            this.rdb_Grouping.Name = "rdb_Grouping";
            this.rdb_Grouping.Size = new System.Drawing.Size(90, 17);
            this.rdb_Grouping.Text = "Grouping";
            this.rdb_Grouping.UseVisualStyleBackColor = true;
            // 
            // rdb_Region
            // 
            this.rdb_Region.Location = new System.Drawing.Point(200, 10);
            this.rdb_Region.Name = "rdb_Region";
            this.rdb_Region.Size = new System.Drawing.Size(90, 17);
            this.rdb_Region.Text = "Region";
            this.rdb_Region.UseVisualStyleBackColor = true;
            // 
            // rdb_delete
            // 
            this.rdb_delete.Location = new System.Drawing.Point(295, 10);
            this.rdb_delete.Name = "rdb_delete";
            this.rdb_delete.Size = new System.Drawing.Size(90, 17);
            this.rdb_delete.Text = "Delete";
            this.rdb_delete.UseVisualStyleBackColor = true;
            // 
            // lstV_Guid
            // 
            this.lstV_Guid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_Nom,
            this.col_Guid});
            this.lstV_Guid.Location = new System.Drawing.Point(10, 35);
            this.lstV_Guid.Name = "lstV_Guid";
            this.lstV_Guid.Size = new System.Drawing.Size(400, 355);
            this.lstV_Guid.View = System.Windows.Forms.View.Details;
            this.lstV_Guid.FullRowSelect = true;
            this.lstV_Guid.MultiSelect = false;
            this.lstV_Guid.HideSelection = false;
            // 
            // col_Nom
            // 
            this.col_Nom.Text = "Nom";
            this.col_Nom.Width = 180;
            // 
            // col_Guid
            // 
            this.col_Guid.Text = "GUID";
            this.col_Guid.Width = 215;
            // 
            // Form_GUID_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 400);
            this.Controls.Add(this.lstV_Guid);
            this.Controls.Add(this.rdb_delete);
            this.Controls.Add(this.rdb_Region);
            this.Controls.Add(this.rdb_Grouping);
            this.Controls.Add(this.rdb_model);
            this.Name = "Form_GUID_list";
            this.Text = "GUID";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.RadioButton rdb_model;
        public System.Windows.Forms.RadioButton rdb_Grouping;
        public System.Windows.Forms.RadioButton rdb_Region;
        public System.Windows.Forms.RadioButton rdb_delete;
        public System.Windows.Forms.ListView lstV_Guid;
        public System.Windows.Forms.ColumnHeader col_Nom;
        public System.Windows.Forms.ColumnHeader col_Guid;
    }
}
