/*
 * Code-behind for a form whose controls are all created and laid out by InitializeComponent in the
 * designer half.
 */
using System;
using System.Windows.Forms;

namespace IxvaRex
{
    public partial class Form_vide : Form
    {
        public Form_vide()
        {
            // Must run first: every control field stays null until this call creates it.
            InitializeComponent();
        }

        private void Form_vide_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired only to the TextChanged event of the global limit text box.
        /// </summary>
        private void txtB_RectVeget_limit_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
