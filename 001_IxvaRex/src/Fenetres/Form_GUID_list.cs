/*
 * Window whose constructor only builds its designer-defined controls through InitializeComponent.
 */
using System.Windows.Forms;

namespace IxvaRex
{
    public partial class Form_GUID_list : Form
    {
        public Form_GUID_list()
        {
            InitializeComponent();
        }
    }
}
