using System;
using System.Windows.Forms;

namespace AT_1500
{
    public partial class Form4 : Form
    {
        public Form4()
        {
            InitializeComponent();
        }

        private void Form4_Load(object sender, EventArgs e)
        {
            // One chart at a time: a new sweep does not open a second one over it.
            Form1.swr_form = true;
        }

        private void Form4_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form1.swr_form = false;
        }
    }
}
