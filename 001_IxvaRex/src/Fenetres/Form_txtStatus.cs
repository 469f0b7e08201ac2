/*
 * Window with no logic of its own; the constructor only builds the designer-defined controls.
 */
using System.Windows.Forms;

namespace IxvaRex
{
    public partial class Form_txtStatus : Form
    {
        public Form_txtStatus()
        {
            InitializeComponent();
        }
    }
}
