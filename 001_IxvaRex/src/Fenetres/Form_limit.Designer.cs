namespace IxvaRex
{
    partial class Form_limit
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
            this.chkB_Global_limit = new System.Windows.Forms.CheckBox();
            this.txtB_Global_limit = new System.Windows.Forms.TextBox();
            this.chkB_RectVeget_limit = new System.Windows.Forms.CheckBox();
            this.txtB_RectVeget_limit = new System.Windows.Forms.TextBox();
            this.chkB_PolyVeget_limit = new System.Windows.Forms.CheckBox();
            this.txtB_PolyVeget_limit = new System.Windows.Forms.TextBox();
            this.chkB_GenBuilding_limit = new System.Windows.Forms.CheckBox();
            this.txtB_GenBuilding_limit = new System.Windows.Forms.TextBox();
            this.chkB_PolyBuilding_limit = new System.Windows.Forms.CheckBox();
            this.txtB_PolyBuilding_limit = new System.Windows.Forms.TextBox();
            this.chkB_RowHouse_limit = new System.Windows.Forms.CheckBox();
            this.txtB_RowHouse_limit = new System.Windows.Forms.TextBox();
            this.chkB_LibraryObj_limit = new System.Windows.Forms.CheckBox();
            this.txtB_LibraryObj_limit = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // chkB_Global_limit
            // 
            this.chkB_Global_limit.Location = new System.Drawing.Point(10, 10);
            this.chkB_Global_limit.Name = "chkB_Global_limit";
            this.chkB_Global_limit.Size = new System.Drawing.Size(120, 17);
            this.chkB_Global_limit.Text = "Global";
            this.chkB_Global_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_Global_limit
            // 
            this.txtB_Global_limit.Location = new System.Drawing.Point(140, 8);
            this.txtB_Global_limit.Name = "txtB_Global_limit";
            this.txtB_Global_limit.Size = new System.Drawing.Size(60, 20);
            this.txtB_Global_limit.Text = "10000";
            // 
            // chkB_RectVeget_limit
            // 
            this.chkB_RectVeget_limit.Location = new System.Drawing.Point(10, 35);
            this.chkB_RectVeget_limit.Name = "chkB_RectVeget_limit";
            this.chkB_RectVeget_limit.Size = new System.Drawing.Size(120, 17);
            this.chkB_RectVeget_limit.Text = "Rect vegetation";
            this.chkB_RectVeget_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_RectVeget_limit
            // 
            this.txtB_RectVeget_limit.Location = new System.Drawing.Point(140, 33);
            this.txtB_RectVeget_limit.Name = "txtB_RectVeget_limit";
            this.txtB_RectVeget_limit.Size = new System.Drawing.Size(60, 20);
            this.txtB_RectVeget_limit.Text = "1000";
            // 
            // chkB_PolyVeget_limit
            // 
            this.chkB_PolyVeget_limit.Location = new System.Drawing.Point(10, 60);
            this.chkB_PolyVeget_limit.Name = "chkB_PolyVeget_limit";
            this.chkB_PolyVeget_limit.Size = new System.Drawing.Size(120, 17);
            this.chkB_PolyVeget_limit.Text = "Poly vegetation";
            this.chkB_PolyVeget_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_PolyVeget_limit
            // 
            this.txtB_PolyVeget_limit.Location = new System.Drawing.Point(140, 58);
            this.txtB_PolyVeget_limit.Name = "txtB_PolyVeget_limit";
            this.txtB_PolyVeget_limit.Size = new System.Drawing.Size(60, 20);
            this.txtB_PolyVeget_limit.Text = "1000";
            // 
            // chkB_GenBuilding_limit
            // 
            this.chkB_GenBuilding_limit.Location = new System.Drawing.Point(10, 85);
            this.chkB_GenBuilding_limit.Name = "chkB_GenBuilding_limit";
            this.chkB_GenBuilding_limit.Size = new System.Drawing.Size(120, 17);
            this.chkB_GenBuilding_limit.Text = "Generic building";
            this.chkB_GenBuilding_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_GenBuilding_limit
            // 
            this.txtB_GenBuilding_limit.Location = new System.Drawing.Point(140, 83);
            this.txtB_GenBuilding_limit.Name = "txtB_GenBuilding_limit";
            this.txtB_GenBuilding_limit.Size = new System.Drawing.Size(60, 20);
            this.txtB_GenBuilding_limit.Text = "1000";
            // 
            // chkB_PolyBuilding_limit
            // 
            this.chkB_PolyBuilding_limit.Location = new System.Drawing.Point(10, 110);
            this.chkB_PolyBuilding_limit.Name = "chkB_PolyBuilding_limit";
            this.chkB_PolyBuilding_limit.Size = new System.Drawing.Size(120, 17);
            this.chkB_PolyBuilding_limit.Text = "Poly building";
            this.chkB_PolyBuilding_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_PolyBuilding_limit
            // 
            this.txtB_PolyBuilding_limit.Location = new System.Drawing.Point(140, 108);
            this.txtB_PolyBuilding_limit.Name = "txtB_PolyBuilding_limit";
            this.txtB_PolyBuilding_limit.Size = new System.Drawing.Size(60, 20);
            this.txtB_PolyBuilding_limit.Text = "1000";
            // 
            // chkB_RowHouse_limit
            // 
            this.chkB_RowHouse_limit.Location = new System.Drawing.Point(10, 135);
            this.chkB_RowHouse_limit.Name = "chkB_RowHouse_limit";
            this.chkB_RowHouse_limit.Size = new System.Drawing.Size(120, 17);
            this.chkB_RowHouse_limit.Text = "Row house";
            this.chkB_RowHouse_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_RowHouse_limit
            // 
            this.txtB_RowHouse_limit.Location = new System.Drawing.Point(140, 133);
            this.txtB_RowHouse_limit.Name = "txtB_RowHouse_limit";
            this.txtB_RowHouse_limit.Size = new System.Drawing.Size(60, 20);
            this.txtB_RowHouse_limit.Text = "1000";
            // 
            // chkB_LibraryObj_limit
            // 
            this.chkB_LibraryObj_limit.Location = new System.Drawing.Point(10, 160);
            this.chkB_LibraryObj_limit.Name = "chkB_LibraryObj_limit";
            this.chkB_LibraryObj_limit.Size = new System.Drawing.Size(120, 17);
            this.chkB_LibraryObj_limit.Text = "Library objects";
            this.chkB_LibraryObj_limit.UseVisualStyleBackColor = true;
            // 
            // txtB_LibraryObj_limit
            // 
            this.txtB_LibraryObj_limit.Location = new System.Drawing.Point(140, 158);
            this.txtB_LibraryObj_limit.Name = "txtB_LibraryObj_limit";
            this.txtB_LibraryObj_limit.Size = new System.Drawing.Size(60, 20);
            this.txtB_LibraryObj_limit.Text = "1000";
            // 
            // Form_limit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(210, 190);
            this.Controls.Add(this.txtB_LibraryObj_limit);
            this.Controls.Add(this.chkB_LibraryObj_limit);
            this.Controls.Add(this.txtB_RowHouse_limit);
            this.Controls.Add(this.chkB_RowHouse_limit);
            this.Controls.Add(this.txtB_PolyBuilding_limit);
            this.Controls.Add(this.chkB_PolyBuilding_limit);
            this.Controls.Add(this.txtB_GenBuilding_limit);
            this.Controls.Add(this.chkB_GenBuilding_limit);
            this.Controls.Add(this.txtB_PolyVeget_limit);
            this.Controls.Add(this.chkB_PolyVeget_limit);
            this.Controls.Add(this.txtB_RectVeget_limit);
            this.Controls.Add(this.chkB_RectVeget_limit);
            this.Controls.Add(this.txtB_Global_limit);
            this.Controls.Add(this.chkB_Global_limit);
            this.Name = "Form_limit";
            this.Text = "Limites";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.CheckBox chkB_Global_limit;
        public System.Windows.Forms.TextBox txtB_Global_limit;
        public System.Windows.Forms.CheckBox chkB_RectVeget_limit;
        public System.Windows.Forms.TextBox txtB_RectVeget_limit;
        public System.Windows.Forms.CheckBox chkB_PolyVeget_limit;
        public System.Windows.Forms.TextBox txtB_PolyVeget_limit;
        public System.Windows.Forms.CheckBox chkB_GenBuilding_limit;
        public System.Windows.Forms.TextBox txtB_GenBuilding_limit;
        public System.Windows.Forms.CheckBox chkB_PolyBuilding_limit;
        public System.Windows.Forms.TextBox txtB_PolyBuilding_limit;
        public System.Windows.Forms.CheckBox chkB_RowHouse_limit;
        public System.Windows.Forms.TextBox txtB_RowHouse_limit;
        public System.Windows.Forms.CheckBox chkB_LibraryObj_limit;
        public System.Windows.Forms.TextBox txtB_LibraryObj_limit;
    }
}
