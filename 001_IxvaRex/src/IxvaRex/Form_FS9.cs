/*
 * Form_FS9 is a settings window built by InitializeComponent. btn_save_fs9_Click_old writes the
 * vegetation classes and density sliders as key=value lines to FS9config.ini in the startup
 * folder, replacing any earlier file.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace IxvaRex
{
    public partial class Form_FS9 : Form
    {
        public Form_FS9()
        {
            InitializeComponent();
        }

        private void btn_save_fs9_Click_old(object sender, EventArgs e)
        {
            // Height sliders run 0–5000, so dividing by 100F stores 0–50, e.g. 1234 becomes 12.34,
            // written with the current culture's decimal separator.
            string[] str = new string[]{
                                        "[CLASS_01_TYPE]=" + cmB_vegclass1.SelectedIndex,
                                        "[CLASS_01_MIN]=" + trkB_class01_min.Value / 100F,
                                        "[CLASS_01_MAX]=" + trkB_class01_max.Value / 100F,
                                        "[CLASS_02_TYPE]=" + cmB_vegclass2.SelectedIndex,
                                        "[CLASS_02_MIN]=" + trkB_class02_min.Value / 100F,
                                        "[CLASS_02_MAX]=" + trkB_class02_max.Value / 100F,
                                        "[DENSITY_MAX]=" + trkB_overall.Value,
                                        "[DENSITY_CLASS1]=" + trkB_relative.Value
            };
            File.WriteAllLines(Application.StartupPath + "\\FS9config.ini", str);
        }

        private void Form_FS9_Load(object sender, EventArgs e)
        {

        }
    }
}
