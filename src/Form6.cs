/*
 * Fixed progress window; its bar is static, so other code can reach it without this instance.
 */
using System.Windows.Forms;

namespace AT_1500
{
    public partial class Form6 : Form
    {
        public Form6()
        {
            InitializeComponent();
        }
    }
}
