/*
 * Window whose constructor only runs InitializeComponent to build its designer-defined controls.
 */
using System.Windows.Forms;

namespace IxvaRex
{
    public partial class Form_Apropos : Form
    {
        public Form_Apropos()
        {
            InitializeComponent();
        }
    }
}
