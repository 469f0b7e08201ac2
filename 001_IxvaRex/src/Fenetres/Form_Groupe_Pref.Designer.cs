namespace IxvaRex
{
    partial class Form_Groupe_Pref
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
            this.grpB_inclure = new System.Windows.Forms.GroupBox();
            this.chkB_inclure_Polyvegetation = new System.Windows.Forms.CheckBox();
            this.chkB_inclure_RectVegetation = new System.Windows.Forms.CheckBox();
            this.chkB_inclure_GenBuilding = new System.Windows.Forms.CheckBox();
            this.chkB_inclure_PolyBuilding = new System.Windows.Forms.CheckBox();
            this.chkB_inclure_RowHouse = new System.Windows.Forms.CheckBox();
            this.chkB_inclure_objects = new System.Windows.Forms.CheckBox();
            this.grpB_format = new System.Windows.Forms.GroupBox();
            this.rdB_Auto = new System.Windows.Forms.RadioButton();
            this.rdB_FSX = new System.Windows.Forms.RadioButton();
            this.rdB_Fs9 = new System.Windows.Forms.RadioButton();
            this.grpB_inclure.SuspendLayout();
            this.grpB_format.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpB_inclure
            // 
            this.grpB_inclure.Controls.Add(this.chkB_inclure_Polyvegetation);
            this.grpB_inclure.Controls.Add(this.chkB_inclure_RectVegetation);
            this.grpB_inclure.Controls.Add(this.chkB_inclure_GenBuilding);
            this.grpB_inclure.Controls.Add(this.chkB_inclure_PolyBuilding);
            this.grpB_inclure.Controls.Add(this.chkB_inclure_RowHouse);
            this.grpB_inclure.Controls.Add(this.chkB_inclure_objects);
            this.grpB_inclure.Location = new System.Drawing.Point(6, 6);
            this.grpB_inclure.Name = "grpB_inclure";
            this.grpB_inclure.Size = new System.Drawing.Size(178, 150);
            this.grpB_inclure.Text = "Objets inclus";
            // 
            // chkB_inclure_Polyvegetation
            // 
            this.chkB_inclure_Polyvegetation.Location = new System.Drawing.Point(10, 18);
            this.chkB_inclure_Polyvegetation.Name = "chkB_inclure_Polyvegetation";
            this.chkB_inclure_Polyvegetation.Size = new System.Drawing.Size(160, 17);
            this.chkB_inclure_Polyvegetation.Text = "Poly vegetation";
            this.chkB_inclure_Polyvegetation.UseVisualStyleBackColor = true;
            this.chkB_inclure_Polyvegetation.Checked = true;
            // 
            // chkB_inclure_RectVegetation
            // 
            this.chkB_inclure_RectVegetation.Location = new System.Drawing.Point(10, 39);
            this.chkB_inclure_RectVegetation.Name = "chkB_inclure_RectVegetation";
            this.chkB_inclure_RectVegetation.Size = new System.Drawing.Size(160, 17);
            this.chkB_inclure_RectVegetation.Text = "Rect vegetation";
            this.chkB_inclure_RectVegetation.UseVisualStyleBackColor = true;
            this.chkB_inclure_RectVegetation.Checked = true;
            // 
            // chkB_inclure_GenBuilding
            // 
            this.chkB_inclure_GenBuilding.Location = new System.Drawing.Point(10, 60);
            this.chkB_inclure_GenBuilding.Name = "chkB_inclure_GenBuilding";
            this.chkB_inclure_GenBuilding.Size = new System.Drawing.Size(160, 17);
            this.chkB_inclure_GenBuilding.Text = "Generic building";
            this.chkB_inclure_GenBuilding.UseVisualStyleBackColor = true;
            this.chkB_inclure_GenBuilding.Checked = true;
            // 
            // chkB_inclure_PolyBuilding
            // 
            this.chkB_inclure_PolyBuilding.Location = new System.Drawing.Point(10, 81);
            this.chkB_inclure_PolyBuilding.Name = "chkB_inclure_PolyBuilding";
            this.chkB_inclure_PolyBuilding.Size = new System.Drawing.Size(160, 17);
            this.chkB_inclure_PolyBuilding.Text = "Poly building";
            this.chkB_inclure_PolyBuilding.UseVisualStyleBackColor = true;
            this.chkB_inclure_PolyBuilding.Checked = true;
            // 
            // chkB_inclure_RowHouse
            // 
            this.chkB_inclure_RowHouse.Location = new System.Drawing.Point(10, 102);
            this.chkB_inclure_RowHouse.Name = "chkB_inclure_RowHouse";
            this.chkB_inclure_RowHouse.Size = new System.Drawing.Size(160, 17);
            this.chkB_inclure_RowHouse.Text = "Row house";
            this.chkB_inclure_RowHouse.UseVisualStyleBackColor = true;
            this.chkB_inclure_RowHouse.Checked = true;
            // 
            // chkB_inclure_objects
            // 
            this.chkB_inclure_objects.Location = new System.Drawing.Point(10, 123);
            this.chkB_inclure_objects.Name = "chkB_inclure_objects";
            this.chkB_inclure_objects.Size = new System.Drawing.Size(160, 17);
            this.chkB_inclure_objects.Text = "Library objects";
            this.chkB_inclure_objects.UseVisualStyleBackColor = true;
            this.chkB_inclure_objects.Checked = true;
            // 
            // grpB_format
            // 
            this.grpB_format.Controls.Add(this.rdB_Auto);
            this.grpB_format.Controls.Add(this.rdB_FSX);
            this.grpB_format.Controls.Add(this.rdB_Fs9);
            this.grpB_format.Location = new System.Drawing.Point(6, 160);
            this.grpB_format.Name = "grpB_format";
            this.grpB_format.Size = new System.Drawing.Size(178, 60);
            this.grpB_format.Text = "Format";
            // 
            // rdB_Auto
            // 
            this.rdB_Auto.Location = new System.Drawing.Point(10, 18);
            this.rdB_Auto.Name = "rdB_Auto";
            this.rdB_Auto.Size = new System.Drawing.Size(50, 17);
            this.rdB_Auto.Text = "Auto";
            this.rdB_Auto.UseVisualStyleBackColor = true;
            this.rdB_Auto.Checked = true;
            // 
            // rdB_FSX
            // 
            this.rdB_FSX.Location = new System.Drawing.Point(66, 18);
            this.rdB_FSX.Name = "rdB_FSX";
            this.rdB_FSX.Size = new System.Drawing.Size(50, 17);
            this.rdB_FSX.Text = "FSX";
            this.rdB_FSX.UseVisualStyleBackColor = true;
            // 
            // rdB_Fs9
            // 
            this.rdB_Fs9.Location = new System.Drawing.Point(122, 18);
            this.rdB_Fs9.Name = "rdB_Fs9";
            this.rdB_Fs9.Size = new System.Drawing.Size(50, 17);
            this.rdB_Fs9.Text = "FS9";
            this.rdB_Fs9.UseVisualStyleBackColor = true;
            // 
            // Form_Groupe_Pref
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(190, 226);
            this.Controls.Add(this.grpB_format);
            this.Controls.Add(this.grpB_inclure);
            this.Name = "Form_Groupe_Pref";
            this.Text = "Groupe";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.grpB_format.ResumeLayout(false);
            this.grpB_inclure.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.GroupBox grpB_inclure;
        public System.Windows.Forms.CheckBox chkB_inclure_Polyvegetation;
        public System.Windows.Forms.CheckBox chkB_inclure_RectVegetation;
        public System.Windows.Forms.CheckBox chkB_inclure_GenBuilding;
        public System.Windows.Forms.CheckBox chkB_inclure_PolyBuilding;
        public System.Windows.Forms.CheckBox chkB_inclure_RowHouse;
        public System.Windows.Forms.CheckBox chkB_inclure_objects;
        public System.Windows.Forms.GroupBox grpB_format;
        public System.Windows.Forms.RadioButton rdB_Auto;
        public System.Windows.Forms.RadioButton rdB_FSX;
        public System.Windows.Forms.RadioButton rdB_Fs9;
    }
}
