namespace IxvaRex
{
    partial class Form_txtStatus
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
            this.textBox_status = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_status
            // 
            this.textBox_status.Location = new System.Drawing.Point(0, 0);
            this.textBox_status.Name = "textBox_status";
            this.textBox_status.Size = new System.Drawing.Size(420, 300);
            this.textBox_status.Multiline = true;
            this.textBox_status.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_status.ReadOnly = true;
            this.textBox_status.WordWrap = false;
            this.textBox_status.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // Form_txtStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.textBox_status);
            this.Name = "Form_txtStatus";
            this.Text = "Status";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox textBox_status;
    }
}
