/*
 * Dialog holding two public replacement-tree settings, width_tree and density. setup pushes them
 * onto two trackbars, and trkB_Scroll reads them back as slider value / 1000 and / 10 and shows
 * them on two labels.
 */
using System;
using System.Windows.Forms;

namespace IxvaRex
{
    public partial class Form_ReplaceVeget_Setup : Form
    {
        // largeur des arbres (coordonnées de dalle) et densité des arbres de remplacement
        public float width_tree = 0.012F;
        public float density = 1.0F;

        public Form_ReplaceVeget_Setup()
        {
            InitializeComponent();
        }

        // met les curseurs aux valeurs en cours
        public void setup()
        {
            // A width of 0.012 gives 12 and a density of 1.0 gives 10. Clamping keeps Value inside
            // the trackbar's range, because TrackBar throws on out-of-range values.
            trkB_widthtree.Value = Math.Max(trkB_widthtree.Minimum, Math.Min(trkB_widthtree.Maximum, (int)Math.Round(width_tree * 1000)));
            trkB_density.Value = Math.Max(trkB_density.Minimum, Math.Min(trkB_density.Maximum, (int)Math.Round(density * 10)));
            // Rewrites the fields from the clamped, rounded slider positions and refreshes the
            // labels.
            trkB_Scroll(this, EventArgs.Empty);
        }

        private void trkB_Scroll(object sender, EventArgs e)
        {
            width_tree = trkB_widthtree.Value / 1000F;
            density = trkB_density.Value / 10F;
            lbl_widthtree_val.Text = width_tree.ToString();
            lbl_density_val.Text = density.ToString();
        }
    }
}
