/*
 * Window whose constructor only runs InitializeComponent; all its controls come from the designer.
 */
using System.Windows.Forms;

namespace IxvaRex
{
    public partial class Form_limit : Form
    {
        public Form_limit()
        {
            InitializeComponent();
        }
    }
}
